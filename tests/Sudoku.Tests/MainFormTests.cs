/*
 * Drives a real MainForm through its menu items, board keys and dialogs. Private parts are reached
 * with Field and Click. Results are checked on the manager, the status strip and the files
 * written. File dialog names are set before the menu click. Dismissing then answers each window
 * that opens, by pressing its button or closing it. Tests that need real drawing or window state
 * show the form first.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Sudoku.Tests
{
    /// <summary>
    /// The jobs as the main window's menus and board run them.
    /// </summary>
    public class MainFormTests : Puzzle
    {
        readonly MainForm form;

        public MainFormTests()
        {
            // A new form per test, so each starts from an empty 9x9 board.
            form = new MainForm();
        }

        /// <summary>
        /// The first status item shows filled cells over all cells, for example 32/81 after loading
        /// Easy.
        /// </summary>
        string Status { get { return ((StatusStrip)Field(form, "statusStrip")).Items[0].Text; } }

        static void Key(SudokuControl c, char key)
        {
            // OnKeyPress is protected, so reflection delivers a typed character as the board would
            // receive it.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyPressEventArgs(key) });
        }

        static void Key(SudokuControl c, Keys key)
        {
            // Arrow, Tab and Delete keys are sent through ProcessDialogKey rather than the key
            // press path.
            typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { key });
        }

        /// <summary>
        /// Joins the text of a control and all its descendants with |, depth first, so a test can
        /// search a whole window.
        /// </summary>
        static string Texts(Control parent)
        {
            string texts = parent.Text;
            foreach (Control c in parent.Controls)
                texts += "|" + Texts(c);
            return texts;
        }

        /// <summary>
        /// Opens a file through Fájl > Megnyitás, answering the dialog with the path.
        /// </summary>
        void Open(string path)
        {
            ((OpenFileDialog)Field(form, "openDialog")).FileName = path;
            // Both button captions are tried, with and without the access-key ampersand. If
            // neither is found, the window is some other dialog, such as an error message, and it
            // is closed.
            Dismissing(() => Click(form, "openToolStripMenuItem"), f => { if (!Press(f, "Open", "&Open")) f.Close(); });
        }

        [Fact]
        public void StartShowsAnEmpty9x9Board()
        {
            Assert.Equal(9, form.sudokuControl.M);
            Assert.Equal(0, manager.Table.DataInTable);
            Assert.Equal("Kitöltve: 0/81", Status);
            Assert.Equal("Sudoku v2.0", form.Text);
        }

        [Fact]
        public void OpenLoadsAnSdkFile()
        {
            Open(File("o.sdk", "#Aszerző\n" + Rows(Easy)));
            Assert.Equal(Easy, manager.Table.SaveToString());
            Assert.Equal("Kitöltve: 32/81", Status);
        }

        [Fact]
        public void AMalformedFileShowsTheErrorAndAnEmptyBoard()
        {
            string caption = null;
            Open(File("ok.sdk", Rows(Easy)));
            ((OpenFileDialog)Field(form, "openDialog")).FileName = File("bad.sdx", "{12} x5");
            Dismissing(() => Click(form, "openToolStripMenuItem"), f =>
            {
                // A window without an Open button is the error box, and its caption is kept for
                // the check.
                if (!Press(f, "Open", "&Open"))
                {
                    caption = f.Text;
                    f.Close();
                }
            });
            Assert.Equal("Hiba", caption);
            Assert.Equal(0, manager.Table.DataInTable);
        }

        [Fact]
        public void SaveAsWritesTheChosenFormat()
        {
            Open(File("p.sdk", Rows(Easy)));
            // The .sdxx extension of the chosen name decides the format, as the reload with
            // LoadFromSDXXFile shows.
            string path = Path.Combine(dir, "saved.sdxx");
            ((SaveFileDialog)Field(form, "saveFileDialog")).FileName = path;
            Dismissing(() => Click(form, "saveasToolStripMenuItem"), f => { if (!Press(f, "Save", "&Save")) f.Close(); });
            SudokuTable back = new SudokuTable();
            Assert.True(back.LoadFromSDXXFile(path));
            Assert.Equal(Easy, back.SaveToString());
        }

        [Fact]
        public void NewEmptiesThePuzzleAndKeepsTheSize()
        {
            Click(form, "n4ToolStripMenuItem");
            manager.WriteCandidate(0, 0, 5);
            Click(form, "newToolStripMenuItem");
            Assert.Equal(0, manager.Table.DataInTable);
            // New keeps the 16x16 size picked before the value was written.
            Assert.Equal(16, manager.Table.M);
        }

        [Fact]
        public void EachSizeSetsTheBoardAndTheMenus()
        {
            string[] items = { "n2ToolStripMenuItem", "n3ToolStripMenuItem", "n4ToolStripMenuItem", "n5ToolStripMenuItem" };
            // n is the box size: n 2 gives a 4x4 board with 16 cells, and n 5 a 25x25 board with
            // 625.
            for (int n = 2; n <= 5; n++)
            {
                Click(form, items[n - 2]);
                Assert.Equal(n * n, form.sudokuControl.M);
                Assert.Equal(n * n, manager.Table.M);
                Assert.Equal("Kitöltve: 0/" + n * n * n * n, Status);
                // The generator is offered for every size but n 5, while properties and text copy
                // are offered only for n 3.
                Assert.Equal(n != 5, ((ToolStripMenuItem)Field(form, "generatorToolStripMenuItem")).Enabled);
                Assert.Equal(n == 3, ((ToolStripMenuItem)Field(form, "propertiesToolStripMenuItem")).Enabled);
                Assert.Equal(n == 3, ((ToolStripMenuItem)Field(form, "copytoclipboardastextToolStripMenuItem")).Enabled);
            }
        }

        [Fact]
        public void TypingWritesAValueAndRemovesACandidate()
        {
            SudokuControl c = form.sudokuControl;
            // Large selects whole cells, so a typed digit writes a value. Small selects single
            // candidates, where a digit removes that candidate.
            c.SelectionSize = SudokuControl.SelectionRectangleSize.Large;
            c.SelectCell(0, 0);
            Key(c, '5');
            Assert.Equal(5, manager.Table.Cells[0, 0].Data);
            // Writing 5 clears it as a candidate from row 1 and box 1, for example in r1c9 and
            // r3c3.
            Assert.False(manager.Table.Cells[0, 8].IsCandidate(5));
            Assert.False(manager.Table.Cells[2, 2].IsCandidate(5));
            Assert.Equal("Kitöltve: 1/81", Status);

            Key(c, Keys.Right);
            // Right moves to r1c2, and Tab switches the selection to candidate size.
            Key(c, Keys.Tab);
            Assert.Equal(SudokuControl.SelectionRectangleSize.Small, c.SelectionSize);
            Key(c, '1');
            Assert.False(manager.Table.Cells[0, 1].IsCandidate(1));
            Assert.Equal(0, manager.Table.Cells[0, 1].Data);
        }

        /// <summary>
        /// Picks a value from one of the board's right-click submenus.
        /// </summary>
        void Menu(string submenu, int value)
        {
            // The submenu's items start at value 1, so value v is item v - 1.
            ToolStripItem item = ((ToolStripMenuItem)Field(form, submenu)).DropDownItems[value - 1];
            item.Select();
            // Calls the protected OnMouseDown by reflection, after Select, to act as a click on
            // the item.
            typeof(ToolStripItem).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        [Fact]
        public void TheRightClickMenuWritesAValueAndRemovesACandidate()
        {
            Start(Easy);
            form.sudokuControl.SelectCell(0, 0);
            Menu("RemoveCandidateItem", 5);
            Assert.False(manager.Table.Cells[0, 0].IsCandidate(5));
            Assert.True(manager.Table.Cells[0, 0].IsCandidate(4));
            Menu("WriteCandidateItem", 4);
            Assert.Equal(4, manager.Table.Cells[0, 0].Data);
            Assert.False(manager.Table.Cells[8, 0].IsCandidate(4));
            // Writing from the menu leaves the selection at cell size.
            Assert.Equal(SudokuControl.SelectionRectangleSize.Large, form.sudokuControl.SelectionSize);
        }

        [Fact]
        public void DeleteClearsTheSelectedCell()
        {
            SudokuControl c = form.sudokuControl;
            SudokuTableEventArgs last = null;
            // The checks read the table the event hands out rather than the manager's.
            c.TableChanged += (o, e) => last = e;
            c.SelectionSize = SudokuControl.SelectionRectangleSize.Large;
            c.SelectCell(4, 4);
            Key(c, '7');
            Assert.Equal(7, last.table.Cells[4, 4].Data);
            Key(c, Keys.Delete);
            Assert.Equal(0, last.table.Cells[4, 4].Data);
            // Deleting the 7 gives it back as a candidate elsewhere in row 5.
            Assert.True(last.table.Cells[4, 0].IsCandidate(7));
        }

        [Fact]
        public void DeleteInCandidateSelectionClearsTheOwningCell()
        {
            SudokuControl c = form.sudokuControl;
            SudokuTableEventArgs last = null;
            c.TableChanged += (o, e) => last = e;
            c.SelectionSize = SudokuControl.SelectionRectangleSize.Large;
            c.SelectCell(8, 8);
            Key(c, '7');
            c.SelectionSize = SudokuControl.SelectionRectangleSize.Small;
            // At candidate size the coordinates count candidate positions, three per cell side, so
            // 25, 25 lies in cell r9c9.
            c.SelectCell(25, 25);
            Key(c, Keys.Delete);
            Assert.Equal(0, last.table.Cells[8, 8].Data);
        }

        [Fact]
        public void UndoPutsAWrittenValueBack()
        {
            Start(Easy);
            manager.WriteCandidate(0, 0, 5);
            Assert.False(manager.Table.Cells[0, 1].IsCandidate(5));
            Click(form, "utolsóLépésVisszavonásaToolStripMenuItem");
            Assert.Equal(0, manager.Table.Cells[0, 0].Data);
            // Undo restores the candidates the write removed as well as the value.
            Assert.True(manager.Table.Cells[0, 1].IsCandidate(5));
            Assert.Equal(Easy, manager.Table.SaveToString());
        }

        [Fact]
        public void CrookTableComesBackAfterAFailedGuess()
        {
            Start(Easy);
            manager.WriteCandidate(0, 0, 5);
            string guessed = manager.Table.SaveToString();
            foreach (int v in new[] { 4, 7, 8 })
                manager.RemoveCandidate(0, 1, v);
            Assert.NotEmpty(manager.Findings[9]);
            manager.ApplyPattern(9, 0);
            // Reading the Crook table back returns the puzzle as it was before the guess at r1c1.
            Click(form, "crookTáblaVisszaolvasásaToolStripMenuItem");
            Assert.Equal(Easy, manager.Table.SaveToString());
            Assert.NotEqual(guessed, manager.Table.SaveToString());
        }

        [Fact]
        public void CrookTableComesBackWhenTheGuessedCellHasNoOptionLeft()
        {
            Start(Easy);
            manager.WriteCandidate(0, 0, 5);
            // The first guess is undone and 4 guessed instead; then every remaining candidate of
            // r1c2 is removed, so the cell has no option left.
            manager.UndoLastPattern();
            manager.WriteCandidate(0, 0, 4);
            for (int v = 1; v <= 9; v++)
                if (manager.Table.Cells[0, 1].IsCandidate(v))
                    manager.RemoveCandidate(0, 1, v);
            Assert.NotEmpty(manager.Findings[9]);
            manager.ApplyPattern(9, 0);
            Click(form, "crookTáblaVisszaolvasásaToolStripMenuItem");
            Assert.Equal(Easy, manager.Table.SaveToString());
        }

        [Fact]
        public void SolveAndRestartFromTheMenu()
        {
            Open(File("q.sdk", Rows(Easy)));
            Click(form, "solveToolStripMenuItem");
            Assert.Equal(81, manager.Table.DataInTable);
            // Restart returns to the loaded givens and drops every value that Solve filled.
            Click(form, "restarttableToolStripMenuItem");
            Assert.Equal(Easy, manager.Table.SaveToString());
        }

        [Fact]
        public void PasteLoadsAPuzzleAndCopyGivesItBack()
        {
            // Eighty characters is one short of a 9x9 board, so this paste must leave the board
            // empty.
            Clipboard.SetText(Easy.Substring(0, 80));
            Click(form, "pasteToolStripMenuItem");
            Assert.Equal(0, manager.Table.DataInTable);

            Clipboard.SetText(Easy);
            Click(form, "pasteToolStripMenuItem");
            Assert.Equal(Easy, manager.Table.SaveToString());
            // Clearing first ensures that the text compared comes from the copy.
            Clipboard.Clear();
            Click(form, "copytoclipboardastextToolStripMenuItem");
            Assert.Equal(Easy, Clipboard.GetText());
        }

        [Fact]
        public void CopyAsPictureDrawsTheDigitsAndLeavesHighlightsOut()
        {
            Open(File("r.sdk", Rows(Easy)));
            form.Show();
            Application.DoEvents();
            SudokuControl c = form.sudokuControl;
            // A red highlight is set on the board, and the copied picture must leave it out.
            c.Highlight(4, Color.Red);
            c.CopyImageToClipboard();
            // Mono gives nothing back from the clipboard, so the picture is drawn as the copy draws it.
            int w = c.Width / 9, h = c.Height / 9;
            Bitmap picture = new Bitmap(w * 9, h * 9), shown = new Bitmap(w * 9, h * 9);
            // The white picture stands for the copy and the light yellow one for the board as
            // shown, which must keep the red.
            c.DrawSudokuTable(Graphics.FromImage(picture), Color.White);
            c.DrawSudokuTable(Graphics.FromImage(shown), Color.LightYellow);
            // digit is set by any dark pixel, with R, G and B summing under 300, inside the
            // first-row cell at column 3, kept 3 pixels clear of its edges.
            bool digit = false, red = false, redShown = false;
            for (int x = 0; x < w * 9; x++)
                for (int y = 0; y < h * 9; y++)
                {
                    Color p = picture.GetPixel(x, y);
                    red |= p.ToArgb() == Color.Red.ToArgb();
                    redShown |= shown.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
                    // r1c3 holds the clue 3.
                    digit |= x > 2 * w + 3 && x < 3 * w - 3 && y > 3 && y < h - 3 && p.R + p.G + p.B < 300;
                }
            Assert.True(digit);
            Assert.False(red);
            Assert.True(redShown);
            form.Close();
        }

        [Fact]
        public void PencilMarksSwitchOnAndOff()
        {
            Click(form, "pencilmarksToolStripMenuItem");
            Assert.True(form.sudokuControl.Pencilmarks);
            Click(form, "pencilmarksToolStripMenuItem");
            Assert.False(form.sudokuControl.Pencilmarks);
        }

        [Fact]
        public void ReportWindowShowsTheLogAndClosingUnticksTheMenu()
        {
            Open(File("s.sdk", Rows(Easy)));
            Click(form, "solveToolStripMenuItem");
            ToolStripMenuItem item = (ToolStripMenuItem)Field(form, "reportToolStripMenuItem");
            item.PerformClick();
            Report report = (Report)Field(form, "report");
            Assert.True(report.Visible);
            Assert.Contains("A megold", report.richTextBox.Text);
            // Closing the report window must untick the menu item that opened it.
            report.Close();
            Assert.False(item.Checked);
        }

        [Fact]
        public void SaveReportWritesTheRtf()
        {
            Start(Easy);
            manager.Solve();
            string path = Path.Combine(dir, "log.rtf");
            ((SaveFileDialog)Field(form, "saveFileDialog")).FileName = path;
            Dismissing(() => Click(form, "savereportMentéseToolStripMenuItem"), f => { if (!Press(f, "Save", "&Save")) f.Close(); });
            // The saved file is the manager's Report string verbatim.
            Assert.Equal(manager.Report, System.IO.File.ReadAllText(path));
        }

        [Fact]
        public void PropertiesAreEditedAndSaved()
        {
            Open(File("t.sdk", "#Aszerző\n" + Rows(Easy)));
            Dismissing(() => Click(form, "propertiesToolStripMenuItem"), f =>
            {
                SetProperties p = (SetProperties)f;
                Assert.Equal("szerző", p.authtb.Text);
                // The eighth box is the URL, which lands in Properties[7] and is saved as a #U
                // header line.
                p.scurltb.Text = "http://example.org";
                Press(p, "OK");
            });
            Assert.Equal("http://example.org", manager.Table.Properties[7]);
            Click(form, "saveToolStripMenuItem1");
            // Plain Save writes back to the file the puzzle was opened from.
            Assert.Contains("#Uhttp://example.org", System.IO.File.ReadAllText(Path.Combine(dir, "t.sdk")));
        }

        [Fact]
        public void GeneratorHandsANewPuzzleToTheBoard()
        {
            // The generator gives up after its tries now and then, and then the board stays empty.
            for (int i = 0; i < 10 && manager.Table.DataInTable == 0; i++)
                Click(form, "generatorToolStripMenuItem");
            // The result must be a unique puzzle with at least 17 givens, as counted by
            // DancingLinks.
            Assert.InRange(manager.Table.DataInTable, 17, 80);
            DancingLinks dlx = new DancingLinks();
            dlx.Table = manager.Table;
            dlx.Run();
            Assert.Equal(1, dlx.Count);
        }

        [Fact]
        public void AlgorithmSettingsReachTheManager()
        {
            Click(form, "algoritmusokBeállításaToolStripMenuItem");
            // The settings window opens without blocking, so it is found by its Name among the
            // open forms.
            AlgorithmSettings settings = (AlgorithmSettings)Application.OpenForms["AlgorithmSettings"];
            foreach (Control c in settings.Controls)
            {
                // Boxes are found by their texts. Hidden pair is technique 4, and technique 3 must
                // stay on.
                if (c.Text == "Hidden pair")
                    ((CheckBox)c).Checked = false;
                if (c is ComboBox)
                    ((ComboBox)c).SelectedItem = AdvancedAlgorithms.Crook;
                if (c.Text == "Egyszerű eredménytábla")
                    ((CheckBox)c).Checked = true;
            }
            settings.Close();
            Assert.False(manager.GetAlgorithmState(4));
            Assert.True(manager.GetAlgorithmState(3));
            Assert.Equal(AdvancedAlgorithms.Crook, manager.AdvancedAlgorithm);
            Assert.True(manager.ShowSimpleResult);
        }

        [Fact]
        public void AboutShowsTheVersionAndHelpHasItsFile()
        {
            string about = null;
            Dismissing(() => Click(form, "aboutToolStripMenuItem"), f => { about = Texts(f); f.Close(); });
            Assert.Contains("Sudoku v2.0", about);
            // The help file beside the assembly must begin with the compiled help signature ITSF.
            byte[] help = System.IO.File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(MainForm).Assembly.CodeBase).LocalPath), "sudokuhelp.chm"));
            Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(help, 0, 4));
            Dismissing(() => Click(form, "helpcontentToolStripMenuItem1"));
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            form.Show();
            Click(form, "exitToolStripMenuItem");
            // Exit disposes the shown form rather than only hiding it.
            Assert.True(form.IsDisposed);
        }
    }
}
