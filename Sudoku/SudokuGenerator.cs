/*
 * Builds a random puzzle with a unique solution. Random clues are added to an empty grid, and
 * after each one a DancingLinks solver is run, until it reports exactly one solution or the
 * attempt budget runs out. Clues are then removed one at a time as long as the solution stays
 * unique. The grid t, the solver and the queue q of clue positions are shared by Generate,
 * AddNewRandomData and Reduce. q keeps clues in the order they were accepted, so the oldest clue
 * is dropped first when the clue cap is reached and is tried first in the removal pass; progress
 * and cancellation go through the BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SudokuTypes;

namespace Sudoku
{
    class SudokuGenerator
    {

        /// <summary>
        /// Exposed through Table; Generate replaces it with a fresh table on each run.
        /// </summary>
        private SudokuTable t;
        private int maxtry;
        private bool foundtable;
        private int size;
        private DancingLinks dlx;
        private Random r;
        /// <summary>
        /// Positions of accepted clues, oldest first; Generate fills it, and Reduce empties it.
        /// </summary>
        private Queue<IntPair> q;

        public SudokuTable Table
        {
            get
            {
                return t;
            }
        }

        public int Maxtry
        {
            get
            {
                return maxtry;
            }
        }

        public bool Foundtable
        {
            get
            {
                return foundtable;
            }
        }

        /// <summary>
        /// Defaults to size 3 with a budget of 100 attempts.
        /// </summary>
        public SudokuGenerator()
            : this(3, 100)
        {
        }

        public SudokuGenerator(int size, int maxtry)
        {
            this.maxtry = maxtry;
            this.size = size;
            // A starting table only; Generate builds a new one of the same N on each run.
            t = new SudokuTable(this.size);
            dlx = new DancingLinks();
            r = new Random();
            q = new Queue<IntPair>();
        }

        public void Init()
        {
            q.Clear();
        }

        /// <summary>
        /// Tries to remove each queued clue once, in queue order. A removal stands only if the
        /// solver then finds exactly one solution; otherwise the digit is put back and its
        /// candidates are again removed from its row, column and box. Ends when q is empty or when
        /// cancellation is requested.
        /// </summary>
        private void Reduce(BackgroundWorker worker)
        {
            //Table reduction
            while (q.Count != 0)
            {
                if (worker.CancellationPending)
                {
                    return;
                }

                IntPair p = q.Dequeue();
                // Reports -1 as the progress value, unlike the attempt numbers Generate reports,
                // along with the current clue count.
                worker.ReportProgress(-1, t.DataInTable);

                int dataToDelete = t.Cells[p.i, p.j].Data;
                t.setCellData(p.i, p.j, 0);
                // Clearing the cell alone is not enough: the digit has to become a candidate again
                // in its three houses before the solver runs on the table.
                t.AddCandidateToThreeHouse(p.i, p.j, dataToDelete);
                dlx.Table = t;
                dlx.Run(worker);

                if (dlx.Count != 1)
                {
                    t.setCellData(p.i, p.j, dataToDelete);
                    t.DeleteCandidateFromThreeHouse(p.i, p.j, dataToDelete);
                }
            }
        }

        public void Generate(BackgroundWorker worker)
        {
            // Each run starts from an empty table of the current N, an empty queue and a new
            // solver, so nothing from an earlier run is kept.
            t = new SudokuTable(t.N);
            q.Clear();
            dlx = new DancingLinks();

            //Generation
            int t1 = 0;
            // t1 caps the number of clues: once the grid holds t1 clues, each attempt first drops
            // the oldest clue and then adds a new one. Only N from 2 to 5 set a cap here.
            switch (t.N)
            {
                case 2:
                    t1 = 4;
                    break;
                case 3:
                    t1 = 25;
                    break;
                case 4:
                    t1 = 120;
                    break;
                case 5:
                    t1 = 360;
                    break;
            }
            int row = 0;
            int col = 0;
            int dataToIn = 1;
            int nmTry = 0;

            // Stops when the clues admit exactly one solution or when maxtry attempts have been
            // used.
            while (dlx.Count != 1 && nmTry < this.maxtry)
            {
                ++nmTry;
                worker.ReportProgress(nmTry, t.DataInTable);
                // The clue removed here is the one queued longest ago, and its candidates are
                // restored in its three houses.
                if (t.DataInTable >= t1)
                {
                    IntPair p = q.Dequeue();
                    int dataToDelete = t.getCellData(p.i, p.j);
                    t.setCellData(p.i, p.j, 0);
                    t.AddCandidateToThreeHouse(p.i, p.j, dataToDelete);
                }

                // The chosen row, column and digit come back through the ref arguments and are
                // used below to undo or queue the clue.
                AddNewRandomData(ref row, ref col, ref dataToIn);

                dlx.Table = t;
                dlx.Run(worker);

                if (worker.CancellationPending)
                    break;
                // A count of 0 means the new clue left no solution, so it is taken off and its
                // candidates restored. Any other count keeps the clue and queues its position.
                if (dlx.Count == 0)
                {
                    t.setCellData(row, col, 0);
                    t.AddCandidateToThreeHouse(row, col, dataToIn);
                }
                else
                {
                    q.Enqueue(new IntPair(row, col));
                }
            }

            // Reduction runs only after a unique solution was reached, and foundtable reports
            // which way the run ended.
            if (dlx.Count == 1)
            {
                this.Reduce(worker);
                foundtable = true;
            }
            else
            {
                foundtable = false;
            }
        }

        /// <summary>
        /// Draws a random row and column in [0, M) and a digit in [1, M] until it finds an open
        /// cell that still lists that digit. It places the digit and returns the choice through the
        /// ref arguments.
        /// </summary>
        private void AddNewRandomData(ref int row, ref int col, ref int d)
        {
            row = r.Next(t.M);
            col = r.Next(t.M);
            d = r.Next(t.M) + 1;

            while (t.Cells[row, col].IsData() || !t.Cells[row, col].IsCandidate(d))
            {
                row = r.Next(t.M);
                col = r.Next(t.M);
                d = r.Next(t.M) + 1;
            }

            t.setCellData(row, col, d);
            // If removing the digit from its three houses reports failure, the placement is undone
            // and a fresh random draw is made by a recursive call.
            if (!t.DeleteCandidateFromThreeHouse(row, col, d))
            {
                t.setCellData(row, col, 0);
                t.AddCandidateToThreeHouse(row, col, d);
                this.AddNewRandomData(ref row, ref col, ref d);
            }
        }
    }
}
