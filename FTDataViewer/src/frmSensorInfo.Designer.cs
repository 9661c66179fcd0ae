using System.Drawing;
using System.Windows.Forms;

namespace FTDataViewer
{
    partial class frmSensorInfo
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
            this.lvInfo = new ListView();
            this.colProperty = new ColumnHeader();
            this.colValue = new ColumnHeader();
            this.SuspendLayout();
            // lvInfo
            this.lvInfo.Columns.AddRange(new ColumnHeader[] { this.colProperty, this.colValue });
            this.lvInfo.Dock = DockStyle.Fill;
            this.lvInfo.FullRowSelect = true;
            this.lvInfo.View = View.Details;
            this.lvInfo.Name = "lvInfo";
            // colProperty
            this.colProperty.Text = "Property";
            this.colProperty.Width = 180;
            this.colProperty.Name = "colProperty";
            // colValue
            this.colValue.Text = "Value";
            this.colValue.Width = 250;
            this.colValue.Name = "colValue";
            // frmSensorInfo
            this.Controls.Add(this.lvInfo);
            this.ClientSize = new Size(460, 340);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmSensorInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sensor Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ListView lvInfo;
        private ColumnHeader colProperty;
        private ColumnHeader colValue;
    }
}
