/*
 * Holds one found placement of a digit in one cell, along with the house (row, column or box) it
 * was found in, as green candidates to keep and red candidates to clear. The constructor fills the
 * inherited fields and builds the display text from the first green cell. getReportEntry builds
 * the same kind of line from candidateValue for the report. PaintPattern recolours the whole
 * table: cell backgrounds are graded by how each cell relates to the first green cell under the
 * house type, every candidate is reset to black, and then the green and red candidates are marked.
 */
using System;
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    public class HiddenSinglePattern:Pattern
    {
        RectangleTypes houseType;
        public RectangleTypes HouseType { 
            get {
                return houseType; 
            }
            set {
                houseType = value;
            }
        }
        /// <summary>
        /// The green and red lists are parallel: entry n of gc is the digit for cell n of gcc, and
        /// likewise for rc and rcc. gc and gcc need at least one entry, since the text reads index
        /// 0 of both.
        /// </summary>
        public HiddenSinglePattern(int cv, List<int> gc, List<IntPair> gcc, List<int> rc, List<IntPair> rcc,
            RectangleTypes houseType)
        {
            algorithmIndex = (int)PatternTypeS.Hidden;
            candidateValue = cv;
            greenCandidates = gc;
            greenCandidateCells = gcc;
            redCandidates = rc;
            redCandidateCells = rcc;
            this.houseType = houseType;
            // Coordinates are stored zero-based and shown one-based, so a green cell at (3,6)
            // gives the prefix r4c7= followed by the digit as ConvertCellDataToString renders it
            // for table size M.
            text = "r" + (greenCandidateCells[0].i + 1).ToString() + "c" + (greenCandidateCells[0].j + 1).ToString() +
                "=" + SudokuCell.ConvertCellDataToString(greenCandidates[0], AlgorithmManager.Instance.Table.M);
            // Any house type other than Row or Column gets the box suffix.
            switch (HouseType) {
                    case RectangleTypes.Row:
                        text += " (rejtett a sorban)";
                        break;
                    case RectangleTypes.Column:
                        text += " (rejtett az oszlopban)";
                        break;
                    default:
                        text += " (rejtett a blokkban)";
                        break;
                }
        }

        /// <summary>
        /// Unlike the constructor, this uses candidateValue and the size of the passed table rather
        /// than the manager's table, with the same suffix choice by house type.
        /// </summary>
        protected override String getReportEntry(SudokuTable t)
        {
            String brickType;
            switch (this.HouseType) {
                case RectangleTypes.Row:
                    brickType = " a sorban";
                    break;
                case RectangleTypes.Column:
                    brickType = " az oszlopban";
                    break;
                default:
                    brickType = " a blokkban";
                    break;
            }
            return "r" + (greenCandidateCells[0].i + 1).ToString() + "c" + (greenCandidateCells[0].j + 1).ToString() + "="
                + SudokuCell.ConvertCellDataToString(this.candidateValue, t.M)+" (rejtett"+brickType+")";
        }

        /// <summary>
        /// Background value for the row case is 5 on the green cell's row, 4 on its column or in
        /// its box, and 3 elsewhere. With N=3 and the green cell at (4,7), cell (4,0) gets 5, (0,7)
        /// and (3,6) get 4, and (0,0) gets 3.
        /// </summary>
        private int RowHouse(int i, int j, int N) {
            if (i == greenCandidateCells[0].i) return 5;
            if (j == greenCandidateCells[0].j || (greenCandidateCells[0].i / N == i / N && greenCandidateCells[0].j / N == j / N)) return 4;
            else return 3;
        }

        /// <summary>
        /// Column case, mirrored: 5 on the green cell's column, 4 on its row or in its box, 3
        /// elsewhere.
        /// </summary>
        private int ColumnHouse(int i, int j, int N) {
            if (j == greenCandidateCells[0].j) return 5;
            if (i == greenCandidateCells[0].i || (greenCandidateCells[0].j / N == j / N && greenCandidateCells[0].i / N == i / N)) return 4;
            else return 3;
        }

        /// <summary>
        /// Box case: 5 inside the green cell's box, 4 on its row or column outside the box, 3
        /// elsewhere.
        /// </summary>
        private int BlockHouse(int i, int j, int N) {
            if (greenCandidateCells[0].i / N == i / N && greenCandidateCells[0].j / N == j / N) return 5;
            if (j == greenCandidateCells[0].j || i== greenCandidateCells[0].i) return 4;
            else return 3;
        }

        public override void PaintPattern(SudokuTable t)
        {
            for (int i = 0; i < t.M; i++)
                for (int j = 0; j < t.M; j++) {
                    // A house type not listed here leaves the cell's background as it was.
                    switch (this.HouseType) {
                        case RectangleTypes.Box:
                            t.Cells[i, j].BackGroundColor = BlockHouse(i, j, t.N);
                            break;
                        case RectangleTypes.Column:
                            t.Cells[i, j].BackGroundColor = ColumnHouse(i, j, t.N);
                            break;
                        case RectangleTypes.Row:
                            t.Cells[i, j].BackGroundColor = RowHouse(i, j, t.N);
                            break;
                    }
                    // Every candidate of every cell is reset to black first, so only this
                    // pattern's green and red marks stay coloured.
                    for (int k = 1; k <= t.M; k++)
                        t.Cells[i, j].SetColor(k, (int)GUIColors.Black);
                }
            for (int i = 0; i < greenCandidateCells.Count; i++)
                t.Cells[greenCandidateCells[i].i, greenCandidateCells[i].j].SetColor(greenCandidates[i], (int)GUIColors.Green);
            // Red marks are set last, so a candidate that appears in both lists ends up red.
            for (int i = 0; i < redCandidateCells.Count; i++)
                t.Cells[redCandidateCells[i].i, redCandidateCells[i].j].SetColor(redCandidates[i], (int)GUIColors.Red);

        }
    }
}
