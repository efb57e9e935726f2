/*
 * Serves one connected device on its own thread. The thread polls the socket every 250 ms,
 * reassembles framed bytes in dataBuffer, and answers or logs each complete frame. Between reads,
 * SocketPeriodic sends at most one outgoing command at a time: a message queued in Settings, a log
 * reset, a clock set or a GetTime close request. That command stays pending until a response with
 * the same transaction id arrives or 10 s pass. The device id taken from the device's log reports
 * keys the Settings lookups and the per-device clock-set times. The enabled flag and the device id
 * are read under syncObject, while the parser and pending-command state are touched only on the
 * listener thread.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace ACCESS_TEST
{
    public class TCPSocketListener
    {
        private Logger logger = Logger.GetInstance();

        Form2 form2 = null;

        private Socket clientSocket = null;
        private Thread socketListenerThread = null;
        /// <summary>
        /// Cleared by this listener on disconnect, timeout or error, or by the server when it
        /// stops. The server's purge thread treats a cleared flag as a listener to remove.
        /// </summary>
        private bool socketListenerEnabled = false;

        private String deviceIp = String.Empty;
        /// <summary>
        /// Empty until the first log report arrives. After that it holds the device's 12-byte id,
        /// with NUL bytes turned into spaces.
        /// </summary>
        private String deviceId = String.Empty;

        /// <summary>
        /// The log count and the last log index plus one, as last reported by the device.
        /// SocketPeriodic compares them to decide on a log reset, and zeroes both when it sends
        /// one.
        /// </summary>
        private int logCount = 0;
        private int lastLog = 0;

        /// <summary>
        /// Reassembly buffer for one frame, filled across Receive calls. dataIndex counts the bytes
        /// stored so far, and dataLen is the full frame length once the length byte has arrived. A
        /// frame is at most 255 + 9 = 264 bytes, so 1024 is never exceeded.
        /// </summary>
        private byte[] dataBuffer = new byte[1024];
        private int dataIndex = 0;
        private int dataLen = 0;

        /// <summary>
        /// True while a sent command awaits its response. During that time SocketPeriodic sends
        /// nothing else, for up to 10 s after sDeviceMessage.timeStamp.
        /// </summary>
        private bool sDeviceMessageValid = false;
        private SDeviceMessage sDeviceMessage = null;

        /// <summary>
        /// Time of the last SocketPeriodic call made after received data. Idle calls ask to close
        /// the connection only once this value is at least 1 s old.
        /// </summary>
        private DateTime closeConnTime = DateTime.Now;

        private readonly object syncObject = new object();

        public TCPSocketListener(Form2 form, Socket socket)
        {
            form2 = form;
            clientSocket = socket;
            // The endpoint text includes the remote port as well as the address.
            deviceIp = clientSocket.RemoteEndPoint.ToString();
        }

        ~TCPSocketListener()
        {
            StopSocketListener();
        }

        public bool GetSocketListenerEnabled()
        {
            lock (syncObject)
            {
                return socketListenerEnabled;
            }
        }

        public void SetSocketListenerEnabled(bool enabled)
        {
            lock (syncObject)
            {
                socketListenerEnabled = enabled;
            }
        }

        public String GetDeviceIp()
        {
            return deviceIp;
        }

        public String GetDeviceId()
        {
            lock (syncObject)
            {
                return deviceId;
            }
        }

        public void SetDeviceId(String id)
        {
            lock (syncObject)
            {
                deviceId = id;
            }
        }

        /// <summary>
        /// Joins the two as "ip/id" when both are set, otherwise returns whichever is non-empty,
        /// otherwise an empty string. The result prefixes every log line.
        /// </summary>
        public String GetDeviceIpIdString(String devIp, String devId)
        {
            String devIpIdStr = String.Empty;
            if (!String.IsNullOrEmpty(devIp))
            {
                if (!String.IsNullOrEmpty(devId))
                    devIpIdStr = devIp + "/" + devId;
                else
                    devIpIdStr = devIp;
            }
            else if (!String.IsNullOrEmpty(devId))
                devIpIdStr = devId;
            return devIpIdStr;
        }

        /// <summary>
        /// Prepends a 9-byte header: 0xaa 0xaa 0x33 0x33, the connState byte, then the four bytes
        /// of transactionId in BitConverter's machine byte order. For example, a 20-byte message
        /// with transactionId 3 on a little-endian machine gives 29 bytes, with bytes 5 to 8 being
        /// 03 00 00 00. Incoming frames carry the same header, which ParseReceiveBuffer checks.
        /// </summary>
        public byte[] CreateTcpBuffer(byte connState, int transactionId, byte[] message)
        {
            byte[] transactionIdBytes = BitConverter.GetBytes(transactionId);
            byte[] buff = new byte[message.Length + 9];
            buff[0] = 0xaa; buff[1] = 0xaa;
            buff[2] = 0x33; buff[3] = 0x33;
            buff[4] = connState;
            buff[5] = transactionIdBytes[0]; buff[6] = transactionIdBytes[1];
            buff[7] = transactionIdBytes[2]; buff[8] = transactionIdBytes[3];
            Array.Copy(message, 0, buff, 9, message.Length);
            return buff;
        }

        /// <summary>
        /// Does nothing once StopSocketListener has set the socket to null, so a stopped listener
        /// cannot be restarted.
        /// </summary>
        public void StartSocketListener()
        {
            if (clientSocket == null)
                return;

            SetSocketListenerEnabled(true);
            socketListenerThread = new Thread(new ThreadStart(SocketListenerThread));
            socketListenerThread.Start();
        }

        /// <summary>
        /// A second call returns at once because the socket is already null. The thread checks its
        /// flag at least every 250 ms, and it gets 1 s to notice the cleared flag before it is
        /// aborted.
        /// </summary>
        public void StopSocketListener()
        {
            if (clientSocket == null)
                return;

            SetSocketListenerEnabled(false);
            socketListenerThread.Join(1000);
            if (socketListenerThread.IsAlive)
                socketListenerThread.Abort();
            socketListenerThread = null;

            // An aborted thread does not reach its own Close, so the socket is closed here too.
            clientSocket.Close();
            clientSocket = null;
        }

        private void SocketListenerThread()
        {
            // Set on each ending this thread causes itself, so the final "Client closed" line is
            // logged only when another thread cleared the flag.
            bool errorStop = false;
            byte[] receiveBuffer = new byte[1024];
            
            DateTime receiveStamp = DateTime.Now;
            // Resetting closeConnTime here holds back the close request for the first second of a
            // connection.
            closeConnTime = DateTime.Now;

            logger.WriteLog("Client connected. " + GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()));
            form2.writeLog("Client connected. " + GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()));
            while (GetSocketListenerEnabled())
            {
                try
                {
                    // Poll waits up to 250000 microseconds (0.25 s), so the enabled flag is
                    // rechecked four times a second even when the device is silent.
                    if (clientSocket.Poll(250000, SelectMode.SelectRead))
                    {
                        int receiveSize = clientSocket.Receive(receiveBuffer);
                        // A readable socket returning zero bytes means the device closed its side.
                        // A positive count may hold part of a frame, several frames or both, and
                        // ParseReceiveBuffer handles every case.
                        if (receiveSize > 0)
                        {
                            receiveStamp = DateTime.Now;
                            ParseReceiveBuffer(receiveBuffer, receiveSize);
                            SocketPeriodic(false);
                        }
                        else
                        {
                            errorStop = true;
                            SetSocketListenerEnabled(false);
                            clientSocket.Shutdown(SocketShutdown.Both);
                            logger.WriteLog("Client disconnected. " + GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()));
                            form2.writeLog("Client disconnected. " + GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()));
                        }
                    }
                    else
                    {
                        DateTime now = DateTime.Now;
                        // The timeout counts from the last received data, not from the last send.
                        // With ClientTimeoutInSeconds at 30, the first silent poll past 30 s ends
                        // the connection.
                        if ((now - receiveStamp).TotalSeconds > Settings.ClientTimeoutInSeconds)
                        {
                            errorStop = true;
                            SetSocketListenerEnabled(false);
                            clientSocket.Shutdown(SocketShutdown.Both);
                            logger.WriteLog("Client disconnected(timeout). " + GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()));
                            form2.writeLog("Client disconnected(timeout). " + GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()));
                        }
                        else
                            SocketPeriodic(true);
                    }
                }
                catch
                {
                    errorStop = true;
                    SetSocketListenerEnabled(false);
                    // Shutdown throws again on a socket that the device has reset.
                    try { clientSocket.Shutdown(SocketShutdown.Both); } catch { }
                    logger.WriteLog("Client disconnected(err). " + GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()));
                    form2.writeLog("Client disconnected(err). " + GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()));
                }
            }
            clientSocket.Close();

            if (!errorStop)
            {
                logger.WriteLog("Client closed. " + GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()));
                form2.writeLog("Client closed. " + GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()));
            }
        }

        /// <summary>
        /// Sends at most one command per call. If an earlier command is pending and younger than 10
        /// s, nothing is sent; after 10 s the pending command is dropped. Then, in order of
        /// priority, it tries a message queued in Settings for this device, a log reset, and a
        /// clock set. If none was sent, the call came from an idle poll at least 1 s after data
        /// last arrived, and Settings asks for it, a GetTime goes out instead. Every send marks its
        /// command pending.
        /// </summary>
        private void SocketPeriodic(bool closeConn)
        {
            DateTime timeNow = DateTime.Now;
            if (closeConn)
            {
                // For example, if data arrives at time t, idle polls at t+0.25, t+0.5 and t+0.75
                // turn closeConn off, while a poll at t+1.0 or later leaves it on.
                if ((timeNow - closeConnTime).TotalSeconds < 1)
                    closeConn = false;
            }
            else
                closeConnTime = timeNow;
            if (sDeviceMessageValid && sDeviceMessage != null)
            {
                // For example, a command sent 4 s ago makes this call return. Once 10 s or more
                // have passed, the flag is cleared and a new send may follow.
                if ((timeNow - sDeviceMessage.timeStamp).TotalSeconds < 10)
                    return;
                sDeviceMessageValid = false;
            }
            sDeviceMessage = new SDeviceMessage();
            // A nonzero result means Settings filled sDeviceMessage with a message for this
            // device's ip or id.
            if (Settings.GetSDeviceMessage(GetDeviceIp(), GetDeviceId(), sDeviceMessage) != 0)
            {
                if (sDeviceMessage.message != null && sDeviceMessage.message.Length >= Definitions.HEADER_SIZE)
                {
                    // The queued message must start with the four preamble bytes and carry its own
                    // total length at index 5, so a 26-byte message needs 26 there. Anything else
                    // is logged as a send error and not sent.
                    if (sDeviceMessage.message[0] == Definitions.PREAMBULE_0 && sDeviceMessage.message[1] == Definitions.PREAMBULE_1 &&
                        sDeviceMessage.message[2] == Definitions.PREAMBULE_2 && sDeviceMessage.message[3] == Definitions.PREAMBULE_3 &&
                        sDeviceMessage.message[5] == sDeviceMessage.message.Length)
                    {
                        sDeviceMessage.timeStamp = timeNow;
                        byte[] sendBuffer = CreateTcpBuffer(Convert.ToByte(false), sDeviceMessage.transactionId, sDeviceMessage.message);
                        clientSocket.Send(sendBuffer);
                        sDeviceMessageValid = true;
                        logger.WriteLog(GetDeviceIpIdString(sDeviceMessage.deviceIp, sDeviceMessage.deviceId) + " TransactionId=>" + sDeviceMessage.transactionId + " Message sent.");
                        form2.writeLog(GetDeviceIpIdString(sDeviceMessage.deviceIp, sDeviceMessage.deviceId) + " TransactionId=>" + sDeviceMessage.transactionId + " Message sent.");
                    }
                }
                if (!sDeviceMessageValid)
                {
                    logger.WriteLog(GetDeviceIpIdString(sDeviceMessage.deviceIp, sDeviceMessage.deviceId) + " TransactionId=>" + sDeviceMessage.transactionId + " Message sent error.");
                    form2.writeLog(GetDeviceIpIdString(sDeviceMessage.deviceIp, sDeviceMessage.deviceId) + " TransactionId=>" + sDeviceMessage.transactionId + " Message sent error.");
                }
            } 
            else if (Settings.GetResetLogsPeriodic() && logCount >= Settings.ResetLogsCount &&
                     lastLog >= logCount)
            {
                // This branch is reached when the device has reported at least ResetLogsCount logs
                // and its last log index plus one has caught up with that count. For example,
                // logCount 100 with last log 99 stores lastLog 100. A reset needs a known device
                // id. Zeroing both counters stops a repeat until the next log report sets them
                // again.
                if (!String.IsNullOrEmpty(GetDeviceId()))
                {
                    logCount = 0; lastLog = 0;
                    sDeviceMessage.deviceIp = GetDeviceIp();
                    sDeviceMessage.deviceId = GetDeviceId();
                    sDeviceMessage.transactionId = 2;
                    sDeviceMessage.message = ResetLogs.CreateResetLogs();
                    sDeviceMessage.timeStamp = timeNow;
                    byte[] sendBuffer = CreateTcpBuffer(Convert.ToByte(false), sDeviceMessage.transactionId, sDeviceMessage.message);
                    clientSocket.Send(sendBuffer);
                    sDeviceMessageValid = true;
                    logger.WriteLog(GetDeviceIpIdString(sDeviceMessage.deviceIp, sDeviceMessage.deviceId) + " TransactionId=>" + sDeviceMessage.transactionId + " ResetLogs sent.");
                    form2.writeLog(GetDeviceIpIdString(sDeviceMessage.deviceIp, sDeviceMessage.deviceId) + " TransactionId=>" + sDeviceMessage.transactionId + " ResetLogs sent.");
                }
            }
            else if (Settings.GetSetTimePeriodic())
            {
                DateTime lastSetTimeStamp;
                // deviceId starts as String.Empty rather than null, so this lookup always has a
                // key. The empty id is then rejected on the next line.
                bool lastSetTimeStampValid = Settings.LastSetTimeMap.TryGetValue(GetDeviceId(), out lastSetTimeStamp);
                if (!String.IsNullOrEmpty(GetDeviceId()) &&
                    (!lastSetTimeStampValid || (timeNow - lastSetTimeStamp).TotalSeconds >= Settings.SetTimeIntervalInSeconds))
                {
                    // The time is stored when SetTime is sent and again when its response arrives,
                    // so an unanswered SetTime is not retried before SetTimeIntervalInSeconds has
                    // passed.
                    Settings.LastSetTimeMap[GetDeviceId()] = timeNow;

                    SetTime.SSetTime sSetTime = default(SetTime.SSetTime);
                    sSetTime.day = (byte)timeNow.Day;
                    sSetTime.mon = (byte)timeNow.Month;
                    // The year is sent as one byte counting from 2000. Casting DayOfWeek gives
                    // Sunday as 0 through Saturday as 6.
                    sSetTime.yrs = (byte)(timeNow.Year - 2000);
                    sSetTime.dow = (byte)timeNow.DayOfWeek;
                    sSetTime.hrs = (byte)timeNow.Hour;
                    sSetTime.min = (byte)timeNow.Minute;
                    sSetTime.sec = (byte)timeNow.Second;
                    sDeviceMessage.deviceIp = GetDeviceIp();
                    sDeviceMessage.deviceId = GetDeviceId();
                    sDeviceMessage.transactionId = 3;
                    sDeviceMessage.message = SetTime.CreateSetTime(sSetTime);
                    sDeviceMessage.timeStamp = timeNow;
                    byte[] sendBuffer = CreateTcpBuffer(Convert.ToByte(false), sDeviceMessage.transactionId, sDeviceMessage.message);
                    clientSocket.Send(sendBuffer);
                    sDeviceMessageValid = true;
                    logger.WriteLog(GetDeviceIpIdString(sDeviceMessage.deviceIp, sDeviceMessage.deviceId) + " TransactionId=>" + sDeviceMessage.transactionId + " SetTime sent.");
                    form2.writeLog(GetDeviceIpIdString(sDeviceMessage.deviceIp, sDeviceMessage.deviceId) + " TransactionId=>" + sDeviceMessage.transactionId + " SetTime sent.");
                }
            }
            // Convert.ToByte(true) puts 1 in the connState byte, where every other send puts 0.
            // The command is marked pending, so it repeats at most every 10 s while no response
            // with transaction id 4 arrives.
            if (closeConn && !sDeviceMessageValid && Settings.GetCloseSocket())
            {
                sDeviceMessage.deviceIp = GetDeviceIp();
                sDeviceMessage.deviceId = GetDeviceId();
                sDeviceMessage.transactionId = 4;
                sDeviceMessage.message = GetTime.CreateGetTime();
                sDeviceMessage.timeStamp = timeNow;
                byte[] sendBuffer = CreateTcpBuffer(Convert.ToByte(true), sDeviceMessage.transactionId, sDeviceMessage.message);
                clientSocket.Send(sendBuffer);
                sDeviceMessageValid = true;
                logger.WriteLog(GetDeviceIpIdString(sDeviceMessage.deviceIp, sDeviceMessage.deviceId) + " TransactionId=>" + sDeviceMessage.transactionId + " GetTime(CloseSocket) sent.");
                form2.writeLog(GetDeviceIpIdString(sDeviceMessage.deviceIp, sDeviceMessage.deviceId) + " TransactionId=>" + sDeviceMessage.transactionId + " GetTime(CloseSocket) sent.");
            }
        }

        /// <summary>
        /// Feeds bytes one at a time into dataBuffer and checks the fixed bytes as they arrive:
        /// offsets 0–1 must be 0xaa, 2–3 0x33, 9–10 0x55 and 11–12 0xcc. Offset 14 holds the length
        /// of everything from offset 9 on, so the frame totals that value plus 9; a length byte of
        /// 20 completes the frame at 29 bytes. A mismatch restarts at offset 0, and the byte that
        /// broke the match is not tried again as a frame start.
        /// </summary>
        private void ParseReceiveBuffer(byte[] receiveBuffer, int size)
        {
            for (int i = 0; i < size; i++)
            {
                byte data = receiveBuffer[i];
                dataBuffer[dataIndex++] = data;
                // dataIndex has already been incremented here, so it is one more than the offset
                // of data.
                if ((dataIndex == 1 || dataIndex == 2) && data != 0xaa ||
                    (dataIndex == 3 || dataIndex == 4) && data != 0x33 ||
                    (dataIndex == 10 || dataIndex == 11) && data != 0x55 ||
                    (dataIndex == 12 || dataIndex == 13) && data != 0xcc)
                {
                    dataIndex = 0;
                }
                else if (dataIndex == 15)
                    dataLen = data + 9;
                // dataLen is read only after offset 14 has arrived, so a value left from the
                // previous frame cannot end this one. A length byte under 6 ends the frame at
                // exactly 15 bytes.
                if (dataIndex >= 15 && dataIndex >= dataLen)
                {
                    dataIndex = 0;
                    ProcessDataBuffer();
                }
            }
        }

        /// <summary>
        /// Dispatches on the message id at offset 13. It checks the length at offset 14 against the
        /// exact size expected for that id and reads the payload from offset 15. Only a log report
        /// gets a reply; the other messages are logged.
        /// </summary>
        private void ProcessDataBuffer()
        {
            byte connState = dataBuffer[4];
            int transactionId = BitConverter.ToInt32(dataBuffer, 5);
            if (dataBuffer[13] == LogExtAndLogInfo.LogExtAndLogInfoId)
            {
                // A log report of any other size is dropped with no reply and no log line.
                if (dataBuffer[14] != (Definitions.HEADER_SIZE + LogExtAndLogInfo.SLogExtAndLogInfoSize))
                    return;
                LogExtAndLogInfo.SLogExtAndLogInfo sLogExtAndLogInfo =
                    LogExtAndLogInfo.FromBytesSLogExtAndLogInfo(dataBuffer, 15);
                String deviceAndFirmwareInfo = String.Empty;
                for (int i = 0; i < 8; i++)
                {
                    char ch = (char)sLogExtAndLogInfo.deviceAndFirmwareInfo[i];
                    if (ch == 0)
                        ch = ' ';
                    deviceAndFirmwareInfo += ch;
                }
                String deviceId = String.Empty;
                // NUL bytes become spaces, so the id is always 12 characters, with any trailing
                // padding kept as spaces. This padded id is the key used by the Settings lookups
                // and LastSetTimeMap.
                for (int i = 0; i < 12; i++)
                {
                    char ch = (char)sLogExtAndLogInfo.deviceId[i];
                    if (ch == 0)
                        ch = ' ';
                    deviceId += ch;
                }
                SetDeviceId(deviceId);
                LogExtInfo.SLogExtInfo sLogExtInfo = sLogExtAndLogInfo.sLogExtInfo;
                LogInfo.SLogInfo sLogInfo = sLogExtAndLogInfo.sLogInfo;
                String log = "LogExtInfo=>valid:" + sLogExtInfo.valid;
                if (sLogExtInfo.valid != 0)
                {
                    log += ", reader_index:" + sLogExtInfo.readerIndex;
                    // The five data bytes are read with data[0] as most significant. They are
                    // copied in reverse into the low bytes of a zeroed 8-byte array, which
                    // BitConverter reads low byte first on a little-endian machine. For example,
                    // bytes 00 00 00 01 02 give 258.
                    byte[] dataBytes = new byte[8];
                    Array.Clear(dataBytes, 0, dataBytes.Length);
                    dataBytes[0] = sLogExtInfo.data[4];
                    dataBytes[1] = sLogExtInfo.data[3];
                    dataBytes[2] = sLogExtInfo.data[2];
                    dataBytes[3] = sLogExtInfo.data[1];
                    dataBytes[4] = sLogExtInfo.data[0];
                    long dataVal = BitConverter.ToInt64(dataBytes, 0);
                    log += ", data:" + dataVal;
                    log += ", id:" + sLogExtInfo.id;
                    log += ", group_name:'";
                    for (int i = 0; i < 8; i++)
                    {
                        char ch = (char)sLogExtInfo.groupName[i];
                        if (ch == 0)
                            ch = ' ';
                        log += ch;
                    }
                    log += "'";
                    log += ", result:" + sLogExtInfo.result;
                    log += ", time:" + sLogExtInfo.day;
                    log += "/" + sLogExtInfo.mon;
                    log += "/" + sLogExtInfo.yrs;
                    log += " " + sLogExtInfo.hrs;
                    log += ":" + sLogExtInfo.min;
                    log += ":" + sLogExtInfo.sec;
                    log += ", reader_type:" + sLogExtInfo.readerType;
                    log += ", reader_in_out:" + sLogExtInfo.readerInOut;
                    log += ", reader_level:" + sLogExtInfo.readerLevel;
                    log += ", reader_anti_passback_valid:" + sLogExtInfo.readerAntiPassbackValid;
                    log += ", reader_level_pass_valid:" + sLogExtInfo.readerLevelPassValid;
                    log += ", level_counter_valid:" + sLogExtInfo.levelCounterValid;
                    log += ", level_limit:" + sLogExtInfo.levelLimit;
                    log += ", level_counter:" + sLogExtInfo.levelCounter;
                    log += ", same_id_level:" + sLogExtInfo.sameIdLevel;
                    log += ", same_id_limit:" + sLogExtInfo.sameIdLimit;
                    log += ", same_id_counter:" + sLogExtInfo.sameIdCounter;
                    log += ", id_credit_valid:" + sLogExtInfo.idCreditValid;
                    log += ", id_credit:" + sLogExtInfo.idCredit;
                    log += ", id_limit_counter:" + sLogExtInfo.idLimitCounter;
                    log += ", group_cluster_id:" + sLogExtInfo.groupClusterId;
                    log += ", group_credit:" + sLogExtInfo.groupCreditValue;
                    log += ", group_limit:" + sLogExtInfo.groupLimit;
                }
                // Stored for SocketPeriodic's log-reset check. lastLog is kept one past the
                // device's last log index so it compares directly with logCount.
                logCount = sLogExtAndLogInfo.logCount;
                lastLog = sLogExtAndLogInfo.lastLog + 1;
                if (sLogInfo.valid != 0)
                {
                    log += "   (" + logCount + "/" + lastLog;
                    log += ")LogInfo=>valid:" + sLogInfo.valid;
                }
                else
                    log += "   LogInfo=>valid:" + sLogInfo.valid;
                if (sLogInfo.valid != 0)
                {
                    log += ", reader_index:" + sLogInfo.readerIndex;
                    byte[] dataBytes = new byte[8];
                    Array.Clear(dataBytes, 0, dataBytes.Length);
                    dataBytes[0] = sLogInfo.data[4];
                    dataBytes[1] = sLogInfo.data[3];
                    dataBytes[2] = sLogInfo.data[2];
                    dataBytes[3] = sLogInfo.data[1];
                    dataBytes[4] = sLogInfo.data[0];
                    long dataVal = BitConverter.ToInt64(dataBytes, 0);
                    log += ", data:" + dataVal;
                    log += ", id:" + sLogInfo.id;
                    log += ", group_name:'";
                    for (int i = 0; i < 8; i++)
                    {
                        char ch = (char)sLogInfo.groupName[i];
                        if (ch == 0)
                            ch = ' ';
                        log += ch;
                    }
                    log += "'";
                    log += ", result:" + sLogInfo.result;
                    log += ", time:" + sLogInfo.day;
                    log += "/" + sLogInfo.mon;
                    log += "/" + sLogInfo.yrs;
                    log += " " + sLogInfo.hrs;
                    log += ":" + sLogInfo.min;
                    log += ":" + sLogInfo.sec;
                    log += ", credit:" + sLogExtAndLogInfo.credit;
                }
                logger.WriteLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " TransactionId=>" + transactionId + " DeviceAndFirmwareInfo:" + deviceAndFirmwareInfo + " " + log);
                form2.writeLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " TransactionId=>" + transactionId + " DeviceAndFirmwareInfo:" + deviceAndFirmwareInfo + " " + log);
                // Every correctly sized log report is acknowledged with the same transaction id
                // and connState 0.
                byte[] message = LogExtAndLogInfo.CreateLogExtAndLogInfoResponse();
                byte[] sendBuffer = CreateTcpBuffer(Convert.ToByte(false), transactionId, message);
                clientSocket.Send(sendBuffer);
            }
            else
            {
                if (dataBuffer[13] == ResetLogs.ResetLogsResponseId &&
                    dataBuffer[14] == (Definitions.HEADER_SIZE + ResetLogs.SResetLogsResponseSize))
                {
                    ResetLogs.SResetLogsResponse sResetLogsResponse =
                        ResetLogs.FromBytesSResetLogsResponse(dataBuffer, 15);
                    logger.WriteLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " TransactionId=>" + transactionId +
                        " ResetLogs ok, LogCount:" + sResetLogsResponse.logCount);
                    form2.writeLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " TransactionId=>" + transactionId +
                        " ResetLogs ok, LogCount:" + sResetLogsResponse.logCount);
                }
                else if (dataBuffer[13] == GetTime.GetTimeResponseId &&
                        dataBuffer[14] == (Definitions.HEADER_SIZE + GetTime.SGetTimeResponseSize))
                {
                    GetTime.SGetTimeResponse sGetTimeResponse =
                        GetTime.FromBytesSGetTimeResponse(dataBuffer, 15);
                    logger.WriteLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " TransactionId=>" + transactionId +
                        " GetTime:" + sGetTimeResponse.day + "/" + sGetTimeResponse.mon + "/" + sGetTimeResponse.yrs + " " +
                        sGetTimeResponse.hrs + ":" + sGetTimeResponse.min + ":" + sGetTimeResponse.sec);
                    form2.writeLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " TransactionId=>" + transactionId +
                        " GetTime:" + sGetTimeResponse.day + "/" + sGetTimeResponse.mon + "/" + sGetTimeResponse.yrs + " " +
                        sGetTimeResponse.hrs + ":" + sGetTimeResponse.min + ":" + sGetTimeResponse.sec);
                }
                else if (dataBuffer[13] == SetTime.SetTimeResponseId &&
                        dataBuffer[14] == (Definitions.HEADER_SIZE + SetTime.SSetTimeResponseSize))
                {
                    // The SetTime response refreshes this device's time, so the next SetTime waits
                    // a full interval from now.
                    Settings.LastSetTimeMap[GetDeviceId()] = DateTime.Now;
                    logger.WriteLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " TransactionId=>" + transactionId + " SetTime ok");
                    form2.writeLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " TransactionId=>" + transactionId + " SetTime ok");
                }
                else if (sDeviceMessageValid && sDeviceMessage != null && sDeviceMessage.transactionId == transactionId)
                {
                    logger.WriteLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " TransactionId=>" + transactionId + " Message response received.");
                    form2.writeLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " TransactionId=>" + transactionId + " Message response received.");
                }
                else
                {
                    logger.WriteLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " Unknown message received!");
                    form2.writeLog(GetDeviceIpIdString(GetDeviceIp(), GetDeviceId()) + " Unknown message received!");
                }
                // Any response whose transaction id matches the pending command releases it,
                // whichever branch logged it, so SocketPeriodic can send again without waiting 10
                // s. ResetLogs uses id 2, SetTime 3 and GetTime 4.
                if (sDeviceMessageValid && sDeviceMessage != null && sDeviceMessage.transactionId == transactionId)
                    sDeviceMessageValid = false;
            }
        }
    }
}
