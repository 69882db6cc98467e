/*
 * Connects the menu commands to the shared AlgorithmManager singleton and the SudokuControl grid.
 * MyInit(n) resets the form for a box size n (n*n symbols): it sets the manager's table size,
 * resets the control, rebuilds the row and column labels, and rebuilds the candidate context menu.
 * Load, paste, generate and save handlers work through AlgorithmManager.Instance.Table, then
 * refresh the title and the filled-cell count in the status strip. The hints and report windows
 * are optional, and every handler that changes the table repopulates hints only when that window
 * exists. Load paths call MyInit before StartNewPuzzle, so the grid is resized before the new
 * puzzle is handed over.
 */
using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace Sudoku
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Created each time the report menu item becomes checked and closed when it is unchecked.
        /// MyInit touches its text box only while that item is checked.
        /// </summary>
        private Report report;
        /// <summary>
        /// Stays null until the all-hints command first runs. Handlers that change the table call
        /// PopulateHints only when this is non-null.
        /// </summary>
        private Hints hints;
        /// <summary>
        /// Replaced with a fresh DancingLinks instance by MyInit and by the restart command.
        /// </summary>
        private DancingLinks dlx;

        /// <summary>
        /// Symbol sets picked by box size in MyInit. Each has n*n entries: 4 digits for n=2, 9
        /// digits for n=3, 16 letters for n=4 and 25 letters for n=5.
        /// </summary>
        private string[] small = new string[] { "1", "2", "3", "4"};
        private string[] medium = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        private string[] large = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P" };
        private string[] extra_large = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y"};
        /// <summary>
        /// Parent items of the grid's context menu. These fields live as long as the form, so
        /// MyInit clears their dropdowns before filling them for the new size.
        /// </summary>
        private ToolStripMenuItem WriteCandidateItem = new ToolStripMenuItem("Jelölt beírása");
        private ToolStripMenuItem RemoveCandidateItem = new ToolStripMenuItem("Jelölt kihúzása");

        /// <summary>
        /// Suffix of every window title set by the handlers below.
        /// </summary>
        private readonly string programnev = "Sudoku v2.0";

        /// <summary>
        /// Turns on double-buffered user painting after the designer setup, then starts with a 9x9
        /// grid (n=3).
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            MyInit(3);
        }

        /// <summary>
        /// Puts the whole form into a fresh state for box size n, from 2 to 5. Every size change,
        /// new puzzle, paste and file load passes through here.
        /// </summary>
        private void MyInit(int n)
        {
            // Properties and copy-as-text are enabled only for n == 3 (9x9), and the generator is
            // disabled only for n == 5 (25x25). Restart stays off until Solve enables it.
            propertiesToolStripMenuItem.Enabled = n == 3;
            generatorToolStripMenuItem.Enabled = n != 5;
            copytoclipboardastextToolStripMenuItem.Enabled = n == 3;
            restarttableToolStripMenuItem.Enabled = false;
            // The manager's table size is set before the control is reset, so both use the same n
            // when the control redraws.
            AlgorithmManager.Instance.SetTableSize(n);
            sudokuControl.Reset(n);
            sudokuControl.HighlightReset();
            sudokuControl.ContextMenuStrip = TableContextMenuStrip;
            
            int i;
            // Removes every Label on the form, not only the row and column ones. The i-- makes up
            // for the shift after RemoveAt, so a following label is not skipped.
            for (i = 0; i < Controls.Count; i++)
                if (Controls[i] is Label)
                {
                    Controls.RemoveAt(i);
                    i--;
                }

            // Cell size in pixels. For a 353-pixel control with M=9, h = 353/9 = 39, so the label
            // for row 2 is centred at y = top + 39 + 19, placed 20 pixels left of the grid.
            int h = (sudokuControl.Height) / sudokuControl.M;
            int w = (sudokuControl.Width) / sudokuControl.M;
            for (i = 1; i <= sudokuControl.M; i++)
            {
                Label r = new Label();
                Label c = new Label();
                r.AutoSize = true;
                c.AutoSize = true;
                r.TextAlign = ContentAlignment.MiddleCenter;
                c.TextAlign = ContentAlignment.MiddleCenter;
                r.Text = "r" + i; c.Text = "c" + i;
                Controls.Add(r);
                Controls.Add(c);
                r.Location = new Point(sudokuControl.Location.X - 20, sudokuControl.Location.Y + h * (i - 1) + h/2 - r.Height/2);
                c.Location = new Point(sudokuControl.Location.X + w * (i - 1) + w/2 - c.Width/2, sudokuControl.Location.Y - 20);
            }
            
            statusStrip.Items[1].Text = string.Empty;

            // The manager is given the control here so that later manager calls act on the grid
            // that was just reset.
            AlgorithmManager.Instance.SudokuControl = sudokuControl;
            // Disposes any open hints window left from the previous puzzle.
            if (hints != null)
                hints.Dispose();

            dlx = new DancingLinks();

            // The report text is cleared only while the menu item is checked, because only then
            // has a report window been created.
            if (reportToolStripMenuItem.Checked)
                report.richTextBox.Clear();    
            
            Text = programnev;
            
            GC.Collect();

            // Rebuilds the context menu so its symbol lists match the new size.
            TableContextMenuStrip.Items.Clear();
            RemoveCandidateItem.DropDownItems.Clear();
            WriteCandidateItem.DropDownItems.Clear();
            // The index is n. Slots 0 and 1 are null, so n must be 2 to 5.
            string[][] nums = new string[6][] { null, null, small, medium, large, extra_large };
            for (i = 0; i < nums[n].Length; i++)
            {   
                ToolStripMenuItem toolstrip = new ToolStripMenuItem(nums[n][i]);
                // Tag holds the 1-based value sent to the manager. In a 16x16 grid, "C" is at i=2
                // and gets Tag 3.
                toolstrip.Tag = i + 1;
                WriteCandidateItem.DropDownItems.Add(toolstrip);
                // Both handlers ignore the sender and find the chosen value by scanning for the
                // Selected item.
                toolstrip.MouseDown += new MouseEventHandler(WriteCandidate);

                toolstrip = new ToolStripMenuItem(nums[n][i]);
                toolstrip.Tag = i + 1;
                RemoveCandidateItem.DropDownItems.Add(toolstrip);
                toolstrip.MouseDown += new MouseEventHandler(RemoveCandidate);
            }
            TableContextMenuStrip.Items.Add(WriteCandidateItem);
            TableContextMenuStrip.Items.Add(RemoveCandidateItem);
        }

        /// <summary>
        /// Writes the hovered value into the selected cell through the manager. It then repopulates
        /// hints, switches the selection to Large and repaints. Only the item that reports Selected
        /// is acted on.
        /// </summary>
        private void WriteCandidate(object sender, MouseEventArgs e)
        {
            foreach (ToolStripMenuItem item in WriteCandidateItem.DropDownItems)
                if (item.Selected)
                {
                    AlgorithmManager.Instance.WriteCandidate(sudokuControl.SelectedCell.i, sudokuControl.SelectedCell.j, (int)item.Tag);
                    if (hints != null)
                        hints.PopulateHints();
                    sudokuControl.SelectionSize = SudokuControl.SelectionRectangleSize.Large;
                    sudokuControl.Refresh();
                }
        }

        /// <summary>
        /// Same scan as WriteCandidate, but it asks the manager to remove the value. This handler
        /// does not refresh hints or repaint.
        /// </summary>
        private void RemoveCandidate(object sender, MouseEventArgs e)
        {
            foreach (ToolStripMenuItem item in RemoveCandidateItem.DropDownItems)
                if (item.Selected)
                    AlgorithmManager.Instance.RemoveCandidate(sudokuControl.SelectedCell.i, sudokuControl.SelectedCell.j, (int)item.Tag);
        }

        /// <summary>
        /// Keeps a 35-pixel horizontal and 135-pixel vertical margin between the form and the grid,
        /// then re-centres the labels on the new cell size.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            sudokuControl.Width = Width - 35;
            sudokuControl.Height = Height - 135;
            int h = sudokuControl.Height / sudokuControl.M;
            int w = sudokuControl.Width / sudokuControl.M;
            foreach (Control control in Controls)
                if (control is Label)
                {
                    // Reads the index from the label text after its first letter, so "c10" gives
                    // n=10. Every Label on the form must follow the r/c plus number pattern, or
                    // Convert.ToInt32 throws.
                    int n = Convert.ToInt32(control.Text.Substring(1));
                    switch (control.Text[0])
                    {
                        case 'c': control.Location = new Point(sudokuControl.Location.X + w * (n - 1) + w / 2 - control.Width / 2, sudokuControl.Location.Y - 20); break;
                        case 'r': control.Location = new Point(sudokuControl.Location.X - 20, sudokuControl.Location.Y + h * (n - 1) + h / 2 - control.Height / 2); break;
                    }
                }
        }

        /// <summary>
        /// The selection size tells the two kinds of user input apart. Large means a value was
        /// entered and is passed to WriteCandidate; Small means a pencil mark was toggled and is
        /// passed to RemoveCandidate. A numberChanged of 0, or a change not made by the user, skips
        /// both.
        /// </summary>
        private void sudokuControl_TableChanged(object o, SudokuTableEventArgs e)
        {
            //Ha a felhasználó írt a táblába
            if (e.numberChanged != 0 && e.userstep && sudokuControl.SelectionSize == SudokuControl.SelectionRectangleSize.Large)
            {
                AlgorithmManager.Instance.WriteCandidate(sudokuControl.SelectedCell.i, sudokuControl.SelectedCell.j, e.numberChanged);
                if (hints != null)
                    hints.PopulateHints();
            }
            //Ha a felhasználó jelöltet írt
            else if (e.numberChanged != 0 && e.userstep && sudokuControl.SelectionSize == SudokuControl.SelectionRectangleSize.Small)
            {
                AlgorithmManager.Instance.RemoveCandidate(sudokuControl.SelectedCell.i, sudokuControl.SelectedCell.j, e.numberChanged);
            }


            // The "*" marks the table as changed since the last save or load. For a 9x9 grid the
            // status text reads filled/81.
            Text = Path.GetFileName(AlgorithmManager.Instance.Table.Filename) + "* - " + programnev;        
            statusStrip.Items[0].Text = "Kitöltve: " + AlgorithmManager.Instance.Table.DataInTable.ToString() + "/" + (AlgorithmManager.Instance.Table.M * AlgorithmManager.Instance.Table.M).ToString();
            statusStrip.Items[1].Text = string.Empty;
            // Copies the just-cleared text into the tooltip, so the tooltip is cleared too.
            statusStrip.Items[1].ToolTipText = statusStrip.Items[1].Text;
        }

        /// <summary>
        /// Keeps the menu check mark in step when the user closes the report window directly.
        /// </summary>
        private void report_FormClosed(object sender, FormClosedEventArgs e)
        {
            reportToolStripMenuItem.Checked = false;
        }

        #region Menü kezelése
        /// <summary>
        /// The clipboard text is checked before MyInit, so invalid text leaves the current puzzle
        /// untouched. Pasted puzzles are always treated as 9x9.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string input = Clipboard.GetText();
            if (AlgorithmManager.Instance.Table.ValidString(input))
            {
                MyInit(3);
                if (AlgorithmManager.Instance.Table.LoadFromString(Clipboard.GetText()))
                {
                    Text = Path.GetFileName(AlgorithmManager.Instance.Table.Filename) + "* - " + programnev;
                    AlgorithmManager.Instance.StartNewPuzzle(AlgorithmManager.Instance.Table);
                }
            }
        }

        /// <summary>
        /// Any exception from building the text or using the clipboard is swallowed without a
        /// message.
        /// </summary>
        private void copytoclipboardastextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(AlgorithmManager.Instance.Table.SaveToString());
            }
            catch
            {
            }
        }

        private void copytoclipboardaspictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                sudokuControl.CopyImageToClipboard();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The manager restores the table. Hints are then refreshed and the DancingLinks instance
        /// is recreated.
        /// </summary>
        private void restarttableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AlgorithmManager.Instance.RestartTable();
            if (hints != null)
                hints.PopulateHints();

            dlx = new DancingLinks();
            GC.Collect();
        }

        /// <summary>
        /// The control flag and the menu check mark are flipped separately, so they stay matched
        /// only if nothing else changes either of them.
        /// </summary>
        private void pencilmarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sudokuControl.Pencilmarks = !sudokuControl.Pencilmarks;
            pencilmarksToolStripMenuItem.Checked = !pencilmarksToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Each check creates a new window, fills it with the manager's current RTF report and
        /// places it flush against the right edge of the main form. Unchecking closes that window,
        /// and its FormClosed handler then confirms the unchecked state.
        /// </summary>
        private void reportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reportToolStripMenuItem.Checked = !reportToolStripMenuItem.Checked;

            if (reportToolStripMenuItem.Checked)
            {
                //Ablak létrehozása, amelyben megjelenik a tevékenység-napló
                report = new Report();
                report.FormClosed += report_FormClosed;
                report.richTextBox.Rtf = AlgorithmManager.Instance.Report;
                report.Location = new Point(Location.X + Width, Location.Y);
                report.Show();
                GC.Collect();
            }
            else
                report.Close();
        }

        /// <summary>
        /// The manager computes the hints before the new Hints window is built from the control.
        /// Pencil marks are then forced on so the candidates are visible.
        /// </summary>
        private void összesSegítségToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (hints != null)
                hints.Dispose();
            AlgorithmManager.Instance.GetHints();
            hints = new Hints(sudokuControl);
            hints.Show();
            sudokuControl.Pencilmarks = true;
        }

        private void savereportMentéseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This overwrites the shared dialog's filter. Save As sets its own filter each time,
            // so that command is unaffected.
            saveFileDialog.Filter = "Szöveges fájl|*.rtf";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Writes the manager's report string as it is to the chosen file. Only
                    // IOException is caught and reported.
                    using (StreamWriter file = new StreamWriter(saveFileDialog.FileName))
                        file.Write(AlgorithmManager.Instance.Report);
                }
                catch (IOException)
                {
                    MessageBox.Show("A napló mentése sikertelen!");
                }
            }
        }

        /// <summary>
        /// Keeps the current box size and starts an empty puzzle of that size.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MyInit(AlgorithmManager.Instance.Table.N);
            AlgorithmManager.Instance.StartNewPuzzle();
        }

        /// <summary>
        /// The file extension, compared in upper case, chooses the loader; any other extension does
        /// nothing. SDK and SDX are 9x9 only, so MyInit(3) runs first. SDXX is loaded first and
        /// MyInit then uses the size read from the file. A failed load resets to a blank puzzle
        /// before the error box is shown.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                SudokuTable t = new SudokuTable();
                switch (Path.GetExtension(openDialog.FileName).ToUpper())
                {
                    case ".SDK":
                        MyInit(3);
                        if (t.LoadFromSDKFile(openDialog.FileName))
                        {
                            // No "*" in the title, because the table matches the file just read.
                            Text = Path.GetFileName(t.Filename) + " - "  +  programnev;
                            AlgorithmManager.Instance.StartNewPuzzle(t);
                            statusStrip.Items[0].Text = "Kitöltve: " + t.DataInTable.ToString() + "/" + (t.M * t.M).ToString();
                        }
                        else
                        {
                            newToolStripMenuItem_Click(this, new EventArgs());
                            MessageBox.Show("Hibás fájlformátum", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case ".SDX":
                        MyInit(3);
                        if (t.LoadFromSDXFile(openDialog.FileName))
                        {
                            Text = Path.GetFileName(t.Filename) + " - " +  programnev;
                            AlgorithmManager.Instance.StartNewPuzzle(t);
                            statusStrip.Items[0].Text = "Kitöltve: " + t.DataInTable.ToString() + "/" + (t.M * t.M).ToString();
                        }
                        else
                        {
                            newToolStripMenuItem_Click(this, new EventArgs());
                            MessageBox.Show("Hibás fájlformátum", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case ".SDXX":
                        if (t.LoadFromSDXXFile(openDialog.FileName))
                        {
                            MyInit(t.N);
                            Text = Path.GetFileName(t.Filename) + " - " + programnev;
                            AlgorithmManager.Instance.StartNewPuzzle(t);
                            statusStrip.Items[0].Text = "Kitöltve: " + t.DataInTable.ToString() + "/" + (t.M * t.M).ToString();
                        }
                        else
                        {
                            newToolStripMenuItem_Click(this, new EventArgs());
                            MessageBox.Show("Hibás fájlformátum", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Resets to 9x9 before the manager fetches the board from the web. The status count is
        /// updated only when the fetch succeeds.
        /// </summary>
        private void openwww_dailysudoku_MenuItem_Click(object sender, EventArgs e)
        {
            MyInit(3);
            if (AlgorithmManager.Instance.openwww("http://www.dailysudoku.co.uk/cgi-bin/sudoku/get_board.pl"))
                statusStrip.Items[0].Text = "Kitöltve: " + AlgorithmManager.Instance.Table.DataInTable.ToString() + "/" + (sudokuControl.M * sudokuControl.M).ToString();
        }

        private void generatorMenuItem_Click(object sender, EventArgs e)
        {
            // The size comes from the control, and the second argument is N*100, for example 300
            // for a 9x9 grid. The dialog is modal, so Foundtable is read only after it closes.
            GeneratorForm gen = new GeneratorForm(sudokuControl.N, sudokuControl.N * 100);
            gen.ShowDialog();
            if (gen.Foundtable)
            {
                SudokuTable t = gen.Generator.Table;
                AlgorithmManager.Instance.StartNewPuzzle(t);
                statusStrip.Items[0].Text = "Kitöltve: " + t.DataInTable.ToString() + "/" + (t.M * t.M).ToString();   
            }
            gen.Dispose();
        }

        /// <summary>
        /// A table with no stored filename falls through to Save As. Otherwise the extension of the
        /// stored name picks the format, and an unrecognised extension saves nothing.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Menti a fájlt az utoljára megnyitottkéntl
            if (AlgorithmManager.Instance.Table.Filename != null)
            {
                switch (Path.GetExtension(AlgorithmManager.Instance.Table.Filename).ToUpper())
                {
                    case ".SDK":
                        if (AlgorithmManager.Instance.Table.SaveToSDKFile())
                            Text = Path.GetFileName(AlgorithmManager.Instance.Table.Filename) + " - " +  programnev;
                        else
                            MessageBox.Show("Hiba történt", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ".SDX":
                        if (AlgorithmManager.Instance.Table.SaveToSDXFile())
                            Text = Path.GetFileName(AlgorithmManager.Instance.Table.Filename) + " - " +  programnev;
                        else
                            MessageBox.Show("Hiba történt", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ".SDXX":
                        if (AlgorithmManager.Instance.Table.SaveToSDXXFile())
                            Text = Path.GetFileName(AlgorithmManager.Instance.Table.Filename) + " - " +  programnev;
                        else
                            MessageBox.Show("Hiba történt", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            else
                saveasToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// A 9x9 table may be saved in any of the three formats, while other sizes are offered only
        /// SDXX. After a successful save the control is given the table again and the title loses
        /// its "*".
        /// </summary>
        private void saveasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AlgorithmManager.Instance.Table.N == 3)
                saveFileDialog.Filter = "SDK|*.sdk|SDX|*.sdx|SDXX|*.sdxx";
            else
                saveFileDialog.Filter = "SDXX|*.sdxx";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                switch (Path.GetExtension(saveFileDialog.FileName).ToUpper())
                {
                    case ".SDK":
                        if (AlgorithmManager.Instance.Table.SaveToSDKFile(saveFileDialog.FileName))
                        {
                            sudokuControl.UpdateTable(AlgorithmManager.Instance.Table);
                            Text = Path.GetFileName(AlgorithmManager.Instance.Table.Filename) + " - " +  programnev;
                        }
                        else
                            MessageBox.Show("Hiba történt", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ".SDX":
                        if (AlgorithmManager.Instance.Table.SaveToSDXFile(saveFileDialog.FileName))
                        {
                            sudokuControl.UpdateTable(AlgorithmManager.Instance.Table);
                            Text = Path.GetFileName(AlgorithmManager.Instance.Table.Filename) + " - " +  programnev;
                        }
                        else
                            MessageBox.Show("Hiba történt", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ".SDXX":
                        if (AlgorithmManager.Instance.Table.SaveToSDXXFile(saveFileDialog.FileName))
                        {
                            sudokuControl.UpdateTable(AlgorithmManager.Instance.Table);
                            Text = Path.GetFileName(AlgorithmManager.Instance.Table.Filename) + " - " +  programnev;
                        }
                        else
                            MessageBox.Show("Hiba történt", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }

        /// <summary>
        /// The eight text boxes map one-to-one to Properties[0] through Properties[7]. Edits are
        /// copied back only on OK, but the control is updated either way.
        /// </summary>
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetProperties p = new SetProperties();
            p.authtb.Text = AlgorithmManager.Instance.Table.Properties[0];
            p.desctb.Text = AlgorithmManager.Instance.Table.Properties[1];
            p.commtb.Text = AlgorithmManager.Instance.Table.Properties[2];
            p.createtb.Text = AlgorithmManager.Instance.Table.Properties[3];
            p.sourcetb.Text = AlgorithmManager.Instance.Table.Properties[4];
            p.difftb.Text = AlgorithmManager.Instance.Table.Properties[5];
            p.vartb.Text = AlgorithmManager.Instance.Table.Properties[6];
            p.scurltb.Text = AlgorithmManager.Instance.Table.Properties[7];
            p.ShowDialog();
            if (p.DialogResult == DialogResult.OK)
            {
                AlgorithmManager.Instance.Table.Properties[0] = p.authtb.Text;
                AlgorithmManager.Instance.Table.Properties[1] = p.desctb.Text;
                AlgorithmManager.Instance.Table.Properties[2] = p.commtb.Text;
                AlgorithmManager.Instance.Table.Properties[3] = p.createtb.Text;
                AlgorithmManager.Instance.Table.Properties[4] = p.sourcetb.Text;
                AlgorithmManager.Instance.Table.Properties[5] = p.difftb.Text;
                AlgorithmManager.Instance.Table.Properties[6] = p.vartb.Text;
                AlgorithmManager.Instance.Table.Properties[7] = p.scurltb.Text;
            }
            sudokuControl.UpdateTable(AlgorithmManager.Instance.Table);
        }

        /// <summary>
        /// The four size items call MyInit with n = 2, 3, 4 or 5, giving 4x4 up to 25x25 grids.
        /// </summary>
        private void n2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MyInit(2);
        }

        private void n3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MyInit(3);
        }

        private void n4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MyInit(4);
        }

        private void n5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MyInit(5);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opened modeless, so the main form stays usable while the settings are open.
        /// </summary>
        private void algoritmusokBeállításaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AlgorithmSettings f = new AlgorithmSettings(AlgorithmManager.Instance);
            f.Show();
        }

        /// <summary>
        /// Runs only when the table is not full. For 9x9, that means fewer than 81 filled cells.
        /// Restart is enabled here, because a solve is what gives it something to undo.
        /// </summary>
        private void solveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AlgorithmManager.Instance.Table.DataInTable != AlgorithmManager.Instance.Table.M * AlgorithmManager.Instance.Table.M)
            {
                restarttableToolStripMenuItem.Enabled = true;
                AlgorithmManager.Instance.Solve();
                if (hints != null)
                    hints.PopulateHints();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            about f = new about();
            f.ShowDialog();
        }

        /// <summary>
        /// Opens the help file from the program's start-up folder. Any exception becomes a message
        /// box.
        /// </summary>
        private void helpcontentToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Help.ShowHelp(this, Application.StartupPath + "\\sudokuhelp.chm");
            }
            catch (Exception)
            {
                MessageBox.Show("Hiba történt a súgófájl megnyitásakor");
            }
        }

        /// <summary>
        /// Asks the manager to undo its last step; no hints refresh is done here.
        /// </summary>
        private void utolsóLépésVisszavonásaToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
           AlgorithmManager.Instance.UndoLastPattern();
        }
        #endregion

        /// <summary>
        /// The manager reloads its table, and hints are refreshed when that window exists.
        /// </summary>
        private void crookTáblaVisszaolvasásaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AlgorithmManager.Instance.LoadCrookTable();
            if (hints != null)
                hints.PopulateHints();
        }

        /// <summary>
        /// Batch run over every file in a fixed folder. Each file is loaded as SDXX and solved, and
        /// a 9x9 result with 81 filled cells has its name appended to a text file named after the
        /// manager's sudokuType. Unsolved names go to a separate file and are counted in slot 10. A
        /// failed load resets to a blank puzzle and shows an error, and Solve is still called. The
        /// eleven counts are appended to a text file at the end.
        /// </summary>
        private void testmany()
        {
            int[] szama = new int[11];
            string[] files = Directory.GetFiles("d:\\projects\\szakdolgozat\\Test\\Royle Rejtvenyek\\");
            for (int i = 0; i < files.Length; i++)
            {
                SudokuTable sudokutable = new SudokuTable();
                if (sudokutable.LoadFromSDXXFile(files[i]))
                    AlgorithmManager.Instance.StartNewPuzzle(sudokutable);
                else
                {
                    newToolStripMenuItem_Click(this, new EventArgs());
                    MessageBox.Show("Hibás fájlformátum", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                AlgorithmManager.Instance.Solve();
                if (AlgorithmManager.Instance.Table.DataInTable == 81)
                {
                    StreamWriter W1 = new StreamWriter("Royle - " + AlgorithmManager.Instance.sudokuType + ".txt", true);
                    W1.WriteLine(files[i]);
                    W1.Close();
                    szama[AlgorithmManager.Instance.sudokuType]++;
                }
                else
                {
                    StreamWriter W1 = new StreamWriter("Royle - nem mogoldott.txt", true);
                    W1.WriteLine(files[i]);
                    szama[10]++;
                    W1.Close();
                }
            }
            StreamWriter W = new StreamWriter("szamok.txt", true);
            foreach (int ki in szama)
                W.WriteLine(ki);
            W.Close();
        }
    }
}
