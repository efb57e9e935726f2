/*
 * Exchanges framed UDP packets with controller panels. Request methods such as Discover, Reset,
 * GetIO and SetMACAddress only build a packet and queue it, while one background thread started by
 * StartServer both receives replies and sends queued packets. Every packet built here starts with
 * four preamble bytes, then a command byte at index 4 and a total length at index 5, and the
 * thread sends exactly buffer[5] bytes to the bound port on the target address. Replies are
 * decoded in ParseReceiveBuffer and written to form1, and Discover2 results are also pushed to
 * form3 as grid rows. Four dictionaries record the replies already shown so that repeats are
 * logged once, and each request method clears its matching dictionary so the next replies show
 * again. Requests are queued only after StartServer has bound the socket, and StopServer ends the
 * thread and closes the socket.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Windows.Forms;

namespace ACCESS_TEST
{
    public class UDPServer
    {
        /********************************************************
         * Define variables and constants
         ********************************************************/
        private Form1 form1 = null;
        /// <summary>
        /// Used only to add one grid row through AddUpdateGrid for each new Discover2 reply.
        /// </summary>
        private Form3 form3 = null;
        /// <summary>
        /// Local address and port to bind. The port also becomes the destination port of every
        /// outgoing packet, because the thread reads it back from the bound socket.
        /// </summary>
        private IPEndPoint ipNport = null;
        /// <summary>
        /// Null whenever the server is not running. Request methods test it before queuing, and
        /// StopServer uses it to tell whether there is anything to stop.
        /// </summary>
        private UdpClient udpClient = null;
        /// <summary>
        /// Used by the constructors that take no port. Changing it later does not affect servers
        /// already constructed, since the endpoint is built in the constructor.
        /// </summary>
        public static int DEFAULT_PORT = 9781;
        // Where broadcasts go: the appSettings entry BroadcastAddress of the program's config,
        // IPAddress.Broadcast (255.255.255.255) when it is unset.
        private static IPAddress broadcastAddress = string.IsNullOrEmpty(ConfigurationManager.AppSettings["BroadcastAddress"]) ?
            IPAddress.Broadcast : IPAddress.Parse(ConfigurationManager.AppSettings["BroadcastAddress"]);
        /// <summary>
        /// Starts true, so request methods refuse to queue anything until StartServer launches the
        /// thread. The thread checks it once per loop pass, so a stop is seen after at most one
        /// Poll wait plus the work of that pass.
        /// </summary>
        private bool stopServer = true;
        /// <summary>
        /// The single thread running ServerThreadStart, which both receives and sends. It is null
        /// while the server is stopped.
        /// </summary>
        private Thread serverThread = null;

        /// <summary>
        /// The thread sends only NoAction messages; it dequeues a message with any other action and
        /// drops it without sending.
        /// </summary>
        public enum MessageAction
        {
            NoAction    = 0,
            Reserved    = 1
        };

        /// <summary>
        /// One outgoing request: the destination address plus the complete framed packet. The
        /// thread reads the command from buffer[4] and the number of bytes to send from buffer[5].
        /// </summary>
        public class QueueMessage
        {
            public MessageAction action = MessageAction.NoAction;

            public IPAddress ipAddress = null;

            public byte[] buffer = null;
        };

        /// <summary>
        /// Filled by request methods on the callers' threads and drained by the server thread,
        /// which takes at most one message per loop pass.
        /// </summary>
        private ConcurrentQueue<QueueMessage> msgQueue = new ConcurrentQueue<QueueMessage>();

        /// <summary>
        /// Guards only the stopServer flag; each dictionary is locked on itself instead.
        /// </summary>
        private readonly object syncLock = new object();

        /// <summary>
        /// Keys are "name, mac:…" strings built from Discover replies, with null values; a key that
        /// is present means that reply was already logged. Discover clears it.
        /// </summary>
        private Dictionary<string, byte[]> discoverHash = new Dictionary<string, byte[]>();

        /// <summary>
        /// Keys are the full decoded text of Discover2 replies, so a panel is logged again whenever
        /// any field of its reply changes. Discover2 clears it.
        /// </summary>
        private Dictionary<string, byte[]> discover2Hash = new Dictionary<string, byte[]>();

        /// <summary>
        /// Maps each source IP string to the re-serialized bytes of its last LogExtInfo record; a
        /// new record is logged only if it differs. GetLog clears it for all panels or for one.
        /// </summary>
        private Dictionary<string, byte[]> idExtInfoHash = new Dictionary<string, byte[]>();

        /// <summary>
        /// Maps each source IP string to the four I/O bytes last logged for it. GetIO clears it for
        /// all panels or for one.
        /// </summary>
        private Dictionary<string, byte[]> ioInfoHash = new Dictionary<string, byte[]>();

        /********************************************************
         * Constructors
         ********************************************************/
        public UDPServer(Form1 inForm1, Form3 inForm3)
        {
            // Binds to every local IPv4 address on DEFAULT_PORT. Nothing is opened until
            // StartServer is called.
            form1 = inForm1;
            form3 = inForm3;
            ipNport = new IPEndPoint(IPAddress.Any, DEFAULT_PORT);
        }

        /// <summary>
        /// Binding to one address also makes ParseReceiveBuffer drop datagrams whose source is that
        /// same address, such as this host's own broadcasts coming back.
        /// </summary>
        public UDPServer(Form1 inForm1, Form3 inForm3, IPAddress serverIP)
        {
            form1 = inForm1;
            form3 = inForm3;
            ipNport = new IPEndPoint(serverIP, DEFAULT_PORT);
        }

        public UDPServer(Form1 inForm1, Form3 inForm3, int port)
        {
            form1 = inForm1;
            form3 = inForm3;
            ipNport = new IPEndPoint(IPAddress.Any, port);
        }

        public UDPServer(Form1 inForm1, Form3 inForm3, IPAddress serverIP, int port)
        {
            form1 = inForm1;
            form3 = inForm3;
            ipNport = new IPEndPoint(serverIP, port);
        }

        /********************************************************
         * Destructor
         ********************************************************/
        ~UDPServer()
        {
            // Runs on the finalizer thread if the object is collected without StopServer having
            // been called; when udpClient is already null it does nothing.
            StopServer();
        }

        /********************************************************
         * Compare byte arrays
         ********************************************************/
        public bool CompareByteArrays(byte[] a1, byte[] b1, int count)
        {
            // Arrays of different lengths never match, whatever count is. Example: {1,2,3} against
            // {1,2,4} is true with count 2 and false with count 3.
            if (a1.Length == b1.Length)
            {
                // A count larger than the arrays is clamped, so count 10 on two 4-byte arrays
                // compares all 4 bytes. A count of 0 makes any two equal-length arrays match.
                if (a1.Length < count) count = a1.Length;

                int i = 0;

                while ((i < count) && (a1[i] == b1[i])) i++;

                // i stops at the first index that differs, so it equals count only when every
                // compared byte matched.
                if (i == count) return true;
            }

            return false;
        }

        /********************************************************
         * Start server
         ********************************************************/
        public void StartServer()
        {
            try
            {
                // The client is created unbound so that the reuse options can be set before Bind.
                udpClient = new UdpClient();

                // Together with ReuseAddress, this lets another socket on this host bind the same
                // port at the same time.
                udpClient.ExclusiveAddressUse = false;

                udpClient.Client.SetSocketOption
                    (SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

                // Throws if the address or port cannot be bound; the catch below turns that into a
                // log line and a null udpClient.
                udpClient.Client.Bind(ipNport);
            }
            catch
            {
                form1.writeInfo("UDP Server start error!!! port:" + ipNport.Port.ToString());

                // Releases the socket that was created before the failed bind.
                if (udpClient != null) udpClient.Close();
                udpClient = null;
            }

            // Only a bound socket starts the thread. On failure udpClient is null, so request
            // methods return early.
            if (udpClient != null)
            {
                // Cleared before Start so that the thread's first read of the flag sees the server
                // as running; if it were still true, the loop would never run.
                stopServer = false;

                serverThread = new Thread(ServerThreadStart);

                serverThread.Start();
            }
        }

        /********************************************************
         * Stop server
         ********************************************************/
        public void StopServer()
        {
            // Returns at once when udpClient is null, so repeated calls, and the finalizer call
            // after an explicit stop, do nothing.
            if (udpClient != null)
            {
                lock (syncLock)
                {
                    // The thread sees the flag at the end of its current loop pass, normally
                    // within one 100 ms Poll wait.
                    stopServer = true;
                }

                // Waits up to one second for the loop to notice the flag and return.
                serverThread.Join(1000);

                // If the thread is still inside a pass after one second, it is aborted instead of
                // being waited on further.
                if (serverThread.IsAlive)
                {
                    serverThread.Abort();
                }

                serverThread = null;

                // The socket is closed only after the thread has ended or been aborted.
                udpClient.Close();

                udpClient = null;
            }
        }

        /********************************************************
         * Discover
         ********************************************************/
        public void Discover()
        {
            // Copies the flag under the lock into a local; every request method starts with the
            // same pattern.
            bool toExit = false;

            lock (syncLock)
            {
                toExit = stopServer;
            }

            // Returns silently when the server is not running, so nothing is queued and no error
            // is reported.
            if ((udpClient == null) || toExit) return;

            // Queues three identical broadcasts. Because the thread's Discover branch resets
            // sendTime, they leave at least 100 ms apart.
            for (int i = 0; i < 3; i++)
            {
                QueueMessage queueMsg = new QueueMessage();

                queueMsg.action = MessageAction.NoAction;

                queueMsg.ipAddress = broadcastAddress;

                // Only the header is sent: the preamble, command byte 0x12 at index 4 and the
                // length HEADER_SIZE at index 5. Any bytes past index 5 stay zero.
                queueMsg.buffer = new byte[Definitions.HEADER_SIZE];

                queueMsg.buffer[0] = Definitions.PREAMBULE_0;
                queueMsg.buffer[1] = Definitions.PREAMBULE_1;
                queueMsg.buffer[2] = Definitions.PREAMBULE_2;
                queueMsg.buffer[3] = Definitions.PREAMBULE_3;
                queueMsg.buffer[4] = 0x12;
                queueMsg.buffer[5] = Definitions.HEADER_SIZE;

                msgQueue.Enqueue(queueMsg);
            }

            // Forgets all earlier Discover replies, so every panel that answers this round is
            // logged again, even if it answered before.
            RemoveDiscoverHash(true, "");
        }

        /********************************************************
         * Discover2
         ********************************************************/
        public void Discover2(bool generateKey)
        {
            bool toExit = false;

            lock (syncLock)
            {
                toExit = stopServer;
            }

            if ((udpClient == null) || toExit) return;

            // Three copies are queued and, as with Discover, the thread spaces them at least 100
            // ms apart.
            for (int i = 0; i < 3; i++)
            {
                QueueMessage queueMsg = new QueueMessage();

                queueMsg.action = MessageAction.NoAction;

                queueMsg.ipAddress = broadcastAddress;

                // Seven bytes: the header with command 0x40 and length 7, then a flag byte at
                // index 6 that the thread copies into the packet it sends.
                queueMsg.buffer = new byte[7];

                queueMsg.buffer[0] = Definitions.PREAMBULE_0;
                queueMsg.buffer[1] = Definitions.PREAMBULE_1;
                queueMsg.buffer[2] = Definitions.PREAMBULE_2;
                queueMsg.buffer[3] = Definitions.PREAMBULE_3;
                queueMsg.buffer[4] = 0x40;
                queueMsg.buffer[5] = 0x07;
                queueMsg.buffer[6] = 0;
                // Only the first of the three copies carries 1 when generateKey is set; the second
                // and third copies always carry 0.
                if (i == 0 && generateKey) queueMsg.buffer[6] = 1;

                msgQueue.Enqueue(queueMsg);
            }

            // Clears all remembered Discover2 replies, so every answer to this round reaches form1
            // and the form3 grid again.
            RemoveDiscover2Hash(true, "");
        }

        /********************************************************
         * Reset
         ********************************************************/
        public void Reset(bool allPanels, string ipStr, int resetMemory)
        {
            bool toExit = false;

            lock (syncLock)
            {
                toExit = stopServer;
            }

            if ((udpClient == null) || toExit) return;

            QueueMessage queueMsg = new QueueMessage();

            queueMsg.action = MessageAction.NoAction;

            // allPanels selects the broadcast address and ignores ipStr. Otherwise ipStr must
            // parse as an IP address, or IPAddress.Parse throws to the caller before anything is
            // queued.
            if (allPanels)
            {
                queueMsg.ipAddress = broadcastAddress;
            }
            else
            {
                queueMsg.ipAddress = IPAddress.Parse(ipStr);
            }

            queueMsg.buffer = new byte[7];

            queueMsg.buffer[0] = Definitions.PREAMBULE_0;
            queueMsg.buffer[1] = Definitions.PREAMBULE_1;
            queueMsg.buffer[2] = Definitions.PREAMBULE_2;
            queueMsg.buffer[3] = Definitions.PREAMBULE_3;
            queueMsg.buffer[4] = 0x13;
            queueMsg.buffer[5] = 0x07;
            // The cast keeps only the low 8 bits, so 1 stays 1, 256 becomes 0 and 300 becomes 44.
            queueMsg.buffer[6] = (byte)resetMemory;

            // Queued once. The thread's Reset branch does not update sendTime, so the next queued
            // message can follow on the very next loop pass.
            msgQueue.Enqueue(queueMsg);
        }

        /********************************************************
         * GetLog
         ********************************************************/
        public void GetLog(bool allPanels, string ipStr)
        {
            bool toExit = false;

            lock (syncLock)
            {
                toExit = stopServer;
            }

            if ((udpClient == null) || toExit) return;

            QueueMessage queueMsg = new QueueMessage();

            queueMsg.action = MessageAction.NoAction;

            if (allPanels)
            {
                queueMsg.ipAddress = broadcastAddress;
            }
            else
            {
                queueMsg.ipAddress = IPAddress.Parse(ipStr);
            }

            // A header-only request whose command byte comes from LogExtInfo.LogExtInfoCmdId.
            queueMsg.buffer = new byte[Definitions.HEADER_SIZE];

            queueMsg.buffer[0] = Definitions.PREAMBULE_0;
            queueMsg.buffer[1] = Definitions.PREAMBULE_1;
            queueMsg.buffer[2] = Definitions.PREAMBULE_2;
            queueMsg.buffer[3] = Definitions.PREAMBULE_3;
            queueMsg.buffer[4] = LogExtInfo.LogExtInfoCmdId;
            queueMsg.buffer[5] = Definitions.HEADER_SIZE;

            msgQueue.Enqueue(queueMsg);

            // allPanels doubles as the clear flag: a broadcast wipes every panel's last log
            // record, and a single-panel request removes only the entry keyed by ipStr. Either
            // way, the next record from those panels is always logged.
            RemoveIdExtInfoHash(allPanels, ipStr);
        }

        /********************************************************
         * GetIO
         ********************************************************/
        public void GetIO(bool allPanels, string ipStr)
        {
            bool toExit = false;

            lock (syncLock)
            {
                toExit = stopServer;
            }

            if ((udpClient == null) || toExit) return;

            QueueMessage queueMsg = new QueueMessage();

            queueMsg.action = MessageAction.NoAction;

            if (allPanels)
            {
                queueMsg.ipAddress = broadcastAddress;
            }
            else
            {
                queueMsg.ipAddress = IPAddress.Parse(ipStr);
            }

            queueMsg.buffer = new byte[Definitions.HEADER_SIZE];

            queueMsg.buffer[0] = Definitions.PREAMBULE_0;
            queueMsg.buffer[1] = Definitions.PREAMBULE_1;
            queueMsg.buffer[2] = Definitions.PREAMBULE_2;
            queueMsg.buffer[3] = Definitions.PREAMBULE_3;
            // Command 0x11 is the byte ServerThreadStart matches to its GetIO branch.
            // ParseReceiveBuffer decodes I/O state from packets with command 0x16 and tracks it in
            // ioInfoHash, which is reset below.
            queueMsg.buffer[4] = 0x11;
            queueMsg.buffer[5] = Definitions.HEADER_SIZE;

            msgQueue.Enqueue(queueMsg);

            RemoveIoInfoHash(allPanels, ipStr);
        }

        /********************************************************
         * SetMACAddress
         ********************************************************/
        public void SetMACAddress(string key, string macAddress, string newMACAddress, string newNetBiosName, string newIpAddress, string newSubnetMask, string newGateway, string newDHCPIpGleaning)
        {
            bool toExit = false;

            lock (syncLock)
            {
                toExit = stopServer;
            }

            if ((udpClient == null) || toExit) return;

            // The same 51-byte packet is built and queued three times. Every pass reparses all
            // inputs, so bad input throws on the first pass and nothing is queued.
            for (int i = 0; i < 3; i++)
            {
                QueueMessage queueMsg = new QueueMessage();

                queueMsg.action = MessageAction.NoAction;

                queueMsg.ipAddress = broadcastAddress;

                // Layout: bytes 0–3 preamble, 4 command 0x42, 5 length 51, 6–9 key, 10–15 current
                // MAC, 16–21 new MAC, 22–37 NetBIOS name, 38–41 IP, 42–45 subnet mask, 46–49
                // gateway, 50 DHCP byte.
                queueMsg.buffer = new byte[51];

                queueMsg.buffer[0] = Definitions.PREAMBULE_0;
                queueMsg.buffer[1] = Definitions.PREAMBULE_1;
                queueMsg.buffer[2] = Definitions.PREAMBULE_2;
                queueMsg.buffer[3] = Definitions.PREAMBULE_3;
                queueMsg.buffer[4] = 0x42;
                queueMsg.buffer[5] = 51;

                // key is decimal text parsed as a UInt32 and stored in the machine's byte order;
                // on a little-endian host "12345" (0x3039) becomes 39 30 00 00. Text that is not a
                // number, or is out of range, throws to the caller.
                byte[] key0 = BitConverter.GetBytes(System.Convert.ToUInt32(key));

                Array.Copy(key0, 0, queueMsg.buffer, 6, 4);

                // Dashes are stripped, and the rest must hold at least 12 hex digits:
                // "00-1A-2B-3C-4D-5E" gives bytes 00 1A 2B 3C 4D 5E, while a shorter string makes
                // Substring throw.
                string tmpMACStr = macAddress.Replace("-", "");

                queueMsg.buffer[10] = Convert.ToByte(tmpMACStr.Substring(0, 2), 16);
                queueMsg.buffer[11] = Convert.ToByte(tmpMACStr.Substring(2, 2), 16);
                queueMsg.buffer[12] = Convert.ToByte(tmpMACStr.Substring(4, 2), 16);
                queueMsg.buffer[13] = Convert.ToByte(tmpMACStr.Substring(6, 2), 16);
                queueMsg.buffer[14] = Convert.ToByte(tmpMACStr.Substring(8, 2), 16);
                queueMsg.buffer[15] = Convert.ToByte(tmpMACStr.Substring(10, 2), 16);

                string tmpMACStr2 = newMACAddress.Replace("-", "");

                // The new MAC is parsed by the same rule as the current one and fills bytes 16–21.
                queueMsg.buffer[16] = Convert.ToByte(tmpMACStr2.Substring(0, 2), 16);
                queueMsg.buffer[17] = Convert.ToByte(tmpMACStr2.Substring(2, 2), 16);
                queueMsg.buffer[18] = Convert.ToByte(tmpMACStr2.Substring(4, 2), 16);
                queueMsg.buffer[19] = Convert.ToByte(tmpMACStr2.Substring(6, 2), 16);
                queueMsg.buffer[20] = Convert.ToByte(tmpMACStr2.Substring(8, 2), 16);
                queueMsg.buffer[21] = Convert.ToByte(tmpMACStr2.Substring(10, 2), 16);

                // The name is ASCII-encoded, so any character outside ASCII becomes a '?' byte.
                byte[] tmpBytes = Encoding.ASCII.GetBytes(newNetBiosName);

                // The name field is fixed at 16 bytes. Shorter names are zero-padded and longer
                // ones are cut at 16, so "PANEL1" fills six bytes and leaves ten zeros.
                for (int i1 = 0; i1 < 16; i1++)
                {
                    if (i1 < tmpBytes.Length)
                        queueMsg.buffer[22 + i1] = tmpBytes[i1];
                    else
                        queueMsg.buffer[22 + i1] = 0;
                }

                // Each address goes through IPAddress.Parse, which throws on bad text. For IPv4
                // text the four bytes are copied in network order, so the first octet lands in
                // byte 38.
                byte[] ipBytes = System.Net.IPAddress.Parse(newIpAddress).GetAddressBytes();

                Array.Copy(ipBytes, 0, queueMsg.buffer, 38, 4);

                byte[] maskBytes = System.Net.IPAddress.Parse(newSubnetMask).GetAddressBytes();

                Array.Copy(maskBytes, 0, queueMsg.buffer, 42, 4);

                byte[] gatewayBytes = System.Net.IPAddress.Parse(newGateway).GetAddressBytes();

                Array.Copy(gatewayBytes, 0, queueMsg.buffer, 46, 4);

                // The DHCP field is decimal text converted by Convert.ToByte, so "1" gives 1, and
                // text outside 0–255 or not numeric throws.
                queueMsg.buffer[50] = Convert.ToByte(newDHCPIpGleaning);

                // The thread resets sendTime after each SetMACAddress send, so the three
                // broadcasts leave at least 100 ms apart.
                msgQueue.Enqueue(queueMsg);
            }
        }

        /********************************************************
         * ResetMACAddress
         ********************************************************/
        public void ResetMACAddress(string key, string macAddress, int resetMemory)
        {
            bool toExit = false;

            lock (syncLock)
            {
                toExit = stopServer;
            }

            if ((udpClient == null) || toExit) return;

            QueueMessage queueMsg = new QueueMessage();

            queueMsg.action = MessageAction.NoAction;

            queueMsg.ipAddress = broadcastAddress;

            // Layout: the preamble, command 0x44, length 17, the key at bytes 6–9 and the MAC at
            // 10–15 in the same encoding as SetMACAddress, then the reset byte at 16.
            queueMsg.buffer = new byte[17];

            queueMsg.buffer[0] = Definitions.PREAMBULE_0;
            queueMsg.buffer[1] = Definitions.PREAMBULE_1;
            queueMsg.buffer[2] = Definitions.PREAMBULE_2;
            queueMsg.buffer[3] = Definitions.PREAMBULE_3;
            queueMsg.buffer[4] = 0x44;
            queueMsg.buffer[5] = 17;

            byte[] key0 = BitConverter.GetBytes(System.Convert.ToUInt32(key));

            Array.Copy(key0, 0, queueMsg.buffer, 6, 4);

            string tmpMACStr = macAddress.Replace("-", "");

            queueMsg.buffer[10] = Convert.ToByte(tmpMACStr.Substring(0, 2), 16);
            queueMsg.buffer[11] = Convert.ToByte(tmpMACStr.Substring(2, 2), 16);
            queueMsg.buffer[12] = Convert.ToByte(tmpMACStr.Substring(4, 2), 16);
            queueMsg.buffer[13] = Convert.ToByte(tmpMACStr.Substring(6, 2), 16);
            queueMsg.buffer[14] = Convert.ToByte(tmpMACStr.Substring(8, 2), 16);
            queueMsg.buffer[15] = Convert.ToByte(tmpMACStr.Substring(10, 2), 16);
            // Cut to the low 8 bits, as in Reset. Unlike SetMACAddress, this packet is queued only
            // once.
            queueMsg.buffer[16] = (byte)resetMemory;

            msgQueue.Enqueue(queueMsg);
        }

        /********************************************************
         * TestUdp
         ********************************************************/
        public void TestUdp(bool allPanels, string ipStr)
        {
            bool toExit = false;

            lock (syncLock)
            {
                toExit = stopServer;
            }

            if ((udpClient == null) || toExit) return;

            // The loop runs exactly once, so each call queues one test packet.
            for (int i = 0; i < 1; i++)
            {
                QueueMessage queueMsg = new QueueMessage();

                queueMsg.action = MessageAction.NoAction;

                // Overwritten by the allPanels choice just below.
                queueMsg.ipAddress = broadcastAddress;

                if (allPanels)
                {
                    queueMsg.ipAddress = broadcastAddress;
                }
                else
                {
                    queueMsg.ipAddress = IPAddress.Parse(ipStr);
                }

                // A fixed 50-byte packet tagged with LogExtInfo.LogExtInfoId, the command byte
                // that ParseReceiveBuffer reads as a log-record reply. The body bytes from index 6
                // are constants and do not depend on the arguments.
                queueMsg.buffer = new byte[50];

                queueMsg.buffer[0] = Definitions.PREAMBULE_0;
                queueMsg.buffer[1] = Definitions.PREAMBULE_1;
                queueMsg.buffer[2] = Definitions.PREAMBULE_2;
                queueMsg.buffer[3] = Definitions.PREAMBULE_3;
                queueMsg.buffer[4] = LogExtInfo.LogExtInfoId;
                queueMsg.buffer[5] = 50;
                queueMsg.buffer[6] = 0x01;
                queueMsg.buffer[7] = 0x00;
                queueMsg.buffer[8] = 0x00;
                queueMsg.buffer[9] = 0x00;
                queueMsg.buffer[10] = 0x9B;
                queueMsg.buffer[11] = 0x59;
                queueMsg.buffer[12] = 0x42;
                queueMsg.buffer[13] = 0x01;
                queueMsg.buffer[14] = 0x00;
                queueMsg.buffer[15] = 0x47;
                queueMsg.buffer[16] = 0x45;
                queueMsg.buffer[17] = 0x4E;
                queueMsg.buffer[18] = 0x45;
                queueMsg.buffer[19] = 0x4C;
                queueMsg.buffer[20] = 0x00;
                queueMsg.buffer[21] = 0x00;
                queueMsg.buffer[22] = 0x00;
                queueMsg.buffer[23] = 0x01;
                queueMsg.buffer[24] = 0x0D;
                queueMsg.buffer[25] = 0x09;
                queueMsg.buffer[26] = 0x13;
                queueMsg.buffer[27] = 0x17;
                queueMsg.buffer[28] = 0x0B;
                queueMsg.buffer[29] = 0x19;
                queueMsg.buffer[30] = 0x00;
                queueMsg.buffer[31] = 0x01;
                queueMsg.buffer[32] = 0x00;
                queueMsg.buffer[33] = 0x00;
                queueMsg.buffer[34] = 0x00;
                queueMsg.buffer[35] = 0x00;
                queueMsg.buffer[36] = 0xFF;
                queueMsg.buffer[37] = 0xFF;
                queueMsg.buffer[38] = 0x00;
                queueMsg.buffer[39] = 0x00;
                queueMsg.buffer[40] = 0xFF;
                queueMsg.buffer[41] = 0xFF;
                queueMsg.buffer[42] = 0x00;
                queueMsg.buffer[43] = 0x00;
                queueMsg.buffer[44] = 0x00;
                queueMsg.buffer[45] = 0x00;
                queueMsg.buffer[46] = 0x00;
                queueMsg.buffer[47] = 0xFF;
                queueMsg.buffer[48] = 0x00;
                queueMsg.buffer[49] = 0xFF;

                msgQueue.Enqueue(queueMsg);
            }
        }

        /********************************************************
         * RemoveDiscoverHash
         ********************************************************/
        public void RemoveDiscoverHash(bool clear, string ipStr)
        {
            // Locks the dictionary itself because the server thread adds keys in
            // ParseReceiveBuffer while this runs on a caller's thread. With clear true it empties
            // the dictionary and ignores ipStr; otherwise it removes only ipStr, and a missing key
            // is not an error.
            lock (discoverHash)
            {
                if (clear)
                    discoverHash.Clear();
                else
                    discoverHash.Remove(ipStr);
            }
        }

        /********************************************************
         * RemoveDiscover2Hash
         ********************************************************/
        public void RemoveDiscover2Hash(bool clear, string ipStr)
        {
            // Same pattern as RemoveDiscoverHash, applied to Discover2 reply texts; Discover2
            // calls it with clear true.
            lock (discover2Hash)
            {
                if (clear)
                    discover2Hash.Clear();
                else
                    discover2Hash.Remove(ipStr);
            }
        }

        /********************************************************
         * RemoveIdExtInfoHash
         ********************************************************/
        public void RemoveIdExtInfoHash(bool clear, string ipStr)
        {
            // Same pattern for the per-IP log records; GetLog passes allPanels as clear.
            lock (idExtInfoHash)
            {
                if (clear)
                    idExtInfoHash.Clear();
                else
                    idExtInfoHash.Remove(ipStr);
            }
        }

        /********************************************************
         * RemoveIoInfoHash
         ********************************************************/
        public void RemoveIoInfoHash(bool clear, string ipStr)
        {
            // Same pattern for the per-IP I/O bytes; GetIO passes allPanels as clear.
            lock (ioInfoHash)
            {
                if (clear)
                    ioInfoHash.Clear();
                else
                    ioInfoHash.Remove(ipStr);
            }
        }

        /********************************************************
         * Server thread start
         ********************************************************/
        private void ServerThreadStart()
        {
            // Reads the port from the bound socket, so every send goes to the local port, even
            // when port 0 let the system choose one.
            int port = ((IPEndPoint)udpClient.Client.LocalEndPoint).Port;

            form1.writeInfo("UDP Server is started... port:" + port.ToString());

            // Passed by ref to Receive, which overwrites it with each sender's address and port.
            IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, port);

            // MinValue makes the first queued message eligible to be sent at once.
            DateTime sendTime = DateTime.MinValue;

            bool toExit = false;

            lock (syncLock)
            {
                toExit = stopServer;
            }

            // Each pass waits up to 100 ms for one datagram and handles it, then sends at most one
            // queued message if 100 ms have passed since the last spaced send.
            while (!toExit)
            {
                // Stays null when nothing is dequeued, and then every detection flag below stays
                // false.
                QueueMessage queueMsg = null;

                // Detected packet type
                bool detectedDiscoverPacket = false;
                bool detectedDiscover2Packet = false;
                bool detectedResetPacket = false;
                bool detectedGetLogPacket = false;
                bool detectedGetIOPacket = false;
                bool detectedSetMACAddressPacket = false;
                bool detectedResetMACAddressPacket = false;
                bool detectedTestUdpPacket = false;

                try
                {
                    DateTime currTime;

                    // Poll's timeout is in microseconds, so 100 * 1000 is 100 ms. Receive is
                    // reached only when data is waiting, so the loop keeps sending and keeps
                    // checking the stop flag while no data arrives.
                    if (udpClient.Client.Poll(100 * 1000, SelectMode.SelectRead))
                    {
                        // Only one datagram is read per pass; any others that are waiting are read
                        // on later passes.
                        byte[] receiveBuffer = udpClient.Receive(ref ipEndPoint);

                        ParseReceiveBuffer(ipEndPoint, receiveBuffer);
                    }

                    currTime = DateTime.Now;

                    // Only branches that reset sendTime (Discover, Discover2, SetMACAddress,
                    // ResetMACAddress, TestUdp) delay the next message. After Reset, GetLog or
                    // GetIO, the next message can go on the very next pass.
                    if ((currTime - sendTime).TotalMilliseconds >= 100)
                    {
                        if (msgQueue.TryDequeue(out queueMsg))
                        {
                            // A message with any other action, or with a command byte that matches
                            // no branch below, is dequeued and discarded without being sent.
                            if (queueMsg.action == MessageAction.NoAction)
                            {
                                // Detected packet type
                                if (queueMsg.buffer[4] == 0x12)
                                {
                                    detectedDiscoverPacket = true;
                                }
                                else
                                if (queueMsg.buffer[4] == 0x40)
                                {
                                    detectedDiscover2Packet = true;
                                }
                                else
                                if (queueMsg.buffer[4] == 0x13)
                                {
                                    detectedResetPacket = true;
                                }
                                else
                                if (queueMsg.buffer[4] == LogExtInfo.LogExtInfoCmdId)
                                {
                                    detectedGetLogPacket = true;
                                }
                                else
                                if (queueMsg.buffer[4] == 0x11)
                                {
                                    detectedGetIOPacket = true;
                                }
                                else
                                if (queueMsg.buffer[4] == 0x42)
                                {
                                    detectedSetMACAddressPacket = true;
                                }
                                else
                                if (queueMsg.buffer[4] == 0x44)
                                {
                                    detectedResetMACAddressPacket = true;
                                }
                                else
                                if (queueMsg.buffer[4] == LogExtInfo.LogExtInfoId)
                                {
                                    detectedTestUdpPacket = true;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while polling, receiving or dequeuing ends the loop: the flag is
                    // set, so the check at the end of this pass exits. The socket stays open until
                    // StopServer.
                    form1.writeInfo("UDP Server stopped with an error!!! " + ex.Message);

                    lock (syncLock)
                    {
                        stopServer = true;
                    }
                }

                // The Discover, Discover2, Reset, GetLog and GetIO branches rebuild their packet
                // from constants, carrying over only byte 6 where there is one. The last three
                // branches send the queued buffer unchanged.
                if (detectedDiscoverPacket)
                {
                    byte[] sendData = new byte[Definitions.HEADER_SIZE];

                    sendData[0] = Definitions.PREAMBULE_0;
                    sendData[1] = Definitions.PREAMBULE_1;
                    sendData[2] = Definitions.PREAMBULE_2;
                    sendData[3] = Definitions.PREAMBULE_3;
                    sendData[4] = 0x12;
                    sendData[5] = Definitions.HEADER_SIZE;

                    // The destination port is the local port read at thread start, not the port a
                    // panel may have replied from.
                    IPEndPoint sendIpEndPoint = new IPEndPoint(queueMsg.ipAddress, port);

                    // The send length is sendData[5], so the header's length byte decides how many
                    // bytes go out.
                    udpClient.Send(sendData, sendData[5], sendIpEndPoint);

                    form1.writeInfo(sendIpEndPoint.Address + " Discover send");

                    sendTime = DateTime.Now;
                }
                else
                if (detectedDiscover2Packet)
                {
                    byte[] sendData = new byte[7];

                    sendData[0] = Definitions.PREAMBULE_0;
                    sendData[1] = Definitions.PREAMBULE_1;
                    sendData[2] = Definitions.PREAMBULE_2;
                    sendData[3] = Definitions.PREAMBULE_3;
                    sendData[4] = 0x40;
                    sendData[5] = 0x07;
                    // Carries the generateKey flag that Discover2 chose for this copy.
                    sendData[6] = queueMsg.buffer[6];

                    IPEndPoint sendIpEndPoint = new IPEndPoint(queueMsg.ipAddress, port);

                    udpClient.Send(sendData, sendData[5], sendIpEndPoint);

                    form1.writeInfo(sendIpEndPoint.Address + " Discover2 send");

                    sendTime = DateTime.Now;
                }
                else
                if (detectedResetPacket)
                {
                    byte[] sendData = new byte[7];

                    sendData[0] = Definitions.PREAMBULE_0;
                    sendData[1] = Definitions.PREAMBULE_1;
                    sendData[2] = Definitions.PREAMBULE_2;
                    sendData[3] = Definitions.PREAMBULE_3;
                    sendData[4] = 0x13;
                    sendData[5] = 0x07;
                    // Carries the resetMemory byte, already cut to 8 bits by Reset.
                    sendData[6] = queueMsg.buffer[6];

                    IPEndPoint sendIpEndPoint = new IPEndPoint(queueMsg.ipAddress, port);

                    udpClient.Send(sendData, sendData[5], sendIpEndPoint);

                    form1.writeInfo(sendIpEndPoint.Address + " Reset send");
                }
                else
                if (detectedGetLogPacket)
                {
                    byte[] sendData = new byte[Definitions.HEADER_SIZE];

                    sendData[0] = Definitions.PREAMBULE_0;
                    sendData[1] = Definitions.PREAMBULE_1;
                    sendData[2] = Definitions.PREAMBULE_2;
                    sendData[3] = Definitions.PREAMBULE_3;
                    sendData[4] = LogExtInfo.LogExtInfoCmdId;
                    sendData[5] = Definitions.HEADER_SIZE;

                    IPEndPoint sendIpEndPoint = new IPEndPoint(queueMsg.ipAddress, port);

                    udpClient.Send(sendData, sendData[5], sendIpEndPoint);

                    form1.writeInfo(sendIpEndPoint.Address + " GetLog send");
                }
                else
                if (detectedGetIOPacket)
                {
                    byte[] sendData = new byte[Definitions.HEADER_SIZE];

                    sendData[0] = Definitions.PREAMBULE_0;
                    sendData[1] = Definitions.PREAMBULE_1;
                    sendData[2] = Definitions.PREAMBULE_2;
                    sendData[3] = Definitions.PREAMBULE_3;
                    sendData[4] = 0x11;
                    sendData[5] = Definitions.HEADER_SIZE;

                    IPEndPoint sendIpEndPoint = new IPEndPoint(queueMsg.ipAddress, port);

                    udpClient.Send(sendData, sendData[5], sendIpEndPoint);

                    form1.writeInfo(sendIpEndPoint.Address + " GetIO send");
                }
                else
                if (detectedSetMACAddressPacket)
                {
                    // The queued 51-byte buffer goes out as built, with buffer[5] = 51 as the send
                    // length.
                    IPEndPoint sendIpEndPoint = new IPEndPoint(queueMsg.ipAddress, port);

                    udpClient.Send(queueMsg.buffer, queueMsg.buffer[5], sendIpEndPoint);

                    form1.writeInfo(sendIpEndPoint.Address + " SetMACAddress send");

                    sendTime = DateTime.Now;
                }
                else
                if (detectedResetMACAddressPacket)
                {
                    IPEndPoint sendIpEndPoint = new IPEndPoint(queueMsg.ipAddress, port);

                    udpClient.Send(queueMsg.buffer, queueMsg.buffer[5], sendIpEndPoint);

                    form1.writeInfo(sendIpEndPoint.Address + " ResetMACAddress send");

                    sendTime = DateTime.Now;
                }
                else
                if (detectedTestUdpPacket)
                {
                    IPEndPoint sendIpEndPoint = new IPEndPoint(queueMsg.ipAddress, port);

                    udpClient.Send(queueMsg.buffer, queueMsg.buffer[5], sendIpEndPoint);

                    form1.writeInfo(sendIpEndPoint.Address + " TestUDP send");

                    sendTime = DateTime.Now;
                }

                // Re-read on every pass, so both StopServer and the catch above end the loop at
                // this point.
                lock (syncLock)
                {
                    toExit = stopServer;
                }
            }
        }

        /********************************************************
         *  Parse receive buffer
         ********************************************************/
        private void ParseReceiveBuffer(IPEndPoint ipEndPoint, byte[] receiveBuffer)
        {
            if (ipEndPoint.Address.ToString().Equals(this.ipNport.Address.ToString()))
                return;

            // A datagram is parsed only if it has at least HEADER_SIZE bytes and all four preamble
            // bytes; otherwise "Unknown data!" is logged without its contents. A valid header
            // whose command or length matches no branch is logged with those two bytes in decimal.
            if ((receiveBuffer.Length >= Definitions.HEADER_SIZE) &&
                (receiveBuffer[0] == Definitions.PREAMBULE_0) &&
                (receiveBuffer[1] == Definitions.PREAMBULE_1) &&
                (receiveBuffer[2] == Definitions.PREAMBULE_2) &&
                (receiveBuffer[3] == Definitions.PREAMBULE_3))
            {
                // Each branch needs an exact length byte and at least that many received bytes, so
                // a packet whose length byte differs falls through to the unknown-data log even
                // when its command matches.
                if ((receiveBuffer[4] == LogExtInfo.LogExtInfoId) &&
                    (receiveBuffer[5] == Definitions.HEADER_SIZE + LogExtInfo.SLogExtInfoSize) &&
                    (receiveBuffer.Length >= receiveBuffer[5]))
                {
                    LogExtInfo.SLogExtInfo sLogExtInfo =
                        LogExtInfo.FromBytesSLogExtInfo(receiveBuffer, 6);

                    // The parsed record is serialized back to bytes and used as its fingerprint,
                    // so only the fields LogExtInfo carries count when comparing with the previous
                    // record from this IP.
                    byte[] hashValue =
                        LogExtInfo.ToBytesSLogExtInfo(sLogExtInfo);

                    bool findHashValue = false;

                    lock (idExtInfoHash)
                    {
                        String ipStr = ipEndPoint.Address.ToString();
                        
                        bool detectedHash = idExtInfoHash.ContainsKey(ipStr);

                        if (detectedHash)
                        {
                            byte[] oldHashValue = idExtInfoHash[ipStr];

                            // An equal record from the same IP is skipped; a changed record
                            // replaces the stored one and is logged.
                            findHashValue = CompareByteArrays(oldHashValue, hashValue, hashValue.Length);

                            if (!findHashValue) idExtInfoHash[ipStr] = hashValue;
                        }
                        else
                            idExtInfoHash.Add(ipStr, hashValue);
                    }

                    if (!findHashValue)
                    {
                        // When valid is 0, only "valid:0" is logged; every other field is shown
                        // only when valid is nonzero.
                        String logInfo = " valid:" + sLogExtInfo.valid.ToString();

                        if (sLogExtInfo.valid != 0)
                        {
                            logInfo += ", reader_index:" + sLogExtInfo.readerIndex.ToString();

                            if (form1.getHexDataCheckBoxChecked())
                                logInfo += ", data:" + BitConverter.ToString(sLogExtInfo.data).Replace("-", "");
                            else
                            {
                                // Without hex display, data[0..4] are read as a 40-bit big-endian
                                // number: they are reversed into the low bytes of an Int64 read in
                                // little-endian order, so data 00 00 01 02 03 gives 0x010203 =
                                // 66051.
                                byte[] tmpBytes = new Byte[8];
                                Array.Clear(tmpBytes, 0, tmpBytes.Length);
                                tmpBytes[0] = sLogExtInfo.data[4];
                                tmpBytes[1] = sLogExtInfo.data[3];
                                tmpBytes[2] = sLogExtInfo.data[2];
                                tmpBytes[3] = sLogExtInfo.data[1];
                                tmpBytes[4] = sLogExtInfo.data[0];
                                Int64 tmpLong = BitConverter.ToInt64(tmpBytes, 0);
                                logInfo += ", data:" + tmpLong.ToString();
                            }

                            logInfo += ", id:" + sLogExtInfo.id.ToString();

                            logInfo += ", group_name:'";
                            // group_name is always printed as exactly eight characters; each byte
                            // maps directly to a char, and NUL bytes are shown as spaces.
                            for (int i1 = 0; i1 < 8; i1++)
                            {
                                char ch = (Char)sLogExtInfo.groupName[i1];
                                if (ch == 0) ch = ' ';
                                logInfo += ch.ToString();
                            }
                            logInfo += "'";

                            logInfo += ", result:" + sLogExtInfo.result.ToString();

                            // The date and time are printed as raw numbers in day/month/year
                            // order, with no zero padding.
                            logInfo += ", time:" + sLogExtInfo.day.ToString();
                            logInfo += "/" + sLogExtInfo.mon.ToString();
                            logInfo += "/" + sLogExtInfo.yrs.ToString();
                            logInfo += " " + sLogExtInfo.hrs.ToString();
                            logInfo += ":" + sLogExtInfo.min.ToString();
                            logInfo += ":" + sLogExtInfo.sec.ToString();

                            logInfo += ", reader_type:" + sLogExtInfo.readerType.ToString();

                            logInfo += ", reader_in_out:" + sLogExtInfo.readerInOut.ToString();

                            logInfo += ", reader_level:" + sLogExtInfo.readerLevel.ToString();

                            logInfo += ", reader_anti_passback_valid:" + sLogExtInfo.readerAntiPassbackValid.ToString();

                            logInfo += ", reader_level_pass_valid:" + sLogExtInfo.readerLevelPassValid.ToString();

                            logInfo += ", level_counter_valid:" + sLogExtInfo.levelCounterValid.ToString();

                            logInfo += ", level_limit:" + sLogExtInfo.levelLimit.ToString();

                            logInfo += ", level_counter:" + sLogExtInfo.levelCounter.ToString();

                            logInfo += ", same_id_level:" + sLogExtInfo.sameIdLevel.ToString();

                            logInfo += ", same_id_limit:" + sLogExtInfo.sameIdLimit.ToString();

                            logInfo += ", same_id_counter:" + sLogExtInfo.sameIdCounter.ToString();

                            logInfo += ", id_credit_valid:" + sLogExtInfo.idCreditValid.ToString();
                            
                            logInfo += ", id_credit:" + sLogExtInfo.idCredit.ToString();

                            logInfo += ", id_limit_counter:" + sLogExtInfo.idLimitCounter.ToString();

                            logInfo += ", group_cluster_id:" + sLogExtInfo.groupClusterId.ToString();

                            logInfo += ", group_credit:" + sLogExtInfo.groupCreditValue.ToString();

                            logInfo += ", group_limit:" + sLogExtInfo.groupLimit.ToString();
                        }

                        form1.writeInfo(ipEndPoint.Address + " LogExtInfo=>" + logInfo);
                    }
                }
                else
                if ((receiveBuffer[4] == 0x16) &&
                    (receiveBuffer[5] == 10) &&
                    (receiveBuffer.Length >= receiveBuffer[5]))
                {
                    // I/O reply: command 0x16, length 10. The four bytes at 6–9 are the state that
                    // is compared per IP and decoded bit by bit.
                    byte[] ioBytes = new byte[4];

                    Array.Copy(receiveBuffer, 6, ioBytes, 0, ioBytes.Length);

                    bool findHashValue = false;

                    lock (ioInfoHash)
                    {
                        String ipStr = ipEndPoint.Address.ToString();
                        
                        bool detectedHash = ioInfoHash.ContainsKey(ipStr);

                        if (detectedHash)
                        {
                            byte[] oldHashValue = ioInfoHash[ipStr];

                            // A state identical to the last one logged from this IP is not logged
                            // again.
                            findHashValue = CompareByteArrays(oldHashValue, ioBytes, ioBytes.Length);

                            if (!findHashValue) ioInfoHash[ipStr] = ioBytes;
                        }
                        else
                            ioInfoHash.Add(ipStr, ioBytes);
                    }

                    if (!findHashValue)
                    {
                        String logInfo;

                        // Outputs R0–R7 are bits 0–7 of ioBytes[1], and R8–R9 are bits 0–1 of
                        // ioBytes[0]; for example, ioBytes[1] = 0x05 makes R0 and R2 true.
                        logInfo = "R0:" + Convert.ToBoolean(ioBytes[1] & 0x01).ToString();
                        logInfo += ", R1:" + Convert.ToBoolean(ioBytes[1] & 0x02).ToString();
                        logInfo += ", R2:" + Convert.ToBoolean(ioBytes[1] & 0x04).ToString();
                        logInfo += ", R3:" + Convert.ToBoolean(ioBytes[1] & 0x08).ToString();
                        logInfo += ", R4:" + Convert.ToBoolean(ioBytes[1] & 0x10).ToString();
                        logInfo += ", R5:" + Convert.ToBoolean(ioBytes[1] & 0x20).ToString();
                        logInfo += ", R6:" + Convert.ToBoolean(ioBytes[1] & 0x40).ToString();
                        logInfo += ", R7:" + Convert.ToBoolean(ioBytes[1] & 0x80).ToString();
                        logInfo += ", R8:" + Convert.ToBoolean(ioBytes[0] & 0x01).ToString();
                        logInfo += ", R9:" + Convert.ToBoolean(ioBytes[0] & 0x02).ToString();
                        // Inputs I0–I7 are bits 0–7 of ioBytes[3], and I8 is bit 0 of ioBytes[2].
                        // The remaining bits of ioBytes[0] and ioBytes[2] are not shown.
                        logInfo += ", I0:" + Convert.ToBoolean(ioBytes[3] & 0x01).ToString();
                        logInfo += ", I1:" + Convert.ToBoolean(ioBytes[3] & 0x02).ToString();
                        logInfo += ", I2:" + Convert.ToBoolean(ioBytes[3] & 0x04).ToString();
                        logInfo += ", I3:" + Convert.ToBoolean(ioBytes[3] & 0x08).ToString();
                        logInfo += ", I4:" + Convert.ToBoolean(ioBytes[3] & 0x10).ToString();
                        logInfo += ", I5:" + Convert.ToBoolean(ioBytes[3] & 0x20).ToString();
                        logInfo += ", I6:" + Convert.ToBoolean(ioBytes[3] & 0x40).ToString();
                        logInfo += ", I7:" + Convert.ToBoolean(ioBytes[3] & 0x80).ToString();
                        logInfo += ", I8:" + Convert.ToBoolean(ioBytes[2] & 0x01).ToString();

                        form1.writeInfo(ipEndPoint.Address + " IOInfo=>" + logInfo);
                    }
                }
                else
                if ((receiveBuffer[4] == 0x17) &&
                    (receiveBuffer[5] == 28) &&
                    (receiveBuffer.Length >= receiveBuffer[5]))
                {
                    // Discover reply: command 0x17, length 28. The name is read from bytes 6–21 up
                    // to the first NUL, each byte taken as one char.
                    String netBiosName = String.Empty;

                    for (int i1 = 0; i1 < 16; i1++)
                    {
                        Char ch = (Char)receiveBuffer[6 + i1];

                        if (ch == 0x00) break;
                        
                        netBiosName += ch.ToString();
                    }

                    // MAC bytes 22–27 are shown by BitConverter.ToString as dash-separated
                    // uppercase hex, such as 00-1A-2B-3C-4D-5E.
                    byte[] macBytes = new byte[6];

                    macBytes[0] = receiveBuffer[22];
                    macBytes[1] = receiveBuffer[23];
                    macBytes[2] = receiveBuffer[24];
                    macBytes[3] = receiveBuffer[25];
                    macBytes[4] = receiveBuffer[26];
                    macBytes[5] = receiveBuffer[27];

                    netBiosName += ", mac:" + BitConverter.ToString(macBytes);

                    bool detectedHash = false;

                    lock (discoverHash)
                    {
                        // The name-plus-MAC text is the key, so a panel that answers all three
                        // Discover broadcasts is logged once until Discover clears the set. A
                        // panel whose name changes shows up again.
                        detectedHash = discoverHash.ContainsKey(netBiosName);

                        if (!detectedHash) discoverHash.Add(netBiosName, null);
                    }

                    if (!detectedHash)
                        form1.writeInfo(ipEndPoint.Address + " Discover=>" + netBiosName);
                }
                else
                if ((receiveBuffer[4] == 0x43) &&
                    (receiveBuffer[5] == 45) &&
                    (receiveBuffer.Length >= receiveBuffer[5]))
                {
                    // Discover2 reply: command 0x43, length 45. The key at bytes 6–9 is read in
                    // the machine's byte order, the same order SetMACAddress uses to write it.
                    UInt32 key = System.BitConverter.ToUInt32(receiveBuffer, 6);

                    String tmpStr = "key:" + key.ToString();

                    byte[] macBytes = new byte[6];

                    macBytes[0] = receiveBuffer[10];
                    macBytes[1] = receiveBuffer[11];
                    macBytes[2] = receiveBuffer[12];
                    macBytes[3] = receiveBuffer[13];
                    macBytes[4] = receiveBuffer[14];
                    macBytes[5] = receiveBuffer[15];

                    tmpStr += ", mac:" + BitConverter.ToString(macBytes);

                    // The name is read from bytes 16–31 up to the first NUL, as in the Discover
                    // reply.
                    String netBiosName = String.Empty;

                    for (int i1 = 0; i1 < 16; i1++)
                    {
                        Char ch = (Char)receiveBuffer[16 + i1];

                        if (ch == 0x00) break;
                        
                        netBiosName += ch.ToString();
                    }

                    tmpStr += ", name:" + netBiosName;

                    byte[] ipBytes = new byte[4];

                    ipBytes[0] = receiveBuffer[32];
                    ipBytes[1] = receiveBuffer[33];
                    ipBytes[2] = receiveBuffer[34];
                    ipBytes[3] = receiveBuffer[35];

                    // IPAddress(byte[]) takes the bytes in network order, so receiveBuffer[32]
                    // becomes the first octet; the mask and gateway below follow the same rule.
                    System.Net.IPAddress ipAddress = new System.Net.IPAddress(ipBytes);

                    tmpStr += ", ipAddress:" + ipAddress;

                    byte[] smBytes = new byte[4];

                    smBytes[0] = receiveBuffer[36];
                    smBytes[1] = receiveBuffer[37];
                    smBytes[2] = receiveBuffer[38];
                    smBytes[3] = receiveBuffer[39];

                    System.Net.IPAddress subnetMask = new System.Net.IPAddress(smBytes);

                    tmpStr += ", subnetMask:" + subnetMask;

                    byte[] gwBytes = new byte[4];

                    gwBytes[0] = receiveBuffer[40];
                    gwBytes[1] = receiveBuffer[41];
                    gwBytes[2] = receiveBuffer[42];
                    gwBytes[3] = receiveBuffer[43];

                    System.Net.IPAddress gateway = new System.Net.IPAddress(gwBytes);

                    tmpStr += ", gateway:" + gateway;

                    // The DHCP byte at index 44 is shown in decimal, matching the text
                    // SetMACAddress expects for it.
                    tmpStr += ", dhcpIpGleaning:" + receiveBuffer[44];

                    bool detectedHash = false;

                    lock (discover2Hash)
                    {
                        // The whole text, not just the MAC, is the key, so one panel can appear
                        // more than once if any field differs between its replies.
                        detectedHash = discover2Hash.ContainsKey(tmpStr);

                        if (!detectedHash) discover2Hash.Add(tmpStr, null);
                    }

                    if (!detectedHash)
                    {
                        // Grid cells in order: a constant "x", then the key, MAC, name, IP, mask,
                        // gateway and the DHCP byte in decimal.
                        string[] valueArray = new String[8];

                        valueArray[0] = "x";
                        valueArray[1] = key.ToString();
                        valueArray[2] = BitConverter.ToString(macBytes);
                        valueArray[3] = netBiosName;
                        valueArray[4] = ipAddress.ToString();
                        valueArray[5] = subnetMask.ToString();
                        valueArray[6] = gateway.ToString();
                        valueArray[7] = receiveBuffer[44].ToString();

                        form1.writeInfo(ipEndPoint.Address + " Discover2=>" + tmpStr);
                        // Rows reach form3 only for reply texts not seen since the last Discover2
                        // call.
                        form3.AddUpdateGrid(valueArray);
                    }
                }
                else
                    form1.writeInfo("Unknown data!" + receiveBuffer[4].ToString() + "," + receiveBuffer[5].ToString());
            }
            else
                form1.writeInfo("Unknown data!");
        }
    }
}
