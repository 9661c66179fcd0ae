/*
 * Collects six tool transformation values in a dialog. The constructor puts a labelled number box
 * in one table row per name, each with three decimals and a range of -10000 to 10000. OK copies
 * the boxes as floats into ReturnValue, in the order Dx, Dy, Dz, Rx, Ry, Rz. ReturnValue stays
 * null until OK is pressed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace FTDataViewer
{
    // The tool transformation: displacements Dx, Dy, Dz and rotations Rx, Ry, Rz
    public partial class frmToolTransformation : Form
    {
        private readonly NumericUpDown[] values = new NumericUpDown[6];

        public frmToolTransformation()
        {
            InitializeComponent();
            string[] names = { "Dx", "Dy", "Dz", "Rx", "Ry", "Rz" };
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = new NumericUpDown { Name = "num" + names[i], DecimalPlaces = 3, Minimum = -10000, Maximum = 10000 };
                tblValues.Controls.Add(new Label { Text = names[i], AutoSize = true }, 0, i);
                tblValues.Controls.Add(values[i], 1, i);
            }
        }

        public float[] ReturnValue { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ReturnValue = values.Select(v => (float)v.Value).ToArray();
            DialogResult = DialogResult.OK;
        }
    }
}
