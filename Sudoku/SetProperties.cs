/*
 * Lays out eight captioned text boxes in rows 26 pixels apart, plus OK and Cancel buttons that set
 * the dialog result. Callers fill the public boxes before showing the dialog and read them back
 * after OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sudoku
{
    /// <summary>
    /// Edits the eight properties of the puzzle, in the order of SudokuTable.Properties.
    /// </summary>
    public class SetProperties : Form
    {
        public TextBox authtb;
        public TextBox desctb;
        public TextBox commtb;
        public TextBox createtb;
        public TextBox sourcetb;
        public TextBox difftb;
        public TextBox vartb;
        public TextBox scurltb;
        private Button btnOk;
        private Button btnCancel;

        public SetProperties()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            TextBox[] boxes = new TextBox[] {
                this.authtb = new TextBox(), this.desctb = new TextBox(), this.commtb = new TextBox(), this.createtb = new TextBox(),
                this.sourcetb = new TextBox(), this.difftb = new TextBox(), this.vartb = new TextBox(), this.scurltb = new TextBox() };
            string[] captions = new string[] { "Szerző:", "Leírás:", "Megjegyzés:", "Létrehozva:", "Forrás:", "Nehézség:", "Változat:", "URL:" };
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // one label and text box a row
            // 
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.Location = new Point(12, 15 + i * 26);
                label.Size = new Size(80, 20);
                label.Text = captions[i];
                boxes[i].Location = new Point(95, 12 + i * 26);
                boxes[i].Size = new Size(260, 20);
                boxes[i].TabIndex = i;
                this.Controls.Add(label);
                this.Controls.Add(boxes[i]);
            }
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(199, 222);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(280, 222);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Mégse";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SetProperties
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(367, 259);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetProperties";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tulajdonságok";
            this.ResumeLayout(false);
        }
    }
}
