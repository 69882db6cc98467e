using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    /// <summary>
    /// Trial-and-error solver: each guess level keeps its untried options and a backup of the table
    /// from before the guess, so a failed branch can be rolled back.
    /// </summary>
    class Crook
    {
        #region GuessOption helper

        private struct GuessOption
        {
            public int Candidate;
            public IntPair CandidateCell;
        }

        #endregion

        private int depth;

        public int Depth { get { return depth; } }

        /// <summary>
        /// Both stacks are pushed and popped together; their counts must stay equal to depth.
        /// </summary>
        private Stack<List<GuessOption>> guessOptions;
        private Stack<SudokuTable> backupTables;

        #region Konstruktor

        public Crook()
        {
            depth = 0;
            guessOptions = new Stack<List<GuessOption>>();
            backupTables = new Stack<SudokuTable>();
        }

        #endregion

        /// <summary>
        /// Új mélységi szint létrehozása
        /// </summary>
        private void newLevel()
        {
            // Backup is taken before any guess is written, so returning to this level restores the
            // pre-guess state.
            SudokuTable t = AlgorithmManager.Instance.Table.Clone() as SudokuTable;
            List<GuessOption> tmp = new List<GuessOption>();
            bool find = false;

            // Picks the first open cell with the fewest candidates, starting from two, scanning
            // row by row; a cell with fewer options means fewer branches to try.
            for (int i = 2; i <= t.M && !find; i++)
                for (int j = 0; j < t.M && !find; j++)
                    for (int k = 0; k < t.M && !find; k++)
                        if (!t.Cells[j, k].IsData() && t.Cells[j, k].CandidatesNumber == i)
                        {
                            for (int l = 1; l <= t.M; l++)
                                if (t.Cells[j, k].IsCandidate(l))
                                {
                                    GuessOption tmp2;
                                    tmp2.Candidate = l;
                                    tmp2.CandidateCell = new IntPair(j, k);
                                    tmp.Add(tmp2);
                                }

                            find = true;
                        }

            depth++;
            // SolveDepth is always kept one above the guess depth.
            AlgorithmManager.Instance.SolveDepth = depth + 1;
            guessOptions.Push(tmp);
            backupTables.Push(t);
        }

        #region Előrelépés, visszalépés

        /// <summary>
        /// Lépés rögzítése, az éppen kiválasztott mezőből a k számmal lépünk
        /// </summary>
        public void RecordMove(int i, int j, int k)
        {
            if (guessOptions.Count != 0 && guessOptions.Peek().Count != 0 && guessOptions.Peek()[0].CandidateCell.i == i && guessOptions.Peek()[0].CandidateCell.j == j)
                guessOptions.Peek().Remove(guessOptions.Peek().Find(go => go.Candidate == k));
            else if (guessOptions.Count == 0 || guessOptions.Peek().Count == 0 || guessOptions.Peek()[0].CandidateCell.i != i || guessOptions.Peek()[0].CandidateCell.j != j)
            {
                SudokuTable t = AlgorithmManager.Instance.Table.Clone() as SudokuTable;
                List<GuessOption> tmp = new List<GuessOption>();

                for (int p = 1; p <= t.M; p++)
                    if (t.Cells[i, j].IsCandidate(p) && p != k)
                    {
                        GuessOption tmp2;
                        tmp2.Candidate = p;
                        tmp2.CandidateCell = new IntPair(i, j);
                        tmp.Add(tmp2);
                    }

                depth++;
                AlgorithmManager.Instance.SolveDepth = depth + 1;
                guessOptions.Push(tmp);
                backupTables.Push(t);
            }
        }

        /// <summary>
        /// Egyes variációk megvizsgálása
        /// </summary>
        /// <returns>HistoryEntry Vagy null, ha nem léptünk</returns>
        public HistoryEntry Guess(bool error)
        {
            // Without an error a fresh level is opened; with an error the next option of the
            // existing levels is tried instead.
            if (!error)
                newLevel();

            while (!error || guessOptions.Count != 0)
            {
                // megszüntetjük az utólsó szintet, mert nem létezik az
                // adott vizsgálati szinthez lépés, és visszalépünk egyet,
                // csak akkor hagyjuk el az üres szinteket, ha a megoldás nem hibás
                while (guessOptions.Count != 0 && guessOptions.Peek().Count == 0)
                {
                    guessOptions.Pop();
                    backupTables.Pop();
                    depth--;

                    AlgorithmManager.Instance.SolveDepth = depth + 1;
                }
                if (guessOptions.Count == 0)
                    break;

                // jelenlegi szint tábla beállítása
                AlgorithmManager.Instance.Table = backupTables.Peek().Clone() as SudokuTable;

                // kiveszünk egy vizsgálandó elemet
                GuessOption gs = guessOptions.Peek()[0];
                // The taken option is removed first, so the same guess is never tried twice at a
                // level.
                guessOptions.Peek().RemoveAt(0);

                // kitöltés, de eerre nem bonyolultsági szintre kitöltött érték tekintetében nem kell újabb szintet létrehoznunk,
                // mert a jelenlegi szintről lettek levéve elemek
                List<IntPair> delims;
                List<int> delnums;
                GetCandidatesToEliminate(out delnums, out delims, gs.CandidateCell, gs.Candidate);
            
                HistoryEntry he = new HistoryEntry(new IntPair(gs.CandidateCell.i, gs.CandidateCell.j), gs.Candidate, delims, delnums, -1);
                he.AlgorithmNumber = (int)SimpleAlgorithms.Crook;
                he.Depth = this.Depth;
                he.Text = "r" + (gs.CandidateCell.i + 1) + "c" + (gs.CandidateCell.j + 1) + "=" + gs.Candidate + " (Crook)";

                AlgorithmManager.Instance.Table.setCellData(gs.CandidateCell.i, gs.CandidateCell.j, gs.Candidate);
                // Foundby marks the value with the guess level, depth+1 matching SolveDepth.
                AlgorithmManager.Instance.Table.Cells[gs.CandidateCell.i, gs.CandidateCell.j].Foundby = depth + 1;

                // delnums and delims are parallel lists, index i pairing a value with its cell.
                for (int i = 0; i < delnums.Count; i++)
                    AlgorithmManager.Instance.Table.RemoveCandidate(delims[i].i, delims[i].j, delnums[i]);

                return he;
            }

            // ha mégse léptünk (hibát nem találtunk), akkor üzenetet küldünk visszafele
            // a hívó fele, hogy talán nem lett kitöltve a tábla.
            return null;
        }

        /// <summary>
        /// Segédfüggvény a lépés-rögzítéséhez az egyszerűbb kód reménye érdekében
        /// </summary>
        private void GetCandidatesToEliminate(out List<int> rc, out List<IntPair> rcc, IntPair ip, int c)
        {
            // lehetséges eliminálandó jelöltek a sorból, oszlopból és blokkból,
            // a beírandó cellákból 1 sor alatt ki lehet hűlni,
            // mert a 3 feltétel közül minden pillanatban legalább 1 teljesül
            rc = new List<int>();
            rcc = new List<IntPair>();

            SudokuTable t = AlgorithmManager.Instance.Table;
            int N = t.N;
            int M = t.M;

            // oszlopban
            for (int i = 0; i < M; i++)
                if (t.Cells[i, ip.j].IsCandidate(c) && i != ip.i)
                {
                    rcc.Add(new IntPair(i, ip.j));
                    rc.Add(c);
                }

            // sorban
            for (int j = 0; j < M; j++)
                if (t.Cells[ip.i, j].IsCandidate(c) && j != ip.j)
                {
                    rcc.Add(new IntPair(ip.i, j));
                    rc.Add(c);
                }

            // blokkban
            for (int i = ip.i / N * N; ip.i / N == i / N; i++)
                for (int j = ip.j / N * N; ip.j / N == j / N; j++)
                    if (t.Cells[i, j].IsCandidate(c) && ip.i != i && ip.j != j)
                    {
                        rcc.Add(new IntPair(i, j));
                        rc.Add(c);
                    }

            // feltétel
            for (int i = 1; i < M + 1; i++)
                if (i != c)
                {
                    rcc.Add(new IntPair(ip.i, ip.j));
                    rc.Add(i);
                }
        }

        /// <summary>
        /// Legutolsó szintre visszaállás előtt a tábla mentése,
        /// visszaállítása, mert pl rejtett egyes esetén csak
        /// a kitöltik a táblát, nem a Crook, így meg kell
        /// mentenünk a Crook által ismert állapotot, erre hívjuk
        /// meg ezt a függvényt.
        /// </summary>
        public void LoadBackupedTable()
        {
            if (backupTables.Count != 0)
            {
                // megszüntetjük az utólsó szintet, mert nem létezik az
                // adott vizsgálati szinthez lépés, és visszalépünk egyet
                while (guessOptions.Count != 0 && guessOptions.Peek().Count == 0)
                {
                    guessOptions.Pop();
                    AlgorithmManager.Instance.Table = backupTables.Pop();
                    depth--;

                    AlgorithmManager.Instance.SolveDepth = depth + 1;
                }

                // jelenlegi szint tábla beállítása
                if (backupTables.Count != 0)
                    AlgorithmManager.Instance.Table = backupTables.Peek().Clone() as SudokuTable;
            }
        }

        /// <summary>
        /// Aktuális állapotra melyik cellára és számra kéne odaítélni
        /// nem gondolkodva
        /// </summary>
        /// <returns>Crook minta</returns>
        public CrookPattern GetCrookHint()
        {
            int c = 0;
            IntPair ip = new IntPair();
            SudokuTable t = AlgorithmManager.Instance.Table;
            bool b = false;

            for (int i = 2; i <= t.M && !b; i++)
                for (int j = 0; j < t.M && !b; j++)
                    for (int k = 0; k < t.M && !b; k++)
                        if (!t.Cells[j, k].IsData() && t.Cells[j, k].CandidatesNumber == i)
                        {
                            for (int l = 1; l <= t.M && !b; l++)
                                if (t.Cells[j, k].IsCandidate(l))
                                {
                                    c = l;
                                    ip = new IntPair(j, k);
                                    b = true;
                                }
                        }

            List<int> ca = new List<int>();
            List<IntPair> cac = new List<IntPair>();

            // When the cell matches the pending level, its next untried option is shown rather
            // than the lowest candidate.
            if (guessOptions.Count != 0 && guessOptions.Peek().Count != 0 && ip.i == guessOptions.Peek()[0].CandidateCell.i && ip.j == guessOptions.Peek()[0].CandidateCell.j)
            {
                GuessOption gs = guessOptions.Peek()[0];
                cac.Add(gs.CandidateCell);
                ca.Add(gs.Candidate);
            }
            else
            {
                ca.Add(c);
                cac.Add(ip);
            }

            List<IntPair> rcc;
            List<int> rc;
            GetCandidatesToEliminate(out rc, out rcc, cac[0], ca[0]);

            return new CrookPattern(ca[0], ca, cac, rc, rcc);
        }

        #endregion
    }
}
