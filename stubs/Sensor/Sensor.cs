// Stand-in for the networked six-axis F/T sensor (a device), as a Net F/T or an Axia:
// HTTP 80 (/setting.htm, /netftapi2.xml, /set.cgi), RDT on UDP 49152, read-FT on TCP 49151, and telnet 23.
// Usage: SensorStandIn.exe <ip> [axia] [Fx Fy Fz Tx Ty Tz]; a new load (N, N-m) can be typed as six
// numbers a line on standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SensorStandIn
{
    public class Sensor
    {
        // Unit factors from N and N-m, in the viewer's list order
        static readonly double[] FORCE_FACTORS = { 1, 0.001, 0.22481, 0.10197, 101.97162, 0.000224809 };
        static readonly double[] TORQUE_FACTORS = { 1, 1000, 0.001, 0.737562, 10.197162, 8.85075 };
        static readonly string[] FORCE_NAMES = { "N", "kN", "lbf", "kgf", "gf", "klbf" };
        static readonly string[] TORQUE_NAMES = { "N-m", "N-mm", "kN-m", "lbf-ft", "kgf-cm", "lbf-in" };
        static readonly string[] FILTERS = { "No Filter", "838 Hz", "326 Hz", "152 Hz", "73 Hz", "35 Hz", "18 Hz", "8 Hz" };
        const int COUNTS_PER_UNIT = 1000000;
        const int GAGE_LIMIT = 8388607; // 24-bit gages; a gage counts 1000 a N or N-m of its axis

        public double[] load = new double[6];
        private readonly IPAddress address;
        private readonly bool axia;
        private readonly int[] bias = new int[6];
        private int forceUnit, torqueUnit, filter, rate = 100;
        private uint sequence;
        private readonly Dictionary<IPEndPoint, bool> streams = new Dictionary<IPEndPoint, bool>(); // true for gages
        private readonly UdpClient rdt;

        public static void Main(string[] args)
        {
            bool axia = args.Length > 1 && args[1] == "axia";
            Sensor sensor = new Sensor(IPAddress.Parse(args[0]), axia);
            double[] load = args.Skip(axia ? 2 : 1).Select(double.Parse).ToArray();
            if (load.Length == 6) sensor.load = load;
            Console.WriteLine((axia ? "Axia" : "Net F/T") + " stand-in at " + args[0]);
            for (string line; (line = Console.ReadLine()) != null;)
            {
                double[] typed = line.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(double.Parse).ToArray();
                if (typed.Length == 6) sensor.load = typed;
            }
            Thread.Sleep(Timeout.Infinite);
        }

        public Sensor(IPAddress address, bool axia)
        {
            this.address = address;
            this.axia = axia;
            rdt = new UdpClient(new IPEndPoint(address, 49152));
            serve(80, http);
            serve(49151, readFT);
            serve(23, telnet);
            run(receiveRDT);
            run(sendRDT);
        }

        private static void run(ThreadStart work)
        {
            new Thread(work) { IsBackground = true }.Start();
        }

        private void serve(int port, Action<TcpClient> handle)
        {
            TcpListener listener = new TcpListener(address, port);
            listener.Start();
            run(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    run(() => { try { using (client) handle(client); } catch (IOException) { } catch (SocketException) { } });
                }
            });
        }

        // F/T counts in the current units less the bias, then the raw gages
        private int[] counts(bool gages)
        {
            return load.Select((v, i) => gages ? clamp(v * 1000, GAGE_LIMIT)
                : clamp(v * (i < 3 ? FORCE_FACTORS[forceUnit] : TORQUE_FACTORS[torqueUnit]) * COUNTS_PER_UNIT, int.MaxValue) - bias[i]).ToArray();
        }

        private static int clamp(double value, int limit)
        {
            return (int)Math.Max(-limit, Math.Min(limit, Math.Round(value)));
        }

        private uint status()
        {
            // Only a gage at its limit makes the status nonzero in this stub; the device's status
            // word reports other conditions as well.
            return counts(true).Any(g => Math.Abs(g) == GAGE_LIMIT) ? 0x80010000u : 0;
        }

        // 36 bytes, big-endian: RDT sequence, F/T sequence, status, six counts
        private byte[] record(bool gages)
        {
            // One counter serves both sequence fields and every stream and read-FT reply. On the
            // device, the RDT sequence counts the packets of one stream and the F/T sequence
            // counts internal samples.
            uint n = ++sequence;
            return new[] { n, n, status() }.Concat(counts(gages).Select(c => (uint)c))
                .SelectMany(v => BitConverter.GetBytes(v).Reverse()).ToArray();
        }

        private void receiveRDT()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] command = rdt.Receive(ref from);
                if (command.Length < 8 || command[0] != 0x12 || command[1] != 0x34) continue;
                int code = command[2] << 8 | command[3];
                lock (streams)
                {
                    if (code == 0x0000) streams.Clear();
                    if (code == 0x0002 || code == 0x0102) streams[from] = code == 0x0102;
                }
                if (code == 0x0102) rdt.Send(record(true), 36, from);
            }
        }

        private void sendRDT()
        {
            while (true)
            {
                lock (streams)
                {
                    foreach (var stream in streams) rdt.Send(record(stream.Value), 36, stream.Key);
                }
                Thread.Sleep(1000 / rate);
            }
        }

        private void readFT(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            byte[] command = new byte[20];
            while (true)
            {
                for (int read = 0; read < 20; read += stream.Read(command, read, 20 - read) is int n && n > 0 ? n : throw new IOException()) ;
                if ((command[3] & 2) != 0)
                {
                    Array.Clear(bias, 0, 6);
                    counts(false).CopyTo(bias, 0);
                }
                stream.Write(record(false), 0, 36);
            }
        }

        private void telnet(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            Action<string> send = text => { byte[] bytes = Encoding.ASCII.GetBytes(text); stream.Write(bytes, 0, bytes.Length); };
            send("login: ");
            reader.ReadLine();
            send("password: ");
            reader.ReadLine();
            send("\r\n>");
            if (!reader.ReadLine().EndsWith("c 012345")) return;
            send("c 012345\r\nGage stream\r\nRate " + rate + " Hz\r\nGages 0 1 2 3 4 5\r\n\r\n");
            while (!client.Client.Poll(1000000 / rate, SelectMode.SelectRead))
            {
                send(string.Join(" ", counts(true).Select(g => (g & 0xFFFFFF).ToString("X6"))) + "\r\n");
            }
            reader.ReadLine(); // the line that ended the stream is read, so the session closes cleanly
        }

        private void http(TcpClient client)
        {
            StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
            string[] request = reader.ReadLine().Split(' ');
            while (reader.ReadLine() != "") ;
            string[] target = request[1].Split('?');
            string body;
            if (target[0] == "/setting.htm")
            {
                body = "<html><head><title>" + (axia ? "Axia" : "Net F/T") + " settings</title></head><body><form>\n<select name=\"setuserfilter\">"
                    + string.Concat(FILTERS.Select((f, i) => "<option value=\"" + i + "\">" + f + "</option>")) + "</select>\n</form></body></html>";
            }
            else if (target[0] == "/netftapi2.xml")
            {
                string filterName = axia ? "setiirshift" : "setuserfilter";
                int shift = axia ? 0 : 1; // a Net F/T counts its units from 1
                // Serial, calibration, counts per unit, ratings and MAC are fixed values or are
                // made from the address's last byte; they are not read from a stored calibration
                // as on the device.
                body = "<?xml version=\"1.0\"?><netft><serial>FT" + (20000 + address.GetAddressBytes()[3]) + "</serial><calibration>0</calibration><caltype>SI-660-60</caltype>"
                    + "<calforceunits>N</calforceunits><caltorqueunits>N-m</caltorqueunits><forceunits>" + FORCE_NAMES[forceUnit] + "</forceunits><torqueunits>" + TORQUE_NAMES[torqueUnit] + "</torqueunits>"
                    + "<forceunitsindex>" + (forceUnit + shift) + "</forceunitsindex><torqueunitsindex>" + (torqueUnit + shift) + "</torqueunitsindex>"
                    + "<countsperforce>" + COUNTS_PER_UNIT + "</countsperforce><countspertorque>" + COUNTS_PER_UNIT + "</countspertorque><maxratings>660,660,1980,60,60,60</maxratings>"
                    + "<dhcp>False</dhcp><mac>00:16:BD:00:00:" + address.GetAddressBytes()[3].ToString("X2") + "</mac><rdtenabled>True</rdtenabled><rdtrate>" + rate + "</rdtrate>"
                    + "<rdtbuffer>1</rdtbuffer><activeconfig>0</activeconfig><" + filterName + ">" + filter + "</" + filterName + "></netft>";
            }
            else if (target[0] == "/set.cgi")
            {
                foreach (string[] pair in target[1].Split('&').Select(p => p.Split('=')))
                {
                    if (pair[0] == "forceunitsindex") forceUnit = int.Parse(pair[1]);
                    if (pair[0] == "torqueunitsindex") torqueUnit = int.Parse(pair[1]);
                    if (pair[0] == "filter") filter = int.Parse(pair[1]);
                    if (pair[0] == "rdtrate") rate = int.Parse(pair[1]);
                    if (pair[0] == "biasvector") pair[1].Split(',').Select(int.Parse).ToArray().CopyTo(bias, 0);
                }
                body = "OK";
            }
            else
            {
                // Paths other than these three get a 404 from this stub; the device's web server
                // serves further pages.
                byte[] missing = Encoding.ASCII.GetBytes("HTTP/1.0 404 Not Found\r\nContent-Length: 0\r\n\r\n");
                client.GetStream().Write(missing, 0, missing.Length);
                return;
            }
            byte[] response = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: " + (body.StartsWith("<?xml") ? "text/xml" : "text/html")
                + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
            client.GetStream().Write(response, 0, response.Length);
        }
    }
}
