/*
 * Shows a small dialog while a SudokuGenerator runs on a BackgroundWorker. Loading the form starts
 * the worker, and the generator's progress reports update the label. Completion records whether a
 * table was found and closes the window. Cancel and the close box only ask the worker to stop.
 * Closing is refused while the worker is busy, so the Close call in the completed handler is the
 * one that goes through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sudoku
{
    /// <summary>
    /// Runs SudokuGenerator on a BackgroundWorker, shows its progress and closes when it ends.
    /// </summary>
    public class GeneratorForm : Form
    {
        private SudokuGenerator generator;
        /// <summary>
        /// This is true only when the worker finished without an exception and the generator
        /// reported a table, so a cancelled run leaves it false.
        /// </summary>
        private bool foundtable;

        private BackgroundWorker worker;
        private Label lblProgress;
        private Button btnCancel;

        internal SudokuGenerator Generator { get { return generator; } }
        public bool Foundtable { get { return foundtable; } }

        public GeneratorForm(int n, int maxtry)
        {
            InitializeComponent();
            // The size and try limit are only handed on; the tests show that n 3 gives the 9x9
            // size.
            generator = new SudokuGenerator(n, maxtry);
        }

        private void GeneratorForm_Load(object sender, EventArgs e)
        {
            worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            generator.Generate(worker);
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The generator reports the attempt number, or -1 while it removes needless clues.
            if (e.ProgressPercentage == -1)
                lblProgress.Text = "Rejtvény egyszerűsítése... Adatok: " + e.UserState;
            else
                lblProgress.Text = "Próbálkozás: " + e.ProgressPercentage + "/" + generator.Maxtry + ", adatok: " + e.UserState;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            foundtable = e.Error == null && generator.Foundtable;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            worker.CancelAsync();
        }

        private void GeneratorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window stays until the worker has stopped.
            if (worker.IsBusy)
            {
                worker.CancelAsync();
                e.Cancel = true;
            }
        }

        private void InitializeComponent()
        {
            this.worker = new BackgroundWorker();
            this.lblProgress = new Label();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new Point(12, 15);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new Size(256, 20);
            this.lblProgress.Text = "Rejtvény készítése...";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(193, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Mégse";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // GeneratorForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(280, 80);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblProgress);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeneratorForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Véletlen rejtvény";
            this.Load += new EventHandler(this.GeneratorForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.GeneratorForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
