using System.Drawing;
using System.Windows.Forms;

namespace FTDataViewer
{
    partial class frmLogging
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
            this.lblFilename = new Label();
            this.txtFilename = new TextBox();
            this.btnBrowse = new Button();
            this.cbAppend = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblStatus = new Label();
            this.SuspendLayout();
            // flpMain
            this.flpMain.Controls.AddRange(new Control[] { this.lblFilename, this.txtFilename, this.btnBrowse, this.cbAppend, this.btnOK, this.btnCancel, this.lblStatus });
            this.flpMain.Dock = DockStyle.Fill;
            this.flpMain.Padding = new Padding(6);
            this.flpMain.Name = "flpMain";
            // lblFilename
            this.lblFilename.AutoSize = true;
            this.lblFilename.Text = "Log file:";
            this.lblFilename.Name = "lblFilename";
            // txtFilename
            this.txtFilename.Width = 260;
            this.txtFilename.Name = "txtFilename";
            // btnBrowse
            this.btnBrowse.AutoSize = true;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnBrowse.Name = "btnBrowse";
            // cbAppend
            this.cbAppend.AutoSize = true;
            this.cbAppend.Text = "Append to the file";
            this.cbAppend.Name = "cbAppend";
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
            // lblStatus
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = Color.Red;
            this.lblStatus.MaximumSize = new Size(340, 0);
            this.lblStatus.Name = "lblStatus";
            // frmLogging
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.flpMain);
            this.ClientSize = new Size(440, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmLogging";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Logging Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FlowLayoutPanel flpMain;
        private Label lblFilename;
        private TextBox txtFilename;
        private Button btnBrowse;
        private CheckBox cbAppend;
        private Button btnOK;
        private Button btnCancel;
        private Label lblStatus;
    }
}
