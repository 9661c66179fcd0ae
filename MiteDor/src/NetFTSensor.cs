using System;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
using ATINetFT;

namespace MiteDor
{
    //This is the class for a NetFT sensor It emulates the COM classes through interface IIxleDex
    public class NetFTSensor : IIxleDex
    {

        private const int NUM_GAGES = 6;  //NetFTs have 6 strain gages

        private const int RDT_PORT = 49152; //Port the NetFT listens on for RDT requests

        private string[] axisSuffix = { "x", "y", "z" }; //The end of axis name

        private int filter;  //The index of the filter used

        private string[] filterIndexes; //This string allows for the conversion of the filter selected index to the appropriate value

        private bool ftData = false; //Keeps track of whether we are streaming ft data or not.  Used to convert to app units in the readNextFrame

        private IPEndPoint ipeNetFT; //E ndpoint describing the NetFT IP Address where we can reach the NetFT

        private bool logging; //is the application logging data

        private NetFT netFt; //The netFT object that communicated with the NetFT wrapping its functionality

        private UdpClient netStream; //The stream between the NetFT and the application

        private int packetCounter; //Used to make sure we are receiving new packets

        private uint RDTCounter; //Counter of the number of RDT packets sent by NetFT object

        private uint rdtRate; //The rate at which RDT rate outputs.  250Hz should be max.

        private int[] readings; //RDT output after it has been parsed

        private string sensorType; //A string holding the type of the sensor we are connected to

        private bool sequencesStopped; //bool keeping track if RDT packet has stale data

        private string serialNum;

        private UInt32 status; //Most recent 32 bit status word from F/T sensor

        private TcpClient telnetSocket;

        private object threadLock = new object(); //Lock to reference between threads

        private UdpClient udpcReadData; //Udp client handling RDT datagram from NetFT

        private bool usingTelnet = false; //Whether or not we're using the telnet connection

        private BackgroundWorker bckgndNetData = new BackgroundWorker(); //BackgroundWorker to create a thread that handles any async requested actions whilst the app does whatever

        private StreamWriter streamWriter; //Stream writer object created if user requested to saved data.  Writes the RDT data to file

        private float m_CountsForce = 1;

        private float m_CountsTorque = 1;

        private object newDataLock = new object(); //lock object to reference between threads to handle new data 


        /// <summary>
        /// constructor that does initial setup of readings and connections between the app and the NetFT
        /// </summary>
        /// <param name="hostname"> hostname of NetFT you want to connect too.  ex '192.168.1.1.'</param>
        public NetFTSensor(string hostname)
        {
            readings = new int[NUM_GAGES];

            udpcReadData = new UdpClient();
            // Only the first whitespace-separated token of hostname is used, and it must be a
            // literal IP address for IPAddress.Parse.
            string primaryIP = hostname.Split()[0];

            try //try connecting to NetFT at hostname
            {

                udpcReadData.Client.ReceiveTimeout = 100;

                ipeNetFT = new IPEndPoint(IPAddress.Parse(primaryIP), RDT_PORT); //Hardcoded RDT port 49152

                netFt = new NetFT(IPAddress.Parse(primaryIP)); //Create netFT function that does grunt work - Builds and parses packets 

            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
                throw;
            }

            bckgndNetData.WorkerSupportsCancellation = true;
            bckgndNetData.WorkerReportsProgress = true; //Tells the BW that the thread will report progress
            bckgndNetData.DoWork += new DoWorkEventHandler(bckgndNetData_DoWork); //Tells BW where to point when buisness begins


            // The calibration counts are read once here. readNextFrame and the log use these
            // cached values, so they must be read again if the calibration or units change.
            m_CountsForce = netFt.readCalCountsPerForce(); //Counts per unit force 1,000,000 / N for a Net FT gamma sensor on SI units
            m_CountsTorque = netFt.readCalCountsPerTorque(); //Counts per unit torque 1,000,000 / N*m for a Net FT gamma sensor on SI units

            rdtRate = netFt.readSamplingRate(); //rdt rate

            filter = netFt.readPrebuiltLowpassFilterIndex(); //second order lowpass filter index

            logging = false; //Not logging at this point

            // The setting page is fetched here to tell a Net F/T from an Axia. If the page matches
            // neither name, sensorType stays null.
            string url = "http://" + ipeNetFT.Address?.ToString() + "/setting.htm";

            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);

