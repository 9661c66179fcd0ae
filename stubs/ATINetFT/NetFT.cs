// Stand-in for the sensor maker's NetFT helper library: only the members that NetFTSensor calls.
// Reads come from the sensor's /netftapi2.xml, writes go to its /set.cgi, RDT commands to UDP 49152
// and read-FT commands to TCP 49151.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;

namespace ATINetFT
{
    public class NetFT
    {
        private const int RDT_PORT = 49152;
        private const int TCP_PORT = 49151;

        private TcpClient tcpInterface;

        public NetFT(IPAddress address)
        {
            SensorIP = address;
        }

        public IPAddress SensorIP { get; private set; }

        public void OpenTCPInterface()
        {
            tcpInterface?.Close();
            tcpInterface = new TcpClient();
            tcpInterface.Connect(SensorIP, TCP_PORT);
        }

        public int readActiveConfiguration() { return int.Parse(read("activeconfig")); }

        public int readBufferedSize() { return int.Parse(read("rdtbuffer")); }

        public float readCalCountsPerForce() { return float.Parse(read("countsperforce")); }

        public float readCalCountsPerTorque() { return float.Parse(read("countspertorque")); }

        public string readCalibrationType() { return read("caltype"); }

        public bool readDHCPEnabled() { return bool.Parse(read("dhcp")); }

        public string readForceCalUnits() { return read("calforceunits"); }

        public string readForceUnits() { return read("forceunits"); }

        public int readForceUnitsIndex() { return int.Parse(read("forceunitsindex")); }

        public string readMAC() { return read("mac"); }

        public float[] readMaxRatings() { return read("maxratings").Split(',').Select(float.Parse).ToArray(); }

        public int readPrebuiltLowpassFilterIndex() { return int.Parse(read("setuserfilter") ?? read("setiirshift")); }

        public bool readRDTEnabled() { return bool.Parse(read("rdtenabled")); }

        public uint readSamplingRate() { return uint.Parse(read("rdtrate")); }

        public string readSelectedCalibration() { return read("calibration"); }

        public string readSerialNumber() { return read("serial"); }

        public string readTorqueCalUnits() { return read("caltorqueunits"); }

        public string readTorqueUnits() { return read("torqueunits"); }

        public int readTorqueUnitsIndex() { return int.Parse(read("torqueunitsindex")); }

        // Asks the sensor for one F/T record over TCP; the last flag biases the sensor first
        public void SendTCPReadFTCommand(ushort mcEnable, bool sysCommand, bool bias)
        {
            byte[] command = new byte[20];
            BitConverter.GetBytes(mcEnable).CopyTo(command, 1);
            command[3] = (byte)((sysCommand ? 1 : 0) | (bias ? 2 : 0));
            NetworkStream stream = tcpInterface.GetStream();
            stream.Write(command, 0, command.Length);
            byte[] reply = new byte[36];
            for (int read = 0; read < reply.Length; read += stream.Read(reply, read, reply.Length - read)) ;
        }

        public UdpClient startStreaming()
        {
            UdpClient client = new UdpClient();
            sendRDTCommand(client, 0x0002);
            return client;
        }

        // Ends every stream of the sensor, whichever socket started it
        public void stopRDTOutput()
        {
            using (UdpClient client = new UdpClient())
            {
                sendRDTCommand(client, 0x0000);
            }
        }

        public void writeBiasVector(short[] bias) { write("biasvector=" + string.Join(",", bias)); }

        public void writeForceUnits(int configuration, int index) { write("config=" + configuration + "&forceunitsindex=" + index); }

        public void writePrebuiltLowpassFilter(int index) { write("filter=" + index); }

        public void writeSamplingRate(uint rate) { write("rdtrate=" + rate); }

        public void writeTorqueUnits(int configuration, int index) { write("config=" + configuration + "&torqueunitsindex=" + index); }

        private string read(string name)
        {
            XmlDocument document = new XmlDocument();
            document.Load("http://" + SensorIP + "/netftapi2.xml");
            return document.GetElementsByTagName(name).Cast<XmlNode>().FirstOrDefault()?.InnerText;
        }

        // Header 0x1234, command and a sample count of 0 (endless), big-endian
        private void sendRDTCommand(UdpClient client, ushort command)
        {
            byte[] packet = { 0x12, 0x34, (byte)(command >> 8), (byte)command, 0, 0, 0, 0 };
            client.Send(packet, packet.Length, new IPEndPoint(SensorIP, RDT_PORT));
        }

        private void write(string query)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadString("http://" + SensorIP + "/set.cgi?" + query);
            }
        }
    }
}
