/*
 * Runs trial-and-error guessing over candidates. On first use it copies the manager's table and
 * queues one guess for every candidate in every cell with at least two candidates. Each Guess call
 * restores the manager's table from that copy, places the next queued candidate, and removes the
 * candidates that placement rules out. When the caller reports that the last guess failed, that
 * candidate is first removed from the copy, so later restores carry the elimination. Guess returns
 * null once the queue is empty.
 */
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    internal class Nishio
    {
        /// <summary>
        /// Snapshot of the table taken at initialization; every guess starts again from a clone of
        /// it.
        /// </summary>
        private SudokuTable backup;
        private GuessOption currentTipp; //das aktuell hepruefte Tipp;

        /// <summary>
        /// The queue and backup are built lazily on the first Guess, not in the constructor.
        /// </summary>
        private bool initialized = false;
        private Queue<GuessOption> guessOptions; // alle zu ratenden Tipps

        public Nishio()
        {
            initialized = false;
        }

        private void Initialize()
        {
            backup = AlgorithmManager.Instance.Table.Clone() as SudokuTable;

            // fill guesses
            guessOptions = new Queue<GuessOption>();
            // Cells with two candidates are queued first, then three, and so on up to M. Within
            // each group the order is row, then column, then value.
            for (int depth = 2; depth <= backup.M; depth++)
            {
                for (int i = 0; i < backup.M; i++)
                {
                    for (int j = 0; j < backup.M; j++)
                    {
                        if (backup.Cells[i, j].CandidatesNumber == depth) // nur n-fache Kandidaten
                        {
                            for (int k = 1; k <= backup.M; k++) // fuege alle moeglichen Kandidaten in den Rated-Stack ein
                            {
                                if (backup.Cells[i, j].IsCandidate(k))
                                {
                                    GuessOption go = new GuessOption();
                                    go.Candidate = k;
                                    go.CandidateCell = new IntPair(i, j);
                                    guessOptions.Enqueue(go);
                                }
                            }
                        }
                    }
                }
            }
            initialized = true;
        }

        /// <param name="error">true wenn letzter Tipp falsch war</param>
        /// <returns>Erfolg</returns>
        public HistoryEntry Guess(bool error)
        {
            if (!initialized)
            {
                Initialize();
            }
            // Wenn vorheriger Tipp falsch war, entferne den Kandidat aus dem Stack
            if (error && currentTipp != null)
            {
                // Marking the failed candidate in the backup makes the elimination survive the
                // restore below.
                backup.Cells[currentTipp.CandidateCell.i, currentTipp.CandidateCell.j].RemoveCandidate(currentTipp.Candidate);
            }

            // A fresh clone is used so the guess and its eliminations never touch the backup.
            AlgorithmManager.Instance.Table = backup.Clone() as SudokuTable; // Restore Table from backup

            AlgorithmManager.Instance.SolveDepth = 2;

            if (guessOptions.Count == 0)
            {
                return null; // keine Kandidaten mehr zu raten
            }

            // Hole neues Tipp vom Stack
            currentTipp = guessOptions.Dequeue();

            int value = currentTipp.Candidate;
            IntPair cell = currentTipp.CandidateCell;
            List<IntPair> foundby;
            List<int> cand;
            // EliminationLists zum anzeigen rausfinden
            GetCandidatesToEliminate(out cand, out foundby, currentTipp.CandidateCell, currentTipp.Candidate);

            // Entry for the guessed cell and value, with foundby/cand listing each eliminated
            // candidate and its cell.
            HistoryEntry createdEntry = new HistoryEntry(new IntPair(currentTipp.CandidateCell.i, currentTipp.CandidateCell.j), currentTipp.Candidate, foundby, cand, -1);
            createdEntry.AlgorithmNumber = 11;
            createdEntry.Depth = 1;
            // Coordinates are shown 1-based. A guess of 7 at cell (2, 4) reads "r3c5=7 (Nishio)".
            createdEntry.Text = "r" + (cell.i + 1) + "c" + (cell.j + 1) + "=" + value + " (Nishio)";

            // Setze DataCell
            AlgorithmManager.Instance.Table.setCellData(currentTipp.CandidateCell.i, currentTipp.CandidateCell.j, currentTipp.Candidate);
            AlgorithmManager.Instance.Table.Cells[currentTipp.CandidateCell.i, currentTipp.CandidateCell.j].Foundby = 2;

            // Eliminiere Kandidaten, um zu sehen, ob es zu Ergebnis kommt
            for (int r = 0; r < cand.Count; r++)
            {
                // foundby[r] and cand[r] are parallel lists that describe one elimination per
                // index.
                AlgorithmManager.Instance.Table.RemoveCandidate(foundby[r].i, foundby[r].j, cand[r]);
            }
            return createdEntry;
        }

        #region auxillary class definition

        /// <summary>
        /// One queued guess: a value and the cell it would be placed in.
        /// </summary>
        private class GuessOption
        {
            public int Candidate;
            public IntPair CandidateCell;
        }

        #endregion auxillary class definition

        /// <summary>
        /// Lists every candidate that placing c at ip would remove, as parallel lists rc (value)
        /// and rcc (cell). It checks c in the column, in the row and in the rest of the box, then
        /// adds every other value in the cell itself. It reads the manager's current table.
        /// </summary>
        private void GetCandidatesToEliminate(out List<int> rc, out List<IntPair> rcc, IntPair ip, int c)
        {
            rc = new List<int>();
            rcc = new List<IntPair>();
            SudokuTable table = AlgorithmManager.Instance.Table;
            int n = table.N;
            int m = table.M;

            // Eliminiere Kandidaten
            for (int r = 0; r < m; r++)
            {
                if (table.Cells[r, ip.j].IsCandidate(c) && r != ip.i)
                {
                    rcc.Add(new IntPair(r, ip.j));
                    rc.Add(c);
                }
            }
            for (int cc = 0; cc < m; cc++)
            {
                if (table.Cells[ip.i, cc].IsCandidate(c) && cc != ip.j)
                {
                    rcc.Add(new IntPair(ip.i, cc));
                    rc.Add(c);
                }
            }
            // Starts at the box's first row and stops when the row leaves the box. With N = 3 and
            // ip.i = 4, rows 3, 4 and 5 are visited.
            for (int row = (ip.i / n) * n; ip.i / n == row / n; row++)
            {
                for (int col = (ip.j / n) * n; ip.j / n == col / n; col++)
                {
                    // Box cells that share a row or column with ip are skipped, since the row and
                    // column loops already listed them.
                    if (table.Cells[row, col].IsCandidate(c) && ip.i != row && ip.j != col)
                    {
                        rcc.Add(new IntPair(row, col));
                        rc.Add(c);
                    }
                }
            }

            // Eliminiere das Kandidat selbst, wenn es nicht
            // die Loesung in der Zelle ist
            for (int ca = 1; ca < m + 1; ca++)
            {
                // Every value other than c, from 1 to M, is listed for the cell itself, whether or
                // not it is still a candidate there.
                if (ca != c)
                {
                    rcc.Add(new IntPair(ip.i, ip.j));
                    rc.Add(ca);
                }
            }
        } // end function GetCandidatesToEliminate
    }
}
