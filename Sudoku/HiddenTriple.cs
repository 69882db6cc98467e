/*
 * Detects hidden triples: three digits that, within one row, column or box, are candidates in the
 * same three cells and nowhere else in that house. Each house search counts the cells where each
 * digit is a candidate and tries every ascending triple of digits. It then requires the triple's
 * cells to number exactly three and to hold some other candidate too. Each match becomes a
 * HiddenTriplePattern that is applied at once in AlgorithmSolve state and queued with
 * AlgorithmManager otherwise. TestCell scans the three houses of one cell, while solve scans every
 * house; both assign t before any search reads it.
 */
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    internal class HiddenTriple : Algorithm
    {
        public HiddenTriple()
        {
            name = "Hidden Triple";
        }
        private string globmessage = string.Empty;

        /// <summary>
        /// Only redCell is read: its row, its column and the box holding it are searched, and the
        /// result is an empty string on every path.
        /// </summary>
        public override string TestCell(SudokuTable table, IntPair redCell, IntPair greenCell, int redCand, int greenCand)
        {
            // Enabled is checked before t is assigned, so a disabled instance returns without
            // touching t, whereas solve assigns t first.
            if (!Enabled) return ""; t = table;

            SearchHiddenTripleInRow(redCell.i);
            SearchHiddenTripleInColumn(redCell.j);
            // Box coordinates come from integer division, e.g. with t.N = 3 a cell at (7, 4) gives
            // box (2, 1).
            SearchHiddenTripleInBox(redCell.i / t.N, redCell.j / t.N);

            return "";
        }

        private void SearchHiddenTripleInRow(int row)
        {
            // Indexed by digit 1..t.M, so slot 0 is never used; each entry ends as the number of
            // non-data cells in the row that hold that digit as a candidate.
            int[] PossibilitiesCount = new int[t.M + 1];
            // possible[digit, column] marks where each digit can go; cells for which IsData is
            // true contribute nothing to either array.
            bool[,] possible = new bool[t.M + 1, t.M];
            for (int i = 0; i < t.M; i++)//Adat keresése
                if (!t.Cells[row, i].IsData())
                {
                    for (int k = 1; k <= t.M; k++)
                        if (t.Cells[row, i].IsCandidate(k))
                        {
                            possible[k, i] = true;
                            PossibilitiesCount[k]++;
                        }
                }

            // The bounds give every k < l < m exactly once, e.g. 84 triples when t.M = 9; each
            // digit of the triple must appear in two or three cells of the house.
            for (int k = 1; k <= t.M - 2; k++)
                for (int l = k + 1; l <= t.M - 1; l++)
                    for (int m = l + 1; m <= t.M; m++)
                        if (PossibilitiesCount[k] >= 2 && PossibilitiesCount[k] <= 3 &&
                            PossibilitiesCount[l] >= 2 && PossibilitiesCount[l] <= 3 &&
                            PossibilitiesCount[m] >= 2 && PossibilitiesCount[m] <= 3)
                        {
                            IntPair[] cells = new IntPair[3];
                            int count = 0;
                            // Collects the cells holding any of the three digits; count keeps
                            // rising past three so that a triple spread over four or more cells is
                            // rejected below, while the guard stops writes beyond the array.
                            for (int i = 0; i < t.M; i++)
                            {
                                if (possible[k, i] || possible[l, i] || possible[m, i])
                                {
                                    if (count < 3) cells[count] = new IntPair(row, i);
                                    count++;
                                }
                            }
                            // Example: digits 2, 5 and 7 found only at columns 1, 4 and 8 give
                            // count 3 and those three cells.
                            if (count == 3)
                            {
                                // Counts the distinct digits that are candidates in at least one
                                // of the three cells; the triple alone gives 3.
                                int cands = 0;
                                for (int p = 1; p <= t.M; p++)
                                    if (t.Cells[cells[0].i, cells[0].j].IsCandidate(p) ||
                                        t.Cells[cells[1].i, cells[1].j].IsCandidate(p) ||
                                        t.Cells[cells[2].i, cells[2].j].IsCandidate(p))
                                    {
                                        cands++;
                                    }

                                // More than three means the cells also hold other digits, e.g.
                                // extra candidates 3 and 9 make cands 5, so there is something to
                                // report; with exactly 3 no pattern is made.
                                if (cands > 3)
                                {
                                    List<IntPair> greenCands = new List<IntPair>();
                                    List<int> greenCC = new List<int>();

                                    List<IntPair> redCands = new List<IntPair>();
                                    List<int> redCC = new List<int>();


                                    // Each of the three cells is listed with each triple digit,
                                    // nine red entries in all, whether or not that digit is a
                                    // candidate in that cell; green entries are the cells' other
                                    // candidates, paired index by index with greenCC.
                                    for (int p = 1; p <= t.M; p++)
                                        for (int g = 0; g < 3; g++)
                                        {
                                            if (p == k || p == l || p == m)
                                            {
                                                redCands.Add(cells[g]);
                                                redCC.Add(p);
                                            }

                                            else
                                                if (t.Cells[cells[g].i, cells[g].j].IsCandidate(p))
                                                {
                                                    greenCands.Add(cells[g]);
                                                    greenCC.Add(p);
                                                }
                                        }

                                    // HouseType tells the pattern which kind of house produced it;
                                    // the choice between applying and queuing depends only on the
                                    // manager's current SolveState.
                                    HiddenTriplePattern HTP = new HiddenTriplePattern(0,
                                        redCC, redCands, greenCC, greenCands);
                                    HTP.HouseType = RectangleTypes.Row;
                                    if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                                        AlgorithmManager.Instance.ApplyPattern(HTP);
                                    else
                                        AlgorithmManager.Instance.AddPattern(HTP);
                                }

                            }
                        }
        }

        private void SearchHiddenTripleInColumn(int col)
        {
            // Same procedure as the row search, with the second array index of possible being the
            // row of the cell within the column.
            int[] PossibilitiesCount = new int[t.M + 1];
            bool[,] possible = new bool[t.M + 1, t.M];
            for (int i = 0; i < t.M; i++)//Adat keresése
                if (!t.Cells[i, col].IsData())
                {
                    for (int k = 1; k <= t.M; k++)
                        if (t.Cells[i, col].IsCandidate(k))
                        {
                            possible[k, i] = true;
                            PossibilitiesCount[k]++;
                        }
                }

            for (int k = 1; k <= t.M - 2; k++)
                for (int l = k + 1; l <= t.M - 1; l++)
                    for (int m = l + 1; m <= t.M; m++)
                        if (PossibilitiesCount[k] >= 2 && PossibilitiesCount[k] <= 3 &&
                            PossibilitiesCount[l] >= 2 && PossibilitiesCount[l] <= 3 &&
                            PossibilitiesCount[m] >= 2 && PossibilitiesCount[m] <= 3)
                        {
                            IntPair[] cells = new IntPair[3];
                            int count = 0;
                            for (int i = 0; i < t.M; i++)
                            {
                                if (possible[k, i] || possible[l, i] || possible[m, i])
                                {
                                    // Cells are rebuilt as (row, col), so the three positions and
                                    // the candidate checks all refer to the given column.
                                    if (count < 3) cells[count] = new IntPair(i, col);
                                    count++;
                                }
                            }
                            if (count == 3)
                            {
                                int cands = 0;
                                for (int p = 1; p <= t.M; p++)
                                    if (t.Cells[cells[0].i, cells[0].j].IsCandidate(p) ||
                                        t.Cells[cells[1].i, cells[1].j].IsCandidate(p) ||
                                        t.Cells[cells[2].i, cells[2].j].IsCandidate(p))
                                    {
                                        cands++;
                                    }

                                if (cands > 3)
                                {
                                    List<IntPair> greenCands = new List<IntPair>();
                                    List<int> greenCC = new List<int>();

                                    List<IntPair> redCands = new List<IntPair>();
                                    List<int> redCC = new List<int>();


                                    for (int p = 1; p <= t.M; p++)
                                        for (int g = 0; g < 3; g++)
                                        {
                                            if (p == k || p == l || p == m)
                                            {
                                                redCands.Add(cells[g]);
                                                redCC.Add(p);
                                            }

                                            else
                                                if (t.Cells[cells[g].i, cells[g].j].IsCandidate(p))
                                                {
                                                    greenCands.Add(cells[g]);
                                                    greenCC.Add(p);
                                                }
                                        }

                                    HiddenTriplePattern HTP = new HiddenTriplePattern(0,
                                        redCC, redCands, greenCC, greenCands);
                                    HTP.HouseType = RectangleTypes.Column;
                                    if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                                        AlgorithmManager.Instance.ApplyPattern(HTP);
                                    else
                                        AlgorithmManager.Instance.AddPattern(HTP);

                                }

                            }
                        }
        }

        /// <summary>
        /// Same procedure over one box; its cells are packed into positions 0..t.M-1 of possible so
        /// the triple loops can run unchanged.
        /// </summary>
        private void SearchHiddenTripleInBox(int Xbox, int Ybox)
        {
            int[] PossibilitiesCount = new int[t.M + 1];
            bool[,] possible = new bool[t.M + 1, t.M];
            int i, j, row, col;
            // The range starting at Xbox * t.N is used as the first cell index and the one
            // starting at Ybox * t.N as the second, matching how TestCell derives Xbox from
            // redCell.i.
            col = Xbox * t.N;
            row = Ybox * t.N;
            for (i = col; i < col + t.N; i++)
                for (j = row; j < row + t.N; j++)
                    if (!t.Cells[i, j].IsData())
                    {
                        for (int k = 1; k <= t.M; k++)
                            if (t.Cells[i, j].IsCandidate(k))
                            {
                                // Position is (j - row) * t.N + (i - col); e.g. t.N = 3, col = 3,
                                // row = 6 and cell (4, 7) give position 1 * 3 + 1 = 4.
                                possible[k, (j - row) * t.N + (i - col)] = true;
                                PossibilitiesCount[k]++;
                            }
                    }
            for (int k = 1; k <= t.M - 2; k++)
                for (int l = k + 1; l <= t.M - 1; l++)
                    for (int m = l + 1; m <= t.M; m++)
                        if (PossibilitiesCount[k] >= 2 && PossibilitiesCount[k] <= 3 &&
                            PossibilitiesCount[l] >= 2 && PossibilitiesCount[l] <= 3 &&
                            PossibilitiesCount[m] >= 2 && PossibilitiesCount[m] <= 3)
                        {
                            IntPair[] cells = new IntPair[3];
                            int count = 0;
                            for (int s = 0; s < t.M; s++)
                            {
                                if (possible[k, s] || possible[l, s] || possible[m, s])
                                {
                                    // Inverts the packing above: position 4 with t.N = 3 gives (3
                                    // + 4 % 3, 6 + 4 / 3) = (4, 7).
                                    if (count < 3) cells[count] = new IntPair(col + s % t.N, row + s / t.N);
                                    count++;
                                }
                            }
                            if (count == 3)
                            {
                                int cands = 0;
                                for (int p = 1; p <= t.M; p++)
                                    if (t.Cells[cells[0].i, cells[0].j].IsCandidate(p) ||
                                        t.Cells[cells[1].i, cells[1].j].IsCandidate(p) ||
                                        t.Cells[cells[2].i, cells[2].j].IsCandidate(p))
                                    {
                                        cands++;
                                    }

                                if (cands > 3)
                                {
                                    List<IntPair> greenCands = new List<IntPair>();
                                    List<int> greenCC = new List<int>();

                                    List<IntPair> redCands = new List<IntPair>();
                                    List<int> redCC = new List<int>();


                                    for (int p = 1; p <= t.M; p++)
                                        for (int g = 0; g < 3; g++)
                                        {
                                            if (p == k || p == l || p == m)
                                            {
                                                redCands.Add(cells[g]);
                                                redCC.Add(p);
                                            }

                                            else
                                                if (t.Cells[cells[g].i, cells[g].j].IsCandidate(p))
                                                {
                                                    greenCands.Add(cells[g]);
                                                    greenCC.Add(p);
                                                }
                                        }

                                    HiddenTriplePattern HTP = new HiddenTriplePattern(0,
                                        redCC, redCands, greenCC, greenCands);
                                    HTP.HouseType = RectangleTypes.Box;
                                    if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                                        AlgorithmManager.Instance.ApplyPattern(HTP);
                                    else
                                        AlgorithmManager.Instance.AddPattern(HTP);
                                }
                            }
                        }
        }

        /// <summary>
        /// Whole-table scan: all t.M rows, then all t.M columns, then the t.N by t.N grid of boxes,
        /// each house searched independently with fresh counts.
        /// </summary>
        public override void solve(SudokuTable table)
        {
            // t is assigned even when the instance is disabled, unlike in TestCell.
            t = table;
            if (!Enabled) return;

            for (int i = 0; i < t.M; i++)
                SearchHiddenTripleInRow(i);

            for (int i = 0; i < t.M; i++)
                SearchHiddenTripleInColumn(i);

            for (int Xbox = 0; Xbox < t.N; Xbox++)
                for (int Ybox = 0; Ybox < t.N; Ybox++)
                {
                    SearchHiddenTripleInBox(Xbox, Ybox);
                }
        }

    }
}
