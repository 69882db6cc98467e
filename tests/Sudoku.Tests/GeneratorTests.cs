/*
 * Checks SudokuGenerator on its own by calling Generate directly with a worker that is never
 * started. DancingLinks serves as an independent counter of solutions.
 */
using System.ComponentModel;
using Xunit;

namespace Sudoku.Tests
{
    public class GeneratorTests
    {
        static BackgroundWorker Worker()
        {
            // Both flags are needed because Generate reports progress and checks for cancellation
            // through this worker.
            return new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        }

        [Fact]
        public void A9x9PuzzleHasExactlyOneSolution()
        {
            SudokuGenerator generator = new SudokuGenerator(3, 300);
            // A run may use up its tries; the next one starts afresh.
            for (int i = 0; i < 10 && !generator.Foundtable; i++)
                generator.Generate(Worker());
            Assert.True(generator.Foundtable);
            DancingLinks dlx = new DancingLinks();
            dlx.Table = generator.Table;
            dlx.Run();
            Assert.Equal(1, dlx.Count);
            Assert.InRange(generator.Table.DataInTable, 17, 40);
        }

        [Fact]
        public void CancellingStopsWithoutATable()
        {
            BackgroundWorker worker = Worker();
            // CancellationPending is already true before Generate starts, so it must stop at its
            // first check.
            worker.CancelAsync();
            SudokuGenerator generator = new SudokuGenerator(3, 300);
            generator.Generate(worker);
            Assert.False(generator.Foundtable);
        }

        [Fact]
        public void DancingLinksCountsNoSolutionForAContradiction()
        {
            SudokuTable t = new SudokuTable();
            // Two 1s side by side in row 1 make the puzzle unsolvable.
            Assert.True(t.LoadFromString("11" + Puzzle.Easy.Substring(2)));
            DancingLinks dlx = new DancingLinks();
            dlx.Table = t;
            dlx.Run();
            Assert.Equal(0, dlx.Count);
            t = new SudokuTable();
            dlx.Table = t;
            dlx.Run();
            // An empty table has a great many solutions, yet Count reaches 2 only, which is enough
            // to tell a unique puzzle from one that is not.
            Assert.Equal(2, dlx.Count);
        }
    }
}
