/*
 * Describes a naked-quad step for display in the same way as the pair pattern. The constructor
 * stores the green cells and values and the red eliminations, and builds a label listing each
 * distinct green cell. getReportEntry writes an RTF sentence naming the house, the distinct cells
 * and the distinct values, and PaintPattern colours a SudokuTable. HouseType must be set before
 * reporting or painting, since both switch on it. The green lists may repeat a cell once per
 * value, so both text builders skip repeats.
 */
using System;
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    public class NakedQuadPattern: Pattern
    {
        private RectangleTypes house;

        public RectangleTypes HouseType
        {
            get { return house; }
            set { house = value; }
        }

        public NakedQuadPattern(
            int cv,
            List<int> gc,
            List<IntPair> gcc,
            List<int> rc,
            List<IntPair> rcc)
        {
            algorithmIndex = 7;
            candidateValue = 0;
            greenCandidates = gc;
            greenCandidateCells = gcc;
            redCandidates = rc;
            redCandidateCells = rcc;
            text = "";

            // Holds the cells already written, so a cell listed several times appears once in the
            // label. For example, green cells (1,1), (1,1), (1,4) give "r2c2, r2c5".
            List<IntPair> ca = new List<IntPair>();
            text += "r" + (greenCandidateCells[0].i + 1).ToString() + "c" +
                (greenCandidateCells[0].j + 1).ToString();
            ca.Add(greenCandidateCells[0]);
            for (int i = 1; i < greenCandidateCells.Count; i++)
            {
                // Duplicates are found by comparing the i and j fields directly.
                if (!ca.Exists(p1 => (p1.i == greenCandidateCells[i].i &&
                    p1.j == greenCandidateCells[i].j)))
                {
                    text += ", " +
                        "r" + (greenCandidateCells[i].i + 1).ToString() + "c" +
                        (greenCandidateCells[i].j + 1).ToString();
                    ca.Add(greenCandidateCells[i]);
                }
            }
            text += " (tiszta négyes)";
        }

        protected override string getReportEntry(SudokuTable t)
        {
            List<IntPair> ca = new List<IntPair>();
            List<int> cn = new List<int>();
            string cellString;
            // Both lists are seeded from entry 0, so at least one green entry is required.
            string numberString = SudokuCell.ConvertCellDataToString(greenCandidates[0], t.M);
            cellString = "r" + (greenCandidateCells[0].i + 1).ToString() + "c" +
                (greenCandidateCells[0].j + 1).ToString();
            ca.Add(greenCandidateCells[0]);
            cn.Add(greenCandidates[0]);
            for (int i = 1; i < greenCandidateCells.Count; i++)
            {
                // Values and cells are deduplicated separately, each kept in first-seen order.
                // Green values 3, 5, 3, 7 put 3, 5 and 7 into numberString in that order.
                if (!cn.Contains(greenCandidates[i]))
                {
                    cn.Add(greenCandidates[i]);
                    numberString += " " + SudokuCell.ConvertCellDataToString(greenCandidates[i], t.M);
                }
                if (!ca.Exists(p1 => (p1.i == greenCandidateCells[i].i &&
                    p1.j == greenCandidateCells[i].j)))
                {
                    cellString += ", " +
                        "r" + (greenCandidateCells[i].i + 1).ToString() + "c" +
                        (greenCandidateCells[i].j + 1).ToString();
                    ca.Add(greenCandidateCells[i]);
                }
            }

            string str;
            switch (HouseType)
            {
                case RectangleTypes.Row:
                    str = "r" + (greenCandidateCells[0].i + 1) + " sorban " + cellString + @" cell\'e1kban csak " + 
                        numberString + @" jel\'f6ltek fordulnak el\'f5, " + Environment.NewLine +
                        @"ez\'e9rt a sor t\'f6bbi cell\'e1j\'e1b\'f3l kih\'fazhat\'f3k:";
                    break;
                case RectangleTypes.Column:
                    str = "c" + (greenCandidateCells[0].j + 1) + " oszlopban " + cellString +
                        @" cell\'e1kban csak " + numberString + @" jel\'f6ltek fordulnak el\'f5, " + Environment.NewLine +
                        @"ez\'e9rt az oszlop t\'f6bbi cell\'e1j\'e1b\'f3l kih\'fazhat\'f3k:";
                    break;
                default:
                    // Gives the 1-based box number counted row by row. With N=3 and the first
                    // green cell at (0,5), 0 + 5/3 = 1, plus 1 gives b2.
                    int n = greenCandidateCells[0].i / t.N * t.N + greenCandidateCells[0].j / t.N + 1;
                    str = "b" + n + " blokkban " + cellString +
                        @" cell\'e1kban csak " + numberString + @" jel\'f6ltek fordulnak el\'f5, " + Environment.NewLine +
                        @"ez\'e9rt a blokk t\'f6bbi cell\'e1j\'e1b\'f3l kih\'fazhat\'f3k:";
                    break;
            }

            // Eliminations follow on a new RTF paragraph after a tab, each as rXcY!=v, separated
            // by "; ".
            str += @"\par" + Environment.NewLine + @"\tabs\tab ";
            for (int i = 0; i < redCandidateCells.Count; i++)
                str += "r" + (redCandidateCells[i].i + 1).ToString() + "c" +
                    (redCandidateCells[i].j + 1).ToString() + "!=" +
                    SudokuCell.ConvertCellDataToString(redCandidates[i], t.M) + (i != redCandidateCells.Count - 1 ? "; " : "");

            return str;
        }

        public override void PaintPattern(SudokuTable t)
        {
            // The first pass sets each background by house: yellow for the quad cells, dark blue
            // for the rest of the house, gray elsewhere. It also resets all candidate colours to
            // black. The green and then red marks applied after the loop override that reset, with
            // red winning where both name the same candidate.
            for (int i = 0; i < t.M; i++)
                for (int j = 0; j < t.M; j++)
                {
                    // háttérszín beállítása
                    switch (HouseType)
                    {
                        case RectangleTypes.Box:
                            // A cell is in the quad's box when i/N and j/N match those of the
                            // first green cell. With N=3 and that cell at (0,5), the box covers
                            // rows 0-2 and columns 3-5.
                            if (i / t.N == greenCandidateCells[0].i / t.N && j / t.N == greenCandidateCells[0].j / t.N)
                            {
                                // Yellow marks exactly the cells held in green entries 0 to 3,
                                // whatever repeats the lists contain. Any cell not matching entry
                                // 0 evaluates all four comparisons, so fewer than four green
                                // entries makes this throw.
                                if ((i == greenCandidateCells[0].i && j == greenCandidateCells[0].j)
                                    || (i == greenCandidateCells[1].i && j == greenCandidateCells[1].j)
                                    || (i == greenCandidateCells[2].i && j == greenCandidateCells[2].j)
                                    || (i == greenCandidateCells[3].i && j == greenCandidateCells[3].j))
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                                else t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                            }
                            else t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                            break;
                        case RectangleTypes.Column:
                            // Column membership is tested against the first green cell only,
                            // relying on all quad cells sharing its column.
                            if (j == greenCandidateCells[0].j)
                            {
                                if ((i == greenCandidateCells[0].i && j == greenCandidateCells[0].j)
                                    || (i == greenCandidateCells[1].i && j == greenCandidateCells[1].j)
                                    || (i == greenCandidateCells[2].i && j == greenCandidateCells[2].j)
                                    || (i == greenCandidateCells[3].i && j == greenCandidateCells[3].j))
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                                else t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                            }
                            else t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                            break;
                        case RectangleTypes.Row:
                            // Likewise, the row test uses only the first green cell's row.
                            if (i == greenCandidateCells[0].i)
                            {
                                if ((i == greenCandidateCells[0].i && j == greenCandidateCells[0].j)
                                    || (i == greenCandidateCells[1].i && j == greenCandidateCells[1].j)
                                    || (i == greenCandidateCells[2].i && j == greenCandidateCells[2].j)
                                    || (i == greenCandidateCells[3].i && j == greenCandidateCells[3].j))
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                                else t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                            }
                            else t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                            break;
                    }

                    // jelölt információk alaphelyzetbe állítása
                    for (int z = 1; z <= t.M; z++)
                        t.Cells[i, j].SetColor(z, (int)GUIColors.Black);
                }

            // zöld jelöltek beállítása
            for (int i = 0; i < greenCandidateCells.Count; i++)
                t.Cells[greenCandidateCells[i].i, greenCandidateCells[i].j].SetColor(greenCandidates[i], (int)GUIColors.Green);

            // piros jelöltek beállítása
            for (int i = 0; i < redCandidateCells.Count; i++)
                t.Cells[redCandidateCells[i].i, redCandidateCells[i].j].SetColor(redCandidates[i], (int)GUIColors.Red);
        }
    }
}
