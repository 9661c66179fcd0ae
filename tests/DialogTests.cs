using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FTDataViewer;
using Xunit;
using static Tests.SensorTests;
using static Tests.ViewerTests;

namespace Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Line type index 0 and line width index 5 are expected on the matching series of chLine
        /// and on a per-axis chart. Index 0 maps to series 0 and ch_fx, and index 5 maps to series
        /// 5 and ch_tz, as the asserts before and after the restart show.
        /// </summary>
        [Fact]
        public void GraphSettingsChangeTheChartsAndAreReadBackAtStart()
        {
            using (frmDataViewer viewer = new frmDataViewer())
            {
                viewer.Show();
                whenShown<frmGraphSettings>(dialog =>
                {
                    find<NumericUpDown>(dialog, "numNumPoints").Value = 300;
                    find<ComboBox>(dialog, "cbLineType0").SelectedItem = ChartDashStyle.Dash;
                    find<NumericUpDown>(dialog, "numLineWidth5").Value = 3;
                    press(dialog, "OK");
                });
                click(viewer, "graphSettingsToolStripMenuItem");
                Assert.Equal(ChartDashStyle.Dash, find<Chart>(viewer, "ch_fx").Series[0].BorderDashStyle);
                Assert.Equal(3, find<Chart>(viewer, "chLine").Series[5].BorderWidth);
            }
            // A restart: the settings are read back from the user's settings file
            var settings = (ApplicationSettingsBase)typeof(frmDataViewer).Assembly.GetType("FTDataViewer.Properties.Settings").GetProperty("Default").GetValue(null);
            // Reload drops the in-memory values of the shared Settings.Default and reads them
            // again from storage. The new viewer below can therefore only see the dash style and
            // width if pressing OK saved them.
            settings.Reload();
            // The restarted viewer is never shown, so the asserts expect its constructor alone to
            // apply the saved settings to the charts.
            using (frmDataViewer restarted = new frmDataViewer())
            {
                Assert.Equal(ChartDashStyle.Dash, find<Chart>(restarted, "chLine").Series[0].BorderDashStyle);
                Assert.Equal(3, find<Chart>(restarted, "ch_tz").Series[0].BorderWidth);
            }
        }

        [Fact]
        public void LoggingSettingsLeadToALogWrittenByStartLogging()
        {
            // A fresh random name in the temp folder, so no file from an earlier run can satisfy
            // the line count below.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            // Captured inside the dialog callback and asserted only after click has returned.
            string refused = null;
            standIn(40, false, 2.5, 0, 0, 0, 0, 0);
            using (frmDataViewer viewer = connected(40))
            {
                whenShown<frmLogging>(dialog =>
                {
                    Assert.EndsWith("FT20040_log.csv", find<TextBox>(dialog, "txtFilename").Text);
                    // A blank name is refused in place: the dialog stays open and its status label
                    // holds the message. A second OK, this time with a real path, then closes it.
                    find<TextBox>(dialog, "txtFilename").Text = " ";
                    press(dialog, "OK");
                    refused = find<Label>(dialog, "lblStatus").Text;
                    find<TextBox>(dialog, "txtFilename").Text = file;
                    press(dialog, "OK");
                });
                click(viewer, "loggingSettingsToolStripMenuItem");
                Assert.Equal("Please enter a file name.", refused);

                startReading(viewer);
                Button log = find<Button>(viewer, "btnStartStopLog");
                log.PerformClick();
                // More than ten lines means the seven header lines and at least four data rows
                // have been written.
                waitFor(() => File.ReadAllLines(file).Length > 10);
                // The second press stops logging and restores the button text.
                log.PerformClick();
                Assert.Equal("Start Logging", log.Text);
            }
            string[] lines = File.ReadAllLines(file);
            Assert.StartsWith("Start Time: ", lines[0]);
            Assert.Contains(", 2.5, 0, 0, 0, 0, 0, ", lines[7]);
        }

        [Fact]
        public void OpenLogFilePlotsItsRowsAndRefusesAnotherFile()
        {
            // A hand-written log in the layout the logger produces: six header lines, the column
            // header, then two data rows whose Fx and Tz differ.
            string log = Path.GetTempFileName();
            File.WriteAllLines(log, new[] { "Start Time: 12/14/2026 10:00:00", "RDT Sample Rate: 100", "Force Units: N", "Counts per Unit Force: 1000000",
                "Torque Units: N-m", "Counts per Unit Torque: 1000000", "Status (hex), RDTSequence, F/T Sequence, Fx , Fy , Fz , Tx , Ty , Tz , Time ",
                "00000000, 1, 1, 1.5, 2, 3, 0.5, 0, -1, 10:00:00.010, ", "00000000, 2, 2, 4, 5, 6, 0.25, 0, -2, 10:00:00.020, " });
            using (frmDataViewer viewer = new frmDataViewer())
            {
                viewer.Show();
                // The first pass opens the log. The second pass offers the test assembly itself,
                // which is not a log and must be refused without replacing the plotted rows.
                foreach (string file in new[] { log, typeof(DialogTests).Assembly.Location })
                {
                    // Mono's file dialog: its second combo box holds the file name
                    whenShown<Form>(dialog =>
                    {
                        dialog.Controls.OfType<ComboBox>().ElementAt(1).Text = file;
                        press(dialog, "Open");
                    }, "DialogForm");
                    click(viewer, "openLogFileToolStripMenuItem");
                }
                // Two points for the two rows. The text boxes show the last row, Fx 4 and Tz -2,
                // formatted with three decimals.
                Assert.Equal(2, find<Chart>(viewer, "chLine").Series[0].Points.Count);
                Assert.Equal("4.000", find<TextBox>(viewer, "txtFx").Text);
                Assert.Equal("-2.000", find<TextBox>(viewer, "txtTz").Text);
                waitFor(() => logged(viewer, "Unable to open log file " + typeof(DialogTests).Assembly.Location));
            }
        }

        [Fact]
        public void SensorInfoListsTheCalibrationRows()
        {
            standIn(41, false);
            using (frmDataViewer viewer = connected(41))
            {
                click(viewer, "sensorInfoToolStripMenuItem");
                // The info window is not caught with whenShown. The test polls OpenForms until the
                // window appears after the menu click and disposes it itself.
                waitFor(() => Application.OpenForms.OfType<frmSensorInfo>().Any());
                using (frmSensorInfo info = Application.OpenForms.OfType<frmSensorInfo>().Single())
                {
                    ListView rows = find<ListView>(info, "lvInfo");
                    // Fourteen rows in the same names and order that NetFTSensor.getCal returns in
                    // SensorTests, so row 12 is the RDT rate of 100.
                    Assert.Equal(14, rows.Items.Count);
                    Assert.Equal(new[] { "Serial Number", "FT20041" }, rows.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));
                    Assert.Equal("100", rows.Items[12].SubItems[1].Text);
                }
            }
        }

        [Theory]
        [InlineData(42, false)]
        [InlineData(43, true)]
        public void SensorSettingsChangeTheFilterAndRate(int host, bool axia)
        {
            standIn(host, axia);
            using (frmDataViewer viewer = connected(host))
            {
                whenShown<frmSensorSettings>(dialog =>
                {
                    find<ComboBox>(dialog, "cbFilter").SelectedIndex = 2;
                    find<NumericUpDown>(dialog, "numRDTRate").Value = 50;
                    press(dialog, "OK");
                });
                click(viewer, "sensorSettingsToolStripMenuItem");
                // A second opening of the dialog reads back the filter text and rate, then closes
                // with Cancel.
                string shown = null;
                whenShown<frmSensorSettings>(dialog =>
                {
                    shown = find<ComboBox>(dialog, "cbFilter").Text + " " + find<NumericUpDown>(dialog, "numRDTRate").Value;
                    press(dialog, "Cancel");
                });
                click(viewer, "sensorSettingsToolStripMenuItem");
                Assert.Equal("326 Hz 50", shown);
            }
        }

        [Fact]
        public void ToolTransformationGivesSixValues()
        {
            using (frmDataViewer viewer = new frmDataViewer())
            {
                viewer.Show();
                whenShown<frmToolTransformation>(dialog =>
                {
                    find<NumericUpDown>(dialog, "numDx").Value = 1.5m;
                    find<NumericUpDown>(dialog, "numRz").Value = -90;
                    press(dialog, "OK");
                });
                click(viewer, "toolTransformationsToolStripMenuItem");
                // toolSettings is private, so it is read through reflection. Its six floats hold
                // numDx's value first and numRz's last, and the untouched ones stay 0.
                object toolSettings = typeof(frmDataViewer).GetField("toolSettings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);
                Assert.Equal(new float[] { 1.5f, 0, 0, 0, 0, -90 }, toolSettings);
            }
        }
    }
}
