using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sudoku.Tests
{
    /// <summary>
    /// Joins AlgorithmManager.Instance to a real board control, as MainForm does, with the
    /// manager's settings at their start values.
    /// </summary>
    public abstract class Puzzle : IDisposable
    {
        // Solved by singles alone.
        public const string Easy = "003020600900305001001806400008102900700000008006708200002609500800203009005010300";
        // Not solved by the logical techniques alone.
        public const string Hard = "400000805030000000000700000020000060000080400000010000000603070500200000104000000";

        protected readonly AlgorithmManager manager = AlgorithmManager.Instance;
        protected readonly SudokuControl control = new SudokuControl();
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "sudoku-tests-" + Guid.NewGuid().ToString("N"));

        protected Puzzle()
        {
            Directory.CreateDirectory(dir);
            for (int i = 0; i < 9; i++)
                manager.SetAlgorithmState(i, true);
            manager.AdvancedAlgorithm = AdvancedAlgorithms.Off;
            manager.ShowSimpleResult = false;
            manager.SetTableSize(3);
            manager.SudokuControl = control;
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Starts the puzzle string as the Open and web handlers do.
        /// </summary>
        protected SudokuTable Start(string puzzle)
        {
            SudokuTable t = new SudokuTable();
            Assert.True(t.LoadFromString(puzzle));
            manager.StartNewPuzzle(t);
            return t;
        }

        /// <summary>
        /// The puzzle as the nine lines of an .sdk file.
        /// </summary>
        protected static string Rows(string puzzle)
        {
            string rows = "";
            for (int i = 0; i < 9; i++)
                rows += puzzle.Substring(i * 9, 9).Replace('0', '.') + "\n";
            return rows;
        }

        protected string File(string name, string text)
        {
            string path = Path.Combine(dir, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// True when every row, column and box of a full table holds each value once.
        /// </summary>
        protected static bool IsSolution(SudokuTable t)
        {
            for (int a = 0; a < t.M; a++)
            {
                bool[] row = new bool[t.M + 1], col = new bool[t.M + 1], box = new bool[t.M + 1];
                for (int b = 0; b < t.M; b++)
                {
                    row[t.Cells[a, b].Data] = true;
                    col[t.Cells[b, a].Data] = true;
                    box[t.Cells[a / t.N * t.N + b / t.N, a % t.N * t.N + b % t.N].Data] = true;
                }
                for (int v = 1; v <= t.M; v++)
                    if (!row[v] || !col[v] || !box[v])
                        return false;
            }
            return true;
        }

        protected static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Runs an action that shows modal windows: each is handed to answer, or closed.
        /// </summary>
        protected static void Dismissing(Action action, Action<Form> answer = null)
        {
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal)
                    {
                        if (answer != null)
                            answer(f);
                        else
                            f.Close();
                        break;
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// Clicks the first button of a window whose text is one of the given ones.
        /// </summary>
        protected static bool Press(Control parent, params string[] texts)
        {
            foreach (Control c in parent.Controls)
                if ((c is Button && Array.IndexOf(texts, c.Text) >= 0 && c.Visible)
                    || Press(c, texts))
                {
                    if (c is Button)
                        ((Button)c).PerformClick();
                    return true;
                }
            return false;
        }

        protected static void Click(Form form, string menuItem)
        {
            ((ToolStripMenuItem)Field(form, menuItem)).PerformClick();
        }
    }
}
