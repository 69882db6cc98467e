/*
 * Describes a box–line intersection elimination and presents it as hint text, an RTF report entry
 * and a board colouring. Green lists pair the confining candidates with their cells, index by
 * index; red lists do the same for the eliminated candidates. The constructor picks row or column
 * wording from the first two green cells. The report and painter follow HouseType instead, which
 * the constructor does not set, and compare the first red and green cell to decide which of the
 * two houses loses candidates.
 */
using System;
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    public class IntersectionPattern : Pattern
    {
        private RectangleTypes house;
        private int tableSize;
        /// <summary>
        /// Box edge length, used for segment and box numbers in the hint and report text.
        /// </summary>
        private int size;

        public RectangleTypes HouseType { get { return house; } set { house = value; } }
        public int TableSize { get { return tableSize; } set { tableSize = value; } }

        public IntersectionPattern(int cv, List<int> gc, List<IntPair> gcc, List<int> rc, List<IntPair> rcc, int size)
        {
            algorithmIndex = (int)SimpleAlgorithms.Block;
            candidateValue = 0;
            greenCandidates = gc;
            greenCandidateCells = gcc;
            redCandidates = rc;
            redCandidateCells = rcc;
            text = "";
            this.size = size;
            // Two green cells in one column mean a column segment, otherwise a row segment, so at
            // least two green cells are needed. The number after t is the box band: with size 3,
            // green cell (4,7) in a column gives "-> c8t2".
            if (gcc[0].j == gcc[1].j)
            {
                text = "-> c" + (greenCandidateCells[0].j + 1).ToString() + "t" + ((greenCandidateCells[0].i / size) + 1).ToString();
            }
            else
            {
                text = "-> r" + (greenCandidateCells[0].i + 1).ToString() + "t" + ((greenCandidateCells[0].j / size) + 1).ToString();
            }
            text += " (t\u00e9gla)";
        }

        protected override string getReportEntry(SudokuTable t)
        {
            string str = "";
            // The texts use RTF escapes such as \'e9 for accented letters, plus \par and \tab
            // further down.
            if (HouseType == RectangleTypes.Column)
            {
                // If the first red cell shares the green column, the column loses candidates
                // outside the box; otherwise the box loses them outside the column. Boxes are
                // numbered 1-based, row-major: size 3 and cell (4,7) give 1*3+2+1, i.e. b6.
                if (greenCandidateCells[0].j == redCandidateCells[0].j)
                {
                    str = "b" + ((greenCandidateCells[0].i / size) * size + (greenCandidateCells[0].j / size) + 1).ToString() + " blokkban csak a c" +
                        (greenCandidateCells[0].j + 1).ToString() + "t" + ((greenCandidateCells[0].i / size) + 1).ToString() + 
                        " t\\'e9gl\\'e1ban van a(z) " + SudokuCell.ConvertCellDataToString(greenCandidates[0], t.M) + " megengedve, "
                        + "ez\\'e9rt az oszlop t\\'f6bbi cell\\'e1j\\'e1b\\'f3l a(z) " + SudokuCell.ConvertCellDataToString(greenCandidates[0], t.M)
                        + " jel\\'f6lt kih\\'fazhat\\'f3:";
                }
                else
                {
                    str = "c" + (greenCandidateCells[0].j + 1).ToString() + " oszlopban csak a c" +
                        (greenCandidateCells[0].j + 1).ToString() + "t" + ((greenCandidateCells[0].i / size) + 1).ToString() +
                        " t\\'e9gl\\'e1ban van a(z) " + SudokuCell.ConvertCellDataToString(greenCandidates[0], t.M) + " megengedve, "
                        + "ez\\'e9rt a blokk t\\'f6bbi cell\\'e1j\\'e1b\\'f3l a(z) " + SudokuCell.ConvertCellDataToString(greenCandidates[0], t.M)
                        + " jel\\'f6lt kih\\'fazhat\\'f3:";
                }
            }
            else
            {
                // Rows follow the same rule: a red cell in the green row means the row loses
                // candidates, otherwise the box does.
                if (greenCandidateCells[0].i == redCandidateCells[0].i)
                {
                    str = "b" + ((greenCandidateCells[0].i / size) * size + (greenCandidateCells[0].j / size) + 1).ToString() + " blokkban csak a r" +
                        (greenCandidateCells[0].i + 1).ToString() + "t" + ((greenCandidateCells[0].j / size) + 1).ToString() + 
                        " t\\'e9gl\\'e1ban van a(z) " + SudokuCell.ConvertCellDataToString(greenCandidates[0], t.M) + " megengedve, "
                        + "ez\\'e9rt a sor t\\'f6bbi cell\\'e1j\\'e1b\\'f3l a(z) " + SudokuCell.ConvertCellDataToString(greenCandidates[0], t.M) 
                        + " jel\\'f6lt kih\\'fazhat\\'f3:";
                }
                else
                {
                    str = "r" + (greenCandidateCells[0].i + 1).ToString() + " sorban csak a r" +
                        (greenCandidateCells[0].i + 1).ToString() + "t" + ((greenCandidateCells[0].j / size) + 1).ToString() +
                        " t\\'e9gl\\'e1ban van a(z) " + SudokuCell.ConvertCellDataToString(greenCandidates[0], t.M) + " megengedve, "
                        + "ez\\'e9rt a blokk t\\'f6bbi cell\\'e1j\\'e1b\\'f3l a(z) " + SudokuCell.ConvertCellDataToString(greenCandidates[0], t.M) 
                        + " jel\\'f6lt kih\\'fazhat\\'f3:";
                }
            }
            // Eliminations follow on a new tabbed line as r…c…!=value, separated by "; " with
            // nothing after the last.
            str += @"\par" + System.Environment.NewLine + @"\tabs\tab ";
            for (int i = 0; i < redCandidateCells.Count; i++)
                str += "r" + (redCandidateCells[i].i + 1).ToString() + "c" + (redCandidateCells[i].j + 1).ToString() + "!=" + 
                    SudokuCell.ConvertCellDataToString(redCandidates[i], t.M) + (i != redCandidateCells.Count - 1 ? "; " : "");
            return str;
        }

        public override void PaintPattern(SudokuTable t)
        {
            // sötétkékkel ráfestjük a megszorított blokkot/sort/oszlopot és sárgával a cellákat, melyekből 
            // kihúzhattunk az illetõ számot. A többi cellát, sort, oszlopot szürkével.
            for (int i = 0; i < t.M; i++)
            {
                for (int j = 0; j < t.M; j++)
                {
                    // Every cell is first reset to gray with all candidates black, so nothing from
                    // an earlier pattern stays visible.
                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                    for (int k = 1; k <= t.M; k++)
                        t.Cells[i, j].SetColor(k, (int)GUIColors.Black);
                }
            }
            // sötétkékítünk és sárgítunk
            if (HouseType == RectangleTypes.Column)
            {
                // The house losing candidates turns dark blue and the confining house yellow.
                // Yellow is painted second, so their shared cells end up yellow.
                if (redCandidateCells[0].j == greenCandidateCells[0].j)
                {
                    // az oszlop lesz sötét, a blokk pedig sárga
                    for (int i = 0; i < t.M; i++)
                        t.Cells[i, greenCandidateCells[0].j].BackGroundColor = (int)GUIColors.DarkBlue;
                    for (int i = 0; i < t.N; i++)
                        for (int j = 0; j < t.N; j++)
                            t.Cells[greenCandidateCells[0].i / t.N * t.N + i, greenCandidateCells[0].j / t.N * t.N + j].BackGroundColor = (int)GUIColors.Yellow;
                }
                else
                {
                    // a blokk lesz sötét, az oszlop pedig sárga
                    for (int i = 0; i < t.N; i++)
                        for (int j = 0; j < t.N; j++)
                            t.Cells[greenCandidateCells[0].i / t.N * t.N + i, greenCandidateCells[0].j / t.N * t.N + j].BackGroundColor = (int)GUIColors.DarkBlue;
                    for (int i = 0; i < t.M; i++)
                        t.Cells[i, greenCandidateCells[0].j].BackGroundColor = (int)GUIColors.Yellow;
                }
            }
            else
            {
                // Same rule for rows, using the green cell's row instead of its column.
                if (redCandidateCells[0].i == greenCandidateCells[0].i)
                {
                    // a sor vált sötéttké, a blokk pedig sárgává
                    for (int i = 0; i < t.M; i++)
                        t.Cells[greenCandidateCells[0].i, i].BackGroundColor = (int)GUIColors.DarkBlue;
                    for (int i = 0; i < t.N; i++)
                        for (int j = 0; j < t.N; j++)
                            t.Cells[greenCandidateCells[0].i / t.N * t.N + i, greenCandidateCells[0].j / t.N * t.N + j].BackGroundColor = (int)GUIColors.Yellow;
                }
                else
                {
                    // a blokk vált sötéttké, a sor pedig sárgává
                    for (int i = 0; i < t.N; i++)
                        for (int j = 0; j < t.N; j++)
                            t.Cells[greenCandidateCells[0].i / t.N * t.N + i, greenCandidateCells[0].j / t.N * t.N + j].BackGroundColor = (int)GUIColors.DarkBlue;
                    for (int i = 0; i < t.M; i++)
                        t.Cells[greenCandidateCells[0].i, i].BackGroundColor = (int)GUIColors.Yellow;
                }
            }
            // megjelöljük zölddel a lehetõ helyeket
            for (int i = 0; i < greenCandidateCells.Count; i++)
                t.Cells[greenCandidateCells[i].i, greenCandidateCells[i].j].SetColor(greenCandidates[i], (int)GUIColors.Green);
            // megjelöljük pirossal a kihúzandó cellákat
            for (int i = 0; i < redCandidateCells.Count; i++)
                t.Cells[redCandidateCells[i].i, redCandidateCells[i].j].SetColor(redCandidates[i], (int)GUIColors.Red);
        }
    }
}
