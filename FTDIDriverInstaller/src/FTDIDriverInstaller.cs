/*
 * Installs a USB serial driver at the end of an installation run, but only when it is missing. A
 * WMI query over Win32_SystemDriver looks for a driver that matches both the name and the display
 * name. If none matches, a zip beside this assembly is unpacked into a fresh random temp folder.
 * The first .exe in it is run hidden through cmd.exe, and the folder is removed unless that setup
 * outlives the ten-minute wait.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Configuration.Install;

namespace FTDIDriverInstaller
{
    /// <summary>
    /// RunInstaller(true) lets installer tooling such as InstallUtil find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class FTDIDriverInstaller : Installer
    {
        private IContainer components;

        public FTDIDriverInstaller()
        {
            InitializeComponent();
        }

        protected override void OnAfterInstall(IDictionary savedState)
        {
            // This runs before base.OnAfterInstall, so the driver check finishes before the
            // AfterInstall event is raised.
            CheckAndRunFTDIInstaller();
            base.OnAfterInstall(savedState);
        }

        private void CheckAndRunFTDIInstaller()
        {
            ManagementScope scope = new ManagementScope();
            SelectQuery query = new SelectQuery("SELECT * FROM Win32_SystemDriver WHERE Name = 'FTDIBUS' AND DisplayName LIKE '%USB Serial Converter Driver%'");

            bool driverFound = false;
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                foreach (ManagementObject obj in searcher.Get())
                {
                    // Any single match counts; zero matches leaves the flag false and triggers the
                    // setup.
                    driverFound = true;
                }
            }

            if (!driverFound)
            {
                string zipPath = Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, "CDM21228_Setup.zip");
                // A random folder name gives each run its own folder, so extraction does not meet
                // files left by earlier runs.
                DirectoryInfo temporaryDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));

                bool setupRunning = false;
                try
                {
                    ZipFile.ExtractToDirectory(zipPath, temporaryDirectory.FullName);

                    // If the zip holds several executables, only the first one listed is run; if
                    // it holds none, nothing runs but the folder is still deleted.
                    FileInfo installerFile = temporaryDirectory.GetFiles("*.exe").FirstOrDefault();
                    if (installerFile != null && installerFile.Exists)
                    {
                        using (Process process = new Process())
                        {
                            process.StartInfo.UseShellExecute = false;
                            process.StartInfo.CreateNoWindow = true;
                            process.StartInfo.RedirectStandardOutput = true;
                            process.StartInfo.RedirectStandardError = true;
                            process.StartInfo.FileName = "cmd.exe";
                            // The doubled quotes keep a path with spaces intact after cmd strips
                            // the outer pair.
                            process.StartInfo.Arguments = $"/c \"\"{installerFile.FullName}\"\"";

                            process.Start();
                            // Both streams are read, so the setup never waits on a full pipe
                            process.BeginOutputReadLine();
                            process.BeginErrorReadLine();
                            // WaitForExit returns false on timeout, which marks the setup as still
                            // running.
                            setupRunning = !process.WaitForExit(600000); // Wait for up to 10 minutes
                        }
                    }
                }
                finally
                {
                    // Cleanup, unless the setup still runs from the folder
                    if (!setupRunning) temporaryDirectory.Delete(true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