            string htmlString = "";
            CredentialCache credentialCache = new CredentialCache();

            credentialCache.Add(new System.Uri(url), "basic", new NetworkCredential("<username>", "<password>"));
            request.Credentials = credentialCache;

            request.AllowAutoRedirect = false;
            request.Timeout = 10000;
            request.KeepAlive = false;

            // Any status code other than OK throws, so construction fails if the settings page
            // cannot be read.
            HttpWebResponse webResponse = (HttpWebResponse)request.GetResponse();

            if (HttpStatusCode.OK != webResponse.StatusCode)
            {
                throw new Exception("Bad response to requesting " + url + ": " + webResponse.StatusCode.ToString());
            }

            htmlString = new StreamReader(webResponse.GetResponseStream(), Encoding.ASCII).ReadToEnd();
            webResponse.Close();

            if (htmlString.Contains("Net F/T"))
            {
                sensorType = "Net F/T";
            }
            else if (htmlString.Contains("Axia"))
            {
                sensorType = "Axia";
            }

            serialNum = readSerialNumber();

        }


        /// <summary>
        /// biasing calls the NetFT bias command.  Should have F/T on
        /// </summary>
        public void bias()
        {
            //Assumes that a connection is made
            try
            {
                // The bias is sent as a TCP read-FT command. On failure the TCP interface is
                // reopened and the command is retried once before giving up.
                netFt.SendTCPReadFTCommand(0, false, true);
            }
            catch (Exception)
            {

                netFt.OpenTCPInterface();
                try
                {
                    netFt.SendTCPReadFTCommand(0, false, true);
                }
                catch (Exception)
                {
                    throw new Exception("Connection is not being made. Restart");
                }

            }
        }

        public void connect(string hostname)
        {
            netStream = netFt.startStreaming(); //Start the stream
        }

        public void disconnect()
        {

            netFt.stopRDTOutput();

        }

        public string[][] getCal()
        {

            string[] serialNumber = new string[2] { "Serial Number", netFt.readSerialNumber() };
            string[] calName = new string[2] { "Calibration", netFt.readSelectedCalibration() };
            string[] calType = new string[2] { "Calibration Type", netFt.readCalibrationType() };
            string[] forceUnits = new string[2] { "Force Units", netFt.readForceCalUnits() };
            string[] torqueUnits = new string[2] { "Torque Units", netFt.readTorqueCalUnits() };
            string[][] countsPerUnit = new string[2][] {new string[2]{ "Counts per Force", netFt.readCalCountsPerForce().ToString()}, new string[2] { "Counts per Torque", netFt.readCalCountsPerTorque().ToString()} };

            float[] sensingRange = netFt.readMaxRatings();
            string sensingRangeString = "";

            for(int i = 0; i < sensingRange.Length; i++)
            {
                sensingRangeString += sensingRange[i].ToString();
                if(i < sensingRange.Length-1)
                {
                    sensingRangeString += ", "; 
                }
            }

            string[] sensingRangeFinal = new string[2] { "Calibrated Sensing Range", sensingRangeString };

            string[] DHCPEnabled = new string[2] { "DHCP Enabled", netFt.readDHCPEnabled().ToString() };
            string[] IPAddress = new string[2] { "IP Address", netFt.SensorIP.ToString() };
            string[] MAC = new string[2] { "MAC Address", netFt.readMAC() };
            string[] RDTEnabled = new string[2] { "RDT Enabled", netFt.readRDTEnabled().ToString() };
            string[] RDTRate = new string[2] { "RDT Rate", netFt.readSamplingRate().ToString()};
            string[] RDTBufferSize = new string[2] { "RDT Buffer Size", netFt.readBufferedSize().ToString() };


            return new string[][] { serialNumber, calName, calType, forceUnits, torqueUnits, countsPerUnit[0], countsPerUnit[1], sensingRangeFinal, DHCPEnabled, IPAddress, MAC, RDTEnabled, RDTRate, RDTBufferSize };
        }

        /// <summary>
        /// This function returns the counts per unit force and torque
        /// </summary>
        /// <returns>String array of counts per force and torque</returns>
        public float[] getCounts()
        {
            return new float[] { m_CountsForce, m_CountsTorque };
        }

