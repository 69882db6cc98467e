/*
 * Describes a hidden quad in one row, column or box. The constructor builds a label from the
 * distinct cells, getReportEntry builds an RTF report entry, and PaintPattern colours the grid.
 * The green and red data are parallel lists in which entry k of a cell list goes with entry k of
 * its value list, and a cell recurs once for each green value it holds. HouseType is set apart
 * from the constructor and picks the house that the report names and that PaintPattern highlights.
 */
using System;
using System.Collections.Generic;
using SudokuTypes;


namespace Sudoku
{
    public class HiddenQuadPattern : Pattern
    {
        /// <summary>
        /// Backing field for HouseType; it keeps the enum's default value until a caller assigns
        /// the property.
        /// </summary>
        private RectangleTypes house;
        public RectangleTypes HouseType
        {
            get
            {
                return house;
            }
            set
            {
                house = value;
            }
        }

        /// <summary>
        /// Keeps the caller's list references rather than copies, and replaces the inherited text
        /// with a new label built from the green cells.
        /// </summary>
        public HiddenQuadPattern(int cv, List<int> gc, List<IntPair> gcc, List<int> rc, List<IntPair> rcc)
        {
            algorithmIndex = 8;
            candidateValue = 0;
            greenCandidates = gc;
            greenCandidateCells = gcc;
            redCandidates = rc;
            redCandidateCells = rcc;
            text = "";
            // li records the cells already printed. The lambda compares coordinates, so two
            // IntPair values with equal row and column count as one cell.
            List<IntPair> li = new List<IntPair>();
            // Cells repeat once per green value, so each is printed once, every one after the
            // first preceded by a comma.
            for (int i = 0; i < greenCandidateCells.Count; i++)
            {
                if (!li.Exists(p1 => p1.i == greenCandidateCells[i].i && p1.j == greenCandidateCells[i].j))
                {
                    // For green cells (0,0), (0,0), (0,3) the label gets r1c1, r1c4, because the
                    // repeated (0,0) is skipped.
                    text += ((li.Count == 0) ? "" : ", ") + "r" + (greenCandidateCells[i].i + 1).ToString() + "c" + (greenCandidateCells[i].j + 1).ToString();
                    li.Add(greenCandidateCells[i]);
                }
            }
            text += " rejtett négyes";
        }
        /// <summary>
        /// Works in two passes. First it gathers the distinct green values and the distinct cells,
        /// each in first-seen order. Then it wraps them in a sentence for the chosen house and
        /// appends the list of eliminations.
        /// </summary>
        protected override string getReportEntry(SudokuTable t)
        {
            List<IntPair> li = new List<IntPair>();
            List<int> olc = new List<int>();

            //elkészítjük a felhasználó számára olvasható leírást
            string nonusers = SudokuCell.ConvertCellDataToString(greenCandidates[0], t.M),
                cells = "r" + (greenCandidateCells[0].i + 1).ToString() + "c" + (greenCandidateCells[0].j + 1).ToString();
            //ezeket már felhasználtuk:
            li.Add(greenCandidateCells[0]);
            // Seeding both lists with entry 0 lets the loop start at index 1 and treat every later
            // item as a follow-on.
            olc.Add(greenCandidates[0]);
            // Values and cells are removed from duplicates separately.
            for (int i = 1; i < greenCandidateCells.Count; i++)
            {
                //ha ilyen zöld jelölt még nem volt:
                if (!olc.Contains(greenCandidates[i]))
                {
                    // A value is added only the first time it is seen: green values 2, 7, 2, 9 add
                    // 2, 7 and 9 once each, in that order.
                    olc.Add(greenCandidates[i]);
                    nonusers += " " + SudokuCell.ConvertCellDataToString(greenCandidates[i], t.M);
                }
                //ha még nem szerpelt ilyen cella:
                if (!li.Exists(p1 => p1.i == greenCandidateCells[i].i && p1.j == greenCandidateCells[i].j))
                {
                    cells += ", " + "r" + (greenCandidateCells[i].i + 1).ToString() +
                                "c" + (greenCandidateCells[i].j + 1).ToString();
                    // Tracking cells apart from values means a cell holding several green values
                    // is still listed once.
                    li.Add(greenCandidateCells[i]);
                }
            }

            string result2;
            //elkészítjük a hibajelentés tényleges szövegét:
            switch (HouseType)
            {
                // A row is numbered by the first green cell's row, shown one-based.
                case RectangleTypes.Row:
                    result2 = "r" + (greenCandidateCells[0].i + 1) + " sorban " + cells +
                        " cell\\'e1k rejtett cellan\\'e9gyest alkotnak " +
                        nonusers + " jel\\'f6ltekkel, ez\\'e9rt ezekb\\'f5l a cell\\'e1kb\\'f3l a t\\'f6bbi jel\\'f6lt kih\\'fazhat\\'f3:";
                    break;
                // A column is numbered by the first green cell's column, shown one-based.
                case RectangleTypes.Column:
                    result2 = "c" + (greenCandidateCells[0].j + 1) + " oszlopban " + cells +
                        " cell\\'e1k rejtett cellan\\'e9gyest alkotnak " +
                        nonusers + " jel\\'f6ltekkel, ez\\'e9rt ezekb\\'f5l a cell\\'e1kb\\'f3l a t\\'f6bbi jel\\'f6lt kih\\'fazhat\\'f3:";
                    break;
                // Every house type besides Row and Column is written as a box.
                default:
                    // Box number is one-based and counts left to right, top to bottom: with N = 3,
                    // cell (8,0) gives 8/3*3 + 0/3 + 1 = 6 + 0 + 1 = 7, so b7.
                    int block = greenCandidateCells[0].i / t.N * t.N + greenCandidateCells[0].j / t.N + 1;
                    result2 = "b" + block + " blokkban " + cells +
                        " cell\\'e1k rejtett cellan\\'e9gyest alkotnak " +
                        nonusers + " jel\\'f6ltekkel, ez\\'e9rt ezekb\\'f5l a cell\\'e1kb\\'f3l a t\\'f6bbi jel\\'f6lt kih\\'fazhat\\'f3:";
                    break;
            }
            // \par ends the RTF paragraph so the eliminations start on their own indented line.
            result2 += "\\par\r\n" + "\\tabs\\tab ";
            // Each red cell is paired with the red value at the same index, and a semicolon
            // separator is left off after the final entry.
            for (int i = 0; i < redCandidateCells.Count; i++)
            {
                result2 += "r" + (redCandidateCells[i].i + 1).ToString() + "c" + (redCandidateCells[i].j + 1).ToString() +
                    "!=" + SudokuCell.ConvertCellDataToString(redCandidates[i], t.M) + ((i != redCandidateCells.Count - 1) ? "; " : "");
            }
            return result2;
        }

