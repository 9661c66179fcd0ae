/*
 * Opens a text file, writes the sensor's calibration text into it, and then passes the same
 * StreamWriter and the append flag to the sensor's logData. Start must run before Stop, and
 * Dispose calls Stop only while a writer is held.
 */
using System;
using System.IO;
using MiteDor;

namespace FTDataViewer
{
    // Writes the sensor's log: the file holds the calibration header, then the rows the sensor's worker writes
    public class FTDataLogWriter : IDisposable
    {
        private readonly IIxleDex sensor;
        private readonly string filename;
        private readonly bool append;
        private StreamWriter writer;

        public FTDataLogWriter(IIxleDex sensor, string filename, bool append)
        {
            this.sensor = sensor;
            this.filename = filename;
            this.append = append;
        }

        public void Dispose()
        {
            if (writer != null) Stop();
        }

        public string GetFilename()
        {
            return filename;
        }

        public string GetFilePath()
        {
            return Path.GetDirectoryName(filename);
        }

        public void Start()
        {
            writer = new StreamWriter(filename, append);
            writer.Write(sensor.getLogCalInfoString());
            sensor.logData(writer, append);
        }

        public void Stop()
        {
            sensor.stopLogData();
            // Clearing the field makes a later Dispose skip Stop, so stopLogData is not called
            // twice for one Start.
            writer = null;
        }
    }
}
