/*
 * The tests start the main window's UDP server through Online, usually with a PanelProcess
 * running. They press the window's buttons on the UI thread through the Ui helpers, then check
 * both the lines the panel process prints and the lines added to the window's info box. Discover2
 * posts its click so that the modal Form3 can be driven while it is open, and it keeps the click's
 * IAsyncResult in a static field so CloseForm3 can wait for the click to return. Each test calls
 * Close in finally, so Form3 is closed before the main window and no posted click is left blocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ACCESS_TEST.Tests
{
    /// <summary>
    /// The main window's UDP jobs (Online (UDP), Discover, Discover2 and Form3, Reset, Get Log,
    /// Get IO, Test Udp): UDPServer on 127.0.0.1 against the stand-in panel on 127.0.0.2, where
    /// the tests' config points the broadcast address.
    /// </summary>
    public class UdpJobTests
    {
        /// <summary>
        /// This is the MAC the panel reports before any Set. It appears in Discover lines, in
        /// Form3's row and as the running MAC the reset is matched against.
        /// </summary>
        const string Mac = "00-04-A3-12-34-56";

        /// <summary>The main window with Online (UDP) checked and its server started.</summary>
        static Form1 Online()
        {
            // Online returns only after the info box shows the server started on port 9781. The
            // bind test relies on that port being held by then.
            Form1 form1 = Ui.NewForm1();
            Ui.Run(() => Ui.Get<CheckBox>(form1, "onlineCheckBox").Checked = true);
            Assert.NotNull(Info(form1, "UDP Server is started... port:9781"));
            return form1;
        }

        /// <summary>Closes Form3 if it is open, then the main window (which stops the UDP server).</summary>
        static void Close(Form1 form1)
        {
            // Form3 is closed only when it is visible, because closing the main window while a
            // posted Discover2 click still sits in Form3's modal loop would leave that click
            // pending.
            if (Ui.Run(() => Ui.Get<Form>(form1, "form3").Visible))
                CloseForm3(form1);
            Ui.Run(() => form1.Close());
        }

        static string[] InfoLines(Form1 form1)
        {
            // The text is split on '\n' alone, so a line can keep a trailing '\r'; callers that
            // use EndsWith trim it first.
            return Ui.Text(form1, "infoRichTextBox").Split('\n');
        }

        /// <summary>The first line of the main window's box that contains text, waiting for it; null if none.</summary>
        static string Info(Form1 form1, string text)
        {
            string found = null;
            // The assignment inside the predicate keeps the matching line. If WaitUntil gives up,
            // found stays null, and callers assert NotNull on it.
            Ui.WaitUntil(() => (found = InfoLines(form1).FirstOrDefault(l => l.Contains(text))) != null);
            return found;
        }

        /// <summary>Clicks Discover2 as a user does: Form3 opens modally, and the click returns
        /// only when Form3 is closed, so it is posted to the UI thread.</summary>
        static Form Discover2(Form1 form1, bool generateKey)
        {
            Form form3 = Ui.Get<Form>(form1, "form3");
            // The field is overwritten on each call, so CloseForm3 waits only for the most recent
            // Discover2 click.
            discover2Click = Ui.Run(() =>
            {
                Ui.Get<CheckBox>(form1, "generateKeyCheckBox").Checked = generateKey;
                // BeginInvoke queues the click to run after this Ui.Run returns. Calling
                // PerformClick directly here would block this call until Form3 closed, and the
                // test could never drive Form3.
                return form1.BeginInvoke((Action)(() => Ui.Get<Button>(form1, "discover2Button").PerformClick()));
            });
            // Form3 becoming visible means the queued click has run and entered its modal loop.
            Assert.True(Ui.WaitUntil(() => Ui.Run(() => form3.Visible)));
            return form3;
        }

        static IAsyncResult discover2Click;

        /// <summary>Closes Form3 as its close box does and waits for the Discover2 click to return.</summary>
        static void CloseForm3(Form1 form1)
        {
            Ui.Run(() => Ui.Get<Form>(form1, "form3").Close());
            // Null counts as done, so closing a Form3 that was not opened through Discover2 (as
            // with Ui.Dialog) does not wait on a click.
            Assert.True(Ui.WaitUntil(() => discover2Click == null || discover2Click.IsCompleted));
        }

        /// <summary>The cells of Form3's row 0 once it holds cell 3 = name, waiting for it.</summary>
        static string[] Row(Form form3, string name)
        {
            DataGridView grid = Ui.Get<DataGridView>(form3, "discoverer2DataGridView");
            string[] row = null;
            // Row 0's cells are read as strings on the UI thread, and the wait goes on until cell
            // 3 holds name. For example, after a Set the wait lasts until the reply turns
            // "PNL-16AV" into "LOBBY".
            Ui.WaitUntil(() => (row = Ui.Run(() => grid.Rows.Count == 0 ? null :
                grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray())) != null && row[3] == name);
            // Exactly one row must exist, so repeated replies from the same panel must update its
            // row rather than add new ones.
            Assert.Equal(1, Ui.Run(() => grid.Rows.Count));
            return row;
        }

        /// <summary>The key that the stand-in last reported to a Discover2.</summary>
        static string PanelKey(PanelProcess panel, int discover2Count)
        {
            // discover2Count is cumulative for one panel process. Each Discover2 click yields
            // three 0x40 lines, so the second click in a test waits for 6.
            Assert.True(Ui.WaitUntil(() => panel.Lines.Count(l => l.StartsWith("udp 0x40")) >= discover2Count));
            // The key is the trailing digits of the latest 0x40 line. If the line has no such
            // digits, the group value is empty.
            return Regex.Match(panel.Lines.Last(l => l.StartsWith("udp 0x40")), @"key (\d+)$").Groups[1].Value;
        }

        /// <summary>
        /// Clicks a button whose handler asks for a value in an InputBox (Microsoft.VisualBasic,
        /// a plain Form with a TextBox and OK as its AcceptButton under Mono): types value and
        /// presses OK, as a user would; returns the texts of the MessageBoxes it opens.
        /// </summary>
        static List<string> ClickWithInput(object form, string button, string value)
        {
            return Ui.Boxes(() =>
            {
                // The timer fires on the UI thread every 50 ms, including while the handler's
                // InputBox runs its modal loop.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // ToList copies OpenForms because pressing OK closes the dialog while the loop
                    // runs. The exact type check skips derived forms such as Form1 and Form3, and
                    // Single throws unless the dialog has exactly one TextBox.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType() == typeof(Form) && f.Visible && f.AcceptButton != null)
                        {
                            f.Controls.OfType<TextBox>().Single().Text = value;
                            ((Button)f.AcceptButton).PerformClick();
                        }
                };
                timer.Start();
                // PerformClick returns only after the handler, with its InputBox, finishes. The
                // finally disposes the timer so it cannot answer a later dialog.
                try { Ui.Get<Button>(form, button).PerformClick(); }
                finally { timer.Dispose(); }
            });
        }

        /// <summary>A UDP socket bound to address:port that fails while another socket holds it.</summary>
        static UdpClient Bind(string address, int port)
        {
            UdpClient udp = new UdpClient(AddressFamily.InterNetwork);
            // Exclusive use is set before Bind, so the bind throws a SocketException while another
            // socket holds the address.
            udp.ExclusiveAddressUse = true;
            udp.Client.Bind(new IPEndPoint(IPAddress.Parse(address), port));
            return udp;
        }

        [Fact]
        public void OnlineOnBindsMyIpAndOffFreesIt()
        {
            Form1 form1 = Online();
            try
            {
                Assert.Throws<SocketException>(() => Bind("127.0.0.1", 9781));
                Ui.Run(() => Ui.Get<CheckBox>(form1, "onlineCheckBox").Checked = false);
                Assert.NotNull(Info(form1, "UDP Server deactivated"));
                // Once the server is deactivated the port binds again, and the socket is closed at
                // once so the port stays free for later tests.
                Bind("127.0.0.1", 9781).Close();
            }
            finally
            {
                Close(form1);
            }
        }

        [Fact]
        public void DiscoverShowsThePanelOnceForItsThreeRequests()
        {
            using (PanelProcess panel = new PanelProcess())
            {
                Form1 form1 = Online();
                try
                {
                    Ui.Click(form1, "discoverButton");
                    // One Discover click sends three 0x12 requests, and the wait is for exactly
                    // three.
                    Assert.True(Ui.WaitUntil(() => panel.Lines.Count(l => l == "udp 0x12 discover from 127.0.0.1") == 3));
                    Assert.NotNull(Info(form1, "127.0.0.2 Discover=>PNL-16AV, mac:" + Mac));
                    // The pause lets any late replies arrive. Single then proves that the three
                    // replies from one panel produce one Discover line.
                    Thread.Sleep(500);
                    Assert.Single(InfoLines(form1), l => l.Contains("Discover=>"));
                }
                finally
                {
                    Close(form1);
                }
            }
        }

        [Fact]
        public void Discover2FillsForm3AndSelectsTheRowAndGenerateKeyGivesItANewKey()
        {
            using (PanelProcess panel = new PanelProcess())
            {
                Form1 form1 = Online();
                try
                {
                    Form form3 = Discover2(form1, false);
                    string key = PanelKey(panel, 1);
                    // The row's cells are, in order: 0, key, MAC, name, IP, mask, gateway and the
                    // DHCP flag, matching the panel's reply.
                    Assert.Equal(new[] { "0", key, Mac, "PNL-16AV", "127.0.0.2", "255.0.0.0", "127.0.0.1", "0" }, Row(form3, "PNL-16AV"));
                    Assert.Equal(key, Ui.Text(form3, "selectedKeyValLabel"));
                    Assert.Equal(Mac, Ui.Text(form3, "selectedMACAddressValLabel"));
                    Assert.Equal("PNL-16AV", Ui.Text(form3, "netBiosNameTextBox"));
                    Assert.Equal("127.0.0.2", Ui.Text(form3, "ipAddressTextBox"));
                    Assert.NotNull(Info(form1, "127.0.0.2 Discover2=>key:" + key + ", mac:" + Mac
                        + ", name:PNL-16AV, ipAddress:127.0.0.2, subnetMask:255.0.0.0, gateway:127.0.0.1, dhcpIpGleaning:0"));
                    // As a user would, Form3 is closed only once the three requests are answered.
                    PanelKey(panel, 3);
                    // The short pause lets the third reply reach Form3 before it closes.
                    Thread.Sleep(200);
                    CloseForm3(form1);

                    // The second click reuses the same Form3 instance, which is why form3 from the
                    // first click is checked for the new key.
                    Discover2(form1, true);
                    Assert.Contains("udp 0x40 discover2 generate key 1 from 127.0.0.1", panel.WaitFor("generate key 1"));
                    // Six 0x40 lines means three from each click, and the last one carries the
                    // regenerated key.
                    string newKey = PanelKey(panel, 6);
                    Assert.NotEqual(key, newKey);
                    Assert.True(Ui.WaitUntil(() => Ui.Text(form3, "selectedKeyValLabel") == newKey));
                }
                finally
                {
                    Close(form1);
                }
            }
        }

        [Fact]
        public void Form3SetChangesTheNameAndIdToMacTheMacAndTheReplyUpdatesTheRowAndResetWith0FromTheRowIsAccepted()
        {
            using (PanelProcess panel = new PanelProcess())
            {
                Form1 form1 = Online();
                try
                {
                    Form form3 = Discover2(form1, false);
                    string key = Row(form3, "PNL-16AV")[1];
                    Ui.SetText(form3, "netBiosNameTextBox", "LOBBY");
                    // An empty list means the Set opened no message box.
                    Assert.Empty(Ui.Click(form3, "setButton"));
                    Assert.NotNull(panel.WaitFor("udp 0x42 set from 127.0.0.1: mac " + Mac + ", name LOBBY, ip 127.0.0.2, mask 255.0.0.0, gateway 127.0.0.1, dhcp 0"));
                    Assert.Equal(new[] { "0", key, Mac, "LOBBY" }, Row(form3, "LOBBY").Take(4));

                    // 70000 is 0x011170, so the MAC becomes 00-04-A3 followed by 01-11-70.
                    Assert.Empty(ClickWithInput(form3, "idToMacButton", "70000"));
                    Assert.Equal("00-04-A3-01-11-70", Ui.Text(form3, "macAddressTextBox"));
                    // Once the MAC has changed, Set shows this message as well as sending the 0x42
                    // request.
                    Assert.Equal(new[] { "MAC adres is changed, plase restart device (Press Reset button and type 0)!" }, Ui.Click(form3, "setButton"));
                    Assert.NotNull(panel.WaitFor("udp 0x42 set from 127.0.0.1: mac 00-04-A3-01-11-70, name LOBBY"));
                    Assert.True(Ui.WaitUntil(() => Row(form3, "LOBBY")[2] == "00-04-A3-01-11-70"));

                    // As the message asks: the row's labels still hold the MAC the panel runs with.
                    Assert.Empty(ClickWithInput(form3, "resetButton", "0"));
                    // The reset uses the MAC from the row's labels, which still match the MAC the
                    // panel runs with, while the panel reports the new MAC it will run with.
                    Assert.NotNull(panel.WaitFor("udp 0x44 reset from 127.0.0.1, memory 0, logs 0, matched running mac " + Mac + ", runs with mac 00-04-A3-01-11-70"));
                }
                finally
                {
                    Close(form1);
                }
            }
        }

        [Fact]
        public void Form3ResetWithMemory0KeepsTheLogsAnd1DeletesThem()
        {
            using (PanelProcess panel = new PanelProcess())
            {
                Form1 form1 = Online();
                try
                {
                    // The card event gives the panel one log, so a memory 0 reset reports logs 1
                    // and the following memory 1 reset reports logs 0.
                    panel.Send("card 258 1");
                    Assert.NotNull(panel.WaitFor("event card 258"));
                    Form form3 = Discover2(form1, false);
                    Row(form3, "PNL-16AV");
                    Assert.Empty(ClickWithInput(form3, "resetButton", "0"));
                    Assert.NotNull(panel.WaitFor("udp 0x44 reset from 127.0.0.1, memory 0, logs 1"));
                    Assert.Empty(ClickWithInput(form3, "resetButton", "1"));
                    Assert.NotNull(panel.WaitFor("udp 0x44 reset from 127.0.0.1, memory 1, logs 0"));
                }
                finally
                {
                    Close(form1);
                }
            }
        }

        [Fact]
        public void Form3SetAndResetWithNoRowSelectedSayPleaseSelectAValidRow()
        {
            Form1 form1 = Online();
            try
            {
                Form form3 = Ui.Dialog(form1, "form3");
                Assert.Equal(new[] { "Please select a valid row!" }, Ui.Click(form3, "setButton"));
                Assert.Equal(new[] { "Please select a valid row!" }, Ui.Click(form3, "resetButton"));
            }
            finally
            {
                Close(form1);
            }
        }

        [Fact]
        public void ResetGoesToPanelIpOrWithAllPanelsToTheBroadcastAddressAndAnEmptyAnswerSendsNothing()
        {
            using (PanelProcess panel = new PanelProcess())
            {
                Form1 form1 = Online();
                try
                {
                    panel.Send("card 258 1");
                    Assert.NotNull(panel.WaitFor("event card 258"));
                    // An empty answer shows this message and sends nothing. The Single check below
                    // proves that only the "1" reset reached the panel.
                    Assert.Equal(new[] { "Please enter a number(0, 1, 2)!" }, ClickWithInput(form1, "resetButton", ""));
                    Assert.Empty(ClickWithInput(form1, "resetButton", "1"));
                    Assert.NotNull(panel.WaitFor("udp 0x13 reset from 127.0.0.1, memory 1, logs 0"));
                    Assert.Single(panel.Lines, l => l.StartsWith("udp 0x13"));

                    // All Panels ignores Panel Ip: the reset goes to the configured broadcast address.
                    Ui.SetText(form1, "panelIpTextBox", "127.0.0.3");
                    Ui.Run(() => Ui.Get<CheckBox>(form1, "allPanelsCheckBox").Checked = true);
                    Assert.Empty(ClickWithInput(form1, "resetButton", "2"));
                    Assert.NotNull(panel.WaitFor("udp 0x13 reset from 127.0.0.1, memory 2, logs 0"));
                }
                finally
                {
                    Close(form1);
                }
            }
        }

        [Fact]
        public void GetLogShowsNoEventThenTheLatestCardAndWithHexDataItsBytes()
        {
            using (PanelProcess panel = new PanelProcess())
            {
                Form1 form1 = Online();
                try
                {
                    Ui.Click(form1, "getLogButton");
                    // With no event logged the reply has valid:0. The trailing '\r' is trimmed
                    // because the lines are split on '\n' only.
                    Assert.EndsWith("127.0.0.2 LogExtInfo=> valid:0", Info(form1, "LogExtInfo=>").TrimEnd('\r'));

                    panel.Send("card 258 1");
                    Assert.NotNull(panel.WaitFor("event card 258"));
                    Ui.Click(form1, "getLogButton");
                    // The check stops at "time:" because the event's time varies from run to run.
                    Assert.NotNull(Info(form1, "127.0.0.2 LogExtInfo=> valid:1, reader_index:1, data:258, id:0, group_name:'GROUP   ', result:0, time:"));

                    Ui.Run(() => Ui.Get<CheckBox>(form1, "hexDataCheckBox").Checked = true);
                    Ui.Click(form1, "getLogButton");
                    // With hex data on, 258 (0x0102) is shown as the five bytes 00 00 00 01 02.
                    Assert.NotNull(Info(form1, "127.0.0.2 LogExtInfo=> valid:1, reader_index:1, data:0000000102, id:0"));
                }
                finally
                {
                    Close(form1);
                }
            }
        }

        [Fact]
        public void GetIoShowsTheRelayAndInputBitsSetOnThePanel()
        {
            using (PanelProcess panel = new PanelProcess())
            {
                Form1 form1 = Online();
                try
                {
                    // 0x0301 (769) sets bits 0, 8 and 9, and 0x0102 (258) sets bits 1 and 8. That
                    // gives R0, R8 and R9 True among the ten relays, and I1 and I8 True among the
                    // nine inputs.
                    panel.Send("io 0x0301 0x0102");
                    Assert.NotNull(panel.WaitFor("io relays 769 inputs 258"));
                    Ui.Click(form1, "getIOButton");
                    Assert.EndsWith("127.0.0.2 IOInfo=>R0:True, R1:False, R2:False, R3:False, R4:False, R5:False, R6:False, R7:False, R8:True, R9:True, "
                        + "I0:False, I1:True, I2:False, I3:False, I4:False, I5:False, I6:False, I7:False, I8:True", Info(form1, "IOInfo=>").TrimEnd('\r'));
                }
                finally
                {
                    Close(form1);
                }
            }
        }

        [Fact]
        public void TestUdpSendsTheFixedRecordToThePanel()
        {
            using (PanelProcess panel = new PanelProcess())
            {
                Form1 form1 = Online();
                try
                {
                    Ui.Click(form1, "testUdpButton");
                    // The bytes are exactly what the panel process printed for the button's
                    // record, and they must match in full.
                    Assert.NotNull(panel.WaitFor("udp 0x15 test record from 127.0.0.1: 01 00 00 00 9B 59 42 01 00 47 45 4E 45 4C 00 00 00 01 0D 09 13 17 0B 19 "
                        + "00 01 00 00 00 00 FF FF 00 00 FF FF 00 00 00 00 00 FF 00 FF"));
                }
                finally
                {
                    Close(form1);
                }
            }
        }

        [Fact]
        public void DatagramsFromMyIpAreDroppedAndUnknownOnesReported()
        {
            Form1 form1 = Online();
            try
            {
                // The reply text shows the fifth and sixth bytes in decimal: 0x99 as 153, then 6.
                byte[] unknown = { 0x55, 0x55, 0xCC, 0xCC, 0x99, 6 };
                // Port 0 lets the system pick a free port. A datagram sent from the server's own
                // IP must be dropped.
                using (UdpClient own = Bind("127.0.0.1", 0))
                    own.Send(unknown, unknown.Length, "127.0.0.1", 9781);
                using (UdpClient other = Bind("127.0.0.3", 0))
                    other.Send(unknown, unknown.Length, "127.0.0.1", 9781);
                Assert.NotNull(Info(form1, "Unknown data!153,6"));
                Thread.Sleep(300);
                Assert.Single(InfoLines(form1), l => l.Contains("Unknown data!"));
            }
            finally
            {
                Close(form1);
            }
        }
    }
}
