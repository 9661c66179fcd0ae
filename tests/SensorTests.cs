using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ATINetFT;
using MiteDor;
using SensorStandIn;
using Xunit;

namespace Tests
{
    public class SensorTests
    {
        // Each test starts its own sensor stand-in on 127.0.0.<host>
        internal static Sensor standIn(int host, bool axia, params double[] load)
        {
            Sensor sensor = new Sensor(IPAddress.Parse("127.0.0." + host), axia);
            if (load.Length == 6) sensor.load = load;
            return sensor;
        }

        internal static void waitFor(Func<bool> condition)
        {
            // Up to 300 rounds of pumping messages and sleeping 10 ms, about three seconds. The
            // condition is then asserted once more, so a timeout fails the test.
            for (int i = 0; i < 300 && !condition(); i++)
            {
                // DoEvents lets form timers and queued UI updates run while the test thread waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        private static bool frameIs(IIxleDex sensor, params float[] expected)
        {
            float[] frame = sensor.readNextFrame();
            // Only the first expected.Length values are compared, each within 0.001.
            // frameIs(sensor, 7) checks the first value alone, while seven arguments also check
            // the frame's seventh entry.
            return expected.Select((v, i) => Math.Abs(frame[i] - v) < 1e-3).All(b => b);
        }

        [Fact]
        public void ConstructReadsTheSensorAndAnAddressWithoutOneThrows()
        {
            standIn(20, false);
            NetFTSensor sensor = new NetFTSensor("127.0.0.20");
            Assert.Equal("Net F/T", sensor.getSensorType());
            Assert.Equal("FT20020", sensor.GetSerialNumber());
            Assert.Equal(new float[] { 1000000, 1000000 }, sensor.getCounts());
            Assert.Equal(100u, sensor.getRDTRate());
            standIn(21, true);
            Assert.Equal("Axia", new NetFTSensor("127.0.0.21").getSensorType());
            Assert.ThrowsAny<Exception>(() => new NetFTSensor("127.0.0.22"));
        }

        [Fact]
        public void StreamFTReturnsTheLoadAndSilenceThrowsOnce()
        {
            Sensor netFT = standIn(23, false, 1.5, -2, 3, 0.25, -0.5, 4);
            NetFTSensor sensor = new NetFTSensor("127.0.0.23");
            sensor.streamFT();
            waitFor(() => frameIs(sensor, 1.5f, -2, 3, 0.25f, -0.5f, 4, 0));
            // Started again while it streams, the stream goes on being read
            sensor.streamFT();
            netFT.load = new double[] { 7, 0, 0, 0, 0, 0 };
            waitFor(() => frameIs(sensor, 7));
            new NetFT(IPAddress.Parse("127.0.0.23")).stopRDTOutput();
            Thread.Sleep(1500);
            Exception silence = Assert.ThrowsAny<Exception>(() => sensor.readNextFrame());
            Assert.StartsWith("No new data packets are being received.", silence.Message);
            // Only the first read after the silence throws; the next one returns a seven-value
            // frame again.
            Assert.Equal(7, sensor.readNextFrame().Length);
            sensor.stopStreaming();
        }

        [Fact]
        public void StreamGageReadsRawGagesOverRDTAndTelnet()
        {
            Sensor netFT = standIn(24, false, 1, -2, 3, -4, 5, -6);
            NetFTSensor sensor = new NetFTSensor("127.0.0.24");
            sensor.streamGage();
            // Gage counts here are the load times 1000, so a load of 1 reads as 1000. The seventh
            // value, 0, is checked too.
            waitFor(() => frameIs(sensor, 1000, -2000, 3000, -4000, 5000, -6000, 0));
            netFT.load = new double[] { 9000, 0, 0, 0, 0, 0 };
            // A load of 9000 on the first axis moves the sensor status away from zero.
            waitFor(() => sensor.getStatus() != 0);
            sensor.stopStreaming();

            standIn(25, true, 1, -2, 3, -4, 5, -6);
            NetFTSensor axia = new NetFTSensor("127.0.0.25");
            axia.streamGage();
            waitFor(() => frameIs(axia, 1000, -2000, 3000, -4000, 5000, -6000));
            // A line sent ends the stand-in's session: it closes the connection while a line is read
            axia.Write("\r\n");
            // stopStreaming runs on a task so that a hang fails after five seconds instead of
            // blocking the test run.
            Assert.True(Task.Run(() => axia.stopStreaming()).Wait(5000));
        }

        [Fact]
        public void BiasZeroesAndUnbiasRestores()
        {
            standIn(26, false, 10, 20, 30, 1, 2, 3);
            NetFTSensor sensor = new NetFTSensor("127.0.0.26");
            sensor.streamFT();
            waitFor(() => frameIs(sensor, 10, 20, 30, 1, 2, 3));
            sensor.bias();
            // After bias all six values read zero, and unbias brings back the raw load.
            waitFor(() => frameIs(sensor, 0, 0, 0, 0, 0, 0));
            sensor.unbias();
            waitFor(() => frameIs(sensor, 10, 20, 30, 1, 2, 3));
            sensor.stopStreaming();
        }

        [Theory]
        [InlineData(27, false, "setuserfilter")]
        [InlineData(28, true, "setiirshift")]
        public void FilterRateAndUnitsAreSetOnTheSensor(int host, bool axia, string filterName)
        {
            Sensor standInSensor = standIn(host, axia, 1, 0, 0, 0, 0, 0);
            NetFTSensor sensor = new NetFTSensor("127.0.0." + host);
            Assert.Equal("No Filter", sensor.getFilterOptions()[0]);
            sensor.setFilter(3);
            Assert.Equal(3, sensor.getFilter());
            Assert.Contains("<" + filterName + ">3<", new WebClient().DownloadString("http://127.0.0." + host + "/netftapi2.xml"));

            sensor.streamFT();
            waitFor(() => frameIs(sensor, 1));
            sensor.setRDTRate(50);
            Assert.Equal(50u, sensor.getRDTRate());
            // The new load must still come through after the rate change.
            standInSensor.load = new double[] { 2, 0, 0, 0, 0, 0 };
            waitFor(() => frameIs(sensor, 2));

            sensor.setForceUnits(1);
            sensor.setTorqueUnits(2);
            // On the Axia the unit setters leave both units at index 0; on the Net F/T they take 1
            // and 2.
            Assert.Equal(axia ? 0 : 1, sensor.getForceUnits());
            Assert.Equal(axia ? 0 : 2, sensor.getTorqueUnits());
            sensor.stopStreaming();
        }

        [Fact]
        public void CalRowsAndTheLogFile()
        {
            standIn(29, false, 2.5, 0, 0, 0, 0, 0);
            NetFTSensor sensor = new NetFTSensor("127.0.0.29");
            // getCal rows are name-value pairs in this fixed order. Row 7's value lists the
            // calibrated ranges, and its first entry, 660, is the Fx rating the viewer's warning
            // quotes.
            Assert.Equal(new[] { "Serial Number", "Calibration", "Calibration Type", "Force Units", "Torque Units", "Counts per Force", "Counts per Torque",
                "Calibrated Sensing Range", "DHCP Enabled", "IP Address", "MAC Address", "RDT Enabled", "RDT Rate", "RDT Buffer Size" }, sensor.getCal().Select(row => row[0]));
            Assert.Equal("660, 660, 1980, 60, 60, 60", sensor.getCal()[7][1]);

            string file = Path.GetTempFileName();
            // The calibration header is written first. logData then appends rows from the running
            // stream until stopLogData is called.
            StreamWriter writer = new StreamWriter(file);
            writer.Write(sensor.getLogCalInfoString());
            sensor.streamFT();
            sensor.logData(writer);
            Thread.Sleep(500);
            sensor.stopLogData();
            sensor.stopStreaming();
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Force Units: N", lines[2]);
            Assert.True(lines.Length > 10);
            // A data row holds a status of eight hex digits, two sequence numbers, six values, and
            // a time of day with milliseconds, ending in a comma and space.
            Assert.Matches(@"^00000000, \d+, \d+, 2.5, 0, 0, 0, 0, 0, \d\d:\d\d:\d\d.\d{3}, $", lines[7]);
        }
    }
}
