/*
 * Checks the program's first steps: the main window is built with its ten dialogs, Connect fails
 * when no panel answers, and the TCP Online server starts, accepts a client and stops. Only the
 * last test reads the Logs folder, where it counts one line across all files.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace ACCESS_TEST.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsTheMainWindowWithEveryDialog()
        {
            // The whole test runs inside Ui.Run, because it reads controls directly instead of
            // going through Ui's helpers.
            Ui.Run(() =>
            {
                Form1 form1 = new Form1();
                form1.Show();
                Assert.Equal("ACCESS TEST", form1.Text);
                Assert.Contains("credit_display_multiplier", Ui.Get<RichTextBox>(form1, "commentRichTextBox").Text);
                string[] titles = { "TCP Online", "Discoverer2", "Reader Settings", "Level Settings", "Isolated-Optic Input Settings", "Id Settings",
                    "Group Settings", "Logs", "IO Control", "LCD Control" };
                // The dialog fields are form2 through form11, so titles[n - 2] is the title
                // expected for form n.
                for (int n = 2; n <= 11; n++)
                {
                    Form dialog = Ui.Get<Form>(form1, "form" + n);
                    Assert.NotNull(dialog);
                    if (titles[n - 2] != null)
                        Assert.Equal(titles[n - 2], dialog.Text);
                }
                Assert.NotEmpty(Ui.Get<RichTextBox>(Ui.Get<Form>(form1, "form6"), "commentRichTextBox").Text);
                Assert.NotEmpty(Ui.Get<RichTextBox>(Ui.Get<Form>(form1, "form8"), "commentRichTextBox").Text);
                form1.Close();
            });
        }

        [Fact]
        public void ConnectWithNoPanelSaysConnectionError()
        {
            Form1 form1 = Ui.NewForm1();
            Assert.Equal(new[] { "Connection error!" }, Ui.Click(form1, "connectButton"));
            Assert.Equal("Connect", Ui.Text(form1, "connectButton"));
            Ui.SetText(form1, "panelIpTextBox", "");
            Assert.Equal(new[] { "Connection error!" }, Ui.Click(form1, "connectButton"));
            Ui.Run(() => form1.Close());
        }

        [Fact]
        public void TcpOnlineStartAcceptsAPanelAndStopEndsTheServer()
        {
            Form1 form1 = Ui.NewForm1();
            // Counted before Start, so exactly one new started line must reach the files, however
            // many earlier runs left there.
            int started = StartedLinesInLogs();
            try
            {
                Form form2 = Ui.Dialog(form1, "form2");
                Ui.Click(form2, "startButton");
                Assert.Equal("Stop", Ui.Text(form2, "startButton"));
                Assert.True(Ui.WaitUntil(() => Ui.Text(form2, "logRichTextBox").Contains("TCP Server is started... address:0.0.0.0, port:9782")));
                Assert.Equal(started + 1, StartedLinesInLogs());
                using (TcpClient panel = new TcpClient())
                {
                    panel.Connect("127.0.0.1", TCPServer.DEFAULT_PORT);
                    Assert.True(Ui.WaitUntil(() => Ui.Text(form2, "logRichTextBox").Contains("Client connected. 127.0.0.1:")));
                }
                Ui.Click(form2, "startButton");
                Assert.True(Ui.WaitUntil(() => Ui.Text(form2, "logRichTextBox").Contains("TCP Server is stopped.")));
                // After Stop nothing listens on the port, so the connect is refused.
                Assert.Throws<SocketException>(() => new TcpClient().Connect("127.0.0.1", TCPServer.DEFAULT_PORT));
            }
            finally
            {
                Ui.Run(() => form1.Close());
            }
        }

        static int StartedLinesInLogs()
        {
            string logs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            // Reads every file in Logs, or returns 0 before the folder exists.
            return !Directory.Exists(logs) ? 0 : Directory.GetFiles(logs).SelectMany(File.ReadAllLines)
                .Count(l => l.EndsWith("TCP Server is started... address:0.0.0.0, port:9782"));
        }
    }
}
