/*
 * Describes a hidden pair found in one row, column or box, both for an RTF report entry and for
 * colouring the grid. The green and red data are parallel lists: entry k of a cell list goes with
 * entry k of the matching value list. The constructor stores these lists and appends a short label
 * to the inherited text. HouseType is set apart from the constructor and chooses which house the
 * report names and which house PaintPattern highlights. PaintPattern repaints the whole grid, then
 * colours kept candidates green and removable ones red.
 */
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    public class HiddenPairPattern : Pattern
    {
        /// <summary>
        /// Backing field for HouseType; the constructor never assigns it, so it holds the enum's
        /// default value until a caller sets HouseType.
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
        /// Stores the caller's list references themselves, not copies. The label and both methods
        /// below read greenCandidateCells[0] and [1], so gcc needs at least two entries.
        /// </summary>
        public HiddenPairPattern(int cv, List<int> gc, List<IntPair> gcc, List<int> rc, List<IntPair> rcc)
        {
            algorithmIndex = 4;
            candidateValue = 0;
            greenCandidates = gc;
            greenCandidateCells = gcc;
            redCandidates = rc;
            redCandidateCells = rcc;
            // text is appended to, not assigned, so this relies on the starting value set by
            // Pattern. The two cells in the label come from gcc[0] and gcc[1] and are written with
            // no separator between them.
            text += "-> r" + (greenCandidateCells[0].i + 1).ToString() + "c" +
                        (greenCandidateCells[0].j + 1).ToString() +
                        "r" + (greenCandidateCells[1].i + 1).ToString() + "c" +
                        (greenCandidateCells[1].j + 1).ToString() + " (rejtett pár)";

        }
        /// <summary>
        /// Builds a sentence naming the house, the two cells and two values, then a new paragraph
        /// listing each eliminated candidate. The values come from greenCandidates[0] and [2], so
        /// the green value list needs at least three entries.
        /// </summary>
        protected override string getReportEntry(SudokuTable t)
        {
            string result2;
            switch (HouseType)
            {
                // A row is numbered by the first pair cell's row, shown one-based.
                case RectangleTypes.Row:
                    result2 = "r" + (greenCandidateCells[0].i + 1) + " sorban r" +
                        ( greenCandidateCells[0].i + 1) + "c"+
                        (greenCandidateCells[0].j + 1) +
                        ", r" + (greenCandidateCells[1].i + 1) + "c" +
                        (greenCandidateCells[1].j + 1) + " cell\\'e1k rejtett cellap\\'e1rt alkotnak " +
                        SudokuCell.ConvertCellDataToString(greenCandidates[0], AlgorithmManager.Instance.Table.M) + ", " +
                        SudokuCell.ConvertCellDataToString(greenCandidates[2], AlgorithmManager.Instance.Table.M) + " jel\\'f6ltekkel, ez\\'e9rt ezekb\\'f5l a cell\\'e1kb\\'f3l a t\\'f6bbi jel\\'f6lt kih\\'fazhat\\'f3:";
                     break;
                // A column is numbered by the first pair cell's column, shown one-based.
                case RectangleTypes.Column:
                     result2 = "c" + (greenCandidateCells[0].j + 1) + " oszlopban r" +
                        (greenCandidateCells[0].i + 1) + "c" +
                        (greenCandidateCells[0].j + 1) +
                        ", r" + (greenCandidateCells[1].i + 1) + "c" +
                        (greenCandidateCells[1].j + 1) + " cell\\'e1k rejtett cellap\\'e1rt alkotnak " +
                        SudokuCell.ConvertCellDataToString(greenCandidates[0], AlgorithmManager.Instance.Table.M) + ", " +
                        SudokuCell.ConvertCellDataToString(greenCandidates[2], AlgorithmManager.Instance.Table.M) + " jel\\'f6ltekkel, ez\\'e9rt ezekb\\'f5l a cell\\'e1kb\\'f3l a t\\'f6bbi jel\\'f6lt kih\\'fazhat\\'f3:";
                    break;
                // Any house type other than Row or Column is reported as a box.
                default:
                     // Boxes are numbered one-based, left to right and then top to bottom. With N
                     // = 3, cell (4,7) gives 4/3*3 + 7/3 + 1 = 3 + 2 + 1 = 6, so b6.
                     int block = greenCandidateCells[0].i / t.N * t.N + greenCandidateCells[0].j / t.N + 1;
                    result2 = "b" + block + " blokkban r" + (greenCandidateCells[0].i+1) + "c" + (greenCandidateCells[0].j+1) +", r" + (greenCandidateCells[1].i+1) + "c" + (greenCandidateCells[1].j+1) +" cell\\'e1k rejtett cellap\\'e1rt alkotnak " + 
                        SudokuCell.ConvertCellDataToString(greenCandidates[0], AlgorithmManager.Instance.Table.M) + ", " +
                        SudokuCell.ConvertCellDataToString(greenCandidates[2], AlgorithmManager.Instance.Table.M)+ " jel\\'f6ltekkel, ez\\'e9rt ezekb\\'f5l a cell\\'e1kb\\'f3l a t\\'f6bbi jel\\'f6lt kih\\'fazhat\\'f3:";
                     break;
            }
            // \par starts a new RTF paragraph, and the tab indents the eliminations that follow.
            result2 += "\\par\r\n" + "\\tabs\\tab ";
            // Red entry k pairs redCandidateCells[k] with redCandidates[k]. Entries are joined by
            // a semicolon and space with nothing after the last, so two entries read r1c2!=…;
            // r3c4!=….
            for (int i = 0; i < redCandidateCells.Count; i++)
            {
                result2 += "r" + (redCandidateCells[i].i + 1).ToString() + "c" + (redCandidateCells[i].j + 1).ToString() +
                    "!=" + SudokuCell.ConvertCellDataToString(redCandidates[i],t.M) + ((i != redCandidateCells.Count-1) ? "; " : "");
            }
            return result2;
        }

        /// <summary>
        /// Visits every cell of the M by M grid, so colours left by an earlier pattern are
        /// overwritten.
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
                            // A cell shares the box when its row and column, each divided by N,
                            // match those of the first pair cell.
                            if (i/t.N == greenCandidateCells[0].i/t.N && j/t.N == greenCandidateCells[0].j/t.N)
                            {
                                if (i == greenCandidateCells[0].i && j == greenCandidateCells[0].j ||
                                    i == greenCandidateCells[1].i && j == greenCandidateCells[1].j)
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
                            if (j == greenCandidateCells[0].j)
                            {
                                if (i == greenCandidateCells[0].i && j == greenCandidateCells[0].j ||
                                    i == greenCandidateCells[1].i && j == greenCandidateCells[1].j)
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
                            if (i == greenCandidateCells[0].i)
                            {
                                if (i == greenCandidateCells[0].i && j == greenCandidateCells[0].j ||
                                    i == greenCandidateCells[1].i && j == greenCandidateCells[1].j)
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
                    // All digits 1..M are reset to black before the pattern colours go on, so
                    // green and red are the only highlights that remain.
                    for (int k = 1; k <= t.M; k++)
                    {
                        t.Cells[i, j].SetColor(k, (int)GUIColors.Black);
                    }
                }
            }
            // Green is applied before red, so a cell and value present in both lists end up red.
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
