using System;
using System.Globalization;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace ACCESS_TEST
{
    /// <summary>
    /// TCP Online: runs the TCPServer that panels connect to, shows what its listeners log, sets
    /// the periodic flags of Settings and queues commands for a panel.
    /// </summary>
    public partial class Form2 : Form
    {
        private TCPServer tcpServer = null;

        public Form2()
        {
            InitializeComponent();
            resetLogsCheckBox.Checked = Settings.GetResetLogsPeriodic();
            setTimeCheckBox.Checked = Settings.GetSetTimePeriodic();
            closeSocketCheckBox.Checked = Settings.GetCloseSocket();
        }

        /// <summary>
        /// Called from the server and listener threads as well, the same way as Form1.writeInfo.
        /// </summary>
        public void writeLog(string str)
        {
            if (logRichTextBox.InvokeRequired)
            {
                Task.Run(() =>
                {
                    logRichTextBox.Invoke((MethodInvoker)delegate
                    {
                        logRichTextBox.AppendText(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff") + " " + str + "\r\n");
                        logRichTextBox.ScrollToCaret();
                    });
                });
            }
            else
            {
                logRichTextBox.AppendText(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff") + " " + str + "\r\n");
                logRichTextBox.ScrollToCaret();
            }
        }

        public void StopServer()
        {
            if (tcpServer != null)
            {
                tcpServer.StopServer();
                tcpServer = null;
            }
            startButton.Text = "Start";
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            if (tcpServer != null)
            {
                StopServer();
                return;
            }

            tcpServer = new TCPServer(this);
            if (tcpServer.StartServer())
                startButton.Text = "Stop";
            else
            {
                tcpServer = null;
                writeLog("TCP Server start error!");
            }
        }

        private void resetLogsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings.SetResetLogsPeriodic(resetLogsCheckBox.Checked);
        }

        private void setTimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings.SetSetTimePeriodic(setTimeCheckBox.Checked);
        }

        private void closeSocketCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings.SetCloseSocket(closeSocketCheckBox.Checked);
        }

        /// <summary>
        /// Queues the message for the panel whose ip and/or id match; the panel's listener sends it
        /// on its next pass. The message is the whole frame as hex, e.g. "55 55 CC CC 63 06".
        /// </summary>
        private void sendButton_Click(object sender, EventArgs e)
        {
            SDeviceMessage sDeviceMessage = new SDeviceMessage();
            try
            {
                string hex = messageTextBox.Text.Replace(" ", "").Replace("-", "");
                byte[] message = new byte[hex.Length / 2];
                for (int i = 0; i < message.Length; i++)
                    message[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
                sDeviceMessage.transactionId = Convert.ToInt32(transactionIdTextBox.Text);
                sDeviceMessage.message = message;
            }
            catch
            {
                MessageBox.Show("Wrong entry!");
                return;
            }
            sDeviceMessage.deviceIp = deviceIpTextBox.Text;
            sDeviceMessage.deviceId = deviceIdTextBox.Text;
            sDeviceMessage.timeStamp = DateTime.Now;
            Settings.PutCmdMessage(sDeviceMessage);
            writeLog("TransactionId=>" + sDeviceMessage.transactionId + " Message queued.");
        }
    }
}
