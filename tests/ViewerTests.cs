using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FTDataViewer;
using Xunit;
using static Tests.SensorTests;

namespace Tests
{
    public class ViewerTests
    {
        internal static T find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        internal static void click(Form form, string menuItem)
        {
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == menuItem).PerformClick();
        }

        // Acts on the dialog of type T once it is shown (modal dialogs block the caller)
        internal static void whenShown<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        internal static bool logged(frmDataViewer viewer, string text)
        {
            return find<ListBox>(viewer, "lstEvents").Items.Cast<string>().Any(item => item.Contains(text));
        }

        internal static frmDataViewer connected(int host, bool axia, params double[] load)
        {
            standIn(host, axia, load);
            frmDataViewer viewer = new frmDataViewer();
            viewer.Show();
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
            waitFor(() => find<TextBox>(viewer, "txtFx").Text != "");
        }

        [Fact]
        public void StartShowsTheWindowAndConnectTakesTheSensor()
        {
            using (frmDataViewer viewer = connected(30, false, 1, 2, 3, 4, 5, 6))
            {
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
                viewer.Show();
                dialog.Show();
                find<TextBox>(dialog, "txtIP").Text = address;
                find<Button>(dialog, "btnConnect").PerformClick();
                Assert.StartsWith(error, find<Label>(dialog, "lblStatus").Text);
                Assert.False(find<Button>(viewer, "btnStartStop").Enabled);
            }
        }
    }
}
