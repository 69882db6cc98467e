/*
 * Describes a naked-single step. The constructor stores the placed value and the green and red
 * candidate lists and builds a short label. getReportEntry gives a one-line RTF report, and
 * PaintPattern highlights the cell and the cells sharing its row, column and box on a SudokuTable.
 */
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    public class NakedSinglePattern: Pattern
    {
        public NakedSinglePattern(
            int cv,
            List<int> gc,
            List<IntPair> gcc,
            List<int> rc,
            List<IntPair> rcc)
        {
            algorithmIndex = (int)PatternTypeS.Naked;
            candidateValue = cv;
            greenCandidates = gc;
            greenCandidateCells = gcc;
            redCandidates = rc;
            redCandidateCells = rcc;
            // The label takes its value from greenCandidates[0], while the report uses
            // candidateValue, so the two agree only when cv equals the first green value.
            text = "r" + (greenCandidateCells[0].i + 1).ToString()
                + "c" + (greenCandidateCells[0].j + 1).ToString() + "="
                + SudokuCell.ConvertCellDataToString(greenCandidates[0], AlgorithmManager.Instance.Table.M) + " (tiszta)";
        }

        protected override string getReportEntry(SudokuTable t)
        {
            string str = "r" + (greenCandidateCells[0].i + 1).ToString() + "c" +
                (greenCandidateCells[0].j + 1).ToString() + "=" +
                SudokuCell.ConvertCellDataToString(candidateValue, t.M) + " (tiszta)";

            return str;
        }

        public override void PaintPattern(SudokuTable t)
        {
            // The placed cell is yellow, and its peers sharing a row, column or box are dark blue;
            // with N=3 and the cell at (4,7), that box covers rows 3-5 and columns 6-8. All other
            // cells are gray. Candidate colours are reset to black before the green and then red
            // marks are applied.
            for (int i = 0; i < t.M; i++)
                for (int j = 0; j < t.M; j++)
                {
                    // háttérszín beállítása
                    if (greenCandidateCells[0].i == i && greenCandidateCells[0].j == j)
                        t.Cells[i, j].BackGroundColor = (int)GUIColors.Yellow;
                    else
                        if (greenCandidateCells[0].i == i || greenCandidateCells[0].j == j ||
                            (greenCandidateCells[0].i / t.N == i / t.N && greenCandidateCells[0].j / t.N == j / t.N))
                            t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                        else
                            t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;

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
