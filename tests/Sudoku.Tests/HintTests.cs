/*
 * Tests the hint techniques through the shared manager. Loading a puzzle fills Findings with one
 * list per technique index, and each Pattern carries a label, the cells it paints and the change
 * ApplyPattern makes. Some tests build a bare table by removing candidates. They then call a
 * technique's solve or TestCell directly to check the search that a single candidate removal sets
 * off.
 */
using System.Linq;
using SudokuTypes;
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
            // Index 0 holds naked singles and index 1 hidden singles, as PatternTypeS numbers
            // them.
            Assert.NotEmpty(manager.Findings[0]);
            Assert.NotEmpty(manager.Findings[1]);

            Pattern single = manager.Findings[1][0];
            manager.ChangeShownPattern(1, 0);
            // Showing a pattern paints some cells away from gray, 3, the background of unshown
            // cells.
            Assert.Contains(manager.Table.Cells.Cast<SudokuCell>(), c => c.BackGroundColor != 3);

            manager.ApplyPattern(1, 0);
            Assert.Equal(single.CandidateValue, manager.Table.Cells[single.CandidatePosition.i, single.CandidatePosition.j].Data);
            // Easy has 32 givens, so one applied single makes 33.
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
            Assert.Equal("r7c5, r7c7, r7c9 rejtett hármas", manager.Findings[6][0].Text);
        }

        [Fact]
        public void ANakedTripleIsFoundInABoxAwayFromTheCorner()
        {
            SudokuTable t = new SudokuTable();
            // r4c4, r5c5 and r6c6 keep only 1 to 3, so they form a naked triple in the middle box
            // rather than the corner box.
            foreach (int cell in new[] { 3, 4, 5 })
                for (int v = 4; v <= 9; v++)
                    t.RemoveCandidate(cell, cell, v);
            manager.StartNewPuzzle(t);
            Assert.Contains("r4c4, r5c5, r6c6 (tiszta hármas)", manager.Findings[5].Select(p => p.Text));

            manager.Findings[5].Clear();
            // With the queue cleared, a retest started from r5c5 with value 9 must add the triple
            // exactly once.
            new NakedTriple().TestCell(t, new IntPair(4, 4), new IntPair(4, 4), 9, 9);
            Assert.Single(manager.Findings[5]);
        }

        /// <summary>
        /// Removes v from the given cells of an empty table, lets Intersection count it, then
        /// removes v from one more cell as a manual step does; returns what that removal found.
        /// </summary>
        Pattern[] IntersectionAfterRemoving(int v, int[] cells, int i, int j)
        {
            SudokuTable t = new SudokuTable();
            manager.StartNewPuzzle(t);
            // cells holds row and column pairs, so the loop steps by two.
            for (int c = 0; c < cells.Length; c += 2)
                t.RemoveCandidate(cells[c], cells[c + 1], v);
            Intersection intersection = new Intersection(3);
            intersection.solve(t);
            int before = manager.Findings[2].Count;
            t.RemoveCandidate(i, j, v);
            intersection.TestCell(t, new IntPair(i, j), new IntPair(i, j), v, v);
            // Only the findings added after the manual removal are returned; those that solve
            // found are skipped.
            return manager.Findings[2].Skip(before).ToArray();
        }

        [Fact]
        public void ARemovalRetestsTheIntersectionsOfItsColumnAndBox()
        {
            // Column 1 keeps 1 only in box 1 once r4c1 loses it.
            Pattern column = Assert.Single(IntersectionAfterRemoving(1, new[] { 2, 0, 4, 0, 5, 0, 6, 0, 7, 0, 8, 0 }, 3, 0));
            Assert.Equal("-> c1t1 (tégla)", column.Text);
            // Box 1 keeps 2 only in column 1 once r1c2 loses it.
            Pattern boxColumn = Assert.Single(IntersectionAfterRemoving(2, new[] { 2, 0, 1, 1, 2, 1, 0, 2, 1, 2, 2, 2 }, 0, 1));
            Assert.Equal("-> c1t1 (tégla)", boxColumn.Text);
            // Box 1 keeps 3 only in row 1 once r2c1 loses it.
            Pattern boxRow = Assert.Single(IntersectionAfterRemoving(3, new[] { 2, 0, 1, 1, 2, 1, 0, 2, 1, 2, 2, 2 }, 1, 0));
            Assert.Equal("-> r1t1 (tégla)", boxRow.Text);
        }

        [Fact]
        public void ANakedPairIsPaintedAndApplied()
        {
            Start(Easy);
            int pair = manager.Findings[3].FindIndex(p => p.Text.StartsWith("-> r2c3, r2c5"));
            manager.ChangeShownPattern(3, pair);
            // The pair cells are yellow (5) and the rest of row 2 dark blue (4), while other cells
            // stay gray (3). The removable candidate 4 of r2c2 is red (2).
            Assert.Equal(5, manager.Table.Cells[1, 2].BackGroundColor);
            Assert.Equal(4, manager.Table.Cells[1, 0].BackGroundColor);
            Assert.Equal(3, manager.Table.Cells[0, 0].BackGroundColor);
            Assert.Equal(2, manager.Table.Cells[1, 1].GetColor(4));

            manager.ApplyPattern(3, pair);
            // Applying removes the pair's values 4 and 7 from r2c2 but keeps them in the pair
            // cells.
            Assert.False(manager.Table.Cells[1, 1].IsCandidate(4));
            Assert.False(manager.Table.Cells[1, 1].IsCandidate(7));
            Assert.True(manager.Table.Cells[1, 2].IsCandidate(4));
        }
    }
}
