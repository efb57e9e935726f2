// Stand-in panel, TCP Online side: reports to the program's TCPServer on port 9782 (see Program.cs).
// It keeps one connection, made from the panel's own address, and makes it again a few seconds
// after it closes. Frames both ways are AA AA 33 33, connState, transactionId (4 bytes,
// little-endian), then a 55 55 CC CC frame. Each access event goes out at once as a
// LogExtAndLogInfo report (0x51); after each acknowledgment (0x52) the next stored log not yet
// reported follows, so the program sees them all.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Panel
{
    partial class Panel
    {
        public const int OnlinePort = 9782;

        /// <summary>Wait before connecting again after a close or a failed attempt.</summary>
        const int OnlineRetryMs = 3000;

        /// <summary>Firmware 1.0.9, in the layout the program's LogExtAndLogInfo describes.</summary>
        static readonly byte[] Firmware = { 1, 0, 9, 0, 0, 0, 0, 0 };

        IPAddress onlineIp, onlineProgramIp;

        /// <summary>Guards the connection and the report state below; taken before Sync.</summary>
        readonly object onlineSync = new object();

        /// <summary>The connection, or null while there is none.</summary>
        Socket onlineSocket;

        int onlineTransactionId;

        /// <summary>Stored logs sent in a report, and those the program acknowledged; the sent
        /// ones fall back to the acknowledged ones on each new connection.</summary>
        HashSet<Entry> onlineSent = new HashSet<Entry>();
        HashSet<Entry> onlineAcked = new HashSet<Entry>();

        /// <summary>The stored log that each unacknowledged report carried, by transactionId.</summary>
        readonly Dictionary<int, Entry> onlinePending = new Dictionary<int, Entry>();

        public void StartOnline(IPAddress ip, IPAddress programIp)
        {
            onlineIp = ip;
            onlineProgramIp = programIp;
            Thread thread = new Thread(OnlineThread);
            thread.IsBackground = true;
            thread.Start();
        }

        partial void OnEvent(Entry entry)
        {
            if (onlineProgramIp != null)
                OnlineReport(entry);
        }

        void OnlineThread()
        {
            bool failed = false;
            while (true)
            {
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                try
                {
                    // Bound first, so the program sees the panel's address.
                    socket.Bind(new IPEndPoint(onlineIp, 0));
                    socket.Connect(onlineProgramIp, OnlinePort);
                }
                catch (SocketException e)
                {
                    socket.Close();
                    if (!failed)
                        Print("online connect to " + onlineProgramIp + ":" + OnlinePort + " failed (" + e.SocketErrorCode + "), retrying");
                    failed = true;
                    Thread.Sleep(OnlineRetryMs);
                    continue;
                }
                failed = false;
                Print("online connected " + socket.LocalEndPoint + " -> " + socket.RemoteEndPoint);
                lock (onlineSync)
                {
                    onlineSocket = socket;
                    onlineSent = new HashSet<Entry>(onlineAcked);
                    onlinePending.Clear();
                }
                // Logs stored while there was no connection start to go out now.
                OnlineReport(null);
                string why = OnlineReceive(socket);
                lock (onlineSync)
                    onlineSocket = null;
                socket.Close();
                Print("online closed (" + why + ")");
                Thread.Sleep(OnlineRetryMs);
            }
        }

        /// <summary>Reads frames until the connection ends; returns why it ended.</summary>
        string OnlineReceive(Socket socket)
        {
            byte[] buffer = new byte[1024];
            List<byte> data = new List<byte>();
            try
            {
                int size;
                while ((size = socket.Receive(buffer)) > 0)
                {
                    for (int i = 0; i < size; i++)
                        data.Add(buffer[i]);
                    int length;
                    while ((length = OnlineFrameLength(data)) > 0)
                    {
                        byte[] frame = data.GetRange(0, length).ToArray();
                        data.RemoveRange(0, length);
                        if (OnlineFrame(frame))
                            return "connState 1";
                    }
                }
                return "closed by the program";
            }
            catch (SocketException e)
            {
                return e.SocketErrorCode.ToString();
            }
        }

        /// <summary>Drops bytes until data starts like a frame; returns the frame's length once it
        /// is all there, else 0.</summary>
        static int OnlineFrameLength(List<byte> data)
        {
            byte[] marks = { 0xAA, 0xAA, 0x33, 0x33, 0, 0, 0, 0, 0, 0x55, 0x55, 0xCC, 0xCC };
            while (data.Count > 0)
            {
                bool bad = false;
                for (int i = 0; i < marks.Length && i < data.Count && !bad; i++)
                    bad = (i < 4 || i > 8) && data[i] != marks[i];
                if (!bad && data.Count >= 15 && data[14] < 6)
                    bad = true;
                if (!bad)
                    break;
                data.RemoveAt(0);
            }
            if (data.Count < 15 || data.Count < 9 + data[14])
                return 0;
            return 9 + data[14];
        }

        /// <summary>Answers one frame; returns true when the program asks to close (connState 1).</summary>
        bool OnlineFrame(byte[] frame)
        {
            byte connState = frame[4];
            int transactionId = BitConverter.ToInt32(frame, 5);
            byte id = frame[13];
            Print("online frame connState " + connState + " transactionId " + transactionId + ": " + Hex(frame, frame.Length));
            if (id == 0x52)
            {
                lock (onlineSync)
                {
                    Entry entry;
                    if (onlinePending.TryGetValue(transactionId, out entry))
                    {
                        onlinePending.Remove(transactionId);
                        if (entry != null)
                            onlineAcked.Add(entry);
                    }
                }
                OnlineReport(null);
            }
            else if (id == 'S')
            {
                int count;
                lock (Sync)
                {
                    count = Logs.Count;
                    Logs.Clear();
                }
                lock (onlineSync)
                {
                    onlineSent.Clear();
                    onlineAcked.Clear();
                }
                Print("online logs reset, " + count + " deleted");
                byte[] reply = Frame((byte)'T', 10);
                Array.Copy(BitConverter.GetBytes(count), 0, reply, 6, 4);
                OnlineSend(transactionId, reply);
            }
            else if (id == 'd' && frame[14] == 13)
            {
                try
                {
                    DateTime time = new DateTime(2000 + frame[17], frame[16], frame[15], frame[19], frame[20], frame[21]);
                    lock (Sync)
                        ClockOffset = time - DateTime.Now;
                    Print("online clock set " + time.ToString("dd.MM.yyyy HH:mm:ss"));
                    OnlineSend(transactionId, Frame(0xA4, 6));
                }
                catch (ArgumentOutOfRangeException)
                {
                    Print("online bad time, clock not set");
                }
            }
            else if (id == 'c')
            {
                DateTime now = Now();
                byte[] reply = Frame(0xA3, 13);
                reply[6] = (byte)now.Day; reply[7] = (byte)now.Month; reply[8] = (byte)(now.Year - 2000);
                reply[9] = (byte)now.DayOfWeek;
                reply[10] = (byte)now.Hour; reply[11] = (byte)now.Minute; reply[12] = (byte)now.Second;
                OnlineSend(transactionId, reply);
            }
            else
                OnlineSend(transactionId, Frame((byte)(id + 0x40), 6));
            return connState == 1;
        }

        /// <summary>Sends a report: the event (when there is one) and the oldest stored log not yet
        /// reported (when there is one), with the count of stored logs and that log's index.</summary>
        void OnlineReport(Entry evt)
        {
            lock (onlineSync)
            {
                if (onlineSocket == null)
                {
                    if (evt != null)
                        Print("online not connected, log " + evt.Counter + " kept");
                    return;
                }
                byte[] report = Frame(0x51, 6 + 106);
                Entry stored = null;
                int count, index;
                lock (Sync)
                {
                    count = Logs.Count;
                    index = Logs.FindIndex(e => !onlineSent.Contains(e));
                    if (index >= 0)
                        stored = Logs[index];
                    else
                        index = count - 1;
                    Array.Copy(Encoding.ASCII.GetBytes(DeviceId.PadRight(12, '\0')), 0, report, 14, 12);
                }
                if (evt == null && stored == null)
                    return;
                Array.Copy(Firmware, 0, report, 6, 8);
                if (evt != null)
                    Array.Copy(evt.Ext, 0, report, 26, 44);
                Array.Copy(BitConverter.GetBytes(count), 0, report, 70, 4);
                Array.Copy(BitConverter.GetBytes(index), 0, report, 74, 4);
                if (stored != null)
                {
                    Array.Copy(stored.Ext, 0, report, 78, 24);
                    onlineSent.Add(stored);
                }
                // credit (2 bytes) and reserved (8 bytes) stay 0.
                int transactionId = ++onlineTransactionId;
                onlinePending[transactionId] = stored;
                Print("online report transactionId " + transactionId + ": event " + (evt != null ? "log " + evt.Counter : "none") +
                    ", stored " + (stored != null ? "log " + stored.Counter : "none") + " (" + (index + 1) + "/" + count + ")");
                OnlineSend(transactionId, report);
            }
        }

        void OnlineSend(int transactionId, byte[] message)
        {
            byte[] frame = new byte[9 + message.Length];
            frame[0] = 0xAA; frame[1] = 0xAA; frame[2] = 0x33; frame[3] = 0x33;
            frame[4] = 0;
            Array.Copy(BitConverter.GetBytes(transactionId), 0, frame, 5, 4);
            Array.Copy(message, 0, frame, 9, message.Length);
            lock (onlineSync)
            {
                try
                {
                    if (onlineSocket != null)
                        onlineSocket.Send(frame);
                }
                catch (SocketException e)
                {
                    Print("online send failed (" + e.SocketErrorCode + ")");
                }
            }
        }
    }
}