        /// <summary>
        /// Repaints the full M by M grid. The yellow test reads greenCandidateCells[0] through [3],
        /// so that list needs at least four entries.
        /// </summary>
        public override void PaintPattern(SudokuTable t)
        {
            for (int i = 0; i < t.M; i++)
            {
                for (int j = 0; j < t.M; j++)
                {
                    switch (HouseType)
                    {
                        case RectangleTypes.Box:
                            // Box membership compares row/N and column/N with those of the first
                            // green cell. With N = 3, rows 6 to 8 all give 2.
                            if (i / t.N == greenCandidateCells[0].i / t.N && j / t.N == greenCandidateCells[0].j / t.N)
                            {
                                if (i == greenCandidateCells[0].i && j == greenCandidateCells[0].j ||
                                    i == greenCandidateCells[1].i && j == greenCandidateCells[1].j ||
                                    i == greenCandidateCells[2].i && j == greenCandidateCells[2].j ||
                                    i == greenCandidateCells[3].i && j == greenCandidateCells[3].j)
                                {
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                                }
                                else
                                {
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                                }
                            }
                            else
                            {
                                t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                            }
                            break;
                        case RectangleTypes.Column:
                            // For a column, only the column index is compared, taken from the
                            // first green cell.
                            if (j == greenCandidateCells[0].j)
                            {
                                if (i == greenCandidateCells[0].i && j == greenCandidateCells[0].j ||
                                    i == greenCandidateCells[1].i && j == greenCandidateCells[1].j ||
                                    i == greenCandidateCells[2].i && j == greenCandidateCells[2].j ||
                                    i == greenCandidateCells[3].i && j == greenCandidateCells[3].j)
                                {
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                                }
                                else
                                {
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                                }
                            }
                            else
                            {
                                t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                            }
                            break;
                        case RectangleTypes.Row:
                            // For a row, only the row index is compared, taken from the first
                            // green cell.
                            if (i == greenCandidateCells[0].i)
                            {
                                if (i == greenCandidateCells[0].i && j == greenCandidateCells[0].j ||
                                    i == greenCandidateCells[1].i && j == greenCandidateCells[1].j ||
                                    i == greenCandidateCells[2].i && j == greenCandidateCells[2].j || 
                                    i == greenCandidateCells[3].i && j == greenCandidateCells[3].j)
                                {
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                                }
                                else
                                {
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                                }
                            }
                            else
                            {
                                t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                            }
                            break;
                    }
                    // Resets every digit 1..M of the cell to black, clearing candidate colours
                    // from any previous pattern before green and red are applied.
                    for (int k = 1; k <= t.M; k++)
                    {
                        t.Cells[i, j].SetColor(k, (int)GUIColors.Black);
                    }
                }
            }
            // Green goes on before red, so an entry that appears in both lists is shown red.
            for (int i = 0; i < greenCandidateCells.Count; i++)
            {
                t.Cells[greenCandidateCells[i].i, greenCandidateCells[i].j].SetColor(greenCandidates[i], (int)GUIColors.Green);
            }
            for (int i = 0; i < redCandidateCells.Count; i++)
            {
                t.Cells[redCandidateCells[i].i, redCandidateCells[i].j].SetColor(redCandidates[i], (int)GUIColors.Red);
            }
        }
    }
}
