///Naked pair algorithm works like this:
///NP can exist in any row, column or block.
///NP can only exist if two cells of the same house contain EXACTLY and ONLY the same two candidates.
///NP implies blocking both candidates throughout the whole house except in the two cells of the pair.
///This algorithm must determine ALL occurrences of naked pairs of each row, then all columns and at last all blocks.
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    class NakedPair : Algorithm
    {
        private string globmessage = string.Empty;

        /// <summary>
        /// The pattern is built before the grid changes, and in solving mode it is applied straight
        /// away, so a pair found later in the same run sees candidates already removed.
        /// </summary>
        public NakedPair()
            : base()
        {
            name = "Naked Pair";
        }
        //////Analyse algorithm:
        //////Search in row, column and block to collect the cells that contain only two candidates.
        //////Two cells in the same row, column or block that contain the same only two candidates.

        /// <summary>
        /// Solves table.
        /// </summary>
        /// <param name="table"></param>
        public override void solve(SudokuTable table)
        {
            if (!Enabled)
                return;

            // Every helper reads the grid from t, so it must be set before any test runs.
            t = table;
            //test all rows
            for (int i = 0; i < t.M; i++)
                TestCellInRow(i);
            //test all columns
            for (int i = 0; i < t.M; i++)
                TestCellInColumn(i);
            //test all blocks
            for (int i = 0; i < t.N; i++)
                for (int j = 0; j < t.N; j++)
                    TestCellInBox(i, j);
        }

        //override algorithm placement analyse for cell
        public override string TestCell(SudokuTable table, IntPair redCell, IntPair greenCell, int redCand, int greenCand)
        {
            if (!Enabled)
                return "";

            t = table;
            // Only a cell with exactly two candidates can belong to a naked pair, so other cells
            // trigger no search. The search covers the cell's whole row, column and block, not
            // just pairs that include this cell.
            if (t.Cells[redCell.i, redCell.j].CandidatesNumber == 2)
            {
                TestCellInRow(redCell.i);
                TestCellInColumn(redCell.j);
                TestCellInBox(redCell.i / t.N, redCell.j / t.N);
            }


            // Any matches are applied or added through AlgorithmManager, so no message is
            // returned.
            return "";
        }

        /// <summary>
        /// Test all cells in row for naked pairs.
        /// </summary>
        /// <param name="row"></param>
        private void TestCellInRow(int row)
        {
            List<IntPair> l = new List<IntPair>();

            for (int j = 0; j < t.M; j++)
                if (!t.Cells[row, j].IsData() && t.Cells[row, j].CandidatesNumber == 2)
                    l.Add(new IntPair(row, j));

            // Each pair of cells is tested once, with i before j. Every matching pair in the house
            // produces its own pattern.
            for (int i = 0; i < l.Count; i++)
                for (int j = i + 1; j < l.Count; j++)
                {
                    int n = 0;
                    // Index k holds candidate k directly, so the array has M+1 slots and slot 0
                    // stays unused.
                    bool[] test = new bool[t.M + 1];
                    for (int k = 1; k <= t.M; k++)
                        if (t.Cells[l[i].i, l[i].j].IsCandidate(k) || t.Cells[l[j].i, l[j].j].IsCandidate(k))
                        {
                            test[k] = true;
                            n++;
                        }

                    // Both cells hold exactly two candidates, so a union of two means they share
                    // the same pair; a union of three or four means they differ.
                    if (n == 2)
                        CreatePatternRow(test, row, l[i].j, l[j].j);
                }

        }

        /// <summary>
        /// Test all cells in column for naked pairs.
        /// </summary>
        /// <param name="col"></param>
        private void TestCellInColumn(int col)
        {
            List<IntPair> l = new List<IntPair>();

            for (int i = 0; i < t.M; i++)
                if (!t.Cells[i, col].IsData() && t.Cells[i, col].CandidatesNumber == 2)
                    l.Add(new IntPair(i, col));

            for (int i = 0; i < l.Count; i++)
                for (int j = i + 1; j < l.Count; j++)
                {
                    int n = 0;
                    bool[] test = new bool[t.M + 1];
                    for (int k = 1; k <= t.M; k++)
                        if (t.Cells[l[i].i, l[i].j].IsCandidate(k) || t.Cells[l[j].i, l[j].j].IsCandidate(k))
                        {
                            test[k] = true;
                            n++;
                        }

                    if (n == 2)
                        CreatePatternColumn(test, col, l[i].i, l[j].i);
                }
        }

        /// <summary>
        /// Test all cells in block (identufied by block's column and block's row) for naked pairs.
        /// </summary>
        /// <param name="bi"></param>
        /// <param name="bj"></param>
        private void TestCellInBox(int bi, int bj)
        {
            List<IntPair> l = new List<IntPair>();

            // The loop runs while i stays inside block row bi, so it covers the N rows from bi*N
            // to bi*N+N-1; with N=3 and bi=1 that is rows 3, 4 and 5.
            for (int i = bi * t.N; i / t.N == bi; i++)
                for (int j = bj * t.N; j / t.N == bj; j++)
                    if (!t.Cells[i, j].IsData() && t.Cells[i, j].CandidatesNumber == 2)
                        l.Add(new IntPair(i, j));

            for (int i = 0; i < l.Count; i++)
                for (int j = i + 1; j < l.Count; j++)
                {
                    int n = 0;
                    bool[] test = new bool[t.M + 1];
                    for (int k = 1; k <= t.M; k++)
                        if (t.Cells[l[i].i, l[i].j].IsCandidate(k) || t.Cells[l[j].i, l[j].j].IsCandidate(k))
                        {
                            test[k] = true;
                            n++;
                        }

                    if (n == 2)
                        CreatePatternBlock(test, l[i].i, l[i].j, l[j].i, l[j].j);
                }
        }

        //Collect the other row cells holding one of the pair's candidates,
        //create the pattern and apply or add it.
        private void CreatePatternRow(bool[] test, int r, int c1, int c2)
        {
            List<IntPair> redCells = new List<IntPair>();
            List<int> redValues = new List<int>();

            int[] diffs = new int[2];
            int ii = 0;
            // The test array has exactly two true entries, so diffs is filled in ascending order
            // and ii never goes past 1.
            for (int j = 1; j <= t.M; j++)
                if (test[j])
                    diffs[ii++] = j;

            // k counts one entry per cell and candidate, so a cell holding both pair candidates
            // adds two entries, and redCells and redValues stay the same length.
            int k = 0;
            for (int l = 0; l < t.M; l++)
                if (l != c1 && l != c2)
                    for (int m = 0; m < 2; m++)
                        if (t.Cells[r, l].IsCandidate(diffs[m]) && !t.Cells[r, l].IsData())
                        {
                            k++;
                            redCells.Add(new IntPair(r, l));
                            redValues.Add(diffs[m]);
                        }


            //create pattern
            if (k != 0)
            {
                List<IntPair> greenCells = new List<IntPair>();
                List<int> greenValues = new List<int>();
                // Each pair cell is listed once for each candidate, so the green lists end up as
                // (c1,d0), (c2,d0), (c1,d1), (c2,d1), four entries with cells and numbers kept in
                // step.
                for (ii = 0; ii < 2; ii++)
                {
                    greenCells.Add(new IntPair(r, c1));
                    greenValues.Add(diffs[ii]);
                    greenCells.Add(new IntPair(r, c2));
                    greenValues.Add(diffs[ii]);
                }
                NakedPairPattern p = new NakedPairPattern(
                    0,
                    greenValues,
                    greenCells,
                    redValues,
                    redCells);
                //set house type
                p.HouseType = RectangleTypes.Row;

                //add
                if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                    AlgorithmManager.Instance.ApplyPattern(p);
                else
                    AlgorithmManager.Instance.AddPattern(p);
            }
        }

        /// <summary>
        /// Here c is the column, and c1 and c2 are the rows of the pair cells, despite their names.
        /// </summary>
        private void CreatePatternColumn(bool[] test, int c, int c1, int c2)
        {
            List<IntPair> redCells = new List<IntPair>();
            List<int> redValues = new List<int>();

            int[] diffs = new int[2];
            int ii = 0;
            for (int j = 1; j <= t.M; j++)
                if (test[j])
                    diffs[ii++] = j;

            int k = 0;
            for (int l = 0; l < t.M; l++)
                if (l != c1 && l != c2)
                    for (int m = 0; m < 2; m++)
                        if (t.Cells[l, c].IsCandidate(diffs[m]) && !t.Cells[l, c].IsData())
                        {
                            k++;
                            redCells.Add(new IntPair(l, c));
                            redValues.Add(diffs[m]);
                        }

            if (k != 0)
            {
                List<IntPair> greenCells = new List<IntPair>();
                List<int> greenValues = new List<int>();
                for (ii = 0; ii < 2; ii++)
                {
                    // The IntPair takes (row, column), so the row goes first here.
                    greenCells.Add(new IntPair(c1, c));
                    greenValues.Add(diffs[ii]);
                    greenCells.Add(new IntPair(c2, c));
                    greenValues.Add(diffs[ii]);
                }
                NakedPairPattern p = new NakedPairPattern(
                    0,
                    greenValues,
                    greenCells, redValues, redCells);
                //set house type
                p.HouseType = RectangleTypes.Column;
                //apply it
                if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                    AlgorithmManager.Instance.ApplyPattern(p);
                else
                    AlgorithmManager.Instance.AddPattern(p);
            }
        }

        //Collect the other block cells holding one of the pair's candidates,
        //create the pattern and apply or add it.
        private void CreatePatternBlock(bool[] test, int ci1, int cj1, int ci2, int cj2)
        {
            List<IntPair> redCells = new List<IntPair>();
            List<int> redValues = new List<int>();

            int[] diffs = new int[2];
            int d = 0;
            for (int j = 1; j <= t.M; j++)
                if (test[j])
                    diffs[d++] = j;

            // Integer division then multiplication rounds down to the block's first row and
            // column; with N=3, cell (7,4) gives a block origin of (6,3).
            int bi = ci1 / t.N * t.N;
            int bj = cj1 / t.N * t.N;

            int k = 0;
            for (int i = bi; i < bi + t.N; i++)
                for (int j = bj; j < bj + t.N; j++)
                    if ((i != ci1 || j != cj1) && (i != ci2 || j != cj2))
                        for (int l = 0; l < 2; l++)
                            if (t.Cells[i, j].IsCandidate(diffs[l]) && !t.Cells[i, j].IsData())
                            {
                                k++;
                                redCells.Add(new IntPair(i, j));
                                redValues.Add(diffs[l]);
                            }

            //create pattern
            if (k != 0)
            {
                List<IntPair> greenCells = new List<IntPair>();
                List<int> greenValues = new List<int>();
                for (d = 0; d < 2; d++)
                {
                    greenCells.Add(new IntPair(ci1, cj1));
                    greenValues.Add(diffs[d]);
                    greenCells.Add(new IntPair(ci2, cj2));
                    greenValues.Add(diffs[d]);
                }
                NakedPairPattern p = new NakedPairPattern(
                    0,
                    greenValues,
                    greenCells,
                    redValues,
                    redCells);
                //set house type
                p.HouseType = RectangleTypes.Box;

                //apply it
                if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                    AlgorithmManager.Instance.ApplyPattern(p);
                else
                    AlgorithmManager.Instance.AddPattern(p);
            }
        }
    }
}
