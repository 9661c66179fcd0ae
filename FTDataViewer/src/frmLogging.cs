/*
 * Asks for a log file name and an append flag. OK stores the trimmed name in filename and the
 * check box state in append, and it closes the dialog only if the name is not blank.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FTDataViewer
{
    // Chooses the log file that FTDataLogWriter writes
    public partial class frmLogging : Form
    {
        public bool append;
        public string filename;

        public frmLogging(string serial, string oldPath)
        {
            InitializeComponent();
            // With oldPath null, the default is serial + "_log.csv" in the current directory;
            // serial "1234" gives "1234_log.csv" there.
            txtFilename.Text = Path.Combine(oldPath ?? Directory.GetCurrentDirectory(), serial + "_log.csv");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // OverwritePrompt is off, so choosing an existing file shows no warning.
            using (SaveFileDialog sfd = new SaveFileDialog { FileName = txtFilename.Text, Filter = "Log files (*.csv)|*.csv|All files (*.*)|*.*", OverwritePrompt = false })
            {
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    txtFilename.Text = sfd.FileName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name shows a message and returns without setting
            // DialogResult, so the dialog stays open.
            if (txtFilename.Text.Trim() == "")
            {
                lblStatus.Text = "Please enter a file name.";
                return;
            }
            filename = txtFilename.Text.Trim();
            append = cbAppend.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
