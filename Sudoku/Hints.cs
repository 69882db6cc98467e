/*
 * A Windows Forms window shows the hint patterns found by AlgorithmManager.Instance in a tree,
 * grouped under entries of algorithm_names, and lets the user preview, apply or undo them.
 * PopulateHints rebuilds the tree from the Findings lists, tagging each leaf with its algorithm
 * index and its position in that list. The select and apply handlers decode that tag to pass both
 * indices back to AlgorithmManager. After applying or undoing, the tree is rebuilt from whatever
 * Findings then holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sudoku
{
	public class Hints : Form
	{
        private SudokuControl sudokucontrol;

        private IContainer components;
        private TreeView tvHints;
        private Button btnApply;
        private Button btnUndo;

        /// <summary>
        /// Az algoritmusok neveit tartalmazza.
        /// </summary>
        
        internal static readonly string[] algorithm_names = new string[] {
            "Naked single",
            "Hidden single",
            "Intersection",
            "Naked pair",
            "Hidden pair",
            "Naked triple",
            "Hidden triple",
            "Naked quad",
            "Hidden quad",
            "Hibák",
            "Crook"
        };

        ///<summary>
        /// A hints konstruktora. Inicializálja a felhasználó felületét és beállítja a pillanatnyi módosítatlan sudokut.
        /// </summary>

        public Hints(SudokuControl sc)
        {
            InitializeComponent();
            this.sudokucontrol = sc;
        }

        ///<summary>
        /// A form betöltésekor feltölti a treeview-t az algoritmusok által talált mintákkal.
        /// </summary>

        private void Hints_Load(object sender, EventArgs e)
		{
            this.PopulateHints();
		}

        public void PopulateHints()
        {
            try
            {
                this.tvHints.Nodes.Clear();
                TreeNode node;
                // When slot 9 of Findings has any entries, only that group is listed and every
                // other group is hidden; otherwise each non-empty slot gets a group node named by
                // algorithm_names at the same index.
                if (AlgorithmManager.Instance.Findings[9].Count == 0)
                {
                    for (int i = 0; i < AlgorithmManager.Instance.Findings.Count; i++)
                    {
                        if (AlgorithmManager.Instance.Findings[i].Count > 0)
                        {
                            node = this.tvHints.Nodes.Add(algorithm_names[i]);
                            for (int j = 0; j < AlgorithmManager.Instance.Findings[i].Count; j++)
                            {
                                node.Nodes.Add(AlgorithmManager.Instance.Findings[i][j].Text);
                                // The tag packs both indices into one int: algorithm 3, finding 12
                                // gives 3012. Decoding by 1000 only holds while a group has fewer
                                // than 1000 findings.
                                node.Nodes[j].Tag = i * 1000 + j; //a 2. tömbindex tárolása
                            }
                        }
                    }
                }
                else
                {
                    node = this.tvHints.Nodes.Add(algorithm_names[9]);
                    for (int i = 0; i < AlgorithmManager.Instance.Findings[9].Count; i++)
                    {
                        node.Nodes.Add(AlgorithmManager.Instance.Findings[9][i].Text);
                        node.Nodes[i].Tag = 9000 + i; //a 2. tömbindex tárolása
                    }
                }
            }
            catch (ObjectDisposedException) { }
        }

        ///<summary>
        /// A treeview node-ra kattolásakor megjeleníti a mintát.
        /// </summary>

        private void twHints_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Group nodes carry no Tag, so selecting one previews nothing.
            if (this.tvHints.SelectedNode.Tag != null)
            {
                // Reverses the packing from PopulateHints: 3012 / 1000 gives algorithm 3, and 3012
                // % 1000 gives finding 12.
                int t = (int)this.tvHints.SelectedNode.Tag / 1000;
                int pi = (int)this.tvHints.SelectedNode.Tag % 1000;
                AlgorithmManager.Instance.ChangeShownPattern(t, pi);
            }
        }
        
        /// <summary>
        /// Az alkalmazás gombra kattolva alkalmazza, a kijelölt mintát.
        /// </summary>

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (this.tvHints.SelectedNode != null && this.tvHints.SelectedNode.Tag != null)
            {
                int t = (int)this.tvHints.SelectedNode.Tag / 1000 ;
                int pi = (int)this.tvHints.SelectedNode.Tag % 1000 ;
                AlgorithmManager.Instance.ApplyPattern(t, pi);
                // Rebuilds the tree so it matches Findings after the pattern is applied, and the
                // old tags no longer point at stale positions.
                this.PopulateHints();
            }
        }

        private void Hints_Resize(object sender, EventArgs e)
        {
            // Keeps the tree 74 px shorter and 14 px narrower than the form, with Apply pinned
            // left and Undo pinned right, both 6 px below the tree.
            this.tvHints.Height = this.Height - 74;
            this.tvHints.Width = this.Width - 14;
            this.btnApply.Location = new Point(0, this.tvHints.Height + 6);
            this.btnUndo.Location = new Point(this.Width-131, this.tvHints.Height + 6);
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            AlgorithmManager.Instance.UndoLastPattern();
            // Rebuilds the list after the undo, the same as after applying a pattern.
            this.PopulateHints();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tvHints = new TreeView();
            this.btnApply = new Button();
            this.btnUndo = new Button();
            this.SuspendLayout();
            // 
            // tvHints
            // 
            this.tvHints.Location = new Point(0, 0);
            this.tvHints.Name = "tvHints";
            this.tvHints.Size = new Size(280, 260);
            this.tvHints.TabIndex = 0;
            this.tvHints.AfterSelect += new TreeViewEventHandler(this.twHints_AfterSelect);
            // 
            // btnApply
            // 
            this.btnApply.Location = new Point(0, 266);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(115, 30);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Minta alkalmazása";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new Point(165, 266);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new Size(115, 30);
            this.btnUndo.TabIndex = 2;
            this.btnUndo.Text = "Visszaállítás";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new EventHandler(this.btnUndo_Click);
            // 
            // Hints
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(280, 296);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.tvHints);
            this.Name = "Hints";
            this.Text = "Segítség";
            this.Load += new EventHandler(this.Hints_Load);
            this.Resize += new EventHandler(this.Hints_Resize);
            this.ResumeLayout(false);
        }
    }
}
