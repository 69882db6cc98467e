/*
 * Finds naked triples: three unsolved cells of one row, column or box, each with two or three
 * candidates, whose candidates together cover exactly three digits. Those digits must go in those
 * three cells, so they can be removed from every other unsolved cell of that house. solve scans
 * every row, column and box; TestCell rescans only the row, column and box of a cell that has just
 * lost a candidate. The three test methods gather the eligible cells of a house and try every trio
 * of them. A match goes to the matching CreatePattern method, which lists the removals and, if
 * there are any, applies or queues a NakedTriplePattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SudokuControls;
using SudokuTypes;

namespace Sudoku {
    class NakedTriple : Algorithm {
        String globmessage = String.Empty;
        public NakedTriple() {
            name = "Naked Triple";
        }
        /// <summary>
        /// t must be set before the helpers run, since they all read it.
        /// </summary>
        public override void solve(SudokuTable table) {
            if (!Enabled) return;
            t = table;
            int j;
            // Rows and columns are indexed from 0 to M-1.
            for (j = 0; j < t.M; j++) {
                TestCellInRow(j);
            }
              for (j = 0; j < t.M; j++) {
                TestCellInColumn(j);
              }
              // The box test takes box indices, so k and l run over the N box rows and columns.
              for (int k = 0; k < t.N; k++) {
                  for (int l = 0; l < t.N; l++) {
                      TestCellInBox(k, l);
                  }
              }
        }
        public override String TestCell(SudokuTable table, IntPair redCell, IntPair greenCell, int redCand, int greenCand) {
            if (!Enabled) return "";
            t = table;
            // Only a cell left with two or three candidates can join a new triple, so other
            // removals trigger no rescan. The count is read without an IsData check; the row,
            // column and box tests filter out solved cells themselves.
            if ((t.Cells[redCell.i, redCell.j].CandidatesNumber >= 2) && (t.Cells[redCell.i, redCell.j].CandidatesNumber <= 3)) {
                TestCellInRow(redCell.i);
                TestCellInColumn(redCell.j);
                // Dividing by N gives the box index of the cell, which the box test takes.
                TestCellInBox(redCell.i / t.N, redCell.j / t.N);
            }
            return "";
        }

        /// <summary>
        /// Collects the unsolved cells of the row that have two or three candidates, then tries
        /// each combination j&lt;k&lt;l once; five such cells give ten trios.
        /// </summary>
        private void TestCellInRow(int row) {
            List<IntPair> candidateList = new List<IntPair>();
            for (int i = 0; i < t.M; i++) {
                if (!t.Cells[row, i].IsData() && t.Cells[row, i].CandidatesNumber >= 2 && t.Cells[row, i].CandidatesNumber <= 3)
                    candidateList.Add(new IntPair(row, i));
            }
            bool[] test;
            for (int j = 0; j < candidateList.Count; j++) {
                for (int k = j + 1; k < candidateList.Count; k++) {
                    for (int l = k + 1; l < candidateList.Count; l++) {
                        // digitCount counts the digits that occur in at least one of the three cells;
                        // test marks those digits by value, which is why it has M+1 slots and slot
                        // 0 is unused.
                        int digitCount = 0;
                        test = new bool[t.M + 1];
                        List<IntPair> cells = new List<IntPair>();
                        // For each digit n found in any of the three cells, every cell holding n
                        // is added to cells, and Contains keeps each cell in the list only once.
                        for (int n = 1; n <= t.M; n++)
                            if(t.Cells[candidateList[j].i, candidateList[j].j].IsCandidate(n) || t.Cells[candidateList[k].i, candidateList[k].j].IsCandidate(n) || t.Cells[candidateList[l].i, candidateList[l].j].IsCandidate(n)) {
                                if (t.Cells[candidateList[j].i, candidateList[j].j].IsCandidate(n) && !cells.Contains(candidateList[j])) 
                                    cells.Add(candidateList[j]);
                                if (t.Cells[candidateList[k].i, candidateList[k].j].IsCandidate(n) && !cells.Contains(candidateList[k])) 
                                    cells.Add(candidateList[k]);
                                if (t.Cells[candidateList[l].i, candidateList[l].j].IsCandidate(n) && !cells.Contains(candidateList[l]) ) 
                                    cells.Add(candidateList[l]);
                                test[n] = true;
                                digitCount++;
                            }
                        // A triple needs exactly three digits across the three cells. For example
                        // {1,2}, {2,3} and {1,3} give digitCount = 3 and all three cells.
                        if (digitCount == 3 && cells.Count==3)
                            CreatePatternRow(test, row, candidateList[j].j, candidateList[k].j, candidateList[l].j);
                    }
                }
            }
        }

        /// <summary>
        /// Column version of TestCellInRow: the same steps, with the row index varying and col
        /// fixed.
        /// </summary>
        private void TestCellInColumn(int col) {
            List<IntPair> candidateList = new List<IntPair>();
            for (int i = 0; i < t.M; i++) {
                if (!t.Cells[i, col].IsData() && t.Cells[i, col].CandidatesNumber >= 2 && t.Cells[i, col].CandidatesNumber <= 3)
                    candidateList.Add(new IntPair(i, col));
            }
            bool[] test;
            for (int j = 0; j < candidateList.Count; j++) {
                for (int k = j + 1; k < candidateList.Count; k++) {
                    for (int l = k + 1; l < candidateList.Count; l++) {
                        int digitCount = 0;
                        test = new bool[t.M + 1];
                        List<IntPair> cells = new List<IntPair>();
                        for (int n = 1; n <= t.M; n++)
                            if(t.Cells[candidateList[j].i, candidateList[j].j].IsCandidate(n) || t.Cells[candidateList[k].i, candidateList[k].j].IsCandidate(n) || t.Cells[candidateList[l].i, candidateList[l].j].IsCandidate(n)) {
                                if (t.Cells[candidateList[j].i, candidateList[j].j].IsCandidate(n) && !cells.Contains(candidateList[j]))
                                    cells.Add(candidateList[j]);
                                if (t.Cells[candidateList[k].i, candidateList[k].j].IsCandidate(n) && !cells.Contains(candidateList[k]))
                                    cells.Add(candidateList[k]);
                                if (t.Cells[candidateList[l].i, candidateList[l].j].IsCandidate(n) && !cells.Contains(candidateList[l])) 
                                    cells.Add(candidateList[l]);
                                test[n] = true;
                                digitCount++;
                            }
                        if (digitCount == 3 && cells.Count == 3)
                            CreatePatternColumn(test, col, candidateList[j].i, candidateList[k].i, candidateList[l].i);
                    }
                }
            }
        }

        /// <summary>
        /// x and y are box indices from 0 to N-1, not cell coordinates; the trio search below works
        /// as in the row test.
        /// </summary>
        private void TestCellInBox(int x, int y) {
            List<IntPair> candidateList = new List<IntPair>();
            int j;
            // Starting from x*N and stopping when the quotient changes walks exactly the N rows
            // of box row x; the inner loop does the same for box column y.
            for (j = x * t.N; j / t.N == x; j++) {
                for (int k = y * t.N; k / t.N == y; k++) {
                    if (!t.Cells[j, k].IsData() && t.Cells[j, k].CandidatesNumber >= 2 && t.Cells[j, k].CandidatesNumber <= 3)
                        candidateList.Add(new IntPair(j, k));
                }
            }
            // A box holds up to M eligible cells, so up to C(M,3) trios are tried, which is 84
            // when M=9.
            for (j = 0; j < candidateList.Count; j++) {
                for (int k = j + 1; k < candidateList.Count; k++) {
                    for (int l = k + 1; l < candidateList.Count; l++) {
                        int digitCount = 0;
                        bool[] test = new bool[t.M + 1];
                        List<IntPair> cells = new List<IntPair>();
                        for (int i = 1; i <= t.M; i++)
                            if(t.Cells[candidateList[j].i, candidateList[j].j].IsCandidate(i) || t.Cells[candidateList[k].i, candidateList[k].j].IsCandidate(i) || t.Cells[candidateList[l].i, candidateList[l].j].IsCandidate(i)) {
                                if (t.Cells[candidateList[j].i, candidateList[j].j].IsCandidate(i) && !cells.Contains(candidateList[j]))
                                    cells.Add(candidateList[j]);
                                if (t.Cells[candidateList[k].i, candidateList[k].j].IsCandidate(i) && !cells.Contains(candidateList[k]))
                                    cells.Add(candidateList[k]);
                                if (t.Cells[candidateList[l].i, candidateList[l].j].IsCandidate(i) && !cells.Contains(candidateList[l]))
                                    cells.Add(candidateList[l]);
                                test[i] = true;
                                digitCount++;
                            }
                        if (digitCount == 3 && cells.Count == 3)
                            CreatePatternBlock(test, candidateList[j].i, candidateList[j].j, candidateList[k].i, candidateList[k].j, candidateList[l].i, candidateList[l].j);
                    }
                }
            }
        }

        /// <summary>
        /// Removal step for a row triple. test has exactly three true slots when this is called, so
        /// actualValues receives the three digits in ascending order: slots 2, 5 and 8 give [2, 5,
        /// 8]. More than three true slots would overrun the three-element array.
        /// </summary>
        private void CreatePatternRow(bool[] test, int r, int c1, int c2, int c3) {
            int[] actualValues = new int[3];
            List<IntPair> redCells = new List<IntPair>();
            List<int> redValues = new List<int>();
            int valuesCounter = 0;
            for (int i = 1; i <= t.M; i++)
                if (test[i]) actualValues[valuesCounter++]=i;
            int redCount = 0;
            // Every other unsolved cell of row r gets one red entry per triple digit it still
            // holds: a cell with {5, 8, 9}, against digits 2, 5 and 8, adds (cell, 5) and (cell,
            // 8).
            for (int j = 0; j < t.M; j++) {
                if (j != c1 && j != c2  && j != c3) {
                    for (int k = 0; k < 3; k++) {
                        if (t.Cells[r, j].IsCandidate(actualValues[k]) && !t.Cells[r, j].IsData()) {
                            redCount++;
                            redCells.Add(new IntPair(r, j));
                            redValues.Add(actualValues[k]);
                        }
                    }
                }
            }
            // With no red entries there is nothing to remove, and no pattern is made.
            if (redCount != 0) {
                List<IntPair> greenCells = new List<IntPair>();
                List<int> greenValues = new List<int>();
                // The green redCells pairs each of the three cells with each of the three digits, 9
                // entries in all, even where a cell lacks that digit.
                for (valuesCounter = 0; valuesCounter < 3; valuesCounter++) {
                    greenCells.Add(new IntPair(r, c1));
                    greenValues.Add(actualValues[valuesCounter]);
                    greenCells.Add(new IntPair(r, c2));
                    greenValues.Add(actualValues[valuesCounter]);
                    greenCells.Add(new IntPair(r, c3));
                    greenValues.Add(actualValues[valuesCounter]);
                }
                // The candidate value passed is 0; the digits are carried by the green and red
                // lists.
                NakedTriplePattern nakedTripleP = new NakedTriplePattern(0, greenValues, greenCells, redValues, redCells);
                nakedTripleP.HouseType = RectangleTypes.Row;
                // During algorithm solving the pattern is applied at once; otherwise it is only
                // added to the manager.
                if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve) {
                    AlgorithmManager.Instance.ApplyPattern(nakedTripleP);
                }
                else {
                    AlgorithmManager.Instance.AddPattern(nakedTripleP);
                }
            }
        }
        /// <summary>
        /// Column version: c is the column, and c1, c2 and c3 are the row indices of the triple, so
        /// IntPair(c1, c) is a cell of column c.
        /// </summary>
        private void CreatePatternColumn(bool[] test, int c, int c1, int c2, int c3) {
            int[] actualValues = new int[3];
            List<IntPair> redCells = new List<IntPair>();
            List<int> redValues = new List<int>();
            int valuesCounter = 0;
            for (int i = 1; i <= t.M; i++)
                if (test[i]) actualValues[valuesCounter++] = i;
            int redCount = 0;
            // j runs over rows here; each other unsolved cell of column c gets a red entry for
            // each triple digit it holds.
            for (int j = 0; j < t.M; j++) {
                if (j != c1 && j != c2 && j != c3) {
                    for (int k = 0; k < 3; k++) {
                        if (t.Cells[j, c].IsCandidate(actualValues[k]) && !t.Cells[j, c].IsData()) {
                            redCount++;
                            redCells.Add(new IntPair(j, c));
                            redValues.Add(actualValues[k]);
                        }
                    }
                }
            }
            if (redCount != 0) {
                List<IntPair> greenCells = new List<IntPair>();
                List<int> greenValues = new List<int>();
                for (valuesCounter = 0; valuesCounter < 3; valuesCounter++) {
                    greenCells.Add(new IntPair(c1, c));
                    greenValues.Add(actualValues[valuesCounter]);
                    greenCells.Add(new IntPair(c2, c));
                    greenValues.Add(actualValues[valuesCounter]);
                    greenCells.Add(new IntPair(c3, c));
                    greenValues.Add(actualValues[valuesCounter]);
                }
                NakedTriplePattern nakedTripleP = new NakedTriplePattern(0, greenValues, greenCells, redValues, redCells);
                nakedTripleP.HouseType = RectangleTypes.Column;
                if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve) {
                    AlgorithmManager.Instance.ApplyPattern(nakedTripleP);
                }
                else {
                    AlgorithmManager.Instance.AddPattern(nakedTripleP);
                }
            }
        }
        /// <summary>
        /// Box version: the box comes from the first cell, whose row and column rounded down to a
        /// multiple of N give the box's top-left corner; with N=3, cell (4,7) gives (3,6).
        /// </summary>
        private void CreatePatternBlock(bool[] test, int ci1, int cj1, int ci2, int cj2, int ci3, int cj3) {
            int[] actualValues = new int[3];
            List<IntPair> redCells = new List<IntPair>();
            List<int> redValues = new List<int>();
            int i = (ci1 / t.N) * t.N;
            int j = (cj1 / t.N) * t.N;
            int valuesCounter = 0;
            int k;
            for (k = 1; k <= t.M; k++)
                if (test[k]) actualValues[valuesCounter++] = k;
            int redCount = 0;
            for (k = i; k < i + t.N; k++) {
                for (int l = j; l < j + t.N; l++) {
                    // The three nested tests skip a cell only when it matches one of the triple's
                    // cells in both row and column, so every other cell of the box is checked.
                    if (k != ci1 || l != cj1) {
                        if (k != ci2 || l != cj2) {
                            if (k != ci3 || l != cj3) {
                                for (int m = 0; m < 3; m++) {
                                    // Because of the IsData test, a solved cell adds no red entry
                                    // whatever IsCandidate returns.
                                    if (t.Cells[k, l].IsCandidate(actualValues[m]) && !t.Cells[k, l].IsData()) {
                                        redCount++;
                                        redCells.Add(new IntPair(k, l));
                                        redValues.Add(actualValues[m]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The same output as the row case, tagged with HouseType Box.
            if (redCount != 0) {
                List<IntPair> greenCells = new List<IntPair>();
                List<int> greenValues = new List<int>();
                for (valuesCounter = 0; valuesCounter < 3; valuesCounter++) {
                    greenCells.Add(new IntPair(ci1, cj1));
                    greenValues.Add(actualValues[valuesCounter]);
                    greenCells.Add(new IntPair(ci2, cj2));
                    greenValues.Add(actualValues[valuesCounter]);
                    greenCells.Add(new IntPair(ci3, cj3));
                    greenValues.Add(actualValues[valuesCounter]);
                }
                NakedTriplePattern nakedTripleP = new NakedTriplePattern(0, greenValues, greenCells, redValues, redCells);
                nakedTripleP.HouseType = RectangleTypes.Box;
                if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve) {
                    AlgorithmManager.Instance.ApplyPattern(nakedTripleP);
                }
                else {
                    AlgorithmManager.Instance.AddPattern(nakedTripleP);
                }
            }
        }
    }
}
