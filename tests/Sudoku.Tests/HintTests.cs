using System.Linq;
using Xunit;

namespace Sudoku.Tests
{
    public class HintTests : Puzzle
    {
        [Fact]
        public void HintsFindSinglesThatApplyAndPaint()
        {
            Start(Easy);
            manager.GetHints();
            Assert.NotEmpty(manager.Findings[0]);
            Assert.NotEmpty(manager.Findings[1]);

            Pattern single = manager.Findings[1][0];
            manager.ChangeShownPattern(1, 0);
            Assert.Contains(manager.Table.Cells.Cast<SudokuCell>(), c => c.BackGroundColor != 3);

            manager.ApplyPattern(1, 0);
            Assert.Equal(single.CandidateValue, manager.Table.Cells[single.CandidatePosition.i, single.CandidatePosition.j].Data);
            Assert.Equal(33, manager.Table.DataInTable);
        }

        [Fact]
        public void HiddenPairLabelNamesBothCells()
        {
            Start(Hard);
            Assert.Contains("-> r5c6r6c6 (rejtett pár)", manager.Findings[4].Select(p => p.Text));
        }

        [Fact]
        public void HiddenTripleLabelSaysHidden()
        {
            Start(Hard);
            Assert.Equal("r7c5, r7c7, r7c9,  rejtett hármas", manager.Findings[6][0].Text);
        }

        [Fact]
        public void ANakedPairIsPaintedAndApplied()
        {
            Start(Easy);
            int pair = manager.Findings[3].FindIndex(p => p.Text.StartsWith("-> r2c3, r2c5"));
            manager.ChangeShownPattern(3, pair);
            Assert.Equal(5, manager.Table.Cells[1, 2].BackGroundColor);
            Assert.Equal(4, manager.Table.Cells[1, 0].BackGroundColor);
            Assert.Equal(3, manager.Table.Cells[0, 0].BackGroundColor);
            Assert.Equal(2, manager.Table.Cells[1, 1].GetColor(4));

            manager.ApplyPattern(3, pair);
            Assert.False(manager.Table.Cells[1, 1].IsCandidate(4));
            Assert.False(manager.Table.Cells[1, 1].IsCandidate(7));
            Assert.True(manager.Table.Cells[1, 2].IsCandidate(4));
        }
    }
}
