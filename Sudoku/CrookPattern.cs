/*
 * Records one Crook deduction and turns it into a hint line, a report entry and a board colouring.
 * The lists are parallel: greenCandidates[i] belongs to greenCandidateCells[i] and
 * redCandidates[i] to redCandidateCells[i]. Only the first green cell names the placed digit,
 * while the painter walks both lists in full.
 */
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    public class CrookPattern : Pattern
    {
        public CrookPattern(int cv, List<int> gc, List<IntPair> gcc, List<int> rc, List<IntPair> rcc)
        {
            algorithmIndex = (int)SimpleAlgorithms.Crook;
            candidateValue = cv;
            greenCandidates = gc;
            greenCandidateCells = gcc;
            redCandidates = rc;
            redCandidateCells = rcc;
            // Coordinates are stored zero-based and shown one-based, so green cell (2,5) becomes
            // r3c6. The value is formatted against the table held by AlgorithmManager, because no
            // table is passed to the constructor.
            text = "r" + (greenCandidateCells[0].i + 1).ToString() + "c" + (greenCandidateCells[0].j + 1).ToString() + "->"
                + SudokuCell.ConvertCellDataToString(greenCandidates[0], AlgorithmManager.Instance.Table.M) + " (Crook)";
        }

        protected override string getReportEntry(SudokuTable t)
        {
            // Unlike the hint text, the report prints candidateValue rather than
            // greenCandidates[0].
            string str = "r" + (greenCandidateCells[0].i + 1).ToString() + "c" + (greenCandidateCells[0].j + 1).ToString() 
                + "=" + SudokuCell.ConvertCellDataToString(candidateValue, t.M) + " (Crook)";
            return str;
        }

        public override void PaintPattern(SudokuTable t)
        {
            for (int i = 0; i < t.M; i++)
            {
                for (int j = 0; j < t.M; j++)
                {
                    // Dark blue marks cells sharing the target's row, column or N×N box. With N=3
                    // and target (4,7), the box is rows 3–5 and columns 6–8, because 4/3 and 7/3
                    // must match i/3 and j/3.
                    if (greenCandidateCells[0].i == i && greenCandidateCells[0].j == j)
                        t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                    else if (greenCandidateCells[0].i == i || greenCandidateCells[0].j == j ||
                       (greenCandidateCells[0].i / t.N == i / t.N && greenCandidateCells[0].j / t.N == j / t.N))
                        t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                    else
                        t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                    for (int k = 1; k <= t.M; k++)
                        t.Cells[i, j].SetColor(k, (int)GUIColors.Black);
                }
            }
            for (int i = 0; i < redCandidateCells.Count; i++)
                t.Cells[redCandidateCells[i].i, redCandidateCells[i].j].SetColor(redCandidates[i], (int)GUIColors.Red);
            // Green is painted after red, so a candidate in both lists ends up green.
            for (int i = 0; i < greenCandidateCells.Count; i++)
                t.Cells[greenCandidateCells[i].i, greenCandidateCells[i].j].SetColor(greenCandidates[i], (int)GUIColors.Green);
        }
    }
}
