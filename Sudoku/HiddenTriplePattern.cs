/*
 * Describes a hidden triple in one row, column or box. The constructor builds a label listing each
 * distinct green cell once, getReportEntry turns the pattern into an RTF report entry, and
 * PaintPattern colours the grid. The green and red data are parallel lists, entry k of a cell list
 * matching entry k of a value list. A cell may recur for each of its green values. HouseType is
 * assigned after construction and decides which house both the report and the painting use.
 */
using System;
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    public class HiddenTriplePattern : Pattern
    {
        /// <summary>
        /// Backing field for HouseType; until a caller sets the property it holds the enum's
        /// default value.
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
        /// Keeps the given lists by reference, not as copies, and replaces any inherited text with
        /// a new label.
        /// </summary>
        public HiddenTriplePattern(int cv, List<int> gc, List<IntPair> gcc, List<int> rc, List<IntPair> rcc)
        {
            algorithmIndex = 6;
            candidateValue = 0;
            greenCandidates = gc;
            greenCandidateCells = gcc;
            redCandidates = rc;
            redCandidateCells = rcc;
            text = "";
            // li holds the cells already written, so a cell listed once per green value appears in
            // the label only once.
            List<IntPair> li = new List<IntPair>();
            for (int i = 0; i < greenCandidateCells.Count; i++)
            {
                if (!li.Exists(p1 => p1.i == greenCandidateCells[i].i && p1.j == greenCandidateCells[i].j))
                {
                    // Coordinates are zero-based and shown one-based: cell (0,4) prints as r1c5.
                    // Every cell after the first is preceded by a comma.
                    text += ((li.Count == 0) ? "" : ", ") + "r" + (greenCandidateCells[i].i + 1).ToString() + "c" + (greenCandidateCells[i].j + 1).ToString();
                    li.Add(greenCandidateCells[i]);
                }
            }
            // The house type is not part of the label, which names only the cells.
            text += " rejtett hármas";
        }
        /// <summary>
        /// Collects the distinct green values and distinct cells first, then builds the sentence
        /// for the chosen house, then appends the eliminations. Values are separated by single
        /// spaces, cells by commas.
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
            // Both lists start with entry 0, so the loop below starts from index 1.
            olc.Add(greenCandidates[0]);
            for (int i = 1; i < greenCandidateCells.Count; i++)
            {
                //ha ilyen zöld jelölt még nem volt:
                if (!olc.Contains(greenCandidates[i]))
                {
                    // The value check runs independently of the cell check, so green cells A, A, B
                    // with values 3, 5, 3 give values 3 5 and cells A, B.
                    olc.Add(greenCandidates[i]);
                    nonusers += " " + SudokuCell.ConvertCellDataToString(greenCandidates[i], t.M);
                }
                //ha még nem szerpelt ilyen cella:
                if (!li.Exists(p1 => p1.i == greenCandidateCells[i].i && p1.j == greenCandidateCells[i].j))
                {
                    // Here the separator comes before the cell.
                    cells += ", " + "r" + (greenCandidateCells[i].i + 1).ToString() + 
                                "c" + (greenCandidateCells[i].j + 1).ToString();
                    li.Add(greenCandidateCells[i]);
                }
            }
            
            string result2;
            //elkészítjük a hibajelentés tényleges szövegét:
            switch (HouseType)
            {
                 // A row is numbered from the first green cell's row, shown one-based.
                 case RectangleTypes.Row:
                     result2 = "r" + (greenCandidateCells[0].i + 1) + " sorban " + cells +
                         " cell\\'e1k rejtett cellah\\'e1rmast alkotnak " +
                         nonusers + " jel\\'f6ltekkel, ez\\'e9rt ezekb\\'f5l a cell\\'e1kb\\'f3l a t\\'f6bbi jel\\'f6lt kih\\'fazhat\\'f3:";
                     break;
                // A column is numbered from the first green cell's column, shown one-based.
                case RectangleTypes.Column:
                     result2 = "c" + (greenCandidateCells[0].j + 1) + " oszlopban " + cells +
                         " cell\\'e1k rejtett cellah\\'e1rmast alkotnak " +
                         nonusers + " jel\\'f6ltekkel, ez\\'e9rt ezekb\\'f5l a cell\\'e1kb\\'f3l a t\\'f6bbi jel\\'f6lt kih\\'fazhat\\'f3:";
                     break;
                default:
                     // One-based box number from the first green cell: with N = 3, cell (2,5)
                     // gives 2/3*3 + 5/3 + 1 = 0 + 1 + 1 = 2, so b2.
                     int block = greenCandidateCells[0].i / t.N * t.N + greenCandidateCells[0].j / t.N + 1;
                     result2 = "b" + block + " blokkban " + cells +
                         " cell\\'e1k rejtett cellah\\'e1rmast alkotnak " +
                         nonusers + " jel\\'f6ltekkel, ez\\'e9rt ezekb\\'f5l a cell\\'e1kb\\'f3l a t\\'f6bbi jel\\'f6lt kih\\'fazhat\\'f3:";
                     break;
            }
            // \par begins a new RTF paragraph for the list of eliminated candidates.
            result2 += "\\par\r\n" + "\\tabs\\tab ";
            // Red cell k goes with red value k. A semicolon and space follow every entry except
            // the last, so one entry has no separator at all.
            for (int i = 0; i < redCandidateCells.Count; i++)
            {
                result2 += "r" + (redCandidateCells[i].i + 1).ToString() + "c" + (redCandidateCells[i].j + 1).ToString() +
                    "!=" + SudokuCell.ConvertCellDataToString(redCandidates[i],t.M) + ((i != redCandidateCells.Count-1) ? "; " : "");
            }
            return result2;
        }

        /// <summary>
        /// Repaints the whole M by M grid. The yellow test reads greenCandidateCells[0] to [2], so
        /// that list needs at least three entries.
        /// </summary>
        public override void PaintPattern(SudokuTable t)
        {
            for (int i = 0; i < t.M; i++)
            {
                for (int j = 0; j < t.M; j++)
                {
                    // A HouseType other than Box, Column or Row leaves the background untouched,
                    // while the report text treats any such value as a block.
                    switch (HouseType)
                    {
                        case RectangleTypes.Box:
                            // A cell is in the box when its row/N and column/N equal those of the
                            // first green cell.
                            if (i/t.N == greenCandidateCells[0].i/t.N && j/t.N == greenCandidateCells[0].j/t.N)
                            {
                                if (i == greenCandidateCells[0].i && j == greenCandidateCells[0].j ||
                                    i == greenCandidateCells[1].i && j == greenCandidateCells[1].j ||
                                    i == greenCandidateCells[2].i && j == greenCandidateCells[2].j)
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
                            // The column is taken from the first green cell; the inner test then
                            // picks out the triple's cells.
                            if (j == greenCandidateCells[0].j)
                            {
                                if (i == greenCandidateCells[0].i && j == greenCandidateCells[0].j ||
                                    i == greenCandidateCells[1].i && j == greenCandidateCells[1].j ||
                                    i == greenCandidateCells[2].i && j == greenCandidateCells[2].j)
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
                            // The row is taken from the first green cell; the rest of the row
                            // turns dark blue.
                            if (i == greenCandidateCells[0].i)
                            {
                                if (i == greenCandidateCells[0].i && j == greenCandidateCells[0].j ||
                                    i == greenCandidateCells[1].i && j == greenCandidateCells[1].j ||
                                    i == greenCandidateCells[2].i && j == greenCandidateCells[2].j)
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
                    // Sets every digit 1..M of the cell to black, so only the colours applied
                    // below stand out.
                    for (int k = 1; k <= t.M; k++)
                    {
                        t.Cells[i, j].SetColor(k, (int)GUIColors.Black);
                    }
                }
            }
            // Green runs before red, so a cell and value present in both lists finish red.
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
