/*
 * Displays a six-axis force/torque sensor in a Windows Forms window and lets the user start and
 * stop streaming, bias the sensor, log to file and replay saved log files. Samples given to
 * processFTData, including each row of a reopened log file, go through one path. It tracks
 * extremes in sensor units and converts to the chosen display units. It then averages groups of
 * samples into plotted points for the per-axis charts, the combined line chart and the bar chart,
 * and checks each reading against the sensor's ratings. connect sets mySensor, which the start,
 * bias and logging handlers use, and enables their controls; messages are queued for the event log
 * by logEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiteDor;
using System.Windows.Forms.DataVisualization.Charting;
using FTDataViewer.Properties;

namespace FTDataViewer
{
    public partial class frmDataViewer : Form
    {
        /// <summary>
        /// Axis colors in Fx, Fy, Fz, Tx, Ty, Tz order; initChart and the reset-colors menu copy
        /// them into legendColors, which is where each axis color is kept.
        /// </summary>
        static readonly Color[] DEFAULT_COLORS = { Color.Red, Color.Green, Color.Blue, Color.DarkOrange, Color.Purple, Color.Teal };
        // Instance fields, so that the constants of frmDataViewer.Units.cs are set before these are built
        private readonly float[] FORCE_TRANSFORMS = { N_SCALE_VALUE, N_TO_KN, N_TO_LBF, N_TO_KGF, N_TO_GF, N_TO_KLBF };
        /// <summary>
        /// Same scheme for torque, indexed by tUnit in tUnits order.
        /// </summary>
        private readonly float[] TORQUE_TRANSFORMS = { NM_SCALE_VALUE, NM_TO_NMM, NM_TO_KNM, NM_TO_LBFFT, NM_TO_KGFCM, NM_TO_LBFIN };

        private bool displayGages; //gages are read instead of forces and torques
        private int errorCount; //errors logged while the event log is hidden
        private ArrayList events = new ArrayList(); //events waiting for tmrLogTimer to show them
        /// <summary>
        /// Index into fUnits and FORCE_TRANSFORMS; set from the combo box and reset to 0 by
        /// connect.
        /// </summary>
        private int fUnit;
        private readonly string[] fUnits = { "N", "kN", "lbf", "kgf", "gf", "klbf" };
        private Label[] gageLabels;
        private TextBox[] gageBoxes;
        private GraphSettingsValue graphSettings = new GraphSettingsValue();
        /// <summary>
        /// Largest plotted average per axis, in display units; processFTData only ever raises
        /// these.
        /// </summary>
        private float[] highestPlottedValues = new float[6];
        /// <summary>
        /// Extremes are kept in SI units, so a unit change relabels them without rescanning; NaN
        /// marks an axis with no sample yet and is set again when the scaling limit changes.
        /// </summary>
        private float[] highestRecorded = { float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN };
        private DateTime[] highestTimes = new DateTime[6];
        private Label[] legendColors;
        private CheckBox[] legendLabels;
        private FTDataLogWriter logger;
        private bool logging;
        private float[] lowestRecorded = { float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN };
        private DateTime[] lowestTimes = new DateTime[6];
        /// <summary>
        /// Per-axis flag for showing extremes; all start false and btnMaxMin flips each one.
        /// </summary>
        private bool[] maxMinEnabled = new bool[6];
        private Label[] maxMinLabels;
        private Label[] maxMinTitles;
        private readonly string[] maxMinTitleStrings = { "Fx", "Fy", "Fz", "Tx", "Ty", "Tz" };
        /// <summary>
        /// Sensor ratings in SI, Fx..Tz order, read in connect; processFTData scales them into
        /// display units for the bar chart and the over-rating checks.
        /// </summary>
        private float[] maxRatings = new float[6];
        private Chart[] multichart;
        private IIxleDex mySensor;
        /// <summary>
        /// Point limit for the line charts in count mode, copied from graphSettings.numPoints when
        /// settings load or change.
        /// </summary>
        private int numPoints;
        /// <summary>
        /// True while the sensor streams; guards restarting the plot timer and closing the stream
        /// before reconnecting or opening a file.
        /// </summary>
        private bool reading;
        /// <summary>
        /// Accumulates each sample divided by the supersampling count, so after that many samples
        /// it holds their mean.
        /// </summary>
        private float[] runningAverage = new float[6];
        private double scaleFactor; //force over torque range of the bar chart
        private string serial;
        /// <summary>
        /// Samples gathered into runningAverage so far; reaching graphSettings.supersampling
        /// triggers a plotted point and a reset to 0.
        /// </summary>
        private int supersamplingCounter;
        private Label[] timeLabels;
        /// <summary>
        /// One entry per plotted point, removed in step with the chart points so timestamps[0]
        /// dates the oldest point shown.
        /// </summary>
        private List<DateTime> timestamps = new List<DateTime>();
        private Timer tmrLogTimer;
        private Timer tmrPlotTimer;
        private float[] toolSettings = new float[6];
        private int tUnit;
        private readonly string[] tUnits = { "N-m", "N-mm", "kN-m", "lbf-ft", "kgf-cm", "lbf-in" };

        public frmDataViewer()
        {
            InitializeComponent();

            // Every control group is built in Fx..Tz order, so a single index addresses the same
            // axis in each of them.
            multichart = new Chart[] { ch_fx, ch_fy, ch_fz, ch_tx, ch_ty, ch_tz };
            legendColors = new Label[] { lblFxColor, lblFyColor, lblFzColor, lblTxColor, lblTyColor, lblTzColor };
            legendLabels = new CheckBox[] { cbFxEnabled, cbFyEnabled, cbFzEnabled, cbTxEnabled, cbTyEnabled, cbTzEnabled };
            maxMinTitles = new Label[] { lblFxTitle, lblFyTitle, lblFzTitle, lblTxTitle, lblTyTitle, lblTzTitle };
            maxMinLabels = new Label[] { lblFxMaxMin, lblFyMaxMin, lblFzMaxMin, lblTxMaxMin, lblTyMaxMin, lblTzMaxMin };
            timeLabels = new Label[] { lblFxTime, lblFyTime, lblFzTime, lblTxTime, lblTyTime, lblTzTime };
            gageBoxes = new TextBox[] { txtG0, txtG1, txtG2, txtG3, txtG4, txtG5 };
            gageLabels = new Label[] { lblG0, lblG1, lblG2, lblG3, lblG4, lblG5 };

            // Graph settings saved by the settings dialog are read back at start
            if (Settings.Default.GraphSettings != null)
            {
                graphSettings = new GraphSettingsValue(Settings.Default.GraphSettings);
            }
            numPoints = graphSettings.numPoints;
            for (int i = 0; i < multichart.Length; i++)
            {
                multichart[i].Series[0].BorderDashStyle = graphSettings.lineTypes[i];
                chLine.Series[i].BorderDashStyle = graphSettings.lineTypes[i];
            }
            // Item order must match the transform arrays, since SelectedIndex is used directly as
            // fUnit or tUnit.
            cbForceUnit.Items.AddRange(fUnits);
            cbTorqueUnit.Items.AddRange(tUnits);

            // Order matters: initChart seeds the bar points and default legend colors before
            // updateChartColors applies those colors.
            initTimers();
            initChart();
            updateChartColors();
            updateTickGrid();
            SetToolTips();
            updateUnitLabels();
        }

        private void btnBias_Click(object sender, EventArgs e)
        {
            // Exceptions from the sensor are logged as errors instead of propagating out of the
            // click handler.
            try
            {
                mySensor.bias();
                logEvent("Sensor biased.", false);
            }
            catch (Exception ex)
            {
                logEvent(ex.Message, true);
            }
        }

        private void btnCollapse_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            btnCollapse.Text = splitContainer1.Panel1Collapsed ? ">>" : "<<";
        }

        // Shows or hides the event log; showing it clears the count of unseen errors
        private void btnEventLog_Click(object sender, EventArgs e)
        {
            splitContainer2.Panel2Collapsed = !splitContainer2.Panel2Collapsed;
            if (!splitContainer2.Panel2Collapsed)
            {
                errorCount = 0;
                btnEventLog.Text = "EventLog";
                btnEventLog2.Text = "EventLog";
            }
        }

        private void btnMaxMin_Click(object sender, EventArgs e)
        {
            // Each flag is flipped on its own, so with all starting false a click shows every axis
            // and the next hides them all.
            for (int i = 0; i < maxMinEnabled.Length; i++)
            {
                maxMinEnabled[i] = !maxMinEnabled[i];
            }
            rescaleCharts();
        }

        private void btnStartStop_Click(object sender, EventArgs e)
        {
            // The button toggles: while reading, a click only calls stopStreamAndLog.
            if (reading)
            {
                stopStreamAndLog();
                return;
            }

            // The mode is latched here; changing the radio button during a stream does not change
            // displayGages until the next start.
            displayGages = rbGage.Checked;
            try
            {
                if (displayGages)
                {
                    mySensor.streamGage();
                }
                else
                {
                    mySensor.streamFT();
                }
            }
            catch (Exception ex)
            {
                // On failure reading stays false and the plot timer stays stopped.
                logEvent(ex.Message, true);
                return;
            }

            reading = true;
            btnStartStop.Text = "Stop Reading";
            // Logging can start only once a logger has been made by the logging settings dialog.
            btnStartStopLog.Enabled = logger != null;
            // sampleRate is the timer period in milliseconds, as Timer.Interval expects.
            tmrPlotTimer.Interval = graphSettings.sampleRate;
            tmrPlotTimer.Start();
        }

        private void btnStartStopLog_Click(object sender, EventArgs e)
        {
            // Stopping re-enables the settings menu, which stays disabled while logging because
            // choosing new settings disposes and replaces logger.
            if (logging)
            {
                logger.Stop();
                logging = false;
                btnStartStopLog.Text = "Start Logging";
                loggingSettingsToolStripMenuItem.Enabled = true;
                logEvent("Logging stopped.", false);
                return;
            }

            try
            {
                // A failed start is logged and leaves logging false, so the button text and menu
                // stay as they were.
                logger.Start();
            }
            catch (Exception ex)
            {
                logEvent(ex.Message, true);
                return;
            }
            logging = true;
            btnStartStopLog.Text = "Stop Logging";
            loggingSettingsToolStripMenuItem.Enabled = false;
            logEvent("Logging to " + logger.GetFilename(), false);
        }

        private void btnUnbias_Click(object sender, EventArgs e)
        {
            try
            {
                mySensor.unbias();
                logEvent("Sensor unbiased.", false);
            }
            catch (Exception ex)
            {
                logEvent(ex.Message, true);
            }
        }

        // Hides or shows an axis in the line charts; rescaleCharts reads multichart[i].Enabled
        private void cbEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is found by position in legendLabels, so this handler only fits those six
            // checkboxes; any other sender gives index -1, which the arrays below reject.
            int i = Array.IndexOf(legendLabels, sender);
            // The per-axis chart, its series and the matching chLine series are toggled together
            // so both views agree.
            multichart[i].Enabled = legendLabels[i].Checked;
            multichart[i].Series[0].Enabled = legendLabels[i].Checked;
            chLine.Series[i].Enabled = legendLabels[i].Checked;
            rescaleCharts();
        }

        // Display units only: the sensor stays in SI
        private void cbForceUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex indexes FORCE_TRANSFORMS and fUnits directly; extremes stay in SI, so
            // they relabel at the next sample.
            fUnit = cbForceUnit.SelectedIndex;
            updateUnitLabels();
            rescaleCharts();
        }

        private void cbTorqueUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            tUnit = cbTorqueUnit.SelectedIndex;
            updateUnitLabels();
            rescaleCharts();
        }

        private void checkStatus(uint status)
        {
            // Zero means no fault; any other value is logged as eight hex digits, e.g. 16 becomes
            // 0x00000010.
            if (status != 0)
            {
                logEvent("Sensor status error: 0x" + status.ToString("X8"), true);
            }
        }

        // Takes a newly connected sensor and puts it in SI units
        internal void connect(IIxleDex sensor)
        {
            // Streaming and the logger were set up for the previous sensor, so both are closed
            // before mySensor is replaced.
            if (reading) stopStreamAndLog();
            logger?.Dispose();
            logger = null;

            mySensor = sensor;
            serial = mySensor.GetSerialNumber();
            maxRatings = mySensor.readMaxRatings();
            // Display units go back to index 0, matching the sensor's SI output.
            fUnit = 0;
            tUnit = 0;
            updateUnits();
            updateUnitLabels();
            rescaleCharts();

            // These controls need mySensor, so they are enabled only once a sensor is set.
            btnStartStop.Enabled = true;
            btnBias.Enabled = true;
            btnUnbias.Enabled = true;
            loggingSettingsToolStripMenuItem.Enabled = true;
            sensorSettingsToolStripMenuItem.Enabled = true;
            sensorInfoToolStripMenuItem.Enabled = true;
            viewWebpageToolStripMenuItem.Enabled = true;
            logEvent("Connected to " + mySensor.getSensorType() + " " + serial + " at " + mySensor.getPortName(), false);
        }

        // Plots the rows of a log file written by FTDataLogWriter
        private void getChartDataFromFile(string filename)
        {
            try
            {
                // The whole file is read at once; fewer than seven lines, or a first line without
                // the Start Time header, is rejected.
                string[] lines = File.ReadAllLines(filename);
                if (lines.Length < 7 || !lines[0].StartsWith("Start Time: "))
                {
                    throw new InvalidDataException("Not a log file.");
                }
                // The first seven lines are header; each later line is one comma-separated record.
                foreach (string line in lines.Skip(7))
                {
                    // Status (hex), RDT sequence, F/T sequence, Fx .. Tz, time
                    string[] fields = line.Split(',');
                    float[] data = new float[7];
                    for (int i = 0; i < 6; i++)
                    {
                        // Fx..Tz sit in fields 3 to 8; a short or non-numeric row throws, ending
                        // the load, though rows before it stay plotted.
                        data[i] = float.Parse(fields[3 + i]);
                    }
                    // The status column is hex text, e.g. "1F" gives 31, stored in the seventh
                    // slot that processFTData leaves unconverted.
                    data[6] = Convert.ToUInt32(fields[0], 16);
                    // processFTData stamps each row with DateTime.Now, so max/min times and
                    // time-mode trimming use the moment of loading, not the file's time column.
                    processFTData(data);
                }
                logEvent("Opened log file " + filename, false);
            }
            catch (Exception ex)
            {
                logEvent("Unable to open log file " + filename + ": " + ex.Message, true);
            }
        }

        private void graphColorsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Restores DEFAULT_COLORS into the legend labels, then updateChartColors applies them
            // to the charts.
            for (int i = 0; i < legendColors.Length; i++)
            {
                legendColors[i].ForeColor = DEFAULT_COLORS[i];
            }
            updateChartColors();
        }

        private void graphSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmGraphSettings frm = new frmGraphSettings(graphSettings))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    var heldGraphSettings = frm.returnValue;
                    // A new scaling limit discards the extremes, which return to NaN so the next
                    // sample starts them afresh.
                    if (graphSettings.scalingLimit != heldGraphSettings.scalingLimit)
                    {
                        highestRecorded = new float[] { float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN };
                        lowestRecorded = new float[] { float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN };
                    }
                    graphSettings = heldGraphSettings;

                    for (int i = 0; i < multichart.Length; i++)
                    {
                        multichart[i].Series[0].BorderDashStyle = heldGraphSettings.lineTypes[i];
                        chLine.Series[i].BorderDashStyle = heldGraphSettings.lineTypes[i];
                    }

                    updateTickGrid();
                    numPoints = graphSettings.numPoints;
                    // The plot timer is stopped around the interval change only when reading, so
                    // it is not started here if no stream is running.
                    if (graphSettings.sampleRate != tmrPlotTimer.Interval)
                    {
                        if (reading) tmrPlotTimer.Stop();

                        tmrPlotTimer.Interval = graphSettings.sampleRate;
                        if (reading) tmrPlotTimer.Start();
                    }
                }
                // These lines run whether the dialog returned OK or not, saving the current
                // settings either way.
                Settings.Default.GraphSettings = graphSettings.toStringCollection();
                Settings.Default.Save();
                frm.Dispose();
            }
        }

        private void graphSettingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Only graphSettings is replaced; numPoints, the dash styles and the timer interval
            // are read from it by the constructor and the settings dialog.
            graphSettings = new GraphSettingsValue();
        }

        private void initChart()
        {
            rescaleCharts();
            // Each of the four bar series gets six points, one per bar, so processFTData can later
            // set Points[i] by index.
            for (int i = 0; i < 6; i++)
            {
                chBar.Series[0].Points.Add(new double[] { 0 });
                chBar.Series[1].Points.Add(new double[] { 0 });
                chBar.Series[2].Points.Add(new double[] { 0 });
                chBar.Series[3].Points.Add(new double[] { 0 });
            }

            // Ratio of the secondary to the primary Y maximum, taken once after rescaleCharts;
            // processFTData divides force bars by it so they share the torque scale. E.g. maxima
            // 500 and 50 give 10, so a 200 N force draws at 20.
            scaleFactor = chBar.ChartAreas[0].AxisY2.Maximum / chBar.ChartAreas[0].AxisY.Maximum;

            for (int i = 0; i < 6; i++)
            {
                legendColors[i].ForeColor = DEFAULT_COLORS[i];

                multichart[i].ChartAreas[0].AxisX.MajorGrid.LineColor = Color.LightGray;
                multichart[i].ChartAreas[0].AxisY.MajorGrid.LineColor = Color.LightGray;
                multichart[i].ChartAreas[0].AxisX.MinorGrid.LineColor = Color.LightGray;
                multichart[i].ChartAreas[0].AxisY.MinorGrid.LineColor = Color.LightGray;
            }

            chLine.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.LightGray;
            chLine.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.LightGray;
            chLine.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.LightGray;
            chLine.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.LightGray;
        }

        private void initTimers()
        {
            tmrPlotTimer = new System.Windows.Forms.Timer();
            tmrLogTimer = new System.Windows.Forms.Timer();

            tmrPlotTimer.Tick += tmrPlotTimer_Tick;
            tmrLogTimer.Tick += tmrLogTimer_Tick;

            // The 10 ms plot interval is replaced by graphSettings.sampleRate when reading starts.
            tmrPlotTimer.Interval = 10;
            tmrLogTimer.Interval = 50;
            reading = false;

            // Only the log timer starts here; the plot timer waits for btnStartStop.
            tmrLogTimer.Start();
        }

        private void lblFxColor_Click(object sender, EventArgs e)
        {
            // The chosen color is kept in the legend label's ForeColor, where updateChartColors
            // and the reset menu both work with it.
            ColorDialog cd = new ColorDialog();
            // Cancel leaves the color and the charts untouched.
            if (cd.ShowDialog() == DialogResult.OK)
            {
                lblFxColor.ForeColor = cd.Color;
                updateChartColors();
            }
        }

        private void lblFyColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                lblFyColor.ForeColor = cd.Color;
                updateChartColors();
            }
        }

        private void lblFzColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                lblFzColor.ForeColor = cd.Color;
                updateChartColors();
            }
        }

        private void lblTxColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                lblTxColor.ForeColor = cd.Color;
                updateChartColors();
            }
        }

        private void lblTyColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                lblTyColor.ForeColor = cd.Color;
                updateChartColors();
            }
        }

        private void lblTzColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                lblTzColor.ForeColor = cd.Color;
                updateChartColors();
            }
        }

        /// <summary>
        /// Each message is prefixed with the local time; errors raise the counter shown on both
        /// event-log buttons only while the log panel is collapsed.
        /// </summary>
        private void logEvent(string message, bool isError)
        {
            events.Add("(" + System.DateTime.Now.ToLongTimeString() + ") " + message);
            if (isError && splitContainer2.Panel2Collapsed == true)
            {
                errorCount++;
                btnEventLog.Text = "EventLog (" + errorCount.ToString() + ")";
                btnEventLog2.Text = "EventLog (" + errorCount.ToString() + ")";
            }
        }

        private void loggingSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Null when no logger exists yet; the dialog receives it along with the serial number.
            var oldPath = logger?.GetFilePath();
            using (frmLogging frm = new frmLogging(serial, oldPath))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // The old writer is disposed before a new one for the current sensor replaces
                    // it; the new file settings take effect when logging is next started.
                    logger?.Dispose();
                    logger = new FTDataLogWriter(mySensor, frm.filename, frm.append);
                    // Logging stays disabled until streaming, matching btnStartStop_Click.
                    if (mySensor != null && reading)
                    {
                        btnStartStopLog.Enabled = true;
                    }
                }
            }
        }

        private void lst_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            // Drawing into e.Bounds lets DrawString wrap the text within the height
            // lst_MeasureItem computed.
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(lstEvents.Items[e.Index].ToString(), e.Font, brush, e.Bounds);
        }

        private void lst_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Height is measured at the list width, so a long message wraps onto as many lines as
            // it needs.
            e.ItemHeight = (int)e.Graphics.MeasureString(lstEvents.Items[e.Index].ToString(), lstEvents.Font, lstEvents.Width).Height;
        }

        private void openLogFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            try
            {
                // With no logger this throws, and the dialog opens without a preset name.
                ofd.FileName = logger.GetFilename();
            }
            catch
            {
                //do nothing
            }

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Any stream is stopped before the file rows are plotted.
                if (reading) stopStreamAndLog();
                getChartDataFromFile(ofd.FileName);
            }
        }

        private void processFTData(float[] data)
        {
            // An empty array is ignored; otherwise at least seven values are expected, six axes
            // then one slot the unit loop skips.
            if (data.Length == 0)
                return;


            string timeFormat = "HH:mm:ss.fff";
            DateTime now = System.DateTime.Now;
            for (int i = 0; i < 6; i++)
            {
                // Rounds through text to five decimals, e.g. 1.2345678 becomes 1.23457, before
                // extremes are tracked.
                data[i] = float.Parse(data[i].ToString("n5"));

                // Comparisons with NaN are false, so the IsNaN test is what stores the first
                // sample.
                if (data[i] > highestRecorded[i] || float.IsNaN(highestRecorded[i]))
                {
                    highestRecorded[i] = data[i];
                    highestTimes[i] = now;
                }
                if (data[i] < lowestRecorded[i] || float.IsNaN(lowestRecorded[i]))
                {
                    lowestRecorded[i] = data[i];
                    lowestTimes[i] = now;
                }
            }

            float[] transformedMaximums = new float[6];
            float[] transformedMinimums = new float[6];

            // data.Length - 1 leaves out the last slot, so with seven values the six axes are
            // converted in place from SI to display units while the extremes stay in SI and are
            // scaled again each time.
            for (int i = 0; i < data.Length - 1; i++)
            {
                if (i < 3)
                {
                    data[i] *= FORCE_TRANSFORMS[fUnit];
                    transformedMaximums[i] = highestRecorded[i] * FORCE_TRANSFORMS[fUnit];
                    transformedMinimums[i] = lowestRecorded[i] * FORCE_TRANSFORMS[fUnit];
                }
                else
                {
                    data[i] *= TORQUE_TRANSFORMS[tUnit];
                    transformedMaximums[i] = highestRecorded[i] * TORQUE_TRANSFORMS[tUnit];
                    transformedMinimums[i] = lowestRecorded[i] * TORQUE_TRANSFORMS[tUnit];
                }
                // Label texts are rewritten or cleared on every sample, so toggling maxMinEnabled
                // takes effect at the next one.
                if (maxMinEnabled[i])
                {
                    maxMinTitles[i].Text = maxMinTitleStrings[i];
                    if (i < 3)
                    {
                        maxMinLabels[i].Text = " Max: " + transformedMaximums[i].ToString() + " " + fUnits[fUnit] + "\n" + " Min: " + transformedMinimums[i].ToString() + " " + fUnits[fUnit];
                        timeLabels[i].Text = highestTimes[i].ToString(timeFormat) + "\n" + lowestTimes[i].ToString(timeFormat);
                    }
                    else
                    {
                        maxMinLabels[i].Text = " Max: " + transformedMaximums[i].ToString() + " " + tUnits[tUnit] + "\n" + " Min: " + transformedMinimums[i].ToString() + " " + tUnits[tUnit];
                        timeLabels[i].Text = highestTimes[i].ToString(timeFormat) + "\n" + lowestTimes[i].ToString(timeFormat);
                    }
                }
                else
                {
                    maxMinLabels[i].Text = "";
                    timeLabels[i].Text = "";
                    maxMinTitles[i].Text = "";
                }
            }

            // Values here are already in display units; with supersampling 4 and Fx readings 1, 2,
            // 3, 4 the sum is 0.25+0.5+0.75+1 = 2.5, their mean.
            for (int j = 0; j < runningAverage.Length; j++)
            {
                runningAverage[j] += data[j] / graphSettings.supersampling;
            }
            supersamplingCounter++;

            // Only every supersampling-th sample makes a plotted point; the others just
            // accumulate.
            if (supersamplingCounter >= graphSettings.supersampling)
            {
                supersamplingCounter = 0;
                // Added before trimming so timestamps[0] always exists for the time-mode test
                // below.
                timestamps.Add(now); //One timestamp for each point plotted
                for (int i = 0; i < highestPlottedValues.Length; i++)
                {
                    if (runningAverage[i] > highestPlottedValues[i])
                        highestPlottedValues[i] = runningAverage[i];
                }

                // Count mode: the oldest point is dropped from every series and from timestamps
                // until at most numPoints remain, then the new point makes numPoints + 1.
                while (graphSettings.xAxisType == true && chLine.Series[0].Points.Count > numPoints)
                {
                    for (int i = 0; i < multichart.Length; i++)
                    {
                        multichart[i].Series[0].Points.RemoveAt(0);
                        chLine.Series[i].Points.RemoveAt(0);
                    }
                    timestamps.RemoveAt(0);
                }

                // Time mode reads graphSettings.numPoints as seconds, e.g. 10 drops points more
                // than 10000 ms old; the newest timestamp is about 0 ms old, which ends the loop.
                while (graphSettings.xAxisType == false && (System.DateTime.Now - timestamps[0]).TotalMilliseconds > graphSettings.numPoints * 1000)
                {
                    for (int i = 0; i < multichart.Length; i++)
                    {
                        multichart[i].Series[0].Points.RemoveAt(0);
                        chLine.Series[i].Points.RemoveAt(0);
                    }
                    timestamps.RemoveAt(0);
                }

                for (int i = 0; i < multichart.Length; i++)
                {
                    multichart[i].Series[0].Points.Add(new double[] { runningAverage[i] });
                    chLine.Series[i].Points.Add(new double[] { runningAverage[i] });
                }

                // Bars run in reverse axis order: bars 0-2 show Tz, Ty, Tx on the torque scale and
                // bars 3-5 show Fz, Fy, Fx divided by scaleFactor.
                for (int i = 0; i < 6; i++)
                {
                    if (i < 3)
                    {
                        // Four stacked series split a value at the rating: 0 holds the negative
                        // part within it, 1 the negative excess, 2 the positive part within, 3 the
                        // positive excess. E.g. rating 100 and value 130 give series 2 = 100 and 3
                        // = 30; -130 gives 0 = -100 and 1 = -30.
                        double transformedMax = maxRatings[5 - i] * TORQUE_TRANSFORMS[tUnit];
                        if (runningAverage[5 - i] > 0)
                        {
                            if (runningAverage[5 - i] > transformedMax)
                            {
                                chBar.Series[0].Points[i].SetValueY(0);
                                chBar.Series[1].Points[i].SetValueY(0);
                                chBar.Series[2].Points[i].SetValueY(transformedMax);
                                chBar.Series[3].Points[i].SetValueY(runningAverage[5 - i] - transformedMax);
                            }
                            else
                            {
                                chBar.Series[0].Points[i].SetValueY(0);
                                chBar.Series[1].Points[i].SetValueY(0);
                                chBar.Series[2].Points[i].SetValueY(runningAverage[5 - i]);
                                chBar.Series[3].Points[i].SetValueY(0);
                            }
                        }
                        else if (runningAverage[5 - i] < -1.0 * transformedMax)
                        {
                            chBar.Series[0].Points[i].SetValueY(-1.0 * transformedMax);
                            chBar.Series[1].Points[i].SetValueY(runningAverage[5 - i] - -1.0 * transformedMax);
                            chBar.Series[2].Points[i].SetValueY(0);
                            chBar.Series[3].Points[i].SetValueY(0);
                        }
                        else
                        {
                            // Zero and in-range negatives go to series 0 alone.
                            chBar.Series[0].Points[i].SetValueY(runningAverage[5 - i]);
                            chBar.Series[1].Points[i].SetValueY(0);
                            chBar.Series[2].Points[i].SetValueY(0);
                            chBar.Series[3].Points[i].SetValueY(0);
                        }
                    }
                    else
                    {
                        // Forces use the same split, with each part divided by scaleFactor to
                        // match the torque bars' scale.
                        double transformedMax = maxRatings[5 - i] * FORCE_TRANSFORMS[fUnit];
                        if (runningAverage[5 - i] > 0)
                        {
                            if (runningAverage[5 - i] > transformedMax)
                            {
                                chBar.Series[0].Points[i].SetValueY(0);
                                chBar.Series[1].Points[i].SetValueY(0);
                                chBar.Series[2].Points[i].SetValueY(transformedMax / scaleFactor);
                                chBar.Series[3].Points[i].SetValueY((runningAverage[5 - i] - transformedMax) / scaleFactor);
                            }
                            else
                            {
                                chBar.Series[0].Points[i].SetValueY(0);
                                chBar.Series[1].Points[i].SetValueY(0);
                                chBar.Series[2].Points[i].SetValueY(runningAverage[5 - i] / scaleFactor);
                                chBar.Series[3].Points[i].SetValueY(0);
                            }
                        }
                        else if (runningAverage[5 - i] < -1.0 * transformedMax)
                        {
                            chBar.Series[0].Points[i].SetValueY(-1.0 * transformedMax / scaleFactor);
                            chBar.Series[1].Points[i].SetValueY((runningAverage[5 - i] - -1.0 * transformedMax) / scaleFactor);
                            chBar.Series[2].Points[i].SetValueY(0);
                            chBar.Series[3].Points[i].SetValueY(0);
                        }
                        else
                        {
                            chBar.Series[0].Points[i].SetValueY(runningAverage[5 - i] / scaleFactor);
                            chBar.Series[1].Points[i].SetValueY(0);
                            chBar.Series[2].Points[i].SetValueY(0);
                            chBar.Series[3].Points[i].SetValueY(0);
                        }
                    }
                }

                // Reset only after a point is plotted, so the next group starts from zero.
                runningAverage = new float[6];

                rescaleCharts();
            }

            // Text boxes show the latest single sample in display units, not the average.
            txtFx.Text = data[0].ToString("0.000");
            txtFy.Text = data[1].ToString("0.000");
            txtFz.Text = data[2].ToString("0.000");
            txtTx.Text = data[3].ToString("0.000");
            txtTy.Text = data[4].ToString("0.000");
            txtTz.Text = data[5].ToString("0.000");

            string[] names = { "Fx", "Fy", "Fz", "Tx", "Ty", "Tz" };

            // Each sample outside the rating logs one error, so a sustained overload adds an event
            // per sample and raises the unseen-error count while the log is hidden.
            for (int i = 0; i < names.Length; i++)
            {
                double transformedMax;
                if (i < 3)
                {
                    // maxRatings is read in Fx..Tz order here, unlike the reversed bar loop.
                    transformedMax = maxRatings[i] * FORCE_TRANSFORMS[fUnit];
                }
                else
                {
                    transformedMax = maxRatings[i] * TORQUE_TRANSFORMS[tUnit];
                }

                if (data[i] > transformedMax)
                {
                    logEvent(names[i] + " has exceeded its max rating. Max rating for " + names[i] + " is: " + transformedMax.ToString() + "   Current reading is: " + data[i].ToString(), true);
                }
                if (data[i] < -1.0 * transformedMax)
                {
                    logEvent(names[i] + " has exceeded its min rating. Min rating for " + names[i] + " is: " + (-1.0 * transformedMax).ToString() + "   Current reading is: " + data[i].ToString(), true);
                }
            }
        }

        private void processGageData(float[] data)
        {
            //Process Gage Data
            for (int i = 0; i < gageBoxes.Length; i++)
            {
                // The last element is not shown; slots from data.Length - 1 on hide their box and
                // label, and nothing here makes them visible again. With six values, boxes 0-4
                // show and box 5 is hidden.
                if (i < data.Length - 1)
                {
                    // "F99" writes the value in plain decimals with no exponent. Trimming trailing
                    // zeros, then the point, turns 2.5000… into "2.5" and 2000.000… into "2000".
                    gageBoxes[i].Text = data[i].ToString("F99").TrimEnd('0').TrimEnd('.');
                }
                else
                {
                    gageBoxes[i].Visible = false;
                    gageLabels[i].Visible = false;
                }
            }
        }

        private void rbFT_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
