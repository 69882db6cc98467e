using Sudoku;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sudoku.Tests
{
    public class SolveTests
    {
        public const string Easy = "003020600900305001001806400008102900700000008006708200002609500800203009005010300";

        [Fact]
        public void SolveFillsAnEasyPuzzle()
        {
            SudokuControl control = new SudokuControl();
            AlgorithmManager.Instance.SetTableSize(3);
            AlgorithmManager.Instance.SudokuControl = control;
            SudokuTable t = new SudokuTable();
            Assert.True(t.LoadFromString(Easy));
            AlgorithmManager.Instance.StartNewPuzzle(t);
            AlgorithmManager.Instance.Solve();
            Assert.Equal(81, AlgorithmManager.Instance.Table.DataInTable);
        }
    }
}
