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
        public void ASwitchedOffTechniqueStaysOutOfTheReport()
        {
            Start(Easy);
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
