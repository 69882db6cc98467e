/*
 * Marks a single cell left with no possible candidate. The cell is stored as the only green cell
 * and both red lists stay empty. The text label and the RTF report line name that cell, and
 * PaintPattern turns it red while shading, in its column, row and box, the first filled cell found
 * for each digit.
 */
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    public class NakedErrorPattern : Pattern
    {
        public NakedErrorPattern(IntPair cell)
            : base()
        {
            algorithmIndex = 9;
            candidateValue = 0;
            greenCandidates = new List<int>();
            greenCandidateCells = new List<IntPair>();
            greenCandidateCells.Add(cell);
            redCandidates = new List<int>();
            redCandidateCells = new List<IntPair>();
            text = "r" + (cell.i+1) + "c" + (cell.j+1) + " cellában nem maradt beírható jelölt.";
        }

        protected override string getReportEntry(SudokuTable t)
        {
            // \highlight1 and \highlight0 switch RTF highlighting on and off around the sentence;
            // verbatim strings keep each backslash single.
            string s = @"\highlight1 r" + (greenCandidateCells[0].i + 1) + @"c" + (greenCandidateCells[0].j + 1) +
                       @" cell\'e1ban nem maradt kih\'fazhat\'f3 jel\'f6lt. \highlight0";
            return s;
        }

        public override void PaintPattern(SudokuTable t)
        {
            for (int i = 0; i < t.M; i++)
            {
                for (int j = 0; j < t.M; j++)
                {
                    t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
                    for (int k = 1; k <= t.M; k++)
                    {
                        t.Cells[i, j].SetColor(k, (int)GUIColors.Black);
                    }
                }
            }
            // The empty cell is coloured after the gray reset, so the reset cannot cover it.
            t.Cells[greenCandidateCells[0].i, greenCandidateCells[0].j].BackGroundColor = (int)GUIColors.Red;
            // bo[d-1] records that digit d is already shaded. Only the first cell with that digit
            // is marked, searching the column first, then the row, then the box. Data must lie in
            // 1..M to index this array.
            bool[] bo = new bool[t.M];
            for (int i = 0; i < t.M; i++)
            {
                bo[i] = false;
            }
            for (int i = 0; i < t.M; i++)
            {
                //oszlopban:
                if (t.Cells[i, greenCandidateCells[0].j].IsData() && !bo[t.Cells[i, greenCandidateCells[0].j].Data - 1])
                {
                    t.Cells[i, greenCandidateCells[0].j].BackGroundColor = (int)GUIColors.DarkBlue;
                    bo[t.Cells[i, greenCandidateCells[0].j].Data - 1] = true;
                }
            }
            for (int i = 0; i < t.M; i++)
            {
                //sorban:
                if (t.Cells[greenCandidateCells[0].i, i].IsData() && !bo[t.Cells[greenCandidateCells[0].i, i].Data - 1])
                {
                    t.Cells[greenCandidateCells[0].i, i].BackGroundColor = (int)GUIColors.DarkBlue;
                    bo[t.Cells[greenCandidateCells[0].i, i].Data - 1] = true;
                }
            }
            // Walks the N by N box that holds the cell. With N = 3 and the cell in row 4, i starts
            // at 3 and continues while i/3 is 1, covering rows 3, 4 and 5.
            for (int i = greenCandidateCells[0].i / t.N * t.N; (greenCandidateCells[0].i / t.N) == i / t.N; i++)
            {
                for (int j = greenCandidateCells[0].j / t.N * t.N; (greenCandidateCells[0].j / t.N) == j / t.N; j++)
                {
                    if (t.Cells[i, j].IsData() && !bo[t.Cells[i, j].Data - 1])
                    {
                        t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
                        bo[t.Cells[i, j].Data - 1] = true;
                    }
                }
            }
        }
    }
}
