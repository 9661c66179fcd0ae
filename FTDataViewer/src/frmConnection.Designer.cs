using System.Drawing;
using System.Windows.Forms;

namespace FTDataViewer
{
    partial class frmConnection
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
            this.lblIP = new Label();
            this.txtIP = new TextBox();
            this.btnConnect = new Button();
            this.btnCancel = new Button();
            this.lblStatus = new Label();
            this.SuspendLayout();
            // flpMain
            this.flpMain.Controls.AddRange(new Control[] { this.lblIP, this.txtIP, this.btnConnect, this.btnCancel, this.lblStatus });
            this.flpMain.Dock = DockStyle.Fill;
            this.flpMain.Padding = new Padding(6);
            this.flpMain.Name = "flpMain";
            // lblIP
            this.lblIP.AutoSize = true;
            this.lblIP.Text = "Sensor IP address:";
            this.lblIP.Name = "lblIP";
            // txtIP
            this.txtIP.Width = 160;
            this.txtIP.Name = "txtIP";
            // btnConnect
            this.btnConnect.AutoSize = true;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            this.btnConnect.Name = "btnConnect";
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
            // frmConnection
            this.AcceptButton = this.btnConnect;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.flpMain);
            this.ClientSize = new Size(360, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmConnection";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Connect to Sensor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FlowLayoutPanel flpMain;
        private Label lblIP;
        private TextBox txtIP;
        private Button btnConnect;
        private Button btnCancel;
        private Label lblStatus;
    }
}
