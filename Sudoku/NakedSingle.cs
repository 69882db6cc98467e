/*
 * Finds naked singles. An unfilled cell with exactly one candidate gives a NakedSinglePattern,
 * which fills the cell with that value and removes the value as a candidate from unfilled cells in
 * the same row, column and box. An unfilled cell with no candidates gives a NakedErrorPattern.
 * AlgorithmManager's SolveState decides whether a pattern is applied at once or only added. solve
 * runs TestCell over every cell in the table.
 */
using System;
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    // 1A - Naked Singles
    class NakedSingle : Algorithm
    {
        private String globmessage = String.Empty;
        public NakedSingle()
        {
            name = "Naked Single";
        }
        public override string TestCell(SudokuTable table, IntPair redCell, IntPair greenCell, int redCand, int greenCand)
        {
            // solve passes (-1,-1) as greenCell, so this equality check never stops a full scan;
            // it only stops a call that names the same cell twice.
            if (!Enabled || (redCell.i == greenCell.i && redCell.j == greenCell.j)) return "";
            t = table;
            // An unfilled cell with no candidates has no value left, so an error pattern is
            // produced and no single is built.
            if (t.Cells[redCell.i, redCell.j].CandidatesNumber == 0
                && !t.Cells[redCell.i, redCell.j].IsData())
            {
                // In WritingData the pattern changes the table immediately; in UserSolve and any
                // other state it is only added through AddPattern.
                switch (AlgorithmManager.Instance.SolveState)
                {
                    case SolveStates.WritingData:
                        AlgorithmManager.Instance.ApplyPattern(new NakedErrorPattern(redCell));
                        break;
                    case SolveStates.UserSolve:
                    default:
                        AlgorithmManager.Instance.AddPattern(new NakedErrorPattern(redCell));
                        break;
                }
                return "";
            }
            
            if (t.Cells[redCell.i, redCell.j].CandidatesNumber == 1
                    && !t.Cells[redCell.i, redCell.j].IsData())
            {
                // With exactly one candidate set, this loop leaves redCand holding that value,
                // overwriting whatever the caller passed.
                for (int c = 1; c <= t.M; c++)
                    if (t.Cells[redCell.i, redCell.j].IsCandidate(c))
                        redCand = c;
                List<IntPair> redCells = new List<IntPair>();
                List<int> redValues = new List<int>();
                // Each peer still holding the value gets a matching entry in redValues, so the two
                // lists stay index-aligned as Pattern.ApplyPattern reads them pairwise.
                for (int j = 0; j < t.M; j++)
                    if (j != redCell.j && !t.Cells[redCell.i, j].IsData() && t.Cells[redCell.i, j].IsCandidate(redCand))
                    {
                        redCells.Add(new IntPair(redCell.i, j));
                        redValues.Add(redCand);
                    }
                for (int i = 0; i < t.M; i++)
                    if (i != redCell.i && !t.Cells[i, redCell.j].IsData() && t.Cells[i, redCell.j].IsCandidate(redCand))
                    {
                        redCells.Add(new IntPair(i, redCell.j));
                        redValues.Add(redCand);
                    }
                // The box start is the index rounded down to a multiple of N, e.g. N = 3 and row 5
                // start at 3 and run while i / 3 stays 1, so rows 3 to 5; cells sharing the row or
                // column are skipped because the loops above already listed them.
                for (int i = (redCell.i / t.N) * t.N; redCell.i / t.N == i / t.N; i++)
                    for (int j = (redCell.j / t.N) * t.N; redCell.j / t.N == j / t.N; j++)
                        if (i != redCell.i && j != redCell.j && !t.Cells[i, j].IsData() && t.Cells[i, j].IsCandidate(redCand))
                        {
                            redCells.Add(new IntPair(i, j));
                            redValues.Add(redCand);
                        }

                List<IntPair> greenCells = new List<IntPair>();
                List<int> greenValues = new List<int>();
                // The only green cell is the solved cell, which CandidatePosition and the
                // setCellData call in Pattern.ApplyPattern both use.
                greenValues.Add(redCand);
                greenCells.Add(new IntPair(redCell.i, redCell.j));

                Pattern backupPattern = new NakedSinglePattern(redCand, greenValues, greenCells, redValues, redCells);

                switch (AlgorithmManager.Instance.SolveState)
                {
                    case SolveStates.WritingData:
                        AlgorithmManager.Instance.ApplyPattern(backupPattern);
                        // The returned RTF fragment keeps \tabs as a placeholder that
                        // SudokuHistory.GetReport replaces with the indent for the entry's depth.
                        return "\\par" + Environment.NewLine + "  \\tabs\\tab -> " + backupPattern.Text;
                    case SolveStates.UserSolve:
                    default:
                        AlgorithmManager.Instance.AddPattern(backupPattern);
                        return "\\par" + Environment.NewLine + "  \\tabs\\tab -> " + backupPattern.Text;
                }
            }

            if (!t.Cells[redCell.i, redCell.j].IsData() && t.Cells[redCell.i, redCell.j].CandidatesNumber == 0)
                {
                AlgorithmManager.Instance.AddPattern(new NakedErrorPattern(new IntPair(redCell.i, redCell.j)));
                }
                    return "";
        }




        public override void solve(SudokuTable table)
        {
            t = table;
            if (!Enabled) return;

            for (int i = 0; i < t.M; i++)
                for (int j = 0; j < t.M; j++)
                {
                    TestCell(t, new IntPair(i, j), new IntPair(-1, -1), 0, 0);
                }
        }
    }
}
