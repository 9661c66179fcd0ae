using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class InstallerTests
    {
        // Runs the installer in its host, Mono's installutil, as the README does.
        private static string install(string driverList)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // installutil.exe is taken from the directory holding the core library.
            // FTDIDriverInstaller.dll is resolved from the working directory, which is the test's
            // bin folder.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "installutil.exe") + "\" FTDIDriverInstaller.dll")
            {
                UseShellExecute = false,
                WorkingDirectory = bin,
                RedirectStandardOutput = true,
            };
            // The stubs folder four levels above bin goes first on PATH, so commands the installer
            // runs are found there before the system's.
            start.EnvironmentVariables["PATH"] = Path.GetFullPath(Path.Combine(bin, "../../../../stubs")) + ":" + start.EnvironmentVariables["PATH"];
            // A fresh TMPDIR lets the tests check that the installer emptied its temporary folder.
            start.EnvironmentVariables["TMPDIR"] = temp;
            start.EnvironmentVariables["WMI_DRIVER_LIST"] = driverList;
            using (Process process = Process.Start(start))
            {
                // Output is drained before WaitForExit, since a full redirected pipe would stall
                // both the child and the wait.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
            return temp;
        }

        [Fact]
        public void MissingDriverRunsSetupAndRemovesTemporaryFolder()
        {
            string list = Path.GetTempFileName();
            string temp = install(list);
            // An empty list counts as no driver, and after the install it holds one tab-separated
            // entry.
            Assert.Equal(new[] { "FTDIBUS\tUSB Serial Converter Driver" }, File.ReadAllLines(list));
            Assert.Empty(Directory.GetFileSystemEntries(temp));
        }

        [Fact]
        public void PresentDriverRunsNothing()
        {
            string list = Path.GetTempFileName();
            // A matching driver is already listed, with a version suffix, so the file keeps its
            // single line.
            File.WriteAllText(list, "FTDIBUS\tUSB Serial Converter Driver (v2.12)\n");
            string temp = install(list);
            Assert.Single(File.ReadAllLines(list));
            Assert.Empty(Directory.GetFileSystemEntries(temp));
        }
    }
}
