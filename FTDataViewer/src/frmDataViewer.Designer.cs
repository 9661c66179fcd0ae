using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace FTDataViewer
{
    partial class frmDataViewer
    {
        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.loggingSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.openLogFileToolStripMenuItem = new ToolStripMenuItem();
            this.sensorToolStripMenuItem = new ToolStripMenuItem();
            this.setUpSensorToolStripMenuItem = new ToolStripMenuItem();
            this.sensorSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.sensorInfoToolStripMenuItem = new ToolStripMenuItem();
            this.viewWebpageToolStripMenuItem = new ToolStripMenuItem();
            this.toolTransformationsToolStripMenuItem = new ToolStripMenuItem();
            this.graphToolStripMenuItem = new ToolStripMenuItem();
            this.graphSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.graphSettingsToolStripMenuItem1 = new ToolStripMenuItem();
            this.graphColorsToolStripMenuItem = new ToolStripMenuItem();
            this.splitContainer1 = new SplitContainer();
            this.flpSidebar = new FlowLayoutPanel();
            this.btnStartStop = new Button();
            this.btnStartStopLog = new Button();
            this.btnBias = new Button();
            this.btnUnbias = new Button();
            this.btnMaxMin = new Button();
            this.btnEventLog = new Button();
            this.rbFT = new RadioButton();
            this.rbGage = new RadioButton();
            this.cbForceUnit = new ComboBox();
            this.cbTorqueUnit = new ComboBox();
            this.tblAxes = new TableLayoutPanel();
            this.tblMaxMin = new TableLayoutPanel();
            this.lblFxColor = new Label();
            this.cbFxEnabled = new CheckBox();
            this.txtFx = new TextBox();
            this.lblFx1 = new Label();
            this.lblG0 = new Label();
            this.txtG0 = new TextBox();
            this.lblFyColor = new Label();
            this.cbFyEnabled = new CheckBox();
            this.txtFy = new TextBox();
            this.lblFy1 = new Label();
            this.lblG1 = new Label();
            this.txtG1 = new TextBox();
            this.lblFzColor = new Label();
            this.cbFzEnabled = new CheckBox();
            this.txtFz = new TextBox();
            this.lblFz1 = new Label();
            this.lblG2 = new Label();
            this.txtG2 = new TextBox();
            this.lblTxColor = new Label();
            this.cbTxEnabled = new CheckBox();
            this.txtTx = new TextBox();
            this.lblTx1 = new Label();
            this.lblG3 = new Label();
            this.txtG3 = new TextBox();
            this.lblTyColor = new Label();
            this.cbTyEnabled = new CheckBox();
            this.txtTy = new TextBox();
            this.lblTy1 = new Label();
            this.lblG4 = new Label();
            this.txtG4 = new TextBox();
            this.lblTzColor = new Label();
            this.cbTzEnabled = new CheckBox();
            this.txtTz = new TextBox();
            this.lblTz1 = new Label();
            this.lblG5 = new Label();
            this.txtG5 = new TextBox();
            this.lblFxTitle = new Label();
            this.lblFxMaxMin = new Label();
            this.lblFxTime = new Label();
            this.lblFyTitle = new Label();
            this.lblFyMaxMin = new Label();
            this.lblFyTime = new Label();
            this.lblFzTitle = new Label();
            this.lblFzMaxMin = new Label();
            this.lblFzTime = new Label();
            this.lblTxTitle = new Label();
            this.lblTxMaxMin = new Label();
            this.lblTxTime = new Label();
            this.lblTyTitle = new Label();
            this.lblTyMaxMin = new Label();
            this.lblTyTime = new Label();
            this.lblTzTitle = new Label();
            this.lblTzMaxMin = new Label();
            this.lblTzTime = new Label();
            this.splitContainer2 = new SplitContainer();
            this.lstEvents = new ListBox();
            this.tabCharts = new TabControl();
            this.tabBar = new TabPage();
            this.tabLine = new TabPage();
            this.tabMulti = new TabPage();
            this.pnl_barChart = new Panel();
            this.pnl_lineChart = new Panel();
            this.pnl_multichart = new TableLayoutPanel();
            this.chBar = new Chart();
            this.chLine = new Chart();
            this.ch_fx = new Chart();
            this.ch_fy = new Chart();
            this.ch_fz = new Chart();
            this.ch_tx = new Chart();
            this.ch_ty = new Chart();
            this.ch_tz = new Chart();
            this.flpBottom = new FlowLayoutPanel();
            this.btnCollapse = new Button();
            this.btnEventLog2 = new Button();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // menuStrip1
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.sensorToolStripMenuItem, this.graphToolStripMenuItem });
            this.menuStrip1.Name = "menuStrip1";
            // fileToolStripMenuItem
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.loggingSettingsToolStripMenuItem, this.openLogFileToolStripMenuItem });
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // loggingSettingsToolStripMenuItem
            this.loggingSettingsToolStripMenuItem.Enabled = false;
            this.loggingSettingsToolStripMenuItem.Text = "Logging Settings...";
            this.loggingSettingsToolStripMenuItem.Click += new System.EventHandler(this.loggingSettingsToolStripMenuItem_Click);
            this.loggingSettingsToolStripMenuItem.Name = "loggingSettingsToolStripMenuItem";
            // openLogFileToolStripMenuItem
            this.openLogFileToolStripMenuItem.Text = "Open Log File...";
            this.openLogFileToolStripMenuItem.Click += new System.EventHandler(this.openLogFileToolStripMenuItem_Click);
            this.openLogFileToolStripMenuItem.Name = "openLogFileToolStripMenuItem";
            // sensorToolStripMenuItem
            this.sensorToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.setUpSensorToolStripMenuItem, this.sensorSettingsToolStripMenuItem, this.sensorInfoToolStripMenuItem, this.viewWebpageToolStripMenuItem, this.toolTransformationsToolStripMenuItem });
            this.sensorToolStripMenuItem.Text = "&Sensor";
            this.sensorToolStripMenuItem.Name = "sensorToolStripMenuItem";
            // setUpSensorToolStripMenuItem
            this.setUpSensorToolStripMenuItem.Text = "Connect to Sensor...";
            this.setUpSensorToolStripMenuItem.Click += new System.EventHandler(this.setUpSensorToolStripMenuItem_Click);
            this.setUpSensorToolStripMenuItem.Name = "setUpSensorToolStripMenuItem";
            // sensorSettingsToolStripMenuItem
            this.sensorSettingsToolStripMenuItem.Enabled = false;
            this.sensorSettingsToolStripMenuItem.Text = "Sensor Settings...";
            this.sensorSettingsToolStripMenuItem.Click += new System.EventHandler(this.sensorSettingsToolStripMenuItem_Click);
            this.sensorSettingsToolStripMenuItem.Name = "sensorSettingsToolStripMenuItem";
            // sensorInfoToolStripMenuItem
            this.sensorInfoToolStripMenuItem.Enabled = false;
            this.sensorInfoToolStripMenuItem.Text = "Sensor Info...";
            this.sensorInfoToolStripMenuItem.Click += new System.EventHandler(this.sensorInfoToolStripMenuItem_Click);
            this.sensorInfoToolStripMenuItem.Name = "sensorInfoToolStripMenuItem";
            // viewWebpageToolStripMenuItem
            this.viewWebpageToolStripMenuItem.Enabled = false;
            this.viewWebpageToolStripMenuItem.Text = "View Sensor Webpage";
            this.viewWebpageToolStripMenuItem.Click += new System.EventHandler(this.viewWebpageToolStripMenuItem_Click);
            this.viewWebpageToolStripMenuItem.Name = "viewWebpageToolStripMenuItem";
            // toolTransformationsToolStripMenuItem
            this.toolTransformationsToolStripMenuItem.Text = "Tool Transformation...";
            this.toolTransformationsToolStripMenuItem.Click += new System.EventHandler(this.toolTransformationsToolStripMenuItem_Click);
            this.toolTransformationsToolStripMenuItem.Name = "toolTransformationsToolStripMenuItem";
            // graphToolStripMenuItem
            this.graphToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.graphSettingsToolStripMenuItem, this.graphSettingsToolStripMenuItem1, this.graphColorsToolStripMenuItem });
            this.graphToolStripMenuItem.Text = "&Graph";
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            // graphSettingsToolStripMenuItem
            this.graphSettingsToolStripMenuItem.Text = "Graph Settings...";
            this.graphSettingsToolStripMenuItem.Click += new System.EventHandler(this.graphSettingsToolStripMenuItem_Click);
            this.graphSettingsToolStripMenuItem.Name = "graphSettingsToolStripMenuItem";
            // graphSettingsToolStripMenuItem1
            this.graphSettingsToolStripMenuItem1.Text = "Reset Graph Settings";
            this.graphSettingsToolStripMenuItem1.Click += new System.EventHandler(this.graphSettingsToolStripMenuItem1_Click);
            this.graphSettingsToolStripMenuItem1.Name = "graphSettingsToolStripMenuItem1";
            // graphColorsToolStripMenuItem
            this.graphColorsToolStripMenuItem.Text = "Reset Graph Colors";
            this.graphColorsToolStripMenuItem.Click += new System.EventHandler(this.graphColorsToolStripMenuItem_Click);
            this.graphColorsToolStripMenuItem.Name = "graphColorsToolStripMenuItem";
            // splitContainer1
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Panel1.Controls.Add(this.flpSidebar);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(1200, 700);
            this.splitContainer1.SplitterDistance = 440;
            this.splitContainer1.Name = "splitContainer1";
            // flpSidebar
            this.flpSidebar.AutoScroll = true;
            this.flpSidebar.Controls.AddRange(new Control[] { this.btnStartStop, this.btnStartStopLog, this.btnBias, this.btnUnbias, this.btnMaxMin, this.btnEventLog, this.rbFT, this.rbGage, this.cbForceUnit, this.cbTorqueUnit, this.tblAxes, this.tblMaxMin });
            this.flpSidebar.Dock = DockStyle.Fill;
            this.flpSidebar.FlowDirection = FlowDirection.TopDown;
            this.flpSidebar.WrapContents = false;
            this.flpSidebar.Name = "flpSidebar";
            // btnStartStop
            this.btnStartStop.AutoSize = true;
            this.btnStartStop.Enabled = false;
            this.btnStartStop.Text = "Start Reading";
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            this.btnStartStop.Name = "btnStartStop";
            // btnStartStopLog
            this.btnStartStopLog.AutoSize = true;
            this.btnStartStopLog.Enabled = false;
            this.btnStartStopLog.Text = "Start Logging";
            this.btnStartStopLog.Click += new System.EventHandler(this.btnStartStopLog_Click);
            this.btnStartStopLog.Name = "btnStartStopLog";
            // btnBias
            this.btnBias.AutoSize = true;
            this.btnBias.Enabled = false;
            this.btnBias.Text = "Bias";
            this.btnBias.Click += new System.EventHandler(this.btnBias_Click);
            this.btnBias.Name = "btnBias";
            // btnUnbias
            this.btnUnbias.AutoSize = true;
            this.btnUnbias.Enabled = false;
            this.btnUnbias.Text = "Unbias";
            this.btnUnbias.Click += new System.EventHandler(this.btnUnbias_Click);
            this.btnUnbias.Name = "btnUnbias";
            // btnMaxMin
            this.btnMaxMin.AutoSize = true;
            this.btnMaxMin.Text = "Max/Min";
            this.btnMaxMin.Click += new System.EventHandler(this.btnMaxMin_Click);
            this.btnMaxMin.Name = "btnMaxMin";
            // btnEventLog
            this.btnEventLog.AutoSize = true;
            this.btnEventLog.Text = "EventLog";
            this.btnEventLog.Click += new System.EventHandler(this.btnEventLog_Click);
            this.btnEventLog.Name = "btnEventLog";
            // rbFT
            this.rbFT.AutoSize = true;
            this.rbFT.Checked = true;
            this.rbFT.Text = "Forces and torques";
            this.rbFT.CheckedChanged += new System.EventHandler(this.rbFT_CheckedChanged);
            this.rbFT.Name = "rbFT";
            // rbGage
            this.rbGage.AutoSize = true;
            this.rbGage.Text = "Strain gages";
            this.rbGage.Name = "rbGage";
            // cbForceUnit
            this.cbForceUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbForceUnit.SelectedIndexChanged += new System.EventHandler(this.cbForceUnit_SelectedIndexChanged);
            this.cbForceUnit.Name = "cbForceUnit";
            // cbTorqueUnit
            this.cbTorqueUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTorqueUnit.SelectedIndexChanged += new System.EventHandler(this.cbTorqueUnit_SelectedIndexChanged);
            this.cbTorqueUnit.Name = "cbTorqueUnit";
            // tblAxes
            this.tblAxes.AutoSize = true;
            this.tblAxes.ColumnCount = 6;
            this.tblAxes.Controls.Add(this.lblFxColor, 0, 0);
            this.tblAxes.Controls.Add(this.cbFxEnabled, 1, 0);
            this.tblAxes.Controls.Add(this.txtFx, 2, 0);
            this.tblAxes.Controls.Add(this.lblFx1, 3, 0);
            this.tblAxes.Controls.Add(this.lblG0, 4, 0);
            this.tblAxes.Controls.Add(this.txtG0, 5, 0);
            this.tblAxes.Controls.Add(this.lblFyColor, 0, 1);
            this.tblAxes.Controls.Add(this.cbFyEnabled, 1, 1);
            this.tblAxes.Controls.Add(this.txtFy, 2, 1);
            this.tblAxes.Controls.Add(this.lblFy1, 3, 1);
            this.tblAxes.Controls.Add(this.lblG1, 4, 1);
            this.tblAxes.Controls.Add(this.txtG1, 5, 1);
            this.tblAxes.Controls.Add(this.lblFzColor, 0, 2);
            this.tblAxes.Controls.Add(this.cbFzEnabled, 1, 2);
            this.tblAxes.Controls.Add(this.txtFz, 2, 2);
            this.tblAxes.Controls.Add(this.lblFz1, 3, 2);
            this.tblAxes.Controls.Add(this.lblG2, 4, 2);
            this.tblAxes.Controls.Add(this.txtG2, 5, 2);
            this.tblAxes.Controls.Add(this.lblTxColor, 0, 3);
            this.tblAxes.Controls.Add(this.cbTxEnabled, 1, 3);
            this.tblAxes.Controls.Add(this.txtTx, 2, 3);
            this.tblAxes.Controls.Add(this.lblTx1, 3, 3);
            this.tblAxes.Controls.Add(this.lblG3, 4, 3);
            this.tblAxes.Controls.Add(this.txtG3, 5, 3);
            this.tblAxes.Controls.Add(this.lblTyColor, 0, 4);
            this.tblAxes.Controls.Add(this.cbTyEnabled, 1, 4);
            this.tblAxes.Controls.Add(this.txtTy, 2, 4);
            this.tblAxes.Controls.Add(this.lblTy1, 3, 4);
            this.tblAxes.Controls.Add(this.lblG4, 4, 4);
            this.tblAxes.Controls.Add(this.txtG4, 5, 4);
            this.tblAxes.Controls.Add(this.lblTzColor, 0, 5);
            this.tblAxes.Controls.Add(this.cbTzEnabled, 1, 5);
            this.tblAxes.Controls.Add(this.txtTz, 2, 5);
            this.tblAxes.Controls.Add(this.lblTz1, 3, 5);
            this.tblAxes.Controls.Add(this.lblG5, 4, 5);
            this.tblAxes.Controls.Add(this.txtG5, 5, 5);
            this.tblAxes.RowCount = 6;
            this.tblAxes.Name = "tblAxes";
            // tblMaxMin
            this.tblMaxMin.AutoSize = true;
            this.tblMaxMin.ColumnCount = 3;
            this.tblMaxMin.Controls.Add(this.lblFxTitle, 0, 0);
            this.tblMaxMin.Controls.Add(this.lblFxMaxMin, 1, 0);
            this.tblMaxMin.Controls.Add(this.lblFxTime, 2, 0);
            this.tblMaxMin.Controls.Add(this.lblFyTitle, 0, 1);
            this.tblMaxMin.Controls.Add(this.lblFyMaxMin, 1, 1);
            this.tblMaxMin.Controls.Add(this.lblFyTime, 2, 1);
            this.tblMaxMin.Controls.Add(this.lblFzTitle, 0, 2);
            this.tblMaxMin.Controls.Add(this.lblFzMaxMin, 1, 2);
            this.tblMaxMin.Controls.Add(this.lblFzTime, 2, 2);
            this.tblMaxMin.Controls.Add(this.lblTxTitle, 0, 3);
            this.tblMaxMin.Controls.Add(this.lblTxMaxMin, 1, 3);
            this.tblMaxMin.Controls.Add(this.lblTxTime, 2, 3);
            this.tblMaxMin.Controls.Add(this.lblTyTitle, 0, 4);
            this.tblMaxMin.Controls.Add(this.lblTyMaxMin, 1, 4);
            this.tblMaxMin.Controls.Add(this.lblTyTime, 2, 4);
            this.tblMaxMin.Controls.Add(this.lblTzTitle, 0, 5);
            this.tblMaxMin.Controls.Add(this.lblTzMaxMin, 1, 5);
            this.tblMaxMin.Controls.Add(this.lblTzTime, 2, 5);
            this.tblMaxMin.RowCount = 6;
            this.tblMaxMin.Name = "tblMaxMin";
            // lblFxColor
            this.lblFxColor.AutoSize = true;
            this.lblFxColor.Cursor = Cursors.Hand;
            this.lblFxColor.Text = "\u25A0";
            this.lblFxColor.Click += new System.EventHandler(this.lblFxColor_Click);
            this.lblFxColor.Name = "lblFxColor";
            // cbFxEnabled
            this.cbFxEnabled.AutoSize = true;
            this.cbFxEnabled.Checked = true;
            this.cbFxEnabled.Text = "Fx - ";
            this.cbFxEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            this.cbFxEnabled.Name = "cbFxEnabled";
            // txtFx
            this.txtFx.ReadOnly = true;
            this.txtFx.Width = 80;
            this.txtFx.Name = "txtFx";
            // lblFx1
            this.lblFx1.AutoSize = true;
            this.lblFx1.Name = "lblFx1";
            // lblG0
            this.lblG0.AutoSize = true;
            this.lblG0.Text = "G0";
            this.lblG0.Name = "lblG0";
            // txtG0
            this.txtG0.ReadOnly = true;
            this.txtG0.Width = 80;
            this.txtG0.Name = "txtG0";
            // lblFyColor
            this.lblFyColor.AutoSize = true;
            this.lblFyColor.Cursor = Cursors.Hand;
            this.lblFyColor.Text = "\u25A0";
            this.lblFyColor.Click += new System.EventHandler(this.lblFyColor_Click);
            this.lblFyColor.Name = "lblFyColor";
            // cbFyEnabled
            this.cbFyEnabled.AutoSize = true;
            this.cbFyEnabled.Checked = true;
            this.cbFyEnabled.Text = "Fy - ";
            this.cbFyEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            this.cbFyEnabled.Name = "cbFyEnabled";
            // txtFy
            this.txtFy.ReadOnly = true;
            this.txtFy.Width = 80;
            this.txtFy.Name = "txtFy";
            // lblFy1
            this.lblFy1.AutoSize = true;
            this.lblFy1.Name = "lblFy1";
            // lblG1
            this.lblG1.AutoSize = true;
            this.lblG1.Text = "G1";
            this.lblG1.Name = "lblG1";
            // txtG1
            this.txtG1.ReadOnly = true;
            this.txtG1.Width = 80;
            this.txtG1.Name = "txtG1";
            // lblFzColor
            this.lblFzColor.AutoSize = true;
            this.lblFzColor.Cursor = Cursors.Hand;
            this.lblFzColor.Text = "\u25A0";
            this.lblFzColor.Click += new System.EventHandler(this.lblFzColor_Click);
            this.lblFzColor.Name = "lblFzColor";
            // cbFzEnabled
            this.cbFzEnabled.AutoSize = true;
            this.cbFzEnabled.Checked = true;
            this.cbFzEnabled.Text = "Fz - ";
            this.cbFzEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            this.cbFzEnabled.Name = "cbFzEnabled";
            // txtFz
            this.txtFz.ReadOnly = true;
            this.txtFz.Width = 80;
            this.txtFz.Name = "txtFz";
            // lblFz1
            this.lblFz1.AutoSize = true;
            this.lblFz1.Name = "lblFz1";
            // lblG2
            this.lblG2.AutoSize = true;
            this.lblG2.Text = "G2";
            this.lblG2.Name = "lblG2";
            // txtG2
            this.txtG2.ReadOnly = true;
            this.txtG2.Width = 80;
            this.txtG2.Name = "txtG2";
            // lblTxColor
            this.lblTxColor.AutoSize = true;
            this.lblTxColor.Cursor = Cursors.Hand;
            this.lblTxColor.Text = "\u25A0";
            this.lblTxColor.Click += new System.EventHandler(this.lblTxColor_Click);
            this.lblTxColor.Name = "lblTxColor";
            // cbTxEnabled
            this.cbTxEnabled.AutoSize = true;
            this.cbTxEnabled.Checked = true;
            this.cbTxEnabled.Text = "Tx - ";
            this.cbTxEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            this.cbTxEnabled.Name = "cbTxEnabled";
            // txtTx
            this.txtTx.ReadOnly = true;
            this.txtTx.Width = 80;
            this.txtTx.Name = "txtTx";
            // lblTx1
            this.lblTx1.AutoSize = true;
            this.lblTx1.Name = "lblTx1";
            // lblG3
            this.lblG3.AutoSize = true;
            this.lblG3.Text = "G3";
            this.lblG3.Name = "lblG3";
            // txtG3
            this.txtG3.ReadOnly = true;
            this.txtG3.Width = 80;
            this.txtG3.Name = "txtG3";
            // lblTyColor
            this.lblTyColor.AutoSize = true;
            this.lblTyColor.Cursor = Cursors.Hand;
            this.lblTyColor.Text = "\u25A0";
            this.lblTyColor.Click += new System.EventHandler(this.lblTyColor_Click);
            this.lblTyColor.Name = "lblTyColor";
            // cbTyEnabled
            this.cbTyEnabled.AutoSize = true;
            this.cbTyEnabled.Checked = true;
            this.cbTyEnabled.Text = "Ty - ";
            this.cbTyEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            this.cbTyEnabled.Name = "cbTyEnabled";
            // txtTy
            this.txtTy.ReadOnly = true;
            this.txtTy.Width = 80;
            this.txtTy.Name = "txtTy";
            // lblTy1
            this.lblTy1.AutoSize = true;
            this.lblTy1.Name = "lblTy1";
            // lblG4
            this.lblG4.AutoSize = true;
            this.lblG4.Text = "G4";
            this.lblG4.Name = "lblG4";
            // txtG4
            this.txtG4.ReadOnly = true;
            this.txtG4.Width = 80;
            this.txtG4.Name = "txtG4";
            // lblTzColor
            this.lblTzColor.AutoSize = true;
            this.lblTzColor.Cursor = Cursors.Hand;
            this.lblTzColor.Text = "\u25A0";
            this.lblTzColor.Click += new System.EventHandler(this.lblTzColor_Click);
            this.lblTzColor.Name = "lblTzColor";
            // cbTzEnabled
            this.cbTzEnabled.AutoSize = true;
            this.cbTzEnabled.Checked = true;
            this.cbTzEnabled.Text = "Tz - ";
            this.cbTzEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            this.cbTzEnabled.Name = "cbTzEnabled";
            // txtTz
            this.txtTz.ReadOnly = true;
            this.txtTz.Width = 80;
            this.txtTz.Name = "txtTz";
            // lblTz1
            this.lblTz1.AutoSize = true;
            this.lblTz1.Name = "lblTz1";
            // lblG5
            this.lblG5.AutoSize = true;
            this.lblG5.Text = "G5";
            this.lblG5.Name = "lblG5";
            // txtG5
            this.txtG5.ReadOnly = true;
            this.txtG5.Width = 80;
            this.txtG5.Name = "txtG5";
            // lblFxTitle
            this.lblFxTitle.AutoSize = true;
            this.lblFxTitle.Name = "lblFxTitle";
            // lblFxMaxMin
            this.lblFxMaxMin.AutoSize = true;
            this.lblFxMaxMin.Name = "lblFxMaxMin";
            // lblFxTime
            this.lblFxTime.AutoSize = true;
            this.lblFxTime.Name = "lblFxTime";
            // lblFyTitle
            this.lblFyTitle.AutoSize = true;
            this.lblFyTitle.Name = "lblFyTitle";
            // lblFyMaxMin
            this.lblFyMaxMin.AutoSize = true;
            this.lblFyMaxMin.Name = "lblFyMaxMin";
            // lblFyTime
            this.lblFyTime.AutoSize = true;
            this.lblFyTime.Name = "lblFyTime";
            // lblFzTitle
            this.lblFzTitle.AutoSize = true;
            this.lblFzTitle.Name = "lblFzTitle";
            // lblFzMaxMin
            this.lblFzMaxMin.AutoSize = true;
            this.lblFzMaxMin.Name = "lblFzMaxMin";
            // lblFzTime
            this.lblFzTime.AutoSize = true;
            this.lblFzTime.Name = "lblFzTime";
            // lblTxTitle
            this.lblTxTitle.AutoSize = true;
            this.lblTxTitle.Name = "lblTxTitle";
            // lblTxMaxMin
            this.lblTxMaxMin.AutoSize = true;
            this.lblTxMaxMin.Name = "lblTxMaxMin";
            // lblTxTime
            this.lblTxTime.AutoSize = true;
            this.lblTxTime.Name = "lblTxTime";
            // lblTyTitle
            this.lblTyTitle.AutoSize = true;
            this.lblTyTitle.Name = "lblTyTitle";
            // lblTyMaxMin
            this.lblTyMaxMin.AutoSize = true;
            this.lblTyMaxMin.Name = "lblTyMaxMin";
            // lblTyTime
            this.lblTyTime.AutoSize = true;
            this.lblTyTime.Name = "lblTyTime";
            // lblTzTitle
            this.lblTzTitle.AutoSize = true;
            this.lblTzTitle.Name = "lblTzTitle";
            // lblTzMaxMin
            this.lblTzMaxMin.AutoSize = true;
            this.lblTzMaxMin.Name = "lblTzMaxMin";
            // lblTzTime
            this.lblTzTime.AutoSize = true;
            this.lblTzTime.Name = "lblTzTime";
            // splitContainer2
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.tabCharts);
            this.splitContainer2.Panel2.Controls.Add(this.lstEvents);
            this.splitContainer2.Size = new Size(756, 700);
            this.splitContainer2.SplitterDistance = 520;
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Name = "splitContainer2";
            // lstEvents
            this.lstEvents.Dock = DockStyle.Fill;
            this.lstEvents.DrawMode = DrawMode.OwnerDrawVariable;
            this.lstEvents.DrawItem += new DrawItemEventHandler(this.lst_DrawItem);
            this.lstEvents.MeasureItem += new MeasureItemEventHandler(this.lst_MeasureItem);
            this.lstEvents.Name = "lstEvents";
            // tabCharts
            this.tabCharts.Controls.AddRange(new Control[] { this.tabBar, this.tabLine, this.tabMulti });
            this.tabCharts.Dock = DockStyle.Fill;
            this.tabCharts.Name = "tabCharts";
            // tabBar
            this.tabBar.Controls.Add(this.pnl_barChart);
            this.tabBar.Text = "Bar Chart";
            this.tabBar.Name = "tabBar";
            // tabLine
            this.tabLine.Controls.Add(this.pnl_lineChart);
            this.tabLine.Text = "Line Chart";
            this.tabLine.Name = "tabLine";
            // tabMulti
            this.tabMulti.Controls.Add(this.pnl_multichart);
            this.tabMulti.Text = "Six Charts";
            this.tabMulti.Name = "tabMulti";
            // pnl_barChart
            this.pnl_barChart.Controls.Add(this.chBar);
            this.pnl_barChart.Dock = DockStyle.Fill;
            this.pnl_barChart.Name = "pnl_barChart";
            // pnl_lineChart
            this.pnl_lineChart.Controls.Add(this.chLine);
            this.pnl_lineChart.Dock = DockStyle.Fill;
            this.pnl_lineChart.Name = "pnl_lineChart";
            // pnl_multichart
            this.pnl_multichart.ColumnCount = 2;
            this.pnl_multichart.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.pnl_multichart.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.pnl_multichart.Controls.Add(this.ch_fx, 0, 0);
            this.pnl_multichart.Controls.Add(this.ch_tx, 1, 0);
            this.pnl_multichart.Controls.Add(this.ch_fy, 0, 1);
            this.pnl_multichart.Controls.Add(this.ch_ty, 1, 1);
            this.pnl_multichart.Controls.Add(this.ch_fz, 0, 2);
            this.pnl_multichart.Controls.Add(this.ch_tz, 1, 2);
            this.pnl_multichart.Dock = DockStyle.Fill;
            this.pnl_multichart.RowCount = 3;
            this.pnl_multichart.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            this.pnl_multichart.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            this.pnl_multichart.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            this.pnl_multichart.Name = "pnl_multichart";
            // chBar
            this.chBar.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.chBar.ChartAreas.Add(new ChartArea("ChartArea2"));
            this.chBar.Dock = DockStyle.Fill;
            this.chBar.Series.Add(new Series("Negative") { ChartArea = "ChartArea1", ChartType = SeriesChartType.StackedBar });
            this.chBar.Series.Add(new Series("NegativeExcess") { ChartArea = "ChartArea1", ChartType = SeriesChartType.StackedBar, Color = Color.Red });
            this.chBar.Series.Add(new Series("Positive") { ChartArea = "ChartArea2", ChartType = SeriesChartType.StackedBar });
            this.chBar.Series.Add(new Series("PositiveExcess") { ChartArea = "ChartArea2", ChartType = SeriesChartType.StackedBar, Color = Color.Red });
            this.chBar.Name = "chBar";
            // chLine
            this.chLine.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.chLine.Dock = DockStyle.Fill;
            this.chLine.Series.Add(new Series("Fx") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.chLine.Series.Add(new Series("Fy") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.chLine.Series.Add(new Series("Fz") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.chLine.Series.Add(new Series("Tx") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line, YAxisType = AxisType.Secondary });
            this.chLine.Series.Add(new Series("Ty") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line, YAxisType = AxisType.Secondary });
            this.chLine.Series.Add(new Series("Tz") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line, YAxisType = AxisType.Secondary });
            this.chLine.Series.Add(new Series("Fx2") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.chLine.Series.Add(new Series("Fy2") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.chLine.Series.Add(new Series("Fz2") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.chLine.Series.Add(new Series("Tx2") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line, YAxisType = AxisType.Secondary });
            this.chLine.Series.Add(new Series("Ty2") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line, YAxisType = AxisType.Secondary });
            this.chLine.Series.Add(new Series("Tz2") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line, YAxisType = AxisType.Secondary });
            this.chLine.Name = "chLine";
            // ch_fx
            this.ch_fx.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.ch_fx.Dock = DockStyle.Fill;
            this.ch_fx.Series.Add(new Series("Fx") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.ch_fx.Name = "ch_fx";
            // ch_fy
            this.ch_fy.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.ch_fy.Dock = DockStyle.Fill;
            this.ch_fy.Series.Add(new Series("Fy") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.ch_fy.Name = "ch_fy";
            // ch_fz
            this.ch_fz.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.ch_fz.Dock = DockStyle.Fill;
            this.ch_fz.Series.Add(new Series("Fz") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.ch_fz.Name = "ch_fz";
            // ch_tx
            this.ch_tx.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.ch_tx.Dock = DockStyle.Fill;
            this.ch_tx.Series.Add(new Series("Tx") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.ch_tx.Name = "ch_tx";
            // ch_ty
            this.ch_ty.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.ch_ty.Dock = DockStyle.Fill;
            this.ch_ty.Series.Add(new Series("Ty") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.ch_ty.Name = "ch_ty";
            // ch_tz
            this.ch_tz.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.ch_tz.Dock = DockStyle.Fill;
            this.ch_tz.Series.Add(new Series("Tz") { ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            this.ch_tz.Name = "ch_tz";
            // flpBottom
            this.flpBottom.AutoSize = true;
            this.flpBottom.Controls.Add(this.btnCollapse);
            this.flpBottom.Controls.Add(this.btnEventLog2);
            this.flpBottom.Dock = DockStyle.Bottom;
            this.flpBottom.Name = "flpBottom";
            // btnCollapse
            this.btnCollapse.AutoSize = true;
            this.btnCollapse.Text = "<<";
            this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
            this.btnCollapse.Name = "btnCollapse";
            // btnEventLog2
            this.btnEventLog2.AutoSize = true;
            this.btnEventLog2.Text = "EventLog";
            this.btnEventLog2.Click += new System.EventHandler(this.btnEventLog_Click);
            this.btnEventLog2.Name = "btnEventLog2";
            // 
            // frmDataViewer
            // 
            this.ClientSize = new Size(1200, 750);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.flpBottom);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmDataViewer";
            this.Text = "FT Data Viewer";
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem loggingSettingsToolStripMenuItem;
        private ToolStripMenuItem openLogFileToolStripMenuItem;
        private ToolStripMenuItem sensorToolStripMenuItem;
        private ToolStripMenuItem setUpSensorToolStripMenuItem;
        private ToolStripMenuItem sensorSettingsToolStripMenuItem;
        private ToolStripMenuItem sensorInfoToolStripMenuItem;
        private ToolStripMenuItem viewWebpageToolStripMenuItem;
        private ToolStripMenuItem toolTransformationsToolStripMenuItem;
        private ToolStripMenuItem graphToolStripMenuItem;
        private ToolStripMenuItem graphSettingsToolStripMenuItem;
        private ToolStripMenuItem graphSettingsToolStripMenuItem1;
        private ToolStripMenuItem graphColorsToolStripMenuItem;
        private SplitContainer splitContainer1;
        private FlowLayoutPanel flpSidebar;
        private Button btnStartStop;
        private Button btnStartStopLog;
        private Button btnBias;
        private Button btnUnbias;
        private Button btnMaxMin;
        private Button btnEventLog;
        private RadioButton rbFT;
        private RadioButton rbGage;
        private ComboBox cbForceUnit;
        private ComboBox cbTorqueUnit;
        private TableLayoutPanel tblAxes;
        private TableLayoutPanel tblMaxMin;
        private Label lblFxColor;
        private CheckBox cbFxEnabled;
        private TextBox txtFx;
        private Label lblFx1;
        private Label lblG0;
        private TextBox txtG0;
        private Label lblFyColor;
        private CheckBox cbFyEnabled;
        private TextBox txtFy;
        private Label lblFy1;
        private Label lblG1;
        private TextBox txtG1;
        private Label lblFzColor;
        private CheckBox cbFzEnabled;
        private TextBox txtFz;
        private Label lblFz1;
        private Label lblG2;
        private TextBox txtG2;
        private Label lblTxColor;
        private CheckBox cbTxEnabled;
        private TextBox txtTx;
        private Label lblTx1;
        private Label lblG3;
        private TextBox txtG3;
        private Label lblTyColor;
        private CheckBox cbTyEnabled;
        private TextBox txtTy;
        private Label lblTy1;
        private Label lblG4;
        private TextBox txtG4;
        private Label lblTzColor;
        private CheckBox cbTzEnabled;
        private TextBox txtTz;
        private Label lblTz1;
        private Label lblG5;
        private TextBox txtG5;
        private Label lblFxTitle;
        private Label lblFxMaxMin;
        private Label lblFxTime;
        private Label lblFyTitle;
        private Label lblFyMaxMin;
        private Label lblFyTime;
        private Label lblFzTitle;
        private Label lblFzMaxMin;
        private Label lblFzTime;
        private Label lblTxTitle;
        private Label lblTxMaxMin;
        private Label lblTxTime;
        private Label lblTyTitle;
        private Label lblTyMaxMin;
        private Label lblTyTime;
        private Label lblTzTitle;
        private Label lblTzMaxMin;
        private Label lblTzTime;
        private SplitContainer splitContainer2;
        private ListBox lstEvents;
        private TabControl tabCharts;
        private TabPage tabBar;
        private TabPage tabLine;
        private TabPage tabMulti;
        private Panel pnl_barChart;
        private Panel pnl_lineChart;
        private TableLayoutPanel pnl_multichart;
        private Chart chBar;
        private Chart chLine;
        private Chart ch_fx;
        private Chart ch_fy;
        private Chart ch_fz;
        private Chart ch_tx;
        private Chart ch_ty;
        private Chart ch_tz;
        private FlowLayoutPanel flpBottom;
        private Button btnCollapse;
        private Button btnEventLog2;
    }
}
