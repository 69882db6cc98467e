/*
 * Finds where a row or column meets a box for one digit. When a line's candidates for the digit
 * all lie in one box, the digit is cleared from the rest of that box. When a box's candidates for
 * the digit all lie on one line, it is cleared from the rest of that line. row_bricks and
 * col_bricks count, per digit, the unsolved candidate cells in each line segment that crosses a
 * box. solve rebuilds both tables from the table and tests every segment; TestCell lowers the
 * counts after one candidate is removed and retests only the segments around that cell. Each find
 * becomes an IntersectionPattern that is applied at once during algorithm solving, or otherwise
 * added to the manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SudokuControls;
using SudokuTypes;
namespace Sudoku
{
    class Intersection : Algorithm
    {
        /// <summary>
        /// Indexed [digit-1, row, box column]: the number of unsolved cells in that row, inside
        /// that box column, that still have the digit.
        /// </summary>
        int[,,] row_bricks; //[k-1][i][j]>j/N i en
        /// <summary>
        /// Indexed [digit-1, column, box row]: the same count for the part of a column inside one
        /// box row.
        /// </summary>
        int[,,] col_bricks; //[k-1][j][i]>j/N i en
        String globmessage = String.Empty;

        /// <summary>
        /// Sizes the tables from the box size N, with M = N*N, and starts every segment count at N,
        /// as if every cell of every segment still held every digit; solve replaces them with
        /// counts taken from the table.
        /// </summary>
        public Intersection(int tablesize)
        {
            name = "Intersection";
            int N = tablesize; int M = N * N;
            row_bricks = new int[M, M, N];
            col_bricks = new int[M, M, N];
            for (int i = 0; i < M; i++) {
                for (int j = 0; j < N; j++) {
                    for (int k = 0; k < M; k++) {
                        row_bricks[k, i, j] = N;
                        col_bricks[k, i, j] = N;
                    }
                }
            }
        }

        /// <summary>
        /// Line-to-box case for row i. It counts how many of the row's N segments still hold k. If
        /// exactly one does, and the segment under column j holds more than one cell, then k in
        /// this row is confined to that box, so k elsewhere in the box can be removed.
        /// </summary>
        void TestRowBrick(int i, int j, int k) {
            List<IntPair> TList = new List<IntPair>();
            List<int> RList = new List<int>();
            List<IntPair> GCLcells = new List<IntPair>();
            List<int> GCLval = new List<int>();
            int rows_found = 0;
            for (int h = 0; h < t.N; h++) {
                if (row_bricks[k - 1, i, h] > 0) rows_found++;
            }
            if (rows_found == 1 && row_bricks[k - 1, i, j/t.N] > 1) {//az adott sorban csak 1 kocka van meg
                bool determinate=false;
                // These loops walk the N rows and N columns of the box containing (i, j), stopping
                // when the quotient by N changes. Cells on row i become green; cells with k on
                // other rows of the box become red.
                for (int y = (i / t.N) * t.N; i / t.N == y / t.N; y++) {
                    for (int x = (j / t.N) * t.N; j / t.N == x / t.N; x++) {
                        if (!t.Cells[y, x].IsData() && t.Cells[y, x].IsCandidate(k))
                            if (i != y) {
                                TList.Add(new IntPair(y, x));
                                RList.Add(k);
                                determinate = true;
                            } else { 
                            GCLcells.Add(new IntPair(y,x));
                            GCLval.Add(k);
                            }
                    }
                }
                // This check reads the cells themselves, not the counts: it needs at least one red
                // cell and at least two green cells.
                if (determinate&&GCLval.Count>1)//és nem csak egy kocka!
                {
                    IntersectionPattern IP = new IntersectionPattern(k, GCLval, GCLcells, RList, TList, t.N);
                    IP.HouseType = RectangleTypes.Row;
                    IP.TableSize = t.N;
                    // During algorithm solving the pattern is applied at once; otherwise it is
                    // only added to the manager.
                    if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
                    {
                        AlgorithmManager.Instance.ApplyPattern(IP);
                    }
                    else
                    {
                        AlgorithmManager.Instance.AddPattern(IP);
                    }
                }
            }

        }

        /// <summary>
        /// Box-to-line case. It counts how many of the N rows of the box holding (i, j) still have
        /// k inside that box. If only row i does, with more than one cell, k in the box is confined
        /// to row i, so k can be removed from row i outside the box.
        /// </summary>
        void TestRowBoxBrick(int i, int j, int k) {
            List<IntPair> TList = new List<IntPair>();
            List<int> RList = new List<int>();
            List<IntPair> GCLcells = new List<IntPair>();
            List<int> GCLval = new List<int>();
            int boxes_found = 0;
            for (int h = (i / t.N) * t.N; h < (i / t.N) * t.N + t.N; h++) {
                if (row_bricks[k - 1, h, j / t.N] > 0) boxes_found++;
            }
            if (boxes_found == 1 && row_bricks[k - 1, i, j/t.N] > 1) {//az adott blokkban csak 1 kocka van meg
                bool determinate=false;
                for (int x = 0; x < t.M; x++) {
                    if (!t.Cells[i, x].IsData() && t.Cells[i, x].IsCandidate(k)) {
                        // Cells of row i outside box column j/N are red; those inside it are
                        // green.
                        if (x / t.N != j / t.N) {
                            TList.Add(new IntPair(i, x));
                            RList.Add(k);
                            determinate = true;
                        } else {
                            GCLcells.Add(new IntPair(i, x));
                            GCLval.Add(k);
                        }
                    }
                }
                if (determinate && GCLval.Count > 1)//és nem csak egy kocka!
                {
                    IntersectionPattern IP = new IntersectionPattern(k, GCLval, GCLcells, RList, TList, t.N);
                    IP.HouseType = RectangleTypes.Row;
                    IP.TableSize = t.N;
                    if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve) {
                        AlgorithmManager.Instance.ApplyPattern(IP);
                    } else {
                        AlgorithmManager.Instance.AddPattern(IP);
                    }
                }
            }

        }

        /// <summary>
        /// Column mirror of TestRowBrick: j is the column and i is a row index that chooses the
        /// segment. Cells are addressed as (x, y), with x the row and y the column, so the red
        /// cells are those with k in the same box but in another column.
        /// </summary>
        void TestColumnBrick(int j, int i, int k) {
            List<IntPair> TList = new List<IntPair>();
            List<int> RList = new List<int>();
            List<IntPair> GCLcells = new List<IntPair>();
            List<int> GCLval = new List<int>();
            int columns_found = 0;
            for (int h = 0; h < t.N; h++) {
                if (col_bricks[k - 1, j, h] > 0) columns_found++;
            }
            if (columns_found == 1 && col_bricks[k - 1, j, i/t.N] > 1) {//az adott oszlopban csak 1 kocka van meg
                bool determinate=false;
                for (int y = (j / t.N) * t.N; j / t.N == y / t.N; y++) {
                    for (int x = (i / t.N) * t.N; i / t.N == x / t.N; x++) {
                        if (!t.Cells[x, y].IsData() && t.Cells[x, y].IsCandidate(k))
                            if (j != y) {
                                TList.Add(new IntPair(x, y));
                                RList.Add(k);
                                determinate = true;
                            } else {
                                GCLcells.Add(new IntPair(x, y));
                                GCLval.Add(k);
                            }
                    }
                }
                if (determinate && GCLval.Count > 1)//és nem csak egy kocka!
                {
                    IntersectionPattern IP = new IntersectionPattern(k, GCLval, GCLcells, RList, TList, t.N);
                    IP.HouseType = RectangleTypes.Column;
                    IP.TableSize = t.N;
                    if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve) {
                        AlgorithmManager.Instance.ApplyPattern(IP);
                    } else {
                        AlgorithmManager.Instance.AddPattern(IP);
                    }
                }
            }
        }

        /// <summary>
        /// Column mirror of TestRowBoxBrick, with i the column and j a row index. If column i is
        /// the only column of its box that still has k in box row j/N, k is cleared from column i
        /// outside that box row.
        /// </summary>
        void TestColumnBoxBrick(int i, int j, int k) {
            List<IntPair> TList = new List<IntPair>();
            List<int> RList = new List<int>();
            List<IntPair> GCLcells = new List<IntPair>();
            List<int> GCLval = new List<int>();
            int boxes_found = 0;
            for (int h = (i / t.N) * t.N; h < (i / t.N) * t.N + t.N; h++) {
                if (col_bricks[k - 1, h, j /t.N] > 0) boxes_found++;
            }
            if (boxes_found == 1 && col_bricks[k - 1, i, j / t.N] > 1) {//az adott blokkban csak 1 kocka van meg
                bool determinate=false;
                for (int x = 0; x < t.M; x++) {
                    if (!t.Cells[x, i].IsData() && t.Cells[x, i].IsCandidate(k)) {
                        if (x / t.N != j / t.N) {
                            TList.Add(new IntPair(x, i));
                            RList.Add(k);
                            determinate = true;
                        } else {
                            GCLcells.Add(new IntPair(x, i));
                            GCLval.Add(k);
                        }
                    }
                }
                if (determinate && GCLval.Count > 1)//és nem csak egy kocka!
                {
                    IntersectionPattern IP = new IntersectionPattern(k, GCLval, GCLcells, RList, TList, t.N);
                    IP.HouseType = RectangleTypes.Column;
                    IP.TableSize = t.N;
                    if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve) {
                        AlgorithmManager.Instance.ApplyPattern(IP);
                    } else {
                        AlgorithmManager.Instance.AddPattern(IP);
                    }
                }
            }

        }

        public override String TestCell(SudokuTable table, IntPair redCell, IntPair greenCell, int redCand, int greenCand)
        {
            // Called once candidate redCand has left redCell. The table is stored in t before any
            // helper runs, because all the helpers read it.
            if (!Enabled)return ""; t = table;
            // Both counts that included the cell drop by one, never below zero. With N=3, redCell
            // (4,7) and digit 2 lowers row_bricks[1,4,2] and col_bricks[1,7,1].
            if (row_bricks[redCand - 1, redCell.i, redCell.j / t.N] > 0)row_bricks[redCand - 1, redCell.i, redCell.j / t.N]--;
            if (col_bricks[redCand - 1, redCell.j, redCell.i / t.N] > 0)col_bricks[redCand - 1, redCell.j, redCell.i / t.N]--;
            // The other segments of the same row and column may now be the only ones left for the
            // digit, so each one still holding more than one cell is retested as a line-to-box
            // case.
            for (int i = 0; i < t.N; i++) {
                if (row_bricks[redCand - 1, redCell.i, i] > 1 && i != redCell.j / t.N) {
                    TestRowBrick(redCell.i, i * t.N, redCand);
                }
                if (col_bricks[redCand - 1, redCell.j, i] > 1 && i != redCell.i / t.N) {
                    TestColumnBrick(redCell.j, i * t.N, redCand);
                }
            }
            // Another column through the same box may now be the only one in the box with the
            // digit in this box row, so each is retested as a box-to-line case; the next loop does
            // the same for the other rows of the box.
            for (int i = (redCell.j / t.N) * t.N; i < (redCell.j / t.N) * t.N + t.N; i++) {
                if (col_bricks[redCand - 1, i, redCell.i / t.N] > 1 && i != redCell.j) {
                    TestColumnBoxBrick(i, redCell.i, redCand);
                }
            }
            for (int i = (redCell.i / t.N) * t.N; i < (redCell.i / t.N) * t.N + t.N; i++) {
                if (row_bricks[redCand - 1, i, redCell.j / t.N] > 1 && i != redCell.i) {
                    TestRowBoxBrick(i, redCell.j, redCand);
                }
            }
            // Patterns are reported through the manager, so the returned string is always empty.
            return "";
        }
        /// <summary>
        /// Full scan: the counts are rebuilt from the table, then every segment holding more than
        /// one cell is tested.
        /// </summary>
        public override void solve(SudokuTable table)
        {
            t = table;
            if (!Enabled)
                return;
            // New arrays sized from the current table replace the ones built in the constructor,
            // so they match this table's N and M.
            row_bricks = new int[t.M, t.M, t.N];
            col_bricks = new int[t.M, t.M, t.N];
            for (int i = 0; i < t.M; i++) {//init
                for (int j = 0; j < t.N; j++) {
                    for (int k = 0; k < t.M; k++) {
                        row_bricks[k, i, j] = 0;
                        col_bricks[k, i, j] = 0;
                    }
                }
            }
            for (int i = 0; i < t.M; i++) {//feltöltés 
                for (int j = 0; j < t.M; j++) {
                    // One pass fills both tables: cell (i, j) counts toward row i's segment j/N,
                    // and the transposed cell (j, i) counts toward column i's segment j/N.
                    for (int k = 1; k <= t.M; k++) {
                        if (!t.Cells[i, j].IsData() && t.Cells[i, j].IsCandidate(k))
                            row_bricks[k - 1, i, j / t.N]++;
                        if (!t.Cells[j, i].IsData() && t.Cells[j, i].IsCandidate(k))
                            col_bricks[k - 1, i, j / t.N]++;
                    }
                }
            }
            for (int i = 0; i < t.M; i++) {//kiértékelés
                // j steps by N, so each pass names the first column of one box column; both tests
                // run for every digit whose segment holds more than one cell.
                for (int j = 0; j < t.M; j += t.N) {
                    for (int k = 1; k <= t.M; k++) {
                        if (row_bricks[k - 1, i, j / t.N] > 1) {
                            TestRowBrick(i, j, k);
                        }
                        if (row_bricks[k - 1, i, j / t.N] > 1) {
                            TestRowBoxBrick(i, j, k);
                        }
                    }
                }
            }
            // The same for columns: i steps over box rows and j is the column.
            for (int i = 0; i < t.M; i += t.N) {
                for (int j = 0; j < t.M; j++) {
                    for (int k = 1; k <= t.M; k++) {
                        if (col_bricks[k - 1, j, i / t.N] > 1) {
                            TestColumnBrick(j, i, k);
                        }
                        if (col_bricks[k - 1, j, i / t.N] > 1) {
                            TestColumnBoxBrick(j, i, k);
                        }
                    }
                }
            }

        }

    }
}
