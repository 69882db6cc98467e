/*
 * Holds one public, read-only rich text box docked to fill the window, so it resizes with the
 * window and its owner sets the text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sudoku
{
    /// <summary>
    /// The log window: shows the RTF step report of AlgorithmManager.
    /// </summary>
    public class Report : Form
    {
        public RichTextBox richTextBox;

        public Report()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.richTextBox = new RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox
            // 
            this.richTextBox.Dock = DockStyle.Fill;
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.TabIndex = 0;
            // 
            // Report
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 428);
            this.Controls.Add(this.richTextBox);
            this.Name = "Report";
            this.Text = "Napló";
            this.ResumeLayout(false);
        }
    }
}
