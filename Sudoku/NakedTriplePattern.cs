/*
 * Describes a naked-triple elimination in one row, column or box and presents it as hint text, an
 * RTF report entry and a board colouring. The green lists hold one entry per candidate, so a cell
 * can appear several times, and the text builders drop repeated cells and values before printing.
 * HouseType, which callers set, selects the house named in the report and the region highlighted
 * by PaintPattern. Red entries are the candidates removed from the house's other cells.
 */
using System;
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    public class NakedTriplePattern : Pattern
    {
        private RectangleTypes house;

        public RectangleTypes HouseType { get { return house; } set { house = value; } }

        public NakedTriplePattern(int cv, List<int> gc, List<IntPair> gcc, List<int> rc, List<IntPair> rcc)
        {
            algorithmIndex = (int)SimpleAlgorithms.NakedTriple;
            candidateValue = 0;
            greenCandidates = gc;
            greenCandidateCells = gcc;
            redCandidates = rc;
            redCandidateCells = rcc;
            text = "";
            // kiírjuk a celláit a sorozatnak
            List<IntPair> points = new List<IntPair>();
            // points holds cells already printed, compared by i and j, so each cell appears once
            // in first-seen order. For example, green cells (0,1),(0,1),(0,4),(0,7) give "r1c2,
            // r1c5, r1c8".
            text += "r" + (greenCandidateCells[0].i + 1).ToString() + "c" + (greenCandidateCells[0].j + 1).ToString();
            points.Add(greenCandidateCells[0]);
            for (int i = 1; i < greenCandidateCells.Count; i++)
            {
                if(!points.Exists(delegate(IntPair p1) { return (p1.i == greenCandidateCells[i].i) && (p1.j == greenCandidateCells[i].j); }))
                {
                    text += ", " + "r" + (greenCandidateCells[i].i + 1).ToString()
                            + "c" + (greenCandidateCells[i].j + 1).ToString();
                    points.Add(greenCandidateCells[i]);
                }
            }
            text += " (tiszta hármas)";
        }

        protected override string getReportEntry(SudokuTable t)
        {
            List<IntPair> points = new List<IntPair>();
            List<int> data = new List<int>();
            string aData, aCells;
            // A single pass builds two deduplicated strings in first-seen order: aData lists
            // distinct values separated by spaces, and aCells lists distinct cells separated by
            // commas.
            data.Add(greenCandidates[0]);
            aData = SudokuCell.ConvertCellDataToString(greenCandidates[0], t.M);
            aCells = "r" + (greenCandidateCells[0].i + 1).ToString() + "c" + (greenCandidateCells[0].j + 1).ToString();
            points.Add(greenCandidateCells[0]);
            for (int i = 1; i < greenCandidateCells.Count; i++)
            {
                if (!data.Contains(greenCandidates[i]))
                {
                    data.Add(greenCandidates[i]);
                    aData += " " + SudokuCell.ConvertCellDataToString(greenCandidates[i], t.M);
                }
                if (!points.Exists(delegate(IntPair p1) { return (p1.i == greenCandidateCells[i].i) && (p1.j == greenCandidateCells[i].j); }))
                {
                    aCells += ", " + "r" + (greenCandidateCells[i].i + 1).ToString()
                    + "c" + (greenCandidateCells[i].j + 1).ToString();
                    points.Add(greenCandidateCells[i]);
                }
            }
            string str;
            // Row and Column name the house after the first green cell. Any other HouseType is
            // reported as a box numbered 1-based row-major, so N=3 and cell (4,7) give b6.
            switch (HouseType)
            {
                case RectangleTypes.Row: str = @"r" + (greenCandidateCells[0].i + 1).ToString() + " sorban " + aCells +
                                       " cell\\'e1kban csak " + aData + " jel\\'f6ltek fordulnak el\\'f5, "
                        + Environment.NewLine + "ez\\'e9rt a sor t\\'f6bbi cell\\'e1j\\'e1b\\'f3l kih\\'fazhat\\'f3k:"; break;
                case RectangleTypes.Column: str = @"c" + (greenCandidateCells[0].j + 1).ToString() + " oszlopban " + aCells +
                                       " cell\\'e1kban csak " + aData + " jel\\'f6ltek fordulnak el\\'f5, "
                        + Environment.NewLine + "ez\\'e9rt az oszlop t\\'f6bbi cell\\'e1j\\'e1b\\'f3l kih\\'fazhat\\'f3k:"; break;
                default: str = "b" + ((greenCandidateCells[0].i / t.N) * t.N + (greenCandidateCells[0].j / t.N) + 1).ToString() + " blokkban " + aCells +
                                       " cell\\'e1kban csak " + aData + " jel\\'f6ltek fordulnak el\\'f5, "
                        + Environment.NewLine + "ez\\'e9rt a blokk t\\'f6bbi cell\\'e1j\\'e1b\\'f3l kih\\'fazhat\\'f3k:"; break;
            }
            // The removed candidates follow on a new tabbed RTF line, separated by "; ".
            str += @"\par" + System.Environment.NewLine + @"\tabs\tab ";
            for (int i = 0; i < redCandidateCells.Count; i++)
                str += "r" + (redCandidateCells[i].i + 1).ToString() + "c" + (redCandidateCells[i].j + 1).ToString() + "!=" + 
                    SudokuCell.ConvertCellDataToString(redCandidates[i], t.M) + (i != redCandidateCells.Count - 1 ? "; " : "");
            return str;
        }

        public override void PaintPattern(SudokuTable t)
        {
            for (int i = 0; i < t.M; i++)
            {
                for (int j = 0; j < t.M; j++)
                {
                    // Inside the chosen house, the cells at the first three green positions turn
                    // yellow and the rest dark blue, while cells outside turn gray. Indexes [1]
                    // and [2] are read, so the list needs at least three entries.
                    switch (HouseType)
                    {
                        case RectangleTypes.Box:
                            // A cell is in the box when both coordinates divided by N match the
                            // first green cell's.
                            if (i / t.N == greenCandidateCells[0].i / t.N && j / t.N == greenCandidateCells[0].j / t.N)
                            {
                                if ((i == greenCandidateCells[0].i && j == greenCandidateCells[0].j) ||
                                    (i == greenCandidateCells[1].i && j == greenCandidateCells[1].j) ||
                                    (i == greenCandidateCells[2].i && j == greenCandidateCells[2].j))
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                                else
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                            }
                            else
                                t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                            break;
                        case RectangleTypes.Column:
                            if (j == greenCandidateCells[0].j)
                            {
                                if ((i == greenCandidateCells[0].i && j == greenCandidateCells[0].j) ||
                                    (i == greenCandidateCells[1].i && j == greenCandidateCells[1].j) ||
                                    (i == greenCandidateCells[2].i && j == greenCandidateCells[2].j))
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                                else
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                            }
                            else
                                t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                            break;
                        case RectangleTypes.Row:
                            if (i == greenCandidateCells[0].i)
                            {
                                if ((i == greenCandidateCells[0].i && j == greenCandidateCells[0].j) ||
                                    (i == greenCandidateCells[1].i && j == greenCandidateCells[1].j) ||
                                    (i == greenCandidateCells[2].i && j == greenCandidateCells[2].j))
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                                else
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                            }
                            else
                                t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                            break;
                    }
                    // Candidate colours are reset to black before green and red are applied.
                    for (int k = 1; k <= t.M; k++)
                        t.Cells[i, j].SetColor(k, (int)GUIColors.Black);
                }
            }
            for (int i = 0; i < greenCandidateCells.Count; i++)
                t.Cells[greenCandidateCells[i].i, greenCandidateCells[i].j].SetColor(greenCandidates[i], (int)GUIColors.Green);
            // Red is painted last and wins over green on a shared candidate.
            for (int i = 0; i < redCandidateCells.Count; i++)
                t.Cells[redCandidateCells[i].i, redCandidateCells[i].j].SetColor(redCandidates[i], (int)GUIColors.Red);
        }
    }
}
