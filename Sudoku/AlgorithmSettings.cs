/*
 * Binds a tool window of technique check boxes, an advanced-algorithm list and two report boxes to
 * an AlgorithmManager. The constructor builds the controls and then copies the manager's current
 * settings into them. Each change handler then writes one setting straight back, so there is no OK
 * or Cancel step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sudoku
{
    /// <summary>
    /// Switches the techniques on and off, picks the advanced algorithm and the report options.
    /// Every change reaches the manager at once.
    /// </summary>
    public class AlgorithmSettings : Form
    {
        private AlgorithmManager manager;

        private CheckBox[] cbAlgorithms;
        private ComboBox cbAdvanced;
        private CheckBox cbCandidateTables;
        private CheckBox cbSimpleResult;

        public AlgorithmSettings(AlgorithmManager manager)
        {
            this.manager = manager;
            InitializeComponent();
            // This runs after InitializeComponent has hooked the handlers, so any assignment that
            // changes a box also calls the manager with the value it already holds.
            for (int i = 0; i < cbAlgorithms.Length; i++)
                cbAlgorithms[i].Checked = manager.GetAlgorithmState(i);
            cbAdvanced.SelectedItem = manager.AdvancedAlgorithm;
            cbCandidateTables.Checked = manager.ShowCandidateTablesInReport;
            cbSimpleResult.Checked = manager.ShowSimpleResult;
        }

        private void Algorithm_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // The index comes from the Tag set in InitializeComponent, so the fifth box sends 4.
            manager.SetAlgorithmState((int)cb.Tag, cb.Checked);
        }

        private void cbAdvanced_SelectedIndexChanged(object sender, EventArgs e)
        {
            manager.AdvancedAlgorithm = (AdvancedAlgorithms)cbAdvanced.SelectedItem;
        }

        private void cbCandidateTables_CheckedChanged(object sender, EventArgs e)
        {
            manager.ShowCandidateTablesInReport = cbCandidateTables.Checked;
        }

        private void cbSimpleResult_CheckedChanged(object sender, EventArgs e)
        {
            manager.ShowSimpleResult = cbSimpleResult.Checked;
        }

        private void InitializeComponent()
        {
            Label lblAdvanced = new Label();
            this.cbAlgorithms = new CheckBox[9];
            this.cbAdvanced = new ComboBox();
            this.cbCandidateTables = new CheckBox();
            this.cbSimpleResult = new CheckBox();
            this.SuspendLayout();
            // 
            // one check box a technique, named as in Hints; its Tag is the technique's index
            // 
            for (int i = 0; i < this.cbAlgorithms.Length; i++)
            {
                this.cbAlgorithms[i] = new CheckBox();
                this.cbAlgorithms[i].Location = new Point(12, 12 + i * 24);
                this.cbAlgorithms[i].Size = new Size(200, 20);
                this.cbAlgorithms[i].Tag = i;
                this.cbAlgorithms[i].Text = Hints.algorithm_names[i];
                this.cbAlgorithms[i].CheckedChanged += new EventHandler(this.Algorithm_CheckedChanged);
                this.Controls.Add(this.cbAlgorithms[i]);
            }
            // 
            // lblAdvanced
            // 
            lblAdvanced.Location = new Point(12, 233);
            lblAdvanced.Size = new Size(110, 20);
            lblAdvanced.Text = "Haladó algoritmus:";
            // 
            // cbAdvanced
            // 
            this.cbAdvanced.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAdvanced.Items.AddRange(new object[] {
            AdvancedAlgorithms.Nishio,
            AdvancedAlgorithms.Crook,
            AdvancedAlgorithms.DancingLinks,
            AdvancedAlgorithms.Off});
            this.cbAdvanced.Location = new Point(125, 230);
            this.cbAdvanced.Name = "cbAdvanced";
            this.cbAdvanced.Size = new Size(120, 21);
            this.cbAdvanced.SelectedIndexChanged += new EventHandler(this.cbAdvanced_SelectedIndexChanged);
            // 
            // cbCandidateTables
            // 
            this.cbCandidateTables.Location = new Point(12, 262);
            this.cbCandidateTables.Name = "cbCandidateTables";
            this.cbCandidateTables.Size = new Size(240, 20);
            this.cbCandidateTables.Text = "Jelölttáblák a naplóban";
            this.cbCandidateTables.CheckedChanged += new EventHandler(this.cbCandidateTables_CheckedChanged);
            // 
            // cbSimpleResult
            // 
            this.cbSimpleResult.Location = new Point(12, 286);
            this.cbSimpleResult.Name = "cbSimpleResult";
            this.cbSimpleResult.Size = new Size(240, 20);
            this.cbSimpleResult.Text = "Egyszerű eredménytábla";
            this.cbSimpleResult.CheckedChanged += new EventHandler(this.cbSimpleResult_CheckedChanged);
            // 
            // AlgorithmSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(260, 316);
            this.Controls.Add(lblAdvanced);
            this.Controls.Add(this.cbAdvanced);
            this.Controls.Add(this.cbCandidateTables);
            this.Controls.Add(this.cbSimpleResult);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "AlgorithmSettings";
            this.Text = "Algoritmusok beállítása";
            this.ResumeLayout(false);
        }
    }
}
