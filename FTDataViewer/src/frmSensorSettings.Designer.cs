using System.Drawing;
using System.Windows.Forms;

namespace FTDataViewer
{
    partial class frmSensorSettings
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
            this.lblFilter = new Label();
            this.cbFilter = new ComboBox();
            this.lblRate = new Label();
            this.numRDTRate = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblStatus = new Label();
            this.SuspendLayout();
            // flpMain
            this.flpMain.Controls.AddRange(new Control[] { this.lblFilter, this.cbFilter, this.lblRate, this.numRDTRate, this.btnOK, this.btnCancel, this.lblStatus });
            this.flpMain.Dock = DockStyle.Fill;
            this.flpMain.Padding = new Padding(6);
            this.flpMain.Name = "flpMain";
            // lblFilter
            this.lblFilter.AutoSize = true;
            this.lblFilter.Text = "Low-pass filter:";
            this.lblFilter.Name = "lblFilter";
            // cbFilter
            this.cbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFilter.Width = 160;
            this.cbFilter.Name = "cbFilter";
            // lblRate
            this.lblRate.AutoSize = true;
            this.lblRate.Text = "RDT rate (Hz):";
            this.lblRate.Name = "lblRate";
            // numRDTRate
            this.numRDTRate.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numRDTRate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRDTRate.Name = "numRDTRate";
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
            // frmSensorSettings
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.flpMain);
            this.ClientSize = new Size(290, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmSensorSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sensor Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FlowLayoutPanel flpMain;
        private Label lblFilter;
        private ComboBox cbFilter;
        private Label lblRate;
        private NumericUpDown numRDTRate;
        private Button btnOK;
        private Button btnCancel;
        private Label lblStatus;
    }
}
