/*
 * A fixed dialog with a centred version label and an OK button that closes it through its dialog
 * result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sudoku
{
    /// <summary>
    /// The about dialog.
    /// </summary>
    public class about : Form
    {
        private Label lblName;
        private Button btnOk;

        public about()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(236, 40);
            this.lblName.Text = "Sudoku v2.0";
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(92, 65);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // about
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(260, 100);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "about";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Névjegy";
            this.ResumeLayout(false);
        }
    }
}
