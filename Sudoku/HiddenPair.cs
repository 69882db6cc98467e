/*
 * Finds hidden pairs: two values that, within one row, column or box, can go in the same two empty
 * cells and nowhere else, so every other candidate can be stripped from those two cells. solve
 * scans all rows, columns and boxes of the table passed in. TestCell scans only the row, column
 * and box of a given cell and skips any pair that includes that cell. Both share the table field
 * t, which must be set before any search runs. Each pair found becomes a HiddenPairPattern handed
 * to AlgorithmManager.
 */
using SudokuTypes;
using System.Collections.Generic;
namespace Sudoku
{
    class HiddenPair : Algorithm
    {
        public HiddenPair()
        {
            name = "Hidden Pair";
        }

        private string globmessage = string.Empty;

        #region looking for a special case to backtrace an error in assumption while dbl strong might be the better algorithm
        /// <summary>
        /// Checks the three houses that contain redCell and reports any hidden pair in them whose
        /// two cells do not include redCell itself. Patterns go to AlgorithmManager, and the
        /// returned string is always empty.
        /// </summary>
        public override string TestCell(SudokuTable table, IntPair redCell, IntPair greenCell, int redCand, int greenCand)
        {
            if (!Enabled) return "";
            // The search methods read the table only through t, so it has to be set before they
            // are called.
            t = table;

            SearchHiddenPairInRow(redCell.i, redCell.j);
            SearchHiddenPairInColumn(redCell.i, redCell.j);
            // Box coordinates come from integer division by the box size. With N = 3, a red cell
            // at row 7, column 4 lies in box (2, 1).
            SearchHiddenPairInBox(redCell.i / (t.N), redCell.j / (t.N), redCell.i, redCell.j);

            return "";
        }

        #region search methods

