using System.Drawing;
using System.Windows.Forms;

namespace FTDataViewer
{
    partial class frmGraphSettings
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
            this.lblScalingLimit = new Label();
            this.numScalingLimit = new NumericUpDown();
            this.lblNumPoints = new Label();
            this.numNumPoints = new NumericUpDown();
            this.lblSampleRate = new Label();
            this.numSampleRate = new NumericUpDown();
            this.lblSupersampling = new Label();
            this.numSupersampling = new NumericUpDown();
            this.cbFrames = new CheckBox();
            this.lblTickGridX = new Label();
            this.clbTickGridX = new CheckedListBox();
            this.lblTickGridY = new Label();
            this.clbTickGridY = new CheckedListBox();
            this.tblLines = new TableLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // flpMain
            this.flpMain.Controls.AddRange(new Control[] { this.lblScalingLimit, this.numScalingLimit, this.lblNumPoints, this.numNumPoints, this.lblSampleRate, this.numSampleRate, this.lblSupersampling, this.numSupersampling, this.cbFrames, this.lblTickGridX, this.clbTickGridX, this.lblTickGridY, this.clbTickGridY, this.tblLines, this.btnOK, this.btnCancel });
            this.flpMain.Dock = DockStyle.Fill;
            this.flpMain.FlowDirection = FlowDirection.TopDown;
            this.flpMain.WrapContents = true;
            this.flpMain.Padding = new Padding(6);
            this.flpMain.Name = "flpMain";
            // lblScalingLimit
            this.lblScalingLimit.AutoSize = true;
            this.lblScalingLimit.Text = "Scaling limit:";
            this.lblScalingLimit.Name = "lblScalingLimit";
            // numScalingLimit
            this.numScalingLimit.DecimalPlaces = 2;
            this.numScalingLimit.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numScalingLimit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numScalingLimit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numScalingLimit.Name = "numScalingLimit";
            // lblNumPoints
            this.lblNumPoints.AutoSize = true;
            this.lblNumPoints.Text = "Points shown:";
            this.lblNumPoints.Name = "lblNumPoints";
            // numNumPoints
            this.numNumPoints.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numNumPoints.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numNumPoints.Name = "numNumPoints";
            // lblSampleRate
            this.lblSampleRate.AutoSize = true;
            this.lblSampleRate.Text = "Sample period (ms):";
            this.lblSampleRate.Name = "lblSampleRate";
            // numSampleRate
            this.numSampleRate.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numSampleRate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSampleRate.Name = "numSampleRate";
            // lblSupersampling
            this.lblSupersampling.AutoSize = true;
            this.lblSupersampling.Text = "Supersampling:";
            this.lblSupersampling.Name = "lblSupersampling";
            // numSupersampling
            this.numSupersampling.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numSupersampling.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSupersampling.Name = "numSupersampling";
            // cbFrames
            this.cbFrames.AutoSize = true;
            this.cbFrames.Text = "X axis in frames (else seconds)";
            this.cbFrames.Name = "cbFrames";
            // lblTickGridX
            this.lblTickGridX.AutoSize = true;
            this.lblTickGridX.Text = "X axis:";
            this.lblTickGridX.Name = "lblTickGridX";
            // clbTickGridX
            this.clbTickGridX.CheckOnClick = true;
            this.clbTickGridX.Items.AddRange(new object[] { "Major tick", "Minor tick", "Major grid", "Minor grid" });
            this.clbTickGridX.Height = 70;
            this.clbTickGridX.Name = "clbTickGridX";
            // lblTickGridY
            this.lblTickGridY.AutoSize = true;
            this.lblTickGridY.Text = "Y axis:";
            this.lblTickGridY.Name = "lblTickGridY";
            // clbTickGridY
            this.clbTickGridY.CheckOnClick = true;
            this.clbTickGridY.Items.AddRange(new object[] { "Major tick", "Minor tick", "Major grid", "Minor grid" });
            this.clbTickGridY.Height = 70;
            this.clbTickGridY.Name = "clbTickGridY";
            // tblLines
            this.tblLines.AutoSize = true;
            this.tblLines.ColumnCount = 3;
            this.tblLines.RowCount = 6;
            this.tblLines.Name = "tblLines";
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
            // frmGraphSettings
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.flpMain);
            this.ClientSize = new Size(470, 420);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmGraphSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Graph Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FlowLayoutPanel flpMain;
        private Label lblScalingLimit;
        private NumericUpDown numScalingLimit;
        private Label lblNumPoints;
        private NumericUpDown numNumPoints;
        private Label lblSampleRate;
        private NumericUpDown numSampleRate;
        private Label lblSupersampling;
        private NumericUpDown numSupersampling;
        private CheckBox cbFrames;
        private Label lblTickGridX;
        private CheckedListBox clbTickGridX;
        private Label lblTickGridY;
        private CheckedListBox clbTickGridY;
        private TableLayoutPanel tblLines;
        private Button btnOK;
        private Button btnCancel;
    }
}
