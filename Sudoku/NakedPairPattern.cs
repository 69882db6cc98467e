/*
 * Describes a naked-pair step for display. The constructor stores the green pair cells with their
 * values and the red eliminations, and builds a short label. getReportEntry turns the same lists
 * into an RTF report sentence for the row, column or box named by HouseType, and PaintPattern
 * colours a SudokuTable to show the step. HouseType must be set before reporting or painting,
 * since both switch on it. The green lists are read by fixed index, so the two pair cells must sit
 * at entries 0 and 1 and the two pair values at entries 0 and 2.
 */
using System;
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    public class NakedPairPattern: Pattern
    {
        /// <summary>
        /// Any value other than Row or Column takes the box wording in the report, while
        /// PaintPattern handles only Box, Column and Row and leaves backgrounds untouched for
        /// anything else.
        /// </summary>
        private RectangleTypes house;

        public RectangleTypes HouseType
        {
            get { return house; }
            set { house = value; }
        }

        public NakedPairPattern(
            int cv,
            List<int> gc,
            List<IntPair> gcc,
            List<int> rc,
            List<IntPair> rcc)
        {
            algorithmIndex = 3;
            candidateValue = 0;
            greenCandidates = gc;
            greenCandidateCells = gcc;
            redCandidates = rc;
            redCandidateCells = rcc;
            // Coordinates are shown 1-based, so cell (0,4) appears as r1c5.
            text = "-> r" + (greenCandidateCells[0].i + 1).ToString() + "c" + (greenCandidateCells[0].j + 1).ToString()
                + ", r" + (greenCandidateCells[1].i + 1).ToString() + "c" + (greenCandidateCells[1].j + 1).ToString() + " (tiszta pár)";
        }

        protected override string getReportEntry(SudokuTable t)
        {
            string str;

            switch (HouseType)
            {
                case RectangleTypes.Row:
                    str = "r" + (greenCandidateCells[0].i + 1).ToString()
                        + " sorban r" + (greenCandidateCells[0].i + 1).ToString() + "c"
                        + (greenCandidateCells[0].j + 1).ToString() + ", r" + (greenCandidateCells[1].i + 1).ToString() + "c"
                        + (greenCandidateCells[1].j + 1).ToString() + @" cell\'e1k tiszta cellap\'e1rt alkotnak " +
                        SudokuCell.ConvertCellDataToString(greenCandidates[0], AlgorithmManager.Instance.Table.M) + ", " +
                        SudokuCell.ConvertCellDataToString(greenCandidates[2], AlgorithmManager.Instance.Table.M) +
                        @" jel\'f6ltekkel, ez\'e9rt a sor t\'f6bbi cell\'e1j\'e1b\'f3l kih\'fazhat\'f3k:";
                    break;
                case RectangleTypes.Column:
                    str = "c" + (greenCandidateCells[0].j + 1).ToString()
                        + " oszlopban r" + (greenCandidateCells[0].i + 1).ToString() + "c"
                         + (greenCandidateCells[0].j + 1).ToString() + ", r" + (greenCandidateCells[1].i + 1).ToString() + "c"
                        + (greenCandidateCells[1].j + 1).ToString() + @" cell\'e1k tiszta cellap\'e1rt alkotnak " +
                        SudokuCell.ConvertCellDataToString(greenCandidates[0], AlgorithmManager.Instance.Table.M) + ", " +
                        SudokuCell.ConvertCellDataToString(greenCandidates[2], AlgorithmManager.Instance.Table.M) +
                        @" jel\'f6ltekkel, ez\'e9rt az oszlop t\'f6bbi cell\'e1j\'e1b\'f3l kih\'fazhat\'f3k:";
                    break;
                default:
                    // Gives the 1-based box number, counted row by row. With N=3 and the first
                    // green cell at (4,7), 4/3*3 = 3, plus 7/3 = 2, plus 1 gives b6.
                    int n = greenCandidateCells[0].i / t.N * t.N + greenCandidateCells[0].j / t.N + 1;
                    str = "b" + n + " blokkban r" + (greenCandidateCells[0].i + 1).ToString() + "c"
                        + (greenCandidateCells[0].j + 1).ToString() + ", r" + (greenCandidateCells[1].i + 1).ToString() + "c"
                        + (greenCandidateCells[1].j + 1).ToString() + @" cell\'e1k tiszta cellap\'e1rt alkotnak " +
                        SudokuCell.ConvertCellDataToString(greenCandidates[0], AlgorithmManager.Instance.Table.M) + ", " +
                        SudokuCell.ConvertCellDataToString(greenCandidates[2], AlgorithmManager.Instance.Table.M) +
                        @" jel\'f6ltekkel, ez\'e9rt a blokk t\'f6bbi cell\'e1j\'e1b\'f3l kih\'fazhat\'f3k:";
                    break;
            }

            // The RTF \par ends the sentence and the tab indents the elimination list that
            // follows. That list is written as rXcY!=v items joined by "; ", with no separator
            // after the last.
            str += @"\par" + Environment.NewLine + @"\tabs\tab ";
            for (int i = 0; i < redCandidateCells.Count; i++)
                str += "r" + (redCandidateCells[i].i + 1).ToString() + "c" +
                    (redCandidateCells[i].j + 1).ToString() + "!=" +
                    SudokuCell.ConvertCellDataToString(redCandidates[i], t.M) + (i != redCandidateCells.Count - 1 ? "; " : "");

            return str;
        }

        public override void PaintPattern(SudokuTable t)
        {
            // The first pass sets every cell's background: yellow for the two pair cells, dark
            // blue for the rest of their house, gray elsewhere. It also resets all candidate
            // colours to black so no marks from an earlier pattern remain. Afterwards green and
            // then red marks are applied, so a candidate listed in both ends up red.
            for (int i = 0; i < t.M; i++)
                for (int j = 0; j < t.M; j++)
                {
                    // háttérszín beállítása
                    switch (HouseType)
                    {
                        case RectangleTypes.Box:
                            // A cell is in the pair's box when i/N and j/N match those of the
                            // first green cell. With N=3 and that cell at (4,7), the box covers
                            // rows 3-5 and columns 6-8.
                            if (i / t.N == greenCandidateCells[0].i / t.N && j / t.N == greenCandidateCells[0].j / t.N)
                            {
                                // Only green entries 0 and 1 are compared, so any further green
                                // entries add no yellow cells.
                                if ((i == greenCandidateCells[0].i && j == greenCandidateCells[0].j)
                                    || (i == greenCandidateCells[1].i && j == greenCandidateCells[1].j))
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                                else t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                            }
                            else t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                            break;
                        case RectangleTypes.Column:
                            // Column membership is tested against the first green cell only, which
                            // relies on both pair cells sharing that column.
                            if (j == greenCandidateCells[0].j)
                            {
                                if ((i == greenCandidateCells[0].i && j == greenCandidateCells[0].j)
                                    || (i == greenCandidateCells[1].i && j == greenCandidateCells[1].j))
                                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                                else t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                            }
                            else t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                            break;
                        case RectangleTypes.Row:
                            if (i == greenCandidateCells[0].i)
                            {
                                if ((i == greenCandidateCells[0].i && j == greenCandidateCells[0].j)
                                    || (i == greenCandidateCells[1].i && j == greenCandidateCells[1].j))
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
