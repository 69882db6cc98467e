/*
 * Drives the shared manager through Solve on the easy puzzle, the hard puzzle and a puzzle with no
 * solution. It checks the count of filled cells, full validity through IsSolution, the final solve
 * state and what the report lists. Each Start loads a fresh table, so a loop can reuse the one
 * manager inside a single test.
 */
using Xunit;

namespace Sudoku.Tests
{
    public class SolveTests : Puzzle
    {
        [Fact]
        public void TheLogicalTechniquesSolveAnEasyPuzzle()
        {
            Start(Easy);
            manager.Solve();
            Assert.Equal(81, manager.Table.DataInTable);
            Assert.True(IsSolution(manager.Table));
        }

        [Fact]
        public void TheLogicalTechniquesAloneLeaveAHardPuzzleOpen()
        {
            Start(Hard);
            manager.Solve();
            Assert.NotEqual(81, manager.Table.DataInTable);
        }

        [Fact]
        public void EachAdvancedAlgorithmCompletesAHardPuzzle()
        {
            // Start runs before the algorithm is chosen, so each pass begins from the hard
            // puzzle's givens, not from the grid the previous pass filled.
            foreach (AdvancedAlgorithms advanced in new[] { AdvancedAlgorithms.DancingLinks, AdvancedAlgorithms.Crook, AdvancedAlgorithms.Nishio })
            {
                Start(Hard);
                manager.AdvancedAlgorithm = advanced;
                manager.Solve();
                Assert.Equal(81, manager.Table.DataInTable);
                Assert.True(IsSolution(manager.Table));
            }
        }

        [Fact]
        public void GuessingStopsCleanlyWhenThePuzzleHasNoSolution()
        {
            // Hard with r1c4 = 1: no solution, which only a guess shows.
            string noSolution = "400100805" + Hard.Substring(9);
            // Keeps the last table sent to the control; the handler stays attached for both
            // passes, and if the event never fired, shown would stay null and the final assertion
            // would throw.
            SudokuTable shown = null;
            control.TableChanged += (o, e) => shown = e.table;
            foreach (AdvancedAlgorithms advanced in new[] { AdvancedAlgorithms.Crook, AdvancedAlgorithms.Nishio })
            {
                Start(noSolution);
                manager.AdvancedAlgorithm = advanced;
                manager.Solve();
                // Solve must fall back to UserSolve, and the control must show the same table the
                // manager holds.
                Assert.Equal(SolveStates.UserSolve, manager.SolveState);
                Assert.Equal(manager.Table.SaveToString(), shown.SaveToString());
            }
        }

        [Fact]
        public void ASwitchedOffTechniqueStaysOutOfTheReport()
        {
            Start(Easy);
            // With index 1 switched off, that technique's lines stay out of the report while the
            // other techniques still run and appear.
            manager.SetAlgorithmState(1, false);
            manager.Solve();
            Assert.Contains("algoritmus (Tiszta)", manager.Report);
            Assert.DoesNotContain("algoritmus (Rejtett)", manager.Report);
        }

        [Fact]
        public void RestartBringsBackTheOriginal()
        {
            Start(Easy);
            manager.Solve();
            manager.RestartTable();
            Assert.Equal(Easy, manager.Table.SaveToString());
        }
    }
}
