using System.Drawing;
using System.Windows.Forms;

namespace FTDataViewer
{
    partial class frmToolTransformation
    {
        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpMain = new FlowLayoutPanel();
            this.tblValues = new TableLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // flpMain
            this.flpMain.Controls.AddRange(new Control[] { this.tblValues, this.btnOK, this.btnCancel });
            this.flpMain.Dock = DockStyle.Fill;
            this.flpMain.FlowDirection = FlowDirection.TopDown;
            this.flpMain.Padding = new Padding(6);
            this.flpMain.Name = "flpMain";
            // tblValues
            this.tblValues.AutoSize = true;
            this.tblValues.ColumnCount = 2;
            this.tblValues.RowCount = 6;
            this.tblValues.Name = "tblValues";
            // btnOK
            this.btnOK.AutoSize = true;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Name = "btnOK";
            // btnCancel
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Name = "btnCancel";
            // frmToolTransformation
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.flpMain);
            this.ClientSize = new Size(200, 280);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmToolTransformation";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tool Transformation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FlowLayoutPanel flpMain;
        private TableLayoutPanel tblValues;
        private Button btnOK;
        private Button btnCancel;
    }
}
