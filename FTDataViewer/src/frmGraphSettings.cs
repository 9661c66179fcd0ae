/*
 * Fills the controls from the passed settings, and on OK builds a new GraphSettingsValue from them
 * without changing the passed one. It also adds one row per channel for line style and width to
 * tblLines.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace FTDataViewer
{
    // Edits a copy of the graph settings; OK gives it in returnValue
    public partial class frmGraphSettings : Form
    {
        /// <summary>
        /// Filled by the constructor in the order of names; btnOK_Click reads them back by the same
        /// index.
        /// </summary>
        private readonly ComboBox[] lineTypes = new ComboBox[6];
        private readonly NumericUpDown[] lineWidths = new NumericUpDown[6];
        public GraphSettingsValue returnValue;

        public frmGraphSettings(GraphSettingsValue value)
        {
            InitializeComponent();
            // NumericUpDown.Value throws if the value is outside Minimum..Maximum, so a stored
            // setting outside the designer ranges (for example numPoints 0 against Minimum 1)
            // fails here.
            numScalingLimit.Value = (decimal)value.scalingLimit;
            numNumPoints.Value = value.numPoints;
            numSampleRate.Value = value.sampleRate;
            numSupersampling.Value = value.supersampling;
            cbFrames.Checked = value.xAxisType;
            // Index i maps to Major tick, Minor tick, Major grid, Minor grid, so tickGridX and
            // tickGridY need at least four entries.
            for (int i = 0; i < 4; i++)
            {
                clbTickGridX.SetItemChecked(i, value.tickGridX[i]);
                clbTickGridY.SetItemChecked(i, value.tickGridY[i]);
            }

            string[] names = { "Fx", "Fy", "Fz", "Tx", "Ty", "Tz" };
            for (int i = 0; i < 6; i++)
            {
                lineTypes[i] = new ComboBox { Name = "cbLineType" + i, DropDownStyle = ComboBoxStyle.DropDownList };
                lineTypes[i].Items.AddRange(Enum.GetValues(typeof(ChartDashStyle)).Cast<object>().ToArray());
                // The items are boxed ChartDashStyle values, and SelectedItem finds the stored
                // style by equality.
                lineTypes[i].SelectedItem = value.lineTypes[i];
                // Minimum and Maximum are assigned before Value in the initializer, so a stored
                // width outside 1–10 throws.
                lineWidths[i] = new NumericUpDown { Name = "numLineWidth" + i, Minimum = 1, Maximum = 10, Value = value.lineWidths[i], Width = 50 };
                tblLines.Controls.Add(new Label { Text = names[i] + " line", AutoSize = true }, 0, i);
                tblLines.Controls.Add(lineTypes[i], 1, i);
                tblLines.Controls.Add(lineWidths[i], 2, i);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            returnValue = new GraphSettingsValue
            {
                scalingLimit = (double)numScalingLimit.Value,
                numPoints = (int)numNumPoints.Value,
                sampleRate = (int)numSampleRate.Value,
                supersampling = (int)numSupersampling.Value,
                xAxisType = cbFrames.Checked,
                tickGridX = Enumerable.Range(0, 4).Select(clbTickGridX.GetItemChecked).ToArray(),
                tickGridY = Enumerable.Range(0, 4).Select(clbTickGridY.GetItemChecked).ToArray(),
                lineTypes = lineTypes.Select(t => (ChartDashStyle)t.SelectedItem).ToArray(),
                lineWidths = lineWidths.Select(w => (int)w.Value).ToArray()
            };
            // Setting DialogResult closes the modal dialog; Cancel gets its result from the
            // designer instead.
            DialogResult = DialogResult.OK;
        }
    }
}