        /// <summary>
        /// Scans one row for hidden pairs. The col argument names the one cell in that row that a
        /// pair may not include; -1 matches no cell.
        /// </summary>
        private void SearchHiddenPairInRow(int row, int col)
        {
            // num[v] counts the empty cells of the row that have v as a candidate. ip[v] keeps the
            // first two such cells in scan order. Both are indexed by value 1..M, and slot 0 is
            // unused.
            int[] num = new int[t.M + 1];
            IntPair[][] ip = new IntPair[t.M + 1][];
            for (int i = 0; i <= t.M; i++)
            {
                ip[i] = new IntPair[2];
            }
            for (int j = 0; j < t.M; j++)
            {
                if (!t.Cells[row, j].IsData())
                {
                    for (int cv = 1; cv <= t.M; cv++)
                    {
                        if (t.Cells[row, j].IsCandidate(cv))
                        {
                            // Only the first two cells are stored, but the count keeps rising. A
                            // value seen in three or more cells therefore fails the num == 2 test
                            // below.
                            if (num[cv] < 2)
                                ip[cv][num[cv]] = new IntPair(row, j);
                            num[cv]++;
                        }
                    }
                }
            }
            // Visits every unordered value pair (i, k) with i < k once, for example (1,2), (1,3) …
            // (M-1,M).
            for (int i = 1; i < t.M; i++)
            {
                for (int k = i + 1; k <= t.M; k++)
                {
                    // This is a hidden pair when both values occur in exactly two cells and those
                    // cells are the same. Every house is scanned in one fixed order, so comparing
                    // slot 0 with slot 0 and slot 1 with slot 1 is enough.
                    if (num[i] == 2 && num[k] == 2 && ip[i][0].Equals(ip[k][0])
                        && ip[i][1].Equals(ip[k][1]))
                    {
                        // If both cells hold only the two pair values, there is nothing to remove,
                        // so the pair is skipped.
                        if (t.Cells[ip[i][0].i, ip[i][0].j].CandidatesNumber > 2 || t.Cells[ip[i][1].i, ip[i][1].j].CandidatesNumber > 2)
                        {
                            // This skips pairs that include the excluded cell given by the caller.
                            if (!ip[i][0].Equals(new IntPair(row, col)) && !ip[i][1].Equals(new IntPair(row, col)))
                            {
                                List<IntPair> rcc = new List<IntPair>();
                                List<int> rc = new List<int>();
                                List<IntPair> ccl = new List<IntPair>();
                                List<int> cr = new List<int>();

                                // The lists are filled for both cells at once. The pair values go
                                // with their cells into cr/ccl as the cells that prove the
                                // pattern, and every other candidate goes into rc/rcc for removal.
                                // Example: values 3 and 7 only in cells A{3,5,7} and B{3,7,9}.
                                // Then cr = 3,3,7,7, and rc/rcc = (5,A), (9,B).
                                for (int j = 1; j <= t.M; j++)
                                {
                                    if (j == i || j == k)
                                    {
                                        ccl.Add(ip[i][0]);
                                        cr.Add(j);
                                    }
                                    else if (t.Cells[ip[i][0].i, ip[i][0].j].IsCandidate(j))
                                    {
                                        rcc.Add(ip[i][0]);
                                        rc.Add(j);
                                    }
                                    if (j == i || j == k)
                                    {
                                        ccl.Add(ip[k][1]);
                                        cr.Add(j);
                                    }
                                    else if (t.Cells[ip[i][1].i, ip[i][1].j].IsCandidate(j))
                                    {
                                        rcc.Add(ip[i][1]);
                                        rc.Add(j);
                                    }
                                }

                                // Pattern built from the pair values with their cells and the
                                // candidates to eliminate.
                                HiddenPairPattern p = new HiddenPairPattern(0, cr, ccl, rc, rcc);
                                p.HouseType = RectangleTypes.Row;
                                // In AlgorithmSolve state the pattern goes to ApplyPattern.
                                // Otherwise it goes to AddPattern.
                                if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                                    AlgorithmManager.Instance.ApplyPattern(p);
                                else
                                    AlgorithmManager.Instance.AddPattern(p);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search as the row version, but it walks column col. Here row is the one cell a pair
        /// may not include, and -1 matches no cell.
        /// </summary>
        private void SearchHiddenPairInColumn(int row, int col)
        {
            int[] num = new int[t.M + 1];
            IntPair[][] ip = new IntPair[t.M + 1][];
            for (int i = 0; i <= t.M; i++)
            {
                ip[i] = new IntPair[2];
            }
            for (int j = 0; j < t.M; j++)
            {
                if (!t.Cells[j, col].IsData())
                {
                    for (int cv = 1; cv <= t.M; cv++)
                    {
                        if (t.Cells[j, col].IsCandidate(cv))
                        {
                            if (num[cv] < 2)
                                ip[cv][num[cv]] = new IntPair(j, col);
                            num[cv]++;
                        }
                    }
                }
            }
            for (int i = 1; i < t.M; i++)
            {
                for (int k = i + 1; k <= t.M; k++)
                {
                    if (num[i] == 2 && num[k] == 2 && ip[i][0].Equals(ip[k][0])
                        && ip[i][1].Equals(ip[k][1]))
                    {
                        if (t.Cells[ip[i][0].i, ip[i][0].j].CandidatesNumber > 2 || t.Cells[ip[i][1].i, ip[i][1].j].CandidatesNumber > 2)
                        {
                            if (!ip[i][0].Equals(new IntPair(row, col)) && !ip[i][1].Equals(new IntPair(row, col)))
                            {
                                List<IntPair> rcc = new List<IntPair>();
                                List<int> rc = new List<int>();
                                List<IntPair> ccl = new List<IntPair>();
                                List<int> cr = new List<int>();

                                for (int j = 1; j <= t.M; j++)
                                {
                                    if (j == i || j == k)
                                    {
                                        ccl.Add(ip[i][0]);
                                        cr.Add(j);
                                    }
                                    else if (t.Cells[ip[i][0].i, ip[i][0].j].IsCandidate(j))
                                    {
                                        rcc.Add(ip[i][0]);
                                        rc.Add(j);
                                    }
                                    if (j == i || j == k)
                                    {
                                        ccl.Add(ip[k][1]);
                                        cr.Add(j);
                                    }
                                    else if (t.Cells[ip[i][1].i, ip[i][1].j].IsCandidate(j))
                                    {
                                        rcc.Add(ip[i][1]);
                                        rc.Add(j);
                                    }
                                }

                                // The column search reports a pattern only when at least one
                                // candidate is listed for removal.
                                if (rcc.Count > 0)
                                {
                                    HiddenPairPattern p = new HiddenPairPattern(0, cr, ccl, rc, rcc);
                                    p.HouseType = RectangleTypes.Column;
                                    if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                                        AlgorithmManager.Instance.ApplyPattern(p);
                                    else
                                        AlgorithmManager.Instance.AddPattern(p);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search over the N×N box with box coordinates (Xbox, Ybox). The cell (row, col) may
        /// not be part of a reported pair; -1, -1 matches no cell.
        /// </summary>
        private void SearchHiddenPairInBox(int Xbox, int Ybox, int row, int col)
        {
            int[] num = new int[t.M + 1];
            IntPair[][] ip = new IntPair[t.M + 1][];
            for (int i = 0; i <= t.M; i++)
            {
                ip[i] = new IntPair[2];
            }

            // Box index times box size gives the box's top-left cell. For example, box (1, 2) with
            // N = 3 starts at row 3, column 6.
            int XposRed = Xbox * t.N;
            int YposRed = Ybox * t.N;

            for (int i = XposRed; i < XposRed + t.N; i++)
            {
                for (int j = YposRed; j < YposRed + t.N; j++)
                {
                    if (!t.Cells[i, j].IsData())
                    {
                        for (int cv = 1; cv <= t.M; cv++)
                        {
                            if (t.Cells[i, j].IsCandidate(cv))
                            {
                                if (num[cv] < 2)
                                    ip[cv][num[cv]] = new IntPair(i, j);
                                num[cv]++;
                            }
                        }
                    }
                }
            }

            for (int i = 1; i < t.M; i++)
            {
                for (int k = i + 1; k <= t.M; k++)
                {
                    if (num[i] == 2 && num[k] == 2 && ip[i][0].Equals(ip[k][0])
                        && ip[i][1].Equals(ip[k][1]))
                    {
                        if (t.Cells[ip[i][0].i, ip[i][0].j].CandidatesNumber > 2 || t.Cells[ip[i][1].i, ip[i][1].j].CandidatesNumber > 2)
                        {
                            if (!ip[i][0].Equals(new IntPair(row, col)) && !ip[i][1].Equals(new IntPair(row, col)))
                            {
                                List<IntPair> rcc = new List<IntPair>();
                                List<int> rc = new List<int>();
                                List<IntPair> ccl = new List<IntPair>();
                                List<int> cr = new List<int>();

                                for (int j = 1; j <= t.M; j++)
                                {
                                    if (j == i || j == k)
                                    {
                                        ccl.Add(ip[i][0]);
                                        cr.Add(j);
                                    }
                                    else if (t.Cells[ip[i][0].i, ip[i][0].j].IsCandidate(j))
                                    {
                                        rcc.Add(ip[i][0]);
                                        rc.Add(j);
                                    }
                                    if (j == i || j == k)
                                    {
                                        ccl.Add(ip[k][1]);
                                        cr.Add(j);
                                    }
                                    else if (t.Cells[ip[i][1].i, ip[i][1].j].IsCandidate(j))
                                    {
                                        rcc.Add(ip[i][1]);
                                        rc.Add(j);
                                    }
                                }

                                HiddenPairPattern p = new HiddenPairPattern(0, cr, ccl, rc, rcc);
                                p.HouseType = RectangleTypes.Box;
                                if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                                    AlgorithmManager.Instance.ApplyPattern(p);
                                else
                                    AlgorithmManager.Instance.AddPattern(p);
                            }
                        }
                    }
                }
            }
        }

        #endregion search methods
        #endregion

        /// <summary>
        /// Runs a full search over every house of the table. The Enabled check comes after t is
        /// assigned, so t is updated even when the algorithm is switched off.
        /// </summary>
        public override void solve(SudokuTable table)
        {
            t = table;
            if (!Enabled)
                return;

            for (int col = 0; col < t.M; col++)
            {
                // The loop index is passed as the row to scan, and -1 means no cell is excluded.
                SearchHiddenPairInRow(col, -1);
            }

            for (int row = 0; row < t.M; row++)
            {
                SearchHiddenPairInColumn(-1, row);
            }

            // Boxes are visited in N×N box coordinates. With N = 3, that means nine calls from
            // (0,0) to (2,2).
            for (int i = 0; i < t.N; i++)
            {
                for (int j = 0; j < t.N; j++)
                {
                    SearchHiddenPairInBox(i, j, -1, -1);
                }
            }
        }
    }
}
