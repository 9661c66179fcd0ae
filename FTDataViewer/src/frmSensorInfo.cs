/*
 * Builds the form's list view from the sensor's calibration table: each string row becomes one
 * item, and its strings become the item's columns.
 */
using System.Windows.Forms;
using MiteDor;

namespace FTDataViewer
{
    // Lists the sensor's calibration and network information
    public partial class frmSensorInfo : Form
    {
        public frmSensorInfo(IIxleDex sensor)
        {
            InitializeComponent();
            foreach (string[] row in sensor.getCal())
            {
                lvInfo.Items.Add(new ListViewItem(row));
            }
        }
    }
}
