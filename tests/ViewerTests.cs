using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FTDataViewer;
using SensorStandIn;
using Xunit;
using static Tests.SensorTests;

namespace Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Searches every nested control. Single throws when the name matches none or more than
        /// one, so a renamed control fails the test here.
        /// </summary>
        internal static T find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        internal static void click(Form form, string menuItem)
        {
            // Only the drop-down items one level under each top-level menu are searched. Every
            // top-level item must be a ToolStripMenuItem for the cast, and the name must match
            // exactly one item.
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == menuItem).PerformClick();
        }

        // Acts on the dialog of type T (or with that type name) once it is shown: modal dialogs block the caller
        internal static void whenShown<T>(Action<T> act, string typeName = null) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it fires inside a modal dialog's
            // message loop or during waitFor's DoEvents. If no matching form ever appears, it
            // keeps polling every 50 ms.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Only a visible form counts. With typeName set, the form's runtime type must also
                // have that name, which lets whenShown<Form> pick out Mono's own dialogs.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (dialog == null) return;
                // The timer is disposed before act runs, so the action fires once even if act
                // opens another dialog of the same type.
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        internal static void press(Control parent, string text)
        {
            foreach (Control child in parent.Controls)
            {
                // Searches depth-first: every button with the given text is clicked, not only the
                // first, and children of any other control are searched too.
                if (child is Button && child.Text == text) ((Button)child).PerformClick();
                else press(child, text);
            }
        }

        internal static bool logged(frmDataViewer viewer, string text)
        {
            // Matches a substring, so callers may pass just the start of a longer event line.
            return find<ListBox>(viewer, "lstEvents").Items.Cast<string>().Any(item => item.Contains(text));
        }

        // The viewer connected through its menu to the stand-in at 127.0.0.<host>
        internal static frmDataViewer connected(int host)
        {
            frmDataViewer viewer = new frmDataViewer();
            viewer.Show();
            // Armed before the menu click that shows the connection dialog modally. The returned
            // viewer is already shown, and the caller disposes it.
            whenShown<frmConnection>(dialog =>
            {
                find<TextBox>(dialog, "txtIP").Text = "127.0.0." + host;
                find<Button>(dialog, "btnConnect").PerformClick();
            });
            click(viewer, "setUpSensorToolStripMenuItem");
            return viewer;
        }

        internal static void startReading(frmDataViewer viewer)
        {
            find<Button>(viewer, "btnStartStop").PerformClick();
            // An empty Fx box means no frame has been displayed yet; any text means readings have
            // started.
            waitFor(() => find<TextBox>(viewer, "txtFx").Text != "");
        }

        [Fact]
        public void StartShowsTheWindowAndConnectTakesTheSensor()
        {
            standIn(30, false, 1, 2, 3, 4, 5, 6);
            using (frmDataViewer viewer = connected(30))
            {
                // The tabs run bar chart, line chart, multi chart, so tab index 1 is the line
                // chart.
                Assert.Equal(new[] { "pnl_barChart", "pnl_lineChart", "pnl_multichart" }, find<TabControl>(viewer, "tabCharts").TabPages.Cast<TabPage>().Select(p => p.Controls[0].Name));
                Assert.Equal("Fx - N", find<CheckBox>(viewer, "cbFxEnabled").Text);
                Assert.Equal("N-m", find<Label>(viewer, "lblTz1").Text);
                Assert.True(find<Button>(viewer, "btnStartStop").Enabled);
                waitFor(() => logged(viewer, "Connected to Net F/T FT20030 at 127.0.0.30"));
            }
        }

        [Theory]
        [InlineData("not an address", "Please enter the sensor's IP address.")]
        [InlineData("127.0.0.31", "Unable to connect to the sensor at 127.0.0.31")]
        public void ConnectRefusesABadAddressOrNoSensor(string address, string error)
        {
            using (frmDataViewer viewer = new frmDataViewer())
            using (frmConnection dialog = new frmConnection(viewer))
            {
                // Here the dialog is shown modeless, so the Connect click returns at once and the
                // status label can be read straight away.
                viewer.Show();
                dialog.Show();
                find<TextBox>(dialog, "txtIP").Text = address;
                find<Button>(dialog, "btnConnect").PerformClick();
                Assert.StartsWith(error, find<Label>(dialog, "lblStatus").Text);
                // In both cases the start button stays disabled; nothing listens at 127.0.0.31.
                Assert.False(find<Button>(viewer, "btnStartStop").Enabled);
            }
        }
        [Fact]
        public void ReadShowsTheLoadChartsRatingWarningsAndStatus()
        {
            Sensor sensor = standIn(32, false, 100, -200, 300, 10, -20, 30);
            using (frmDataViewer viewer = connected(32))
            {
                // Selecting tab 1 shows the line chart, so chLine's series receive points.
                find<TabControl>(viewer, "tabCharts").SelectedIndex = 1;
                startReading(viewer);
                waitFor(() => find<TextBox>(viewer, "txtFy").Text == "-200.000" && find<TextBox>(viewer, "txtTz").Text == "30.000");
                Assert.NotEmpty(find<Chart>(viewer, "chLine").Series[5].Points);
                Assert.NotEmpty(find<Chart>(viewer, "ch_tz").Series[0].Points);
                Bitmap bars = new Bitmap(400, 300);
                find<Chart>(viewer, "chBar").DrawToBitmap(bars, new Rectangle(0, 0, 400, 300));
                // Scans every pixel of the 400 by 300 rendering and expects at least one of
                // exactly Color.Red.
                Assert.Contains(Color.Red.ToArgb(), Enumerable.Range(0, 400 * 300).Select(i => bars.GetPixel(i % 400, i / 400).ToArgb()));

                // 9000 on Fx is above its rating of 660, so both a rating warning and a status
                // error must be logged.
                sensor.load = new double[] { 9000, 0, 0, 0, 0, 0 };
                waitFor(() => logged(viewer, "Fx has exceeded its max rating. Max rating for Fx is: 660") && logged(viewer, "Sensor status error: 0x80010000"));
                // While there are new events, the second log button carries a suffix in
                // parentheses; opening the log with btnEventLog clears it.
                Assert.StartsWith("EventLog (", find<Button>(viewer, "btnEventLog2").Text);
                find<Button>(viewer, "btnEventLog").PerformClick();
                Assert.Equal("EventLog", find<Button>(viewer, "btnEventLog2").Text);

                // A second press stops reading and restores the button text.
                find<Button>(viewer, "btnStartStop").PerformClick();
                Assert.Equal("Start Reading", find<Button>(viewer, "btnStartStop").Text);
            }
        }

        [Fact]
        public void TimeAxisWithSupersamplingKeepsItsPoints()
        {
            standIn(37, false, 100, -200, 300, 10, -20, 30);
            using (frmDataViewer viewer = connected(37))
            {
                // A time axis of one second, ten samples a point
                whenShown<frmGraphSettings>(dialog =>
                {
                    find<CheckBox>(dialog, "cbFrames").Checked = false;
                    find<NumericUpDown>(dialog, "numNumPoints").Value = 1;
                    find<NumericUpDown>(dialog, "numSupersampling").Value = 10;
                    press(dialog, "OK");
                });
                click(viewer, "graphSettingsToolStripMenuItem");
                startReading(viewer);
                // This only lets two seconds of data arrive, which fits within waitFor's limit of
                // about three seconds.
                DateTime until = DateTime.Now.AddSeconds(2);
                waitFor(() => DateTime.Now > until);
                // The count is taken before the reset and asserted after it, so a failing assert
                // still leaves the default settings for later tests.
                int points = find<Chart>(viewer, "chLine").Series[0].Points.Count;
                // The saved settings go back to the defaults
                click(viewer, "graphSettingsToolStripMenuItem1");
                whenShown<frmGraphSettings>(dialog => press(dialog, "Cancel"));
                click(viewer, "graphSettingsToolStripMenuItem");
                Assert.NotEqual(0, points);
            }
        }

        [Fact]
        public void GageButtonReadsTheGages()
        {
            standIn(33, false, 1, -2, 3, -4, 5, -6);
            using (frmDataViewer viewer = connected(33))
            {
                find<RadioButton>(viewer, "rbGage").Checked = true;
                find<Button>(viewer, "btnStartStop").PerformClick();
                // Gage boxes count from G0, so G1 and G5 hold the second and sixth values, -2 and
                // -6 times 1000. The force boxes stay empty while gages are read.
                waitFor(() => find<TextBox>(viewer, "txtG1").Text == "-2000" && find<TextBox>(viewer, "txtG5").Text == "-6000");
                Assert.Equal("", find<TextBox>(viewer, "txtFx").Text);
            }
        }

        [Fact]
        public void BiasZeroesTheReadingAndUnbiasRestoresIt()
        {
            standIn(34, false, 100, -200, 300, 10, -20, 30);
            using (frmDataViewer viewer = connected(34))
            {
                startReading(viewer);
                // Each check waits, because the change shows up only in later frames.
                find<Button>(viewer, "btnBias").PerformClick();
                waitFor(() => find<TextBox>(viewer, "txtFx").Text == "0.000" && find<TextBox>(viewer, "txtTz").Text == "0.000");
                find<Button>(viewer, "btnUnbias").PerformClick();
                waitFor(() => find<TextBox>(viewer, "txtFx").Text == "100.000" && find<TextBox>(viewer, "txtTz").Text == "30.000");
            }
        }

        [Fact]
        public void UnitBoxesConvertTheDisplay()
        {
            standIn(35, false, 100, -200, 300, 10, -20, 30);
            using (frmDataViewer viewer = connected(35))
            {
                startReading(viewer);
                // Force index 2 is lbf and torque index 1 is N-mm. So 100 N shows as 22.481 lbf
                // and 10 N-m as 10000.000 N-mm.
                find<ComboBox>(viewer, "cbForceUnit").SelectedIndex = 2;
                find<ComboBox>(viewer, "cbTorqueUnit").SelectedIndex = 1;
                waitFor(() => find<TextBox>(viewer, "txtFx").Text == "22.481" && find<TextBox>(viewer, "txtTx").Text == "10000.000");
                Assert.Equal("lbf", find<Label>(viewer, "lblFz1").Text);
                Assert.Equal("Tz - N-mm", find<CheckBox>(viewer, "cbTzEnabled").Text);
                Assert.Equal("Torque - N-mm", find<Chart>(viewer, "chLine").ChartAreas[0].AxisY2.Title);
            }
        }

        [Fact]
        public void ColourSwatchAndResetRecolourTheCharts()
        {
            using (frmDataViewer viewer = new frmDataViewer())
            {
                viewer.Show();
                Label swatch = find<Label>(viewer, "lblFyColor");
                // The colour dialog (Mono's own form) answers with its colour, black
                whenShown<Form>(dialog => press(dialog, "OK"), "DialogForm");
                // Label has no PerformClick, so its protected OnClick is called through
                // reflection. That call opens the colour dialog modally, which is why whenShown is
                // armed first.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(swatch, new object[] { EventArgs.Empty });
                // The Fy colour reaches ch_fy's series and series 7 of chLine.
                Assert.Equal(Color.Black.ToArgb(), find<Chart>(viewer, "ch_fy").Series[0].Color.ToArgb());
                Assert.Equal(Color.Black.ToArgb(), find<Chart>(viewer, "chLine").Series[7].Color.ToArgb());

                // The colour reset item puts Fy back to green on the swatch, on ch_fy and on
                // chLine series 1.
                click(viewer, "graphColorsToolStripMenuItem");
                Assert.Equal(Color.Green, swatch.ForeColor);
                Assert.Equal(Color.Green, find<Chart>(viewer, "ch_fy").Series[0].Color);
                Assert.Equal(Color.Green, find<Chart>(viewer, "chLine").Series[1].Color);
            }
        }

        [Fact]
        public void AxisBoxesHideTheirSeries()
        {
            using (frmDataViewer viewer = new frmDataViewer())
            {
                // The viewer is never shown, so the checkbox handler alone must update the charts.
                // chLine's series 4 and the whole ch_ty chart both follow the Ty box.
                find<CheckBox>(viewer, "cbTyEnabled").Checked = false;
                Assert.False(find<Chart>(viewer, "chLine").Series[4].Enabled);
                Assert.False(find<Chart>(viewer, "ch_ty").Enabled);
                find<CheckBox>(viewer, "cbTyEnabled").Checked = true;
                Assert.True(find<Chart>(viewer, "ch_ty").Series[0].Enabled);
            }
        }

        [Fact]
        public void MaxMinShowsAndHidesThePeaks()
        {
            standIn(36, false, 100, -200, 300, 10, -20, 30);
            using (frmDataViewer viewer = connected(36))
            {
                startReading(viewer);
                Axis forces = find<Chart>(viewer, "chLine").ChartAreas[0].AxisY;
                find<Button>(viewer, "btnMaxMin").PerformClick();
                // Under a constant load Fy's maximum and minimum are equal, so both read -200. A
                // strip line marks -200 on the force axis.
                waitFor(() => find<Label>(viewer, "lblFyMaxMin").Text == " Max: -200 N\n Min: -200 N");
                Assert.Equal("Fy", find<Label>(viewer, "lblFyTitle").Text);
                Assert.Contains(-200, forces.StripLines.Select(line => line.IntervalOffset));
                find<Button>(viewer, "btnMaxMin").PerformClick();
                // The second press clears the label and removes every strip line.
                waitFor(() => find<Label>(viewer, "lblFyMaxMin").Text == "" && forces.StripLines.Count == 0);
            }
        }

        [Fact]
        public void EventLogAndSidebarButtonsToggle()
        {
            using (frmDataViewer viewer = new frmDataViewer())
            {
                viewer.Show();
                // splitContainer2 holds the event log in its second panel: btnEventLog2 opens it
                // and btnEventLog closes it. btnCollapse collapses splitContainer1's first panel.
                SplitContainer log = find<SplitContainer>(viewer, "splitContainer2");
                find<Button>(viewer, "btnEventLog2").PerformClick();
                Assert.False(log.Panel2Collapsed);
                find<Button>(viewer, "btnEventLog").PerformClick();
                Assert.True(log.Panel2Collapsed);
                find<Button>(viewer, "btnCollapse").PerformClick();
                Assert.True(find<SplitContainer>(viewer, "splitContainer1").Panel1Collapsed);
            }
        }
    }
}