        /// <summary>
        /// Reads the filter currently set on the sensor and returns its index in the filter options
        /// </summary>
        public int getFilter()
        {

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("http://" + ipeNetFT.Address?.ToString() + "/netftapi2.xml");
            XmlNodeList nodeList;

            // Axia sensors report the filter under setiirshift, and other sensors report it under
            // setuserfilter.
            if (sensorType == "Axia")
            {
                nodeList = xmlDoc.GetElementsByTagName("setiirshift");
            }
            else
            {
                nodeList = xmlDoc.GetElementsByTagName("setuserfilter");
            }

            string filterString = nodeList[0].InnerText;

            // If the sensor's value is not among the parsed options, filter keeps its previous
            // value. Duplicate values resolve to the last matching index.
            for (int i = 0; i < filterIndexes.Length; i++)
            {
                if (filterIndexes[i] == filterString)
                {
                    filter = i;
                }
            }

            return filter;

        }

        public string[] getFilterOptions()
        {
            string url = "http://" + ipeNetFT.Address?.ToString() + "/setting.htm";

            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);

            string htmlString = "";
            CredentialCache credentialCache = new CredentialCache();

            credentialCache.Add(new System.Uri(url), "basic", new NetworkCredential("<username>", "<password>"));
            request.Credentials = credentialCache;

            request.AllowAutoRedirect = false;
            request.Timeout = 10000;
            request.KeepAlive = false;

            HttpWebResponse webResponse = (HttpWebResponse)request.GetResponse();

            if (HttpStatusCode.OK != webResponse.StatusCode)
            {
                throw new Exception("Bad response to requesting " + url + ": " + webResponse.StatusCode.ToString());
            }

            htmlString = new StreamReader(webResponse.GetResponseStream(), Encoding.ASCII).ReadToEnd();
            webResponse.GetResponseStream().Close();
            webResponse.Close();

            // This matches the select element named setuserfilter together with all of its option
            // children. If the page has no such list, FormatException is thrown.
            string filterPattern = @"<\s*select[^>]*name\s*=\s*""setuserfilter""[^>]*>((?:\s*<option[^>]*>[^<]*</option\s*>\s*)*)</select[^>]*>";

            Regex listBox = new Regex(filterPattern);
            Match match = listBox.Match(htmlString);
            if (!match.Success) throw new FormatException("No match for listbox.");

            string optionPattern = @"<\s*option[^>]*>([^<]*)</option\s*>";
            Regex optionRegex = new Regex(optionPattern);
            Match optionMatch = optionRegex.Match(match.Value);

            // The matches are counted first so that both arrays can be sized exactly before they
            // are filled from the first match again.
            int optionCount = 0;
            Match optionMatchCopy = optionMatch;

            while (optionMatchCopy.Success)
            {
                optionCount++;
                optionMatchCopy = optionMatchCopy.NextMatch();
            }

            string[] filterOptions = new string[optionCount];

            // filterIndexes is filled only here. getFilter and setFilter index into it, so
            // getFilterOptions must run before either of them.
            filterIndexes = new string[optionCount];

            optionCount = 0;
            while (optionCount < filterOptions.Length)
            {
                filterOptions[optionCount] = optionMatch.Groups[1].Value;

                // This relies on the option's value attribute sitting at character 15 of the
                // matched option tag. Two characters are taken and quotes are stripped, so a
                // one-digit value such as 5" is left as 5.
                string filterIndex = optionMatch.Groups[0].Value.Substring(15, 2);
                filterIndex = filterIndex.Replace("\"", "");

                filterIndexes[optionCount] = filterIndex;
                optionMatch = optionMatch.NextMatch();
                optionCount++;
            }

