/*
 * Edits the sensor's low-pass filter and RDT rate. The constructor loads the filter options and
 * the current values from the sensor, and OK writes both back before closing the dialog with OK.
 * An exception shows its message in the status label; during loading it also disables OK, and
 * during saving it keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using MiteDor;

namespace FTDataViewer
{
    // The sensor's low-pass filter and RDT rate
    public partial class frmSensorSettings : Form
    {
        private readonly IIxleDex sensor;

        public frmSensorSettings(IIxleDex sensor, frmDataViewer viewer)
        {
            InitializeComponent();
            this.sensor = sensor;
            try
            {
                cbFilter.Items.AddRange(sensor.getFilterOptions());
                cbFilter.SelectedIndex = sensor.getFilter();
                // A rate outside the box's range of 1 to 10000 throws here and is caught like a
                // sensor error.
                numRDTRate.Value = sensor.getRDTRate();
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
                btnOK.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                sensor.setFilter(cbFilter.SelectedIndex);
                sensor.setRDTRate((int)numRDTRate.Value);
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
