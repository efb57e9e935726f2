/*
 * Holds process-wide settings and a shared queue of per-device command messages. The three boolean
 * flags are private and are read or written only through accessors that lock one shared object;
 * the public integer settings and LastSetTimeMap are used without that lock. PutCmdMessage appends
 * commands and GetSDeviceMessage takes them out, using CheckDeviceIpId to match each queued
 * message's ip and id against a device. Every list access locks on the list itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace ACCESS_TEST
{
    public class Settings
    {
        /// <summary>
        /// Guards only the three private flags; the message list uses its own lock.
        /// </summary>
        private static readonly object syncObject = new object();

        // client timeout in seconds
        public static int ClientTimeoutInSeconds = 180;

        // reset logs
        private static bool ResetLogsPeriodic = true;
        public static int ResetLogsCount = 10;

        // set time
        private static bool SetTimePeriodic = true;
        public static int SetTimeIntervalInSeconds = 60;

        // other settings
        private static bool CloseSocket = false;

        // periodic set time
        public static ConcurrentDictionary<string, DateTime> LastSetTimeMap = new ConcurrentDictionary<string, DateTime>();

        // all devices
        public static ArrayList SDeviceMessageList = new ArrayList();

        public static bool GetResetLogsPeriodic()
        {
            lock (syncObject)
            {
                return ResetLogsPeriodic;
            }
        }

        public static void SetResetLogsPeriodic(bool periodic)
        {
            lock (syncObject)
            {
                ResetLogsPeriodic = periodic;
            }
        }

        public static bool GetSetTimePeriodic()
        {
            lock (syncObject)
            {
                return SetTimePeriodic;
            }
        }

        public static void SetSetTimePeriodic(bool periodic)
        {
            lock (syncObject)
            {
                SetTimePeriodic = periodic;
            }
        }

        public static bool GetCloseSocket()
        {
            lock (syncObject)
            {
                return CloseSocket;
            }
        }

        public static void SetCloseSocket(bool close)
        {
            lock (syncObject)
            {
                CloseSocket = close;
            }
        }

        public static bool CheckDeviceIpId(string cmdDeviceIp, string cmdDeviceId, string deviceIp, string deviceId)
        {
            bool check = false;

            // device ip
            var checkDeviceIp = !String.IsNullOrEmpty(cmdDeviceIp);

            // device id
            var checkDeviceId = !String.IsNullOrEmpty(cmdDeviceId);

            bool cmdDeviceIpContainsPort = false;
            if (checkDeviceIp && (cmdDeviceIp.IndexOf(":", 0) >= 0))
                cmdDeviceIpContainsPort = true;

            // device ip
            if (checkDeviceIp)
            {
                if (!cmdDeviceIpContainsPort)
                {
                    // remove remote port
                    int index = deviceIp.IndexOf(":", 0);
                    if (index >= 0)
                        deviceIp = deviceIp.Substring(0, index);
                }

                if (cmdDeviceIp.Equals(deviceIp))
                {
                    // device id
                    if (checkDeviceId)
                    {
                        if (cmdDeviceId.Equals(deviceId))
                            check = true;
                    }
                    else
                        check = true;
                }

            }
            // device id
            else if (checkDeviceId && cmdDeviceId.Equals(deviceId))
                check = true;

            return check;
        }

        /// <summary>
        /// Returns 0 with no match, 1 when exactly one queued message matches, or 2 when more than
        /// one does, since the scan stops at the second. In the latter two cases the first match is
        /// copied into sDeviceMessage and removed from the list.
        /// </summary>
        public static int GetSDeviceMessage(string deviceIp, string deviceId, SDeviceMessage sDeviceMessage)
        {
            int count = 0;
            if (sDeviceMessage == null)
                return 0;

            // SDeviceMessageList access
            lock (SDeviceMessageList)
            {
                SDeviceMessage messageToRemove = null;
                // Queued messages serve as the filter here, so a message with both ip and id empty
                // never matches any device.
                foreach (SDeviceMessage item in SDeviceMessageList)
                {
                    if (Settings.CheckDeviceIpId(item.deviceIp, item.deviceId, deviceIp, deviceId))
                    {
                        ++count;

                        // enough
                        if (count >= 2)
                        {
                            break;
                        }

                        messageToRemove = item;

                        // The message array is shared by reference, not copied; status and result
                        // are reset for the reply.
                        sDeviceMessage.deviceIp = item.deviceIp;
                        sDeviceMessage.deviceId = item.deviceId;
                        sDeviceMessage.transactionId = item.transactionId;
                        sDeviceMessage.message = item.message;
                        sDeviceMessage.timeStamp = item.timeStamp;
                        sDeviceMessage.status = String.Empty;
                        sDeviceMessage.result = null;
                    }
                }

                // Removal waits until the foreach ends, since changing an ArrayList during
                // enumeration throws.
                if (messageToRemove != null)
                    SDeviceMessageList.Remove(messageToRemove);
            }

            return count;
        }

        /// <summary>
        /// Counts every matching queued message without removing any.
        /// </summary>
        public static int CheckSDeviceMessage(string deviceIp, string deviceId)
        {
            int count = 0;
            // SDeviceMessageList access
            lock (SDeviceMessageList)
            {
                foreach (SDeviceMessage item in SDeviceMessageList)
                {
                    if (Settings.CheckDeviceIpId(item.deviceIp, item.deviceId, deviceIp, deviceId))
                        ++count;
                }
            }

            return count;
        }

        public static void PutCmdMessage(SDeviceMessage sDeviceMessage)
        {
            lock (SDeviceMessageList)
            {
                SDeviceMessageList.Add(sDeviceMessage);
            }
        }
    }
}
