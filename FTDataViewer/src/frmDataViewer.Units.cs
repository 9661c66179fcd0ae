using System;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Timer = System.Windows.Forms.Timer;

namespace FTDataViewer
{
    public partial class frmDataViewer : Form
    {
        //used to turn the calib counts into SI values
        //calib count values
        static readonly float N_SCALE_VALUE = 1;
        /// <summary>
        /// At 1, raw counts read unchanged as SI, so 250 counts show as 250.
        /// </summary>
        static readonly float NM_SCALE_VALUE = 1;

        //used to convert SI values into other units

        //Convert SI (N) to Other Units for Force Readings
        static readonly float N_TO_KN = 0.001f;
        static readonly float N_TO_LBF = 0.22481f;
        static readonly float N_TO_KGF = 0.10197f;
        static readonly float N_TO_GF = 101.97162f;
        /// <summary>
        /// One thousandth of N_TO_LBF, matching the kilo prefix.
        /// </summary>
        static readonly float N_TO_KLBF = 0.000224809f;

        //Convert SI (Nm) to  Other Units for Torque Readings
        static readonly float NM_TO_NMM = 1000;
        static readonly float NM_TO_KNM = 0.001f;
        static readonly float NM_TO_LBFFT = 0.737562f;
        static readonly float NM_TO_KGFCM = 10.197162f;
        /// <summary>
        /// Twelve times NM_TO_LBFFT, as a foot is 12 inches: 0.737562 × 12 ≈ 8.85075.
        /// </summary>
        static readonly float NM_TO_LBFIN = 8.85075f;
    }
}