            return filterOptions;

        }

        /// <summary>
        /// Function that lets the user see what index of force units the sensor is currently using
        /// </summary>
        /// <returns>Current index</returns>
        public int getForceUnits()
        {

            if (sensorType == "Axia")
            {
                return netFt.readForceUnitsIndex();
            }
            // Net F/T unit indexes are reduced by one to start from zero, while Axia indexes are
            // returned unchanged.
            return netFt.readForceUnitsIndex() - 1;

        }

        /// <summary>
        /// Function that lets NET FT GUI get the force units and convert to SI before starting.
        /// </summary>
        /// <returns></returns>
        public string getForceUnitsString()
        {
            return netFt.readForceUnits();
        }

        public string getLogCalInfoString()
        {

            var calInfo = getCurrentCalInfoForLog();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Start Time: " + DateTime.Now.ToString());
            sb.AppendLine("RDT Sample Rate: " + calInfo[4]);

            sb.AppendLine("Force Units: " + calInfo[0]);
            sb.AppendLine("Counts per Unit Force: " + calInfo[2]);

            sb.AppendLine("Torque Units: " + calInfo[1]);
            sb.AppendLine("Counts per Unit Torque: " + calInfo[3]);

            sb.AppendLine("Status (hex), RDTSequence, F/T Sequence, Fx , Fy , Fz , Tx , Ty , Tz , Time ");

            return sb.ToString();
        }

        public int getNumGages()
        {
            return NUM_GAGES;
        }

        public string getPortName()
        {
            return netFt.SensorIP.ToString();
        }

        public uint getRDTRate()
        {
            rdtRate = netFt.readSamplingRate();
            return rdtRate;
        }

        public string getSensorType()
        {
            return sensorType;
        }

        public string GetSerialNumber()
        {
            return serialNum;
        }

        /// <summary>
        /// Getter function for the RDT status - Part of interface
        /// </summary>
        /// <returns> RDT status of last received packet</returns>
        public UInt32 getStatus()
        {
            return status;
        }

        /// <summary>
        /// Function that lets the user see what index of torque units the sensor is currently using
        /// </summary>
        /// <returns>Current index</returns>
        public int getTorqueUnits()
        {

            if (sensorType == "Axia")
            {
                return netFt.readTorqueUnitsIndex();
            }
            return netFt.readTorqueUnitsIndex() - 1;
        }

        /// <summary>
        /// Function that lets NET FT GUI get the torque units and convert to SI before starting.
        /// </summary>
        /// <returns></returns>
        public string getTorqueUnitsString()
        {
            return netFt.readTorqueUnits();
        }


        /// <summary>
        /// Writes to file
        /// </summary>
        public void logData(StreamWriter sw, bool append = false)
        {
            logging = true;
            streamWriter = sw;
        }

        /// <summary>
        /// For F/T streaming, we read until we have an empty line or timeout occurrs
        /// </summary>
        /// <param name="TimeOutMs">How long to read before timing out</param>
        /// <returns></returns>
        public string Read(int TimeOutMs)
        {

            if (!telnetSocket.Connected)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();

            Stopwatch sw = new Stopwatch();
            sw.Start();
            // The loop always runs for the full TimeOutMs, even once data has stopped arriving,
            // because it has no other exit.
            do
            {
                ParseTelnet(sb);
            } while (sw.ElapsedMilliseconds < TimeOutMs);
            sw.Reset();
            return sb.ToString();
        }

        /// <summary>
        /// Reads a single line - For Fx streaming
        /// </summary>
        /// <returns></returns>
        public string ReadLine()
        {
            if (!telnetSocket.Connected)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();

            do
            {
                int input = telnetSocket.GetStream().ReadByte();
                if (input == -1) return null; //The sensor closed the connection
                sb.Append((char)input);
            } while (!sb.ToString().EndsWith("\n"));
            return sb.ToString();
        }

        /// <summary>
        /// Returns the read max ratings off the NetFT
        /// </summary>
        /// <returns>float array representing max ratings</returns>
        public float[] readMaxRatings()
        {
            return netFt.readMaxRatings();
        }

        /// <summary>
        /// From the readings array of the NetFT class - It is an array of 32 bit ints
        /// </summary>
        /// <returns>See above</returns>
        public float[] readNextFrame()
        {

            // sequencesStopped is reported once as an exception and cleared, so the next call
            // returns a frame again unless the worker raises the flag anew.
            lock (newDataLock)
            {
                if (sequencesStopped)
                {
                    sequencesStopped = false;
                    throw new Exception("No new data packets are being received.   Retrying...");
                }
            }

            // The frame holds six axis values followed by the status word, giving seven entries in
            // all.
            float[] nextFrame = new float[(axisSuffix.Length * 2) + 1];
            int[] frame = readings; //The worker swaps in whole arrays, so this is one frame
            for (int i = 0; i < axisSuffix.Length * 2; i++)
            {

                //Returns readings in counts
                //We want to return units here
                nextFrame[i] = frame[i];

                // Gage data stays in raw counts. Only F/T streaming is converted to force and
                // torque units.
                if (ftData)
                {
                    if (i < axisSuffix.Length) //Forces
                    {
                        nextFrame[i] /= m_CountsForce; //Just taking digits
                    }
                    else
                    {
                        nextFrame[i] /= m_CountsTorque; //Just taking digits
                    }
                }

            }

            nextFrame[axisSuffix.Length * 2] = status;
            return nextFrame;
        }

        /// <summary>
        /// Accessor function for the serial number of the attached sensor
        /// </summary>
        /// <returns>String of serial number</returns>
        public string readSerialNumber()
        {
            return netFt.readSerialNumber();
        }

        /// <summary>
        /// Sets the lowpass filter to one of the options from getFilterOptions
        /// </summary>
        /// <param name="index">Index into the filter options</param>
        public void setFilter(int index)
        {

            netFt.writePrebuiltLowpassFilter(Int32.Parse(filterIndexes[index]));

        }

        /// <summary>
        /// This function sets what the units of measure are
        /// </summary>
        /// <param name="idx">Index of unit of measure associated with indexes parsed from getter function</param>
        /// <returns></returns>
        public void setForceUnits(int idx)
        {
            // Units are left unchanged on Axia sensors, so the call does nothing there.
            if (sensorType == "Axia")
            {
                return;
            }

            netFt.writeForceUnits(netFt.readActiveConfiguration(), idx);
         
        }

        public void setRDTRate(int rate)
        {
            // A running worker is stopped before the rate is written and is then restarted in the
            // same mode, chosen by ftData.
            bool restart = false;
            if (bckgndNetData.IsBusy)
            {
                restart = true;
                stopStreaming();
            }
            netFt.writeSamplingRate((uint)rate);
            rdtRate = (uint)rate;

            if (restart)
            {
                if (ftData)
                    streamFT();
                else
                    streamGage();
            }
        }

        /// <summary>
        /// This function sets what the units of measure are
        /// </summary>
        /// <param name="idx">Index of unit of measure associated with indexes parsed from getter function</param>
        public void setTorqueUnits(int idx)
        {
            if (sensorType == "Axia")
            {
                return;
            }

            netFt.writeTorqueUnits(netFt.readActiveConfiguration(), idx);
        }

        /// <summary>
        /// Called from thread if you tell the application you don't want to keep recording
        /// </summary>
        public void stopLogData()
        {
            try
            {
                // logging is cleared before closing, so the worker stops writing even when no
                // writer was ever set.
                logging = false;
                streamWriter.Close();
            }
            catch (NullReferenceException) //thrown if trying to close stream that is not open.
            {
                //we are ok
            }
        }

        /// <summary>
        /// Called from RDT object when it wants to stop streaming
        /// </summary>
        public void stopStreaming()
        {
            lock (threadLock)
            {
                if (usingTelnet)
                {
                    // Cancellation is requested first. The line break and the pause are then sent
                    // and waited out before the socket is closed.
                    bckgndNetData.CancelAsync();
                    Write("\r\n");
                    Thread.Sleep(50);
                    telnetSocket.Close();
                }
                else
                {
                    netFt.stopRDTOutput();
                    bckgndNetData.CancelAsync();
                }
                // The cancelled worker reports its end later, on the caller's thread, and stays busy
                // until then, so the next stream gets a worker of its own.
                bckgndNetData = new BackgroundWorker { WorkerSupportsCancellation = true, WorkerReportsProgress = true };
                bckgndNetData.DoWork += new DoWorkEventHandler(bckgndNetData_DoWork);




                // Stopping the stream also ends logging and closes the writer that logData was
                // given.
                if (logging)
                {
                    logging = false;
                    streamWriter?.Close();
                }
            }

        }

        /// <summary>
        /// For any NetFT type, sends RDT command to stream forces in SI units
        /// </summary>
        public void streamFT()
        {

            usingTelnet = false;

            // stopStreaming is called after usingTelnet is cleared, so it takes the RDT branch and
            // stops RDT output rather than closing a telnet socket.
            stopStreaming(); //If we're currently streaming somewhere else,  shut it down before we get started again

            Byte[] sendBytes = new Byte[8];

            //Command header is 0x1234 followed by 0x0002 to indicate F/T output
            BitConverter.GetBytes(33567762).CopyTo(sendBytes, 0);

            udpcReadData.Send(sendBytes, sendBytes.Length, ipeNetFT);

            packetCounter = 0;

            if (!bckgndNetData.IsBusy)
            {
                bckgndNetData.RunWorkerAsync();
            }


            // ftData is set only after the worker starts. Frames read in between are still treated
            // according to the previous mode.
            ftData = true;
        }

        /// <summary>
        /// Streams raw gage data: over RDT for a Net F/T, otherwise over the telnet connection
        /// </summary>
        public void streamGage()
        {

            if (sensorType.Equals("Net F/T"))
            {
                usingTelnet = false;

                stopStreaming(); //If we're currently streaming somewhere else,  shut it down before we get started again

                Byte[] sendBytes = new Byte[8] { 0x12, 0x34, 0x01, 0x02, 0x00, 0x00, 0x00, 0x00 };

                udpcReadData.Send(sendBytes, sendBytes.Length, ipeNetFT);

                IPEndPoint replyEndPoint = new IPEndPoint(IPAddress.Any, 0);
                // This blocks until a reply arrives or the 100 ms receive timeout set in the
                // constructor expires. A timeout throws a SocketException.
                udpcReadData.Receive(ref replyEndPoint);
                packetCounter = 0;

                if (!bckgndNetData.IsBusy)
                {
                    bckgndNetData.RunWorkerAsync();
                }

                ftData = false;
            }
            else
            {
                stopStreaming(); //If we're currently streaming somewhere else,  shut it down before we get started again

                usingTelnet = true;

                telnetSocket = new TcpClient();

                // Sensors other than the Net F/T stream their gages over telnet on port 23 instead
                // of RDT.
                telnetSocket.Connect(ipeNetFT.Address, 23);

                string r = Read(100);
                // Each prompt is recognised only by trailing text ending in a colon, read within a
                // 100 ms window.
                if (!r.TrimEnd().EndsWith(":"))
                    throw new Exception("Failed to connect : no login prompt");

                WriteLine("<username>");

                r += Read(100);
                if (!r.TrimEnd().EndsWith(":"))
                    throw new Exception("Failed to connect : no password prompt");

                //Login with password
                WriteLine("<password>");

                //Return is junk - 255 253 1
                Read(100);

                WriteLine("c 012345");
                // Five lines are read and discarded after the stream command, before the worker
                // starts parsing data lines.
                for (int i = 0; i < 5; i++)
                {
                    ReadLine();
                }

                if (!bckgndNetData.IsBusy)
                {
                    bckgndNetData.RunWorkerAsync();
                }

                ftData = false;
            }

        }



        /// <summary>
        /// Clears the bias vector on the sensor
        /// </summary>
        public void unbias()
        {
            // Writing six zeros clears the bias vector.
            netFt.writeBiasVector(new Int16[6]);
        }

        /// <summary>
        /// For Fx streaming
        /// </summary>
        /// <param name="cmd"></param>
        public void Write(string cmd)
        {
            if (!telnetSocket.Connected)
            {
                return;
            }

            // The escape sequence is applied to the command text before it is ASCII-encoded and
            // written.
            byte[] buf = System.Text.Encoding.ASCII.GetBytes(cmd.Replace("\0xFF", "\0xFF\0xFF"));
            telnetSocket.GetStream().Write(buf, 0, buf.Length);
        }

        /// <summary>
        /// This is used for the Fx Streaming commands.
        /// </summary>
        /// <param name="cmd"></param>
        public void WriteLine(string cmd)
        {
            Write(cmd + "\r\n");
        }

        /// <summary>
        /// Function that does the work that translates the network byte array to an host byte order int
        /// </summary>
        /// <param name="abSource"></param>
        /// <param name="iStart"></param>
        /// <param name="iSize"></param>
        /// <returns>byte array converted to host byte outer int</returns>
        private static byte[] networkToHostOrderSubArray(byte[] abSource, int iStart, int iSize)
        {
            byte[] abReturn = new byte[iSize];
            for (int i = 0; i < iSize; i++)
                abReturn[i] = abSource[i + iStart];

            // The wire bytes are big-endian, so they are reversed only on a little-endian host
            // before BitConverter reads them.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(abReturn);

            return abReturn;
        }

        /// <summary>
        /// This function handles all the computation that must be done by the thread that handles the
        /// incoming RDT messages from the sensor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bckgndNetData_DoWork(object sender, DoWorkEventArgs e)
        {

            BackgroundWorker worker = sender as BackgroundWorker;
            int tempCounter = -1; //Check to make sure we have new packet this iteration of loop either udp or telnet
            int lagCounter = 0;
            while ((!worker.CancellationPending))
            {
                try
                {
                    // A read is attempted only while packetCounter differs from tempCounter. Both
                    // the idle branch below and a successful packet keep them apart, so this
                    // normally passes on every iteration.
                    if (packetCounter != tempCounter)
                    {
                        tempCounter = packetCounter;
                        if (!usingTelnet)
                        {

                            //We got something
                            if (udpcReadData.Available > 0)
                            {

                                //Receive the datagram from udp
                                IPEndPoint senderEndPoint = new IPEndPoint(IPAddress.Any, 0);
                                Byte[] receiveBytes = udpcReadData.Receive(ref senderEndPoint);

                                //Only accept complete RDT packets (12 byte header + 6 gages * 4 bytes) sent by the sensor
                                if (!senderEndPoint.Address.Equals(ipeNetFT.Address) || receiveBytes.Length < 12 + (NUM_GAGES * 4))
                                {
                                    continue;
                                }

                                packetCounter++;
                                lagCounter = 0;

                                //Convert the 24 bytes after the header to a new readings array (int = 4bytes * 6axes = 24bytes)
                                int[] newReadings = new int[NUM_GAGES];
                                for (int i = 0; i < NUM_GAGES; i++)
                                {
                                    // Each gage is a big-endian 32-bit count. Gage i starts at
                                    // byte 12 + 4*i, so gage 5 occupies bytes 32 to 35.
                                    newReadings[i] = BitConverter.ToInt32(networkToHostOrderSubArray(receiveBytes, 12 + (i * 4), 4), 0);
                                }
                                readings = newReadings; //Swapped in whole, as in the telnet branch

                                //Bytes 8 to 11 are the status
                                status = BitConverter.ToUInt32(networkToHostOrderSubArray(receiveBytes, 8, 4), 0);
                                // Bytes 0 to 3 hold the sensor's own RDT sequence. In the log it
                                // sits beside packetCounter, which counts only the packets
                                // accepted here.
                                RDTCounter = BitConverter.ToUInt32(networkToHostOrderSubArray(receiveBytes, 0, 4), 0);

                                //Are we logging data - If so we need to recording current reading - status - and time in that order
                                if (logging)
                                {
                                    //Write status, sequences, readings and time
                                    DateTime now = DateTime.Now;
                                    String format = "HH:mm:ss.fff";  //We want hours : minutes :seconds : milliseconds

                                    //Status as hex string
                                    string toLog = "";
                                    toLog += status.ToString("X8") + ", ";
                                    toLog += packetCounter.ToString() + ", ";
                                    toLog += RDTCounter.ToString() + ", ";

                                    for (int i = 0; i < NUM_GAGES; i++)
                                    {
                                        if (i < 3)
                                        {
                                            // The first three gages are divided by counts per
                                            // force and the last three by counts per torque. With
                                            // 1,000,000 counts per N, a reading of 2,500,000 logs
                                            // as 2.5.
                                            toLog += (readings[i] / m_CountsForce) + ", "; //Getting units in Newtons
                                        }
                                        else
                                        {
                                            toLog += (readings[i] / m_CountsTorque) + ", ";  //In Newton force * meters
                                        }

                                    }

                                    toLog += now.ToString(format) + ", ";

                                    streamWriter.WriteLine(toLog);


                                }

                            }
                            else
                            {
                                lagCounter++; //No packets in buffer.
                            }

                        }
                        else
                        {

                            // The telnet read runs under threadLock, the same lock stopStreaming
                            // takes before closing the socket, so the socket is never closed in
                            // the middle of a line read.
                            lock (threadLock)
                            {

                                string data = ReadLine();

                                // ReadLine returns null when the socket reports it is not
                                // connected or the sensor closed it, which ends the worker loop.
                                if (data == null) //Connection is closed
                                {

                                    break;
                                }
                                packetCounter++;
                                lagCounter = 0;

                                data = data.TrimStart('>');  //strip the prompt

                                string[] dataArr = data.Split(new char[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);  //Convert to string array seperated by whitespace character

                                int[] intArr = new int[dataArr.Length];
                                // Only the first NUM_GAGES fields are converted. A line with fewer
                                // than six hex fields throws here before readings is replaced.
                                for (int i = 0; i < NUM_GAGES; i++)
                                {
                                    int temp = Convert.ToInt32(dataArr[i], 16); //convert from hex

                                    // The gages arrive as 24-bit two's complement hex. Values
                                    // above 8388607 are negative, so "FFFFFF" (16777215) becomes
                                    // -1 and "800000" becomes -8388608.
                                    if (temp > 8388607)
                                    {
                                        temp -= 16777216;
                                    }

                                    intArr[i] = temp;
                                }

                                // The whole array is swapped in at once, so readNextFrame sees
                                // either the old frame or the new one and never a half-filled
                                // array.
                                readings = intArr;
                            }

                        }
                    }
                    else
                    {
                        lagCounter++;

                        // At about 10 ms of sleep per idle pass, more than 100 passes is roughly a
                        // second or more without a packet. The flag is raised under newDataLock
                        // because readNextFrame reads and clears it on the caller's thread.
                        if (lagCounter > 100)
                        {
                            lock (newDataLock)
                            {
                                Console.WriteLine(lagCounter);
                                sequencesStopped = true;
                            }
                            // The count restarts, so a continued silence raises the flag again
                            // about once per hundred idle passes, not once per pass.
                            lagCounter = 0;
                        }
                        // Decrementing tempCounter keeps it different from packetCounter, so the
                        // next pass tries to read again after the sleep instead of staying in the
                        // idle branch.
                        tempCounter--;
                        Thread.Sleep(10);

                    }
                }
                catch (SocketException)
                {

                }
            }

        }

        private string[] getCurrentCalInfoForLog()
        {

            // These positions follow the row order returned by getCal: 3 and 4 are the units, 5
            // and 6 the counts, and 12 the RDT rate.
            string[][] calInfoToGrab = getCal();

            string[] info = new string[5];

            info[0] = calInfoToGrab[3][1]; //String to get force units

            info[1] = calInfoToGrab[4][1]; //String to get torque units

            info[2] = calInfoToGrab[5][1]; //String to get counts per force

            info[3] = calInfoToGrab[6][1]; //String to get counts per torque

            info[4] = calInfoToGrab[12][1]; //String to get rdtSampleRate 

            return info;
        }

        private void ParseTelnet(StringBuilder sb)
        {
            while (telnetSocket.Available > 0)
            {
                int input = telnetSocket.GetStream().ReadByte();
                switch (input)
                {
                    case -1:
                        break;
                    // This handles telnet negotiation. Every option is refused except SGA, which
                    // is accepted, and option bytes never reach sb.
                    case (int)Verbs.IAC:
                        // interpret as command
                        int inputverb = telnetSocket.GetStream().ReadByte();
                        if (inputverb == -1) break;
                        switch (inputverb)
                        {
                            case (int)Verbs.IAC:
                                //literal IAC = 255 escaped, so append char 255 to string
                                sb.Append((char)inputverb);
                                break;
                            case (int)Verbs.DO:
                            case (int)Verbs.DONT:
                            case (int)Verbs.WILL:
                            case (int)Verbs.WONT:
                                // reply to all options with "WONT", unless it is SGA (suppres go ahead)
                                int inputoption = telnetSocket.GetStream().ReadByte();
                                if (inputoption == -1) break;
                                telnetSocket.GetStream().WriteByte((byte)Verbs.IAC);
                                if (inputoption == (int)Options.SGA)
                                    telnetSocket.GetStream().WriteByte(inputverb == (int)Verbs.DO ? (byte)Verbs.WILL : (byte)Verbs.DO);
                                else
                                    telnetSocket.GetStream().WriteByte(inputverb == (int)Verbs.DO ? (byte)Verbs.WONT : (byte)Verbs.DONT);
                                telnetSocket.GetStream().WriteByte((byte)inputoption);
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        sb.Append((char)input); //Standard char
                        break;
                }
            }
        }
    }

}
