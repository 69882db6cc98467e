/*
 * Looks for hidden quads, which are four digits that can only go in the same four open cells of a
 * row, column or box, so that every other candidate in those cells can be removed. Each house
 * search first records, for each digit, how many open cells hold it and where. It then tries each
 * ascending set of four digits found in two to four cells, gathers the cells holding any of them,
 * and keeps the set only when exactly four cells result and those cells also hold some other
 * digit. A match becomes a HiddenQuadPattern tagged with its house type, and it is either applied
 * at once or added to AlgorithmManager, depending on the manager's solve state. TestCell searches
 * the row, column and box of one cell, while solve sweeps every house; both first store the table
 * in the shared field t, which the search methods read.
 */
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    /// <summary>
    /// The searches read the grid only through the field t, so t must hold the current table before
    /// any Search method is called; both public entry points set it themselves.
    /// </summary>
    class HiddenQuad:Algorithm
    {
        string globmessage = string.Empty;

        public HiddenQuad()
        {
            name = "Naked Quad";
        }

        /// <summary>
        /// Searches only the three houses that contain redCell and always returns the empty string,
        /// so anything found reaches the caller through AlgorithmManager, not through the return
        /// value.
        /// </summary>
        public override string TestCell(SudokuTable table, IntPair redCell, IntPair greenCell, int redCand, int greenCand)
        {
            // A disabled algorithm returns before t is touched, so t keeps whatever table an
            // earlier call stored.
            if (!Enabled)
                return "";

            // Must come before the three searches, which all read the grid from t.
            t = table;
            SearchHiddenQuadInRow(redCell.i);
            SearchHiddenQuadInColumn(redCell.j);
            // Integer division turns the cell into box indices: with N = 3, cell (7, 4) lies in
            // box (2, 1), whose top-left cell the box search computes as (6, 3).
            SearchHiddenQuadInBox(redCell.i / t.N, redCell.j / t.N);

            return "";
        }

        //搜索行中隐性四元数
        private void SearchHiddenQuadInRow(int row)
        {
            // candnumber[d] counts the open cells of the row that still list digit d; digits run
            // from 1 to M, so index 0 stays unused.
            int[] candnumber = new int[t.M + 1];
            // candpos[d, c] is true when the open cell in column c lists digit d; this
            // digit-by-position map is what each candidate quad is tested against.
            bool[,] candpos = new bool[t.M + 1, t.M];

            for (int j = 0; j < t.M; j++)
            {//for each cell
                // Solved cells are skipped, so only open cells add to the counts and positions.
                if (!t.Cells[row, j].IsData())
                {

                    for (int i = 1; i <= t.M; i++)
                    {//for each number
                        if (t.Cells[row, j].IsCandidate(i))
                        {
                            candpos[i, j] = true;
                            candnumber[i]++;
                        }
                    }
                }
            }//candpos is complete

            //search for quad
            for (int i1 = 1; i1 <= t.M - 3; i1++)
            {
                // Only digits found in two to four open cells of the row are tried. The loop
                // bounds M - 3, M - 2 and M - 1 leave room for the larger digits, so each
                // ascending set i1 < i2 < i3 < i4 is tried exactly once.
                if (candnumber[i1] >= 2 && candnumber[i1] <= 4)
                {
                    for (int i2 = i1 + 1; i2 <= t.M - 2; i2++)
                    {
                        if (candnumber[i2] >= 2 && candnumber[i2] <= 4)
                        {
                            for (int i3 = i2 + 1; i3 <= t.M - 1; i3++)
                            {
                                if (candnumber[i3] >= 2 && candnumber[i3] <= 4)
                                {
                                    for (int i4 = i3 + 1; i4 <= t.M; i4++)
                                    {
                                        if (candnumber[i4] >= 2 && candnumber[i4] <= 4)
                                        {//Find Quad
                                            // Keeps the first four matching positions; writes stop
                                            // at index 3 even when more positions match.
                                            IntPair[] availableCells = new IntPair[4];
                                            // Counts every matching position, including those past
                                            // the fourth, so a union of five or more cells is
                                            // rejected below instead of being cut down to four.
                                            int availablecells = 0;

                                            for (int j = 0; j < t.M; j++)
                                            {
                                                // A column counts if its cell lists at least one of
                                                // the four digits. Example: 1 in columns 0 and 2, 4
                                                // in 2 and 5, 7 in 0 and 6 and 8 in 5 and 6 give the
                                                // union 0, 2, 5, 6, which is exactly four cells.
                                                if (candpos[i1, j] || candpos[i2, j] || candpos[i3, j] || candpos[i4, j])
                                                {//find available cells
                                                    if (availablecells < 4)
                                                    {
                                                        availableCells[availablecells] = new IntPair(row, j);
                                                    }
                                                    availablecells++;
                                                }
                                            }//availablecells recorded

                                            // Unions of fewer or more than four cells are skipped
                                            // and the next set of digits is tried.
                                            if (availablecells == 4)
                                            {//4,4 Hidden Quad found
                                                // cand counts the different digits that appear as a
                                                // candidate in at least one of the four cells.
                                                int cand = 0;
                                                for (int i = 1; i <= t.M; i++)
                                                {
                                                    if (t.Cells[availableCells[0].i, availableCells[0].j].IsCandidate(i)
                                                        || t.Cells[availableCells[1].i, availableCells[1].j].IsCandidate(i)
                                                        || t.Cells[availableCells[2].i, availableCells[2].j].IsCandidate(i)
                                                        || t.Cells[availableCells[3].i, availableCells[3].j].IsCandidate(i))
                                                    {
                                                        cand++;
                                                    }
                                                }

                                                // Each quad digit sits only in these four cells, so
                                                // all four are counted, and cand > 4 means the cells
                                                // hold at least one other digit to remove. In the
                                                // example, if those cells also list 3 and 9, cand is
                                                // 6, and 3 and 9 become eliminations.
                                                if (cand > 4)
                                                {//conclude pattern
                                                    // desCells and desCand are parallel lists: entry k
                                                    // says digit desCand[k] is to be removed from cell
                                                    // desCells[k].
                                                    List<IntPair> desCells = new List<IntPair>();
                                                    List<int> desCand = new List<int>();
                                                    // redcells and redCandidates are parallel too: they
                                                    // pair each quad digit with each of the four cells
                                                    // whether or not that cell lists it, which gives 16
                                                    // entries ordered by digit.
                                                    List<IntPair> redcells = new List<IntPair>();
                                                    List<int> redCandidates = new List<int>();

                                                    for (int i = 1; i <= t.M; i++)
                                                    {
                                                        for (int j = 0; j < 4; j++)
                                                        {
                                                            // Quad digits go to the highlight lists. Any other
                                                            // digit listed in one of the four cells becomes an
                                                            // elimination.
                                                            if (i == i1 || i == i2 || i == i3 || i == i4)
                                                            {
                                                                redcells.Add(availableCells[j]);
                                                                redCandidates.Add(i);
                                                            }
                                                            else if (t.Cells[availableCells[j].i, availableCells[j].j].IsCandidate(i))
                                                            {
                                                                desCells.Add(availableCells[j]);
                                                                desCand.Add(i);
                                                            }
                                                        }
                                                    }

                                                    // A pattern is built only when it removes at least
                                                    // one candidate.
                                                    if (desCells.Count > 0)
                                                    {
                                                        HiddenQuadPattern p = new HiddenQuadPattern(0, redCandidates, redcells, desCand, desCells);
                                                        // Tags the pattern as coming from a row, so it can
                                                        // be told apart from the column and box searches
                                                        // that build the same pattern type.
                                                        p.HouseType = RectangleTypes.Row;
                                                        // In AlgorithmSolve mode the pattern is applied at
                                                        // once; otherwise it is only recorded. The loops go
                                                        // on either way, so one row can yield several
                                                        // patterns, all judged against the counts taken at
                                                        // the start.
                                                        if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                                                        {
                                                            AlgorithmManager.Instance.ApplyPattern(p);
                                                        }
                                                        else
                                                        {
                                                            AlgorithmManager.Instance.AddPattern(p);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }//search fo quad complete
        }

        //搜索列中隐性四元数
        private void SearchHiddenQuadInColumn(int col)
        {
            // These are the same tallies as in the row search, but here the position index is the
            // row number: candpos[d, r] marks the open cell (r, col).
            int[] candnumber = new int[t.M + 1];
            bool[,] candpos = new bool[t.M + 1, t.M];

            for (int j = 0; j < t.M; j++)
            {//for each cell
                // Here j walks down the column, so each cell is (j, col).
                if (!t.Cells[j, col].IsData())
                {

                    for (int i = 1; i <= t.M; i++)
                    {//for each number
                        if (t.Cells[j, col].IsCandidate(i))
                        {
                            candpos[i, j] = true;
                            candnumber[i]++;
                        }
                    }
                }
            }//candpos is complete

            //search for quad
            for (int i1 = 1; i1 <= t.M - 3; i1++)
            {
                // The same two-to-four-cell filter and ascending digit sets as in the row search.
                if (candnumber[i1] >= 2 && candnumber[i1] <= 4)
                {
                    for (int i2 = i1 + 1; i2 <= t.M - 2; i2++)
                    {
                        if (candnumber[i2] >= 2 && candnumber[i2] <= 4)
                        {
                            for (int i3 = i2 + 1; i3 <= t.M - 1; i3++)
                            {
                                if (candnumber[i3] >= 2 && candnumber[i3] <= 4)
                                {
                                    for (int i4 = i3 + 1; i4 <= t.M; i4++)
                                    {
                                        if (candnumber[i4] >= 2 && candnumber[i4] <= 4)
                                        {//find quad
                                            IntPair[] availableCells = new IntPair[4];
                                            int availablecells = 0;

                                            for (int j = 0; j < t.M; j++)
                                            {
                                                // A row position joins the union if its cell lists
                                                // any of the four digits.
                                                if (candpos[i1, j] || candpos[i2, j] || candpos[i3, j] || candpos[i4, j])
                                                {//find available cells
                                                    if (availablecells < 4)
                                                    {
                                                        // Row position j maps back to cell (j, col), so the
                                                        // pattern holds real grid coordinates.
                                                        availableCells[availablecells] = new IntPair(j, col);
                                                    }
                                                    availablecells++;
                                                }
                                            }//available cells recorded

                                            // Only a union of exactly four cells in the column can
                                            // form the quad.
                                            if (availablecells == 4)
                                            {//4,4 Hidden Quad found
                                                int cand = 0;
                                                for (int i = 1; i <= t.M; i++)
                                                {
                                                    if (t.Cells[availableCells[0].i, availableCells[0].j].IsCandidate(i)
                                                        || t.Cells[availableCells[1].i, availableCells[1].j].IsCandidate(i)
                                                        || t.Cells[availableCells[2].i, availableCells[2].j].IsCandidate(i)
                                                        || t.Cells[availableCells[3].i, availableCells[3].j].IsCandidate(i))
                                                    {
                                                        cand++;
                                                    }
                                                }

                                                // Every quad digit is among the counted digits, so
                                                // more than four counted digits means something can
                                                // be removed.
                                                if (cand > 4)
                                                {//conclude pattern
                                                    List<IntPair> desCells = new List<IntPair>();
                                                    List<int> desCand = new List<int>();
                                                    List<IntPair> redcells = new List<IntPair>();
                                                    List<int> redCandidates = new List<int>();

                                                    for (int i = 1; i <= t.M; i++)
                                                    {
                                                        for (int j = 0; j < 4; j++)
                                                        {
                                                            // This splits the column's four cells into quad
                                                            // highlights and eliminations in the same way as the
                                                            // row search.
                                                            if (i == i1 || i == i2 || i == i3 || i == i4)
                                                            {
                                                                redcells.Add(availableCells[j]);
                                                                redCandidates.Add(i);
                                                            }
                                                            else if (t.Cells[availableCells[j].i, availableCells[j].j].IsCandidate(i))
                                                            {
                                                                desCells.Add(availableCells[j]);
                                                                desCand.Add(i);
                                                            }
                                                        }
                                                    }

                                                    if (desCells.Count > 0)
                                                    {
                                                        HiddenQuadPattern p = new HiddenQuadPattern(0, redCandidates, redcells, desCand, desCells);
                                                        // Tags the pattern as coming from a column.
                                                        p.HouseType = RectangleTypes.Column;
                                                        // Applying at once or only recording depends on the
                                                        // manager's state, as in the row search.
                                                        if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                                                        {
                                                            AlgorithmManager.Instance.ApplyPattern(p);
                                                        }
                                                        else
                                                        {
                                                            AlgorithmManager.Instance.AddPattern(p);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }//search quad complete
        }

        //搜索宫中隐性四元数
        private void SearchHiddenQuadInBox(int Xbox, int Ybox)
        {
            // In this box, the position index numbers the box cells column by column from the
            // box's top-left corner.
            int[] candnumber = new int[t.M + 1];
            bool[,] candpos = new bool[t.M + 1, t.M];

            // Top-left corner of the box: with N = 3, box (1, 2) starts at row 3, column 6.
            int row1 = Xbox * t.N;
            int col1 = Ybox * t.N;

            for (int i = row1; i < row1 + t.N; i++)
            {//search in box for cand
                for (int j = col1; j < col1 + t.N; j++)
                {//for each cell
                    if (!t.Cells[i, j].IsData())
                    {

                        for (int k = 1; k <= t.M; k++)
                        {//for each number
                            if (t.Cells[i, j].IsCandidate(k))
                            {
                                // Cell (i, j) becomes position (j - col1) * N + (i - row1). With N
                                // = 3, row1 = 3 and col1 = 6, cell (5, 7) becomes 1 * 3 + 2 = 5.
                                candpos[k, (j - col1) * t.N + i - row1] = true;
                                candnumber[k]++;
                            }
                        }
                    }
                }
            }//candpos is complete

            //search for quad
            for (int i1 = 1; i1 <= t.M - 3; i1++)
            {
                // The same digit filter as in the line searches, with counts taken over the box
                // cells.
                if (candnumber[i1] >= 2 && candnumber[i1] <= 4)
                {
                    for (int i2 = i1 + 1; i2 <= t.M - 2; i2++)
                    {
                        if (candnumber[i2] >= 2 && candnumber[i2] <= 4)
                        {
                            for (int i3 = i2 + 1; i3 <= t.M - 1; i3++)
                            {
                                if (candnumber[i3] >= 2 && candnumber[i3] <= 4)
                                {
                                    for (int i4 = i3 + 1; i4 <= t.M; i4++)
                                    {
                                        if (candnumber[i4] >= 2 && candnumber[i4] <= 4)
                                        {
                                            IntPair[] availableCells = new IntPair[4];
                                            int availablecells = 0;

                                            // Scans every position index; only those filled from
                                            // box cells can be true.
                                            for (int j = 0; j < t.M; j++)
                                            {
                                                if (candpos[i1, j] || candpos[i2, j] || candpos[i3, j] || candpos[i4, j])
                                                {//find available cells
                                                    if (availablecells < 4)
                                                    {
                                                        // Reverses the numbering used when candpos was
                                                        // filled: with N = 3, position 5 gives row row1 + 5
                                                        // % 3 = row1 + 2 and column col1 + 5 / 3 = col1 + 1,
                                                        // the cell that produced it. The two formulas must
                                                        // be changed together.
                                                        availableCells[availablecells] = new IntPair(row1 + j % t.N, col1 + j / t.N);
                                                    }
                                                    availablecells++;
                                                }
                                            }

                                            // A quad in the box needs exactly four cells, just as
                                            // in a line.
                                            if (availablecells == 4)
                                            {//4,4 Hidden Quad found
                                                int cand = 0;
                                                for (int i = 1; i <= t.M; i++)
                                                {
                                                    if (t.Cells[availableCells[0].i, availableCells[0].j].IsCandidate(i)
                                                        || t.Cells[availableCells[1].i, availableCells[1].j].IsCandidate(i)
                                                        || t.Cells[availableCells[2].i, availableCells[2].j].IsCandidate(i)
                                                        || t.Cells[availableCells[3].i, availableCells[3].j].IsCandidate(i))
                                                    {
                                                        cand++;
                                                    }
                                                }

                                                // More than four distinct digits among the four
                                                // cells means at least one removable candidate.
                                                if (cand > 4)
                                                {
                                                    List<IntPair> desCells = new List<IntPair>();
                                                    List<int> desCand = new List<int>();
                                                    List<IntPair> redcells = new List<IntPair>();
                                                    List<int> redCandidates = new List<int>();

                                                    for (int i = 1; i <= t.M; i++)
                                                    {
                                                        for (int j = 0; j < 4; j++)
                                                        {
                                                            // Same split as the line searches: quad digits are
                                                            // highlighted, and other listed digits are
                                                            // eliminated.
                                                            if (i == i1 || i == i2 || i == i3 || i == i4)
                                                            {
                                                                redcells.Add(availableCells[j]);
                                                                redCandidates.Add(i);
                                                            }
                                                            else if (t.Cells[availableCells[j].i, availableCells[j].j].IsCandidate(i))
                                                            {
                                                                desCells.Add(availableCells[j]);
                                                                desCand.Add(i);
                                                            }
                                                        }
                                                    }

                                                    if (desCells.Count > 0)
                                                    {
                                                        HiddenQuadPattern p = new HiddenQuadPattern(0, redCandidates, redcells, desCand, desCells);
                                                        // Tags the pattern as coming from a box.
                                                        p.HouseType = RectangleTypes.Box;
                                                        if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                                                        {
                                                            AlgorithmManager.Instance.ApplyPattern(p);
                                                        }
                                                        else
                                                        {
                                                            AlgorithmManager.Instance.AddPattern(p);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }//search quad complete
            return;
        }

        /// <summary>
        /// Stores the table in t and then, if enabled, searches every row, then every column, then
        /// every box, with box indices running from 0 to N - 1 in each direction. Unlike TestCell,
        /// it assigns t before checking Enabled.
        /// </summary>
        public override void solve(SudokuTable table)
        {
            t = table;
            if (!Enabled)
                return;
            // Rows come first, then columns, then boxes; in AlgorithmSolve mode, patterns applied
            // in an earlier house are in place before a later house is tallied.
            for (int i = 0; i < t.M; i++)
                SearchHiddenQuadInRow(i);
            for (int i = 0; i < t.M; i++)
                SearchHiddenQuadInColumn(i);
            for (int i = 0; i < t.N; i++)
                for (int j = 0; j < t.N; j++)
                    SearchHiddenQuadInBox(i, j);
        }
    }
}
