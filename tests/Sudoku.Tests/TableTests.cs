/*
 * Checks SudokuTable and SudokuCell without the manager: which puzzle strings parse, how loading
 * sets givens and candidates, how candidate removals are counted, how clones copy colours, how
 * characters map to values for each size, and how house-wide candidate deletion treats the cell
 * itself.
 */
using Xunit;

namespace Sudoku.Tests
{
    /// <summary>
    /// The table and cell rules that pasting, typing and the techniques rest on.
    /// </summary>
    public class TableTests
    {
        [Fact]
        public void ValidStringAcceptsThe81And89CharacterForms()
        {
            SudokuTable t = new SudokuTable();
            Assert.True(t.ValidString(Puzzle.Easy));
            // A leading space, a trailing newline and '.' for empty cells are all accepted.
            Assert.True(t.ValidString(" " + Puzzle.Easy.Replace('0', '.') + "\n"));
            // This is the 89-character form: nine groups of nine joined by eight '+' signs, with
            // '_' for empty cells.
            Assert.True(t.ValidString("003020600+900305001+001806400+008102900+700000008+006708200+002609500+800203009+005010300".Replace('0', '_')));
            // 80 characters, a letter among the digits and the empty string are each rejected.
            Assert.False(t.ValidString(Puzzle.Easy.Substring(1)));
            Assert.False(t.ValidString(Puzzle.Easy.Replace('3', 'x')));
            Assert.False(t.ValidString(""));
        }

        [Fact]
        public void LoadFromStringFillsTheCellsAndSaveToStringGivesThemBack()
        {
            SudokuTable t = new SudokuTable();
            Assert.True(t.LoadFromString("003020600+900305001+001806400+008102900+700000008+006708200+002609500+800203009+005010300".Replace('0', '_')));
            Assert.Equal(Puzzle.Easy, t.SaveToString());
            // The 89-character input comes back in the 81-digit form with '0' for empty cells, and
            // it holds 32 givens.
            Assert.Equal(32, t.DataInTable);
            // Cell (0,0) loses 3 because row 0 holds a 3 at column 2, and (1,1) loses it through
            // the same box. It keeps 4, which is absent from its row, column and box.
            Assert.False(t.Cells[0, 0].IsCandidate(3));
            Assert.False(t.Cells[1, 1].IsCandidate(3));
            Assert.True(t.Cells[0, 0].IsCandidate(4));
            // A table built with size argument 4 and a 79-character string both fail to load.
            Assert.False(new SudokuTable(4).LoadFromString(Puzzle.Easy));
            Assert.False(new SudokuTable().LoadFromString(Puzzle.Easy.Substring(2)));
        }

        [Fact]
        public void RemovalsStackAndOnlyAsManyAddsBringACandidateBack()
        {
            SudokuCell c = new SudokuCell(9);
            // Removing 5 twice drops the count only once, to 8, but one AddCandidate is not enough
            // to bring it back. A second add is needed.
            c.RemoveCandidate(5);
            c.RemoveCandidate(5);
            Assert.Equal(8, c.CandidatesNumber);
            c.AddCandidate(5);
            Assert.False(c.IsCandidate(5));
            c.AddCandidate(5);
            Assert.True(c.IsCandidate(5));
            Assert.Equal(9, c.CandidatesNumber);
            // Values outside 1..9 are never reported as candidates.
            Assert.False(c.IsCandidate(0));
            Assert.False(c.IsCandidate(10));
        }

        [Fact]
        public void ACellCloneKeepsItsColours()
        {
            SudokuCell c = new SudokuCell(9);
            // A new cell starts with background 3 and colour 0.
            Assert.Equal(3, c.BackGroundColor);
            Assert.Equal(0, c.GetColor(9));
            c.BackGroundColor = 5;
            c.SetColor(9, 2);
            SudokuCell copy = (SudokuCell)c.Clone();
            // The change made to the original after cloning must not reach the copy, so colours
            // are copied, not shared.
            c.SetColor(9, 1);
            Assert.Equal(5, copy.BackGroundColor);
            Assert.Equal(2, copy.GetColor(9));
        }

        [Fact]
        public void CharactersMapToValuesBySize()
        {
            Assert.True(SudokuCell.IsLegalCharacter('9', 9));
            // '0' is not legal for size 9, and '5' is not legal for size 4.
            Assert.False(SudokuCell.IsLegalCharacter('0', 9));
            Assert.False(SudokuCell.IsLegalCharacter('5', 4));
            // For size 16, 'p' is legal and maps to 16, which is shown as "P", while 'Q' is
            // rejected.
            Assert.True(SudokuCell.IsLegalCharacter('p', 16));
            Assert.False(SudokuCell.IsLegalCharacter('Q', 16));
            Assert.Equal(16, SudokuCell.ConvertCharToCellData('p'));
            Assert.Equal("P", SudokuCell.ConvertCellDataToString(16, 16));
            Assert.Equal("7", SudokuCell.ConvertCellDataToString(7, 9));
        }

        [Fact]
        public void DeletingACandidateFromTheHousesSkipsTheCellItself()
        {
            SudokuTable t = new SudokuTable();
            // Deleting 7 around (4,4) returns true and leaves the cell's own candidate in place.
            Assert.True(t.DeleteCandidateFromThreeHouse(4, 4, 7));
            Assert.True(t.Cells[4, 4].IsCandidate(7));
            Assert.False(t.Cells[4, 0].IsCandidate(7));
            Assert.False(t.Cells[0, 4].IsCandidate(7));
            Assert.False(t.Cells[3, 5].IsCandidate(7));
            // (3,6) lies outside the middle box, whose columns run from 3 to 5, so it keeps 7.
            // (3,5) is inside the box and loses it.
            Assert.True(t.Cells[3, 6].IsCandidate(7));
            // Adding the candidate back across the houses restores both the box cell and the
            // column cell.
            t.AddCandidateToThreeHouse(4, 4, 7);
            Assert.True(t.Cells[3, 5].IsCandidate(7));
            Assert.True(t.Cells[0, 4].IsCandidate(7));
        }
    }
}
