using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ACCESS_TEST.Tests
{
    /// <summary>
    /// TCP Online (Form2): TCPServer and its TCPSocketListeners against the stand-in panel, which
    /// connects from 127.0.0.2 to the program on 127.0.0.1.
    /// </summary>
    public class OnlineTests
    {
        /// <summary>
        /// The device id the panel reports: log lines for this panel carry it after a slash, and
        /// the theory below uses it as a command's id.
        /// </summary>
        const string Id = "QA1234567890";

        /// <summary>Form2 opened from the main window with its server started by Start.</summary>
        static Form StartServer(Form1 form1)
        {
            Form form2 = Ui.Dialog(form1, "form2");
            // Any MessageBox that the Start click opens is closed and its text is dropped, so
            // callers check the log instead.
            Ui.Click(form2, "startButton");
            return form2;
        }

        /// <summary>The first line of Form2's box that contains every text, waiting up to ms; null if none.</summary>
        static string Logged(Form form2, int ms, params string[] texts)
        {
            string found = null;
            // Splits on '\n' only, so a returned line can still end in '\r'. texts.All(l.Contains)
            // requires every text to be in the same line, and WaitUntil re-reads the whole box
            // every 50 ms until a line is found or ms passes.
            Ui.WaitUntil(() => (found = Ui.Text(form2, "logRichTextBox").Split('\n')
                .FirstOrDefault(l => texts.All(l.Contains))) != null, ms);
            return found;
        }

        static string Logged(Form form2, params string[] texts)
        {
            // Uses 8000 ms, which is longer than the 5000 ms default of Ui.WaitUntil.
            return Logged(form2, 8000, texts);
        }

        static string LogsFile()
        {
            // The day's log file is in Logs under the test binaries, named Log_ plus today's short
            // date in the current culture, with each '/' turned into '_'.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs",
                "Log_" + DateTime.Now.Date.ToShortDateString().Replace('/', '_') + ".txt");
            // FileShare.ReadWrite lets the read succeed while another handle keeps the file open
            // for writing; if the file does not exist, FileStream throws.
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(file))
                return reader.ReadToEnd();
        }

        [Fact]
        public void ReportIsShownLoggedAndAcknowledgedWithTheDeviceIdLearned()
        {
            Form1 form1 = Ui.NewForm1();
            try
            {
                Form form2 = StartServer(form1);
                // The panel gets the program's address, so it connects to the Online server that
                // StartServer has just opened.
                using (PanelProcess panel = new PanelProcess(programIp: "127.0.0.1"))
                {
                    Assert.NotNull(Logged(form2, "Client connected. 127.0.0.2:"));
                    // In the log line below, card 258 1 comes back as reader_index:1 with
                    // data:258.
                    panel.Send("card 258 1");
                    // All three fragments must be in one line: the device id after a slash with
                    // transaction 1, the extended log info, and the (1/1) count of the only stored
                    // log.
                    string line = Logged(form2, "/" + Id + " TransactionId=>1 DeviceAndFirmwareInfo:",
                        "LogExtInfo=>valid:1, reader_index:1, data:258,", "(1/1)LogInfo=>valid:1, reader_index:1, data:258,");
                    Assert.NotNull(line);
                    // The box line without its time stamp is the Logs file line.
                    string text = line.TrimEnd('\r').Substring("dd.MM.yyyy HH:mm:ss.fff ".Length);
                    // LogsFile is re-read on every poll, so a file write that lands after the box
                    // update still passes within the 5000 ms default. TrimEnd above drops the '\r'
                    // left by splitting on '\n', and the cut length is that of the stamp pattern,
                    // 24 characters.
                    Assert.True(Ui.WaitUntil(() => LogsFile().Contains(text)));
                    Assert.NotNull(panel.WaitFor("transactionId 1: AA AA 33 33 00 01 00 00 00 55 55 CC CC 52 06"));
                }
            }
            finally
            {
                Ui.Run(() => form1.Close());
            }
        }

        [Fact]
        public void StoredLogsAreAllReportedThenResetLogsDeletesThem()
        {
            int resetLogsCount = Settings.ResetLogsCount;
            // Settings is static and shared by all tests, so the old ResetLogsCount is kept and
            // put back in finally. The value 3 matches the three cards sent below.
            Settings.ResetLogsCount = 3;
            Form1 form1 = Ui.NewForm1();
            try
            {
                using (PanelProcess panel = new PanelProcess(programIp: "127.0.0.1"))
                {
                    // Stored while the server is not running; reported one by one once it is.
                    for (int n = 1; n <= 3; n++)
                        panel.Send("card " + n);
                    // Waiting for log 3 kept makes sure all three cards are stored before
                    // StartServer runs, so the reports that follow count up to (n/3).
                    Assert.NotNull(panel.WaitFor("log 3 kept"));
                    Form form2 = StartServer(form1);
                    // This wait is 12000 ms rather than the usual 8000 ms, because it covers the
                    // reports up to the last one, (3/3).
                    Assert.NotNull(Logged(form2, 12000, "(3/3)LogInfo=>valid:1"));
                    // With ResetLogsCount at 3, the third report is followed by a ResetLogs
                    // command as transaction 2. The panel answers with the count it deleted, 3.
                    Assert.NotNull(Logged(form2, "/" + Id + " TransactionId=>2 ResetLogs sent."));
                    Assert.NotNull(Logged(form2, "/" + Id + " TransactionId=>2 ResetLogs ok, LogCount:3"));
                    Assert.NotNull(panel.WaitFor("online logs reset, 3 deleted"));
                }
            }
            finally
            {
                Settings.ResetLogsCount = resetLogsCount;
                Ui.Run(() => form1.Close());
            }
        }

        [Fact]
        public void SetTimeSetsThePanelsClock()
        {
            DateTime stamp;
            // Removes any stamp kept for Id in the static map, so this test does not depend on
            // what earlier tests left there. The card sent below must then bring a SetTime as
            // transaction 3.
            Settings.LastSetTimeMap.TryRemove(Id, out stamp);
            Form1 form1 = Ui.NewForm1();
            try
            {
                Form form2 = StartServer(form1);
                using (PanelProcess panel = new PanelProcess(programIp: "127.0.0.1"))
                {
                    panel.Send("card 1");
                    Assert.NotNull(Logged(form2, "/" + Id + " TransactionId=>3 SetTime sent."));
                    Assert.NotNull(Logged(form2, "/" + Id + " TransactionId=>3 SetTime ok"));
                    string set = panel.WaitFor("online clock set ");
                    // The panel prints the clock it was given as dd.MM.yyyy HH:mm:ss. The parse
                    // uses the invariant culture, so it reads the same on any machine. The clock
                    // may be at most 10 seconds behind now and never ahead of it.
                    DateTime clock = DateTime.ParseExact(set.Substring("online clock set ".Length), "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    Assert.InRange((DateTime.Now - clock).TotalSeconds, 0, 10);
                }
            }
            finally
            {
                Ui.Run(() => form1.Close());
            }
        }

        [Fact]
        public void CloseSocketGetsTheTimeClosesAndThePanelReconnects()
        {
            Form1 form1 = Ui.NewForm1();
            try
            {
                Form form2 = StartServer(form1);
                // The checkbox is set on the UI thread before the panel connects, so the panel's
                // first connection already gets GetTime(CloseSocket).
                Ui.Run(() => Ui.Get<CheckBox>(form2, "closeSocketCheckBox").Checked = true);
                using (PanelProcess panel = new PanelProcess(programIp: "127.0.0.1"))
                {
                    Assert.NotNull(Logged(form2, "127.0.0.2:", "TransactionId=>4 GetTime(CloseSocket) sent."));
                    // The GetTime answer is logged with the date as d/M/yy, so today's date is
                    // built the same way, in the invariant culture, to match it.
                    Assert.NotNull(Logged(form2, "127.0.0.2:", "TransactionId=>4 GetTime:" + DateTime.Now.ToString("d/M/yy", CultureInfo.InvariantCulture)));
                    Assert.NotNull(Logged(form2, "Client disconnected. 127.0.0.2:"));
                    Assert.NotNull(panel.WaitFor("online closed (connState 1)"));
                    Assert.True(Ui.WaitUntil(() => Ui.Text(form2, "logRichTextBox").Split('\n')
                        .Count(l => l.Contains("Client connected. 127.0.0.2:")) >= 2, 8000));
                }
            }
            finally
            {
                Settings.SetCloseSocket(false);
                Ui.Run(() => form1.Close());
            }
        }

        [Fact]
        public void QueuedCommandIsSentAndItsResponseMatched()
        {
            Form1 form1 = Ui.NewForm1();
            try
            {
                Form form2 = StartServer(form1);
                using (PanelProcess panel = new PanelProcess(programIp: "127.0.0.1"))
                {
                    Assert.NotNull(Logged(form2, "Client connected. 127.0.0.2:"));
                    Ui.SetText(form2, "deviceIpTextBox", "127.0.0.2");
                    Ui.SetText(form2, "transactionIdTextBox", "77");
                    Ui.SetText(form2, "messageTextBox", "55 55 CC CC 60 06");
                    // Sending from the form only queues the command and opens no MessageBox. The
                    // log then shows the message sent, and the panel prints it under transaction
                    // 77.
                    Assert.Empty(Ui.Click(form2, "sendButton"));
                    Assert.NotNull(Logged(form2, "127.0.0.2 TransactionId=>77 Message sent."));
                    Assert.NotNull(Logged(form2, "127.0.0.2:", "TransactionId=>77 Message response received."));
                    Assert.NotNull(panel.WaitFor("transactionId 77: AA AA 33 33 00 4D 00 00 00 55 55 CC CC 60 06"));
                }
            }
            finally
            {
                // SDeviceMessageList is static and shared. It is cleared under its own lock, so a
                // command left queued cannot reach a later test.
                lock (Settings.SDeviceMessageList)
                    Settings.SDeviceMessageList.Clear();
                Ui.Run(() => form1.Close());
            }
        }

        [Fact]
        public void MalformedQueuedCommandIsNotSent()
        {
            Form1 form1 = Ui.NewForm1();
            try
            {
                Form form2 = StartServer(form1);
                using (PanelProcess panel = new PanelProcess(programIp: "127.0.0.1"))
                {
                    Assert.NotNull(Logged(form2, "Client connected. 127.0.0.2:"));
                    Ui.SetText(form2, "deviceIpTextBox", "127.0.0.2");
                    Ui.SetText(form2, "transactionIdTextBox", "78");
                    // Each of the two messages differs by one byte from the one the previous test
                    // sends successfully.
                    Ui.SetText(form2, "messageTextBox", "55 55 CC CD 60 06");
                    Ui.Click(form2, "sendButton");
                    Ui.SetText(form2, "transactionIdTextBox", "79");
                    Ui.SetText(form2, "messageTextBox", "55 55 CC CC 60 07");
                    Ui.Click(form2, "sendButton");
                    Assert.NotNull(Logged(form2, "127.0.0.2 TransactionId=>78 Message sent error."));
                    Assert.NotNull(Logged(form2, "127.0.0.2 TransactionId=>79 Message sent error."));
                    Assert.DoesNotContain(panel.Lines, l => l.Contains("online frame"));
                }
            }
            finally
            {
                lock (Settings.SDeviceMessageList)
                    Settings.SDeviceMessageList.Clear();
                Ui.Run(() => form1.Close());
            }
        }

        [Fact]
        public void IdleConnectionTimesOut()
        {
            int timeout = Settings.ClientTimeoutInSeconds;
            // A one-second timeout makes the idle connection close quickly. The old value comes
            // back in finally, because Settings is shared.
            Settings.ClientTimeoutInSeconds = 1;
            Form1 form1 = Ui.NewForm1();
            try
            {
                Form form2 = StartServer(form1);
                using (PanelProcess panel = new PanelProcess(programIp: "127.0.0.1"))
                {
                    Assert.NotNull(Logged(form2, "Client disconnected(timeout). 127.0.0.2:"));
                    Assert.NotNull(panel.WaitFor("online closed (closed by the program)"));
                }
            }
            finally
            {
                Settings.ClientTimeoutInSeconds = timeout;
                Ui.Run(() => form1.Close());
            }
        }

        [Fact]
        public void PanelStoppingIsLoggedAsDisconnect()
        {
            Form1 form1 = Ui.NewForm1();
            try
            {
                Form form2 = StartServer(form1);
                // Leaving the using block disposes PanelProcess, which kills the process. The
                // dropped connection must be logged as an ordinary disconnect.
                using (PanelProcess panel = new PanelProcess(programIp: "127.0.0.1"))
                    Assert.NotNull(Logged(form2, "Client connected. 127.0.0.2:"));
                Assert.NotNull(Logged(form2, "Client disconnected. 127.0.0.2:"));
            }
            finally
            {
                Ui.Run(() => form1.Close());
            }
        }

        /// <summary>
        /// Each row gives the command IP, the command id, the client's IP:port and id, and the
        /// expected result. An IP without a port matches any port of that address, and an IP with a
        /// port must match exactly. A command id must equal the client's id. An empty command IP
        /// matches by id alone, and when both are empty nothing matches.
        /// </summary>
        [Theory]
        [InlineData("127.0.0.2", "", "127.0.0.2:40000", "", true)]
        [InlineData("127.0.0.3", "", "127.0.0.2:40000", "", false)]
        [InlineData("127.0.0.2:40000", "", "127.0.0.2:40000", "", true)]
        [InlineData("127.0.0.2:40001", "", "127.0.0.2:40000", "", false)]
        [InlineData("127.0.0.2", Id, "127.0.0.2:40000", Id, true)]
        [InlineData("127.0.0.2", Id, "127.0.0.2:40000", "QA0000000000", false)]
        [InlineData("", Id, "127.0.0.2:40000", Id, true)]
        [InlineData("", Id, "127.0.0.2:40000", "", false)]
        [InlineData("", "", "127.0.0.2:40000", Id, false)]
        public void CheckDeviceIpIdMatchesByIpWithOrWithoutPortAndById(string cmdIp, string cmdId, string ip, string id, bool match)
        {
            Assert.Equal(match, Settings.CheckDeviceIpId(cmdIp, cmdId, ip, id));
        }

        [Fact]
        public void GetSDeviceMessageTakesTheOldestMatchAndCountsUpToTwo()
        {
            try
            {
                foreach (int n in new[] { 1, 2, 3 })
                    Settings.PutCmdMessage(new SDeviceMessage { deviceIp = n == 2 ? "127.0.0.3" : "127.0.0.2", transactionId = n, message = new byte[6] });
                SDeviceMessage taken = new SDeviceMessage { status = "old" };
                Assert.Equal(2, Settings.GetSDeviceMessage("127.0.0.2:40000", Id, taken));
                Assert.Equal(1, taken.transactionId);
                Assert.Equal(String.Empty, taken.status);
                // With message 1 taken, only message 3 matches: the count is 1 and taken becomes
                // transaction 3. A third call finds nothing and returns 0.
                Assert.Equal(1, Settings.GetSDeviceMessage("127.0.0.2:40000", Id, taken));
                Assert.Equal(3, taken.transactionId);
                Assert.Equal(0, Settings.GetSDeviceMessage("127.0.0.2:40000", Id, taken));
                Assert.Equal(0, Settings.GetSDeviceMessage("127.0.0.3:40000", Id, null));
                Assert.Equal(1, Settings.CheckSDeviceMessage("127.0.0.3:40000", ""));
            }
            finally
            {
                lock (Settings.SDeviceMessageList)
                    Settings.SDeviceMessageList.Clear();
            }
        }

        /// <summary>A ResetLogs reply ('T'/10), transactionId 5, in the panel's framing.</summary>
        static byte[] ResetLogsReply(byte logCount)
        {
            return new byte[] { 0xAA, 0xAA, 0x33, 0x33, 0, 5, 0, 0, 0, 0x55, 0x55, 0xCC, 0xCC, 0x54, 10, logCount, 0, 0, 0 };
        }

        /// <summary>Runs a TCPSocketListener, as TCPServer does, over a loopback connection and
        /// writes each chunk separately to it.</summary>
        static void Feed(Form form2, params byte[][] chunks)
        {
            // Port 0 lets the system pick a free port, so this connection cannot collide with the
            // server's fixed ports.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            TCPSocketListener listener = null;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // NoDelay sends each Write at once instead of merging small writes. The 300 ms
                    // sleep below gives the listener time to read one chunk before the next one
                    // arrives.
                    client.NoDelay = true;
                    client.Connect(IPAddress.Loopback, ((IPEndPoint)server.LocalEndpoint).Port);
                    listener = new TCPSocketListener((Form2)form2, server.AcceptSocket());
                    listener.StartSocketListener();
                    foreach (byte[] chunk in chunks)
                    {
                        client.GetStream().Write(chunk, 0, chunk.Length);
                        Thread.Sleep(300);
                    }
                }
            }
            finally
            {
                // By the time finally runs, the client has already been closed by its using block.
                // The listener is stopped even if a write threw, and then the server socket is
                // released.
                if (listener != null)
                    listener.StopSocketListener();
                server.Stop();
            }
        }

        [Fact]
        public void ParserJoinsAFrameSplitOverSeveralReads()
        {
            Form1 form1 = Ui.NewForm1();
            try
            {
                Form form2 = Ui.Dialog(form1, "form2");
                byte[] frame = ResetLogsReply(7);
                Feed(form2, frame.Take(3).ToArray(), frame.Skip(3).Take(11).ToArray(), frame.Skip(14).ToArray());
                Assert.NotNull(Logged(form2, "127.0.0.1:", "TransactionId=>5 ResetLogs ok, LogCount:7"));
            }
            finally
            {
                Ui.Run(() => form1.Close());
            }
        }

        [Fact]
        public void ParserResynchronisesAfterAWrongMarkerByte()
        {
            Form1 form1 = Ui.NewForm1();
            try
            {
                Form form2 = Ui.Dialog(form1, "form2");
                byte[] wrong = ResetLogsReply(9);
                // Index 10 turns one 0x55 into 0x56, so this frame must be dropped. A stray 0x00
                // goes in front of it, and a good frame with LogCount 8 follows in the same chunk.
                wrong[10] = 0x56;
                Feed(form2, new byte[] { 0x00 }.Concat(wrong).Concat(ResetLogsReply(8)).ToArray());
                Assert.NotNull(Logged(form2, "TransactionId=>5 ResetLogs ok, LogCount:8"));
                // The damaged frame's count, 9, must not appear anywhere in the box, which shows
                // the parser skipped that frame.
                Assert.DoesNotContain("LogCount:9", Ui.Text(form2, "logRichTextBox"));
            }
            finally
            {
                Ui.Run(() => form1.Close());
            }
        }
    }
}
