/*
 * Checks the typed text as an IP address, builds a NetFTSensor from it and passes that sensor to
 * the viewer's connect. A bad address or a throwing connect writes to the status label and leaves
 * the dialog open; only a successful connect closes it with OK.
 */
using System;
using System.Net;
using System.Windows.Forms;
using MiteDor;

namespace FTDataViewer
{
    // Connects the viewer to the sensor at the address typed in
    public partial class frmConnection : Form
    {
        private readonly frmDataViewer viewer;

        public frmConnection(frmDataViewer viewer)
        {
            InitializeComponent();
            this.viewer = viewer;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            IPAddress address;
            // Trimming first lets leading or trailing spaces still parse.
            if (!IPAddress.TryParse(txtIP.Text.Trim(), out address))
            {
                lblStatus.Text = "Please enter the sensor's IP address.";
                return;
            }

            try
            {
                viewer.connect(new NetFTSensor(address.ToString()));
            }
            catch (Exception ex)
            {
                lblStatus.Text = "Unable to connect to the sensor at " + address + ": " + ex.Message;
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
