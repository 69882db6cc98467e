/*
 * Tests SudokuTable's .sdk, .sdx and .sdxx loading and saving, using files written through the
 * Puzzle base into its folder dir. Each test saves or loads, reads the file back into a fresh
 * table, and compares the text form, properties, given count or candidates. Malformed or missing
 * files, and sizes a format cannot hold, must return false. A table read back from .sdx after a
 * solve must still draw.
 */
using System.Drawing;
using Xunit;

namespace Sudoku.Tests
{
    public class FileTests : Puzzle
    {
        [Fact]
        public void SdkWithHeaderLoadsCellsAndProperties()
        {
            SudokuTable t = new SudokuTable();
            // Lines starting with # before the rows carry properties: the A line lands in
            // Properties[0] and the D line in Properties[1].
            Assert.True(t.LoadFromSDKFile(File("a.sdk", "#AKovács János\n#DKönnyű\n" + Rows(Easy))));
            Assert.Equal("Kovács János", t.Properties[0]);
            Assert.Equal("Könnyű", t.Properties[1]);
            Assert.Equal(Easy, t.SaveToString());
            // Candidates are worked out on load: r1c1 is empty but loses 3 because r1c3 holds that
            // clue.
            Assert.Equal(32, t.DataInTable);
            Assert.False(t.Cells[0, 0].IsCandidate(3));
        }

        [Fact]
        public void SdkSavesAndLoadsBackWithProperties()
        {
            SudokuTable t = Start(Easy);
            t.Properties[2] = "megjegyzés";
            // File creates the file with the given text and returns its path. A successful save
            // stores that path in Filename, which the reload reads.
            Assert.True(t.SaveToSDKFile(File("b.sdk", "")));
            SudokuTable back = new SudokuTable();
            Assert.True(back.LoadFromSDKFile(t.Filename));
            Assert.Equal(Easy, back.SaveToString());
            Assert.Equal("megjegyzés", back.Properties[2]);
        }

        [Fact]
        public void SdxAndSdxxSaveAndLoadBackCellsAndCandidates()
        {
            Start(Easy);
            manager.RemoveCandidate(0, 0, 4);
            SudokuTable sdx = new SudokuTable(), sdxx = new SudokuTable();
            // The .sdx file is read into a table that holds another puzzle.
            Assert.True(sdx.LoadFromString(Hard));
            Assert.True(manager.Table.SaveToSDXFile(File("c.sdx", "")));
            Assert.True(sdx.LoadFromSDXFile(manager.Table.Filename));
            Assert.True(manager.Table.SaveToSDXXFile(File("d.sdxx", "")));
            Assert.True(sdxx.LoadFromSDXXFile(manager.Table.Filename));
            foreach (SudokuTable back in new[] { sdx, sdxx })
            {
                Assert.Equal(Easy, back.SaveToString());
                Assert.True(SudokuCell.CompareByCandidates(manager.Table.Cells[0, 0], back.Cells[0, 0]));
                Assert.True(SudokuCell.CompareByCandidates(manager.Table.Cells[4, 4], back.Cells[4, 4]));
            }
        }

        [Fact]
        public void A16x16SdxxSetsNTo4()
        {
            SudokuTable t = new SudokuTable(4);
            t.setCellData(0, 0, 16);
            t.Cells[0, 0].Foundby = 1;
            Assert.True(t.SaveToSDXXFile(File("e.sdxx", "")));
            SudokuTable back = new SudokuTable();
            // back starts at the default size, so the loader must take N 4 from the file alone; 16
            // is the largest value of a 16x16 table.
            Assert.True(back.LoadFromSDXXFile(t.Filename));
            Assert.Equal(4, back.N);
            Assert.Equal(16, back.Cells[0, 0].Data);
            Assert.True(back.Cells[0, 1].IsCandidate(16));
        }

        [Fact]
        public void MalformedFilesReturnFalse()
        {
            Assert.False(new SudokuTable().LoadFromSDKFile(File("f.sdk", "12x......\n")));
            Assert.False(new SudokuTable().LoadFromSDXFile(File("g.sdx", "{12} x5\n")));
            Assert.False(new SudokuTable().LoadFromSDXXFile(File("h.sdxx", "1 {2,a}\n")));
            // Renaming the path keeps the same folder but points at no file, so this checks the
            // missing-file case.
            Assert.False(new SudokuTable().LoadFromSDKFile(File("missing", "").Replace("missing", "nothing-here")));
        }

        [Fact]
        public void SdkAndSdxRefuseA16x16Table()
        {
            SudokuTable t = new SudokuTable(4);
            bool sdk = true, sdx = true;
            // Dismissing closes any window the refusal opens, and the still empty j.sdk shows that
            // nothing was written to it.
            Dismissing(() => sdk = t.SaveToSDKFile(File("j.sdk", "")));
            Dismissing(() => sdx = t.SaveToSDXFile(File("j.sdx", "")));
            Assert.False(sdk);
            Assert.False(sdx);
            Assert.Equal("", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "j.sdk")));
        }

        [Fact]
        public void AReopenedSdxWithFoundValuesPaints()
        {
            Start(Easy);
            manager.Solve();
            Assert.True(manager.Table.SaveToSDXFile(File("i.sdx", "")));
            SudokuTable back = new SudokuTable();
            Assert.True(back.LoadFromSDXFile(manager.Table.Filename));
            // After Solve the reloaded r1c1 holds a found value marked -1. Drawing it with pencil
            // marks and a coloured candidate must not throw.
            Assert.Equal(-1, back.Cells[0, 0].Foundby);
            back.Cells[0, 1].SetColor(5, 2);
            control.Pencilmarks = true;
            control.UpdateTable(back);
            using (Bitmap image = new Bitmap(360, 360))
            using (Graphics g = Graphics.FromImage(image))
            {
                control.Size = new Size(360, 360);
                control.DrawSudokuTable(g, Color.White);
            }
        }
    }
}
