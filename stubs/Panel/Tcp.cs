// Stand-in panel, TCP side: port 9780, the commands of the main window and its dialogs (see Program.cs).
// One client at a time. Each frame received (55 55 CC CC id len ...) is printed as one "tcp ..."
// line and answered in one write, in the layout that the program's handler checks, from the
// panel's state (TcpState.cs, the clock and the logs in Panel.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Panel
{
    partial class Panel
    {
        public const int TcpPort = 9780;

        /// <summary>The log page that the last 0x76 sent; the next 0x76 with delete removes it.</summary>
        List<Entry> logPage = new List<Entry>();

        /// <summary>How many groups 0x74 has sent since its first request.</summary>
        int groupsSent;

        public void StartTcp(IPAddress ip)
        {
            TcpListener listener = new TcpListener(ip, TcpPort);
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    Socket client = listener.AcceptSocket();
                    Print("tcp connected from " + client.RemoteEndPoint);
                    Print("tcp closed (" + TcpReceive(client) + ")");
                    client.Close();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Reads and answers frames until the connection ends; returns why it ended.</summary>
        string TcpReceive(Socket client)
        {
            lock (Sync)
            {
                logPage.Clear();
                groupsSent = 0;
            }
            byte[] buffer = new byte[1024];
            List<byte> data = new List<byte>();
            try
            {
                int size;
                while ((size = client.Receive(buffer)) > 0)
                {
                    data.AddRange(buffer.Take(size));
                    int length;
                    while ((length = TcpFrameLength(data)) > 0)
                    {
                        byte[] frame = data.GetRange(0, length).ToArray();
                        data.RemoveRange(0, length);
                        byte[] reply = TcpAnswer(frame);
                        if (reply != null)
                            client.Send(reply);
                    }
                }
                return "by the program";
            }
            catch (SocketException e)
            {
                return e.SocketErrorCode.ToString();
            }
        }

        /// <summary>Drops bytes until data starts like a frame (Get Level Counter sends zeros after
        /// its 7-byte frame); returns the frame's length once it is all there, else 0.</summary>
        static int TcpFrameLength(List<byte> data)
        {
            byte[] marks = { 0x55, 0x55, 0xCC, 0xCC };
            int dropped = 0;
            while (data.Count > 0)
            {
                bool bad = false;
                for (int i = 0; i < marks.Length && i < data.Count && !bad; i++)
                    bad = data[i] != marks[i];
                if (!bad && data.Count >= 6 && data[5] < 6)
                    bad = true;
                if (!bad)
                    break;
                data.RemoveAt(0);
                dropped++;
            }
            if (dropped > 0)
                Print("tcp skipped " + dropped + " bytes outside a frame");
            if (data.Count < 6 || data.Count < data[5])
                return 0;
            return data[5];
        }

        byte[] TcpAnswer(byte[] d)
        {
            try
            {
                lock (Sync)
                {
                    switch (d[4])
                    {
                        case 0x60: return DeviceInfo();
                        case 0x61: return GetSettings(d, "get device settings", 0xA1, Settings1);
                        case 0x62: return SetSettings(d, "set device settings", 0xA2, Settings1);
                        case 0x93: return GetSettings(d, "get device settings2", 0xD3, Settings2);
                        case 0x94: return SetSettings(d, "set device settings2", 0xD4, Settings2);
                        case 0x99: return GetSettings(d, "get device settings3", 0xD9, Settings3);
                        case 0x9A: return SetSettings(d, "set device settings3", 0xDA, Settings3);
                        case 0x63: return GetTime();
                        case 0x64: return SetTime(d);
                        case 0x10: return GetDeviceId();
                        case 0x11: return SetDeviceId(d);
                        case 0x6D: return Counts();
                        case 0x67: return GetReader(d);
                        case 0x68: return SetReader(d);
                        case 0x69: return GetLevel(d);
                        case 0x6A: return SetLevel(d);
                        case 0x78: return LevelCount(d);
                        case 0x6B: return GetIso(d);
                        case 0x6C: return SetIso(d);
                        case 0x72: return GetGroup(d);
                        case 0x73: return SetGroup(d);
                        case 0x74: return AllGroups(d);
                        case 0x75: return ResetGroups();
                        case 0x95: return GetTimer(d);
                        case 0x96: return SetTimer(d);
                        case 0x76: return GetLogs(d);
                        case 0x77: return ResetLogs();
                    }
                }
                Print("tcp unknown command 0x" + d[4].ToString("X2") + ": " + Hex(d, d.Length));
            }
            catch (IndexOutOfRangeException)
            {
                Print("tcp short frame: " + Hex(d, d.Length));
            }
            return null;
        }

        static void Print(byte id, string line)
        {
            Print("tcp 0x" + id.ToString("X2") + " " + line);
        }

        /// <summary>A0/25: name, reader, relay and iso counts, then id (2), group (2) and log (4)
        /// counts, little-endian.</summary>
        byte[] DeviceInfo()
        {
            Print(0x60, "get device info");
            byte[] f = Frame(0xA0, 25);
            Encoding.ASCII.GetBytes(Name).CopyTo(f, 6);
            f[14] = ReaderCount; f[15] = RelayCount; f[16] = IsoCount;
            BitConverter.GetBytes((ushort)Groups.Count).CopyTo(f, 19);
            BitConverter.GetBytes(Logs.Count).CopyTo(f, 21);
            return f;
        }

        /// <summary>A settings reply: the stored bytes from offset 6.</summary>
        static byte[] GetSettings(byte[] d, string what, byte reply, byte[] stored)
        {
            Print(d[4], what);
            byte[] f = Frame(reply, 6 + stored.Length);
            stored.CopyTo(f, 6);
            return f;
        }

        /// <summary>A settings set: stores bytes 6.. and acknowledges with a header-only frame.</summary>
        static byte[] SetSettings(byte[] d, string what, byte reply, byte[] stored)
        {
            Array.Copy(d, 6, stored, 0, stored.Length);
            Print(d[4], what + ": " + Hex(stored, stored.Length));
            return Frame(reply, 6);
        }

        /// <summary>A3/13: day, month, year - 2000, day of week (Sunday 0), hour, minute, second.</summary>
        byte[] GetTime()
        {
            DateTime now = Now();
            Print(0x63, "get time " + now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
            byte[] f = Frame(0xA3, 13);
            f[6] = (byte)now.Day; f[7] = (byte)now.Month; f[8] = (byte)(now.Year - 2000); f[9] = (byte)now.DayOfWeek;
            f[10] = (byte)now.Hour; f[11] = (byte)now.Minute; f[12] = (byte)now.Second;
            return f;
        }

        /// <summary>0x64 in the layout of A3; the clock follows. A4/6.</summary>
        byte[] SetTime(byte[] d)
        {
            DateTime time = new DateTime(2000 + d[8], d[7], d[6], d[10], d[11], d[12]);
            ClockOffset = time - DateTime.Now;
            Print(0x64, "set time " + time.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
            return Frame(0xA4, 6);
        }

        /// <summary>30/20: reserved, cluster id, the 12-character device id.</summary>
        byte[] GetDeviceId()
        {
            Print(0x10, "get device id");
            byte[] f = Frame(0x30, 20);
            f[6] = Reserved; f[7] = ClusterId;
            Encoding.ASCII.GetBytes(DeviceId).CopyTo(f, 8);
            return f;
        }

        byte[] SetDeviceId(byte[] d)
        {
            Reserved = d[6];
            ClusterId = d[7];
            DeviceId = Encoding.ASCII.GetString(d, 8, 12).TrimEnd('\0');
            Print(0x11, "set device id: reserved " + Reserved + ", cluster " + ClusterId + ", id " + DeviceId);
            return Frame(0x31, 6);
        }

        /// <summary>AD/14: id (2), group (2) and log (4) counts.</summary>
        byte[] Counts()
        {
            Print(0x6D, "get counts: groups " + Groups.Count + ", logs " + Logs.Count);
            byte[] f = Frame(0xAD, 14);
            BitConverter.GetBytes((ushort)Groups.Count).CopyTo(f, 8);
            BitConverter.GetBytes(Logs.Count).CopyTo(f, 10);
            return f;
        }

        /// <summary>A7/20: the reader's 14 bytes (zeros after the number past reader 31).</summary>
        byte[] GetReader(byte[] d)
        {
            Print(0x67, "get reader " + d[6]);
            byte[] f = Frame(0xA7, 20);
            f[6] = d[6];
            if (d[6] < Readers.Length)
                Readers[d[6]].CopyTo(f, 6);
            return f;
        }

        /// <summary>A8/7, byte 6: 1 stored, 0 no such reader.</summary>
        byte[] SetReader(byte[] d)
        {
            byte[] f = Frame(0xA8, 7);
            if (d[6] < Readers.Length)
            {
                Array.Copy(d, 6, Readers[d[6]], 0, 14);
                f[6] = 1;
            }
            Print(0x68, "set reader " + d[6] + ": " + Hex(d.Skip(6).ToArray(), 14) + (f[6] == 0 ? " (no such reader)" : ""));
            return f;
        }

        /// <summary>A9/10: level, counter_valid, limit (2).</summary>
        byte[] GetLevel(byte[] d)
        {
            Print(0x69, "get level " + d[6]);
            byte[] f = Frame(0xA9, 10);
            f[6] = d[6];
            if (d[6] < LevelValid.Length)
            {
                f[7] = LevelValid[d[6]];
                BitConverter.GetBytes(LevelLimit[d[6]]).CopyTo(f, 8);
            }
            return f;
        }

        /// <summary>AA/7, byte 6: 1 stored, 0 no such level.</summary>
        byte[] SetLevel(byte[] d)
        {
            byte[] f = Frame(0xAA, 7);
            if (d[6] < LevelValid.Length)
            {
                LevelValid[d[6]] = d[7];
                LevelLimit[d[6]] = BitConverter.ToUInt16(d, 8);
                f[6] = 1;
            }
            Print(0x6A, "set level " + d[6] + ": counter_valid " + d[7] + ", limit " + BitConverter.ToUInt16(d, 8) + (f[6] == 0 ? " (no such level)" : ""));
            return f;
        }

        /// <summary>B8/9: level, counter (2).</summary>
        byte[] LevelCount(byte[] d)
        {
            Print(0x78, "get level counter " + d[6]);
            byte[] f = Frame(0xB8, 9);
            f[6] = d[6];
            if (d[6] < LevelCounter.Length)
                BitConverter.GetBytes(LevelCounter[d[6]]).CopyTo(f, 7);
            return f;
        }

        /// <summary>AB/13: iso, then its 6 bytes (zeros past the model's isos).</summary>
        byte[] GetIso(byte[] d)
        {
            Print(0x6B, "get iso " + d[6]);
            byte[] f = Frame(0xAB, 13);
            f[6] = d[6];
            if (d[6] < Isos.Length)
                Isos[d[6]].CopyTo(f, 7);
            return f;
        }

        /// <summary>AC/7, byte 6: 1 stored, 0 no such iso.</summary>
        byte[] SetIso(byte[] d)
        {
            byte[] f = Frame(0xAC, 7);
            if (d[6] < Isos.Length)
            {
                Array.Copy(d, 7, Isos[d[6]], 0, 6);
                f[6] = 1;
            }
            Print(0x6C, "set iso " + d[6] + ": " + Hex(d.Skip(7).ToArray(), 6) + (f[6] == 0 ? " (no such iso)" : ""));
            return f;
        }

        /// <summary>The stored group or timer with the reader index and the 8-byte name at
        /// record[0] and record[2..9], or -1.</summary>
        static int Find(List<byte[]> list, byte reader, byte[] name, int nameAt)
        {
            return list.FindIndex(g => g[0] == reader && g.Skip(2).Take(8).SequenceEqual(name.Skip(nameAt).Take(8)));
        }

        /// <summary>Stores a group or timer record (bytes 6..234 of its set frame): one already
        /// there is updated (1), or removed (2) when valid is 0; a new valid one is added (3) while
        /// there is room; else nothing changes (0).</summary>
        static byte Store(List<byte[]> list, byte[] d, int max, out int at)
        {
            byte[] record = d.Skip(6).Take(GroupSize).ToArray();
            at = Find(list, record[0], record, 2);
            if (at >= 0 && record[1] == 0)
            {
                list.RemoveAt(at);
                return 2;
            }
            if (at >= 0)
            {
                bool same = list[at].SequenceEqual(record);
                list[at] = record;
                return same ? (byte)0 : (byte)1;
            }
            at = 0;
            if (record[1] == 0 || list.Count >= max)
                return 0;
            list.Add(record);
            at = list.Count - 1;
            return 3;
        }

        static string GroupName(byte[] d, int at)
        {
            return "'" + Encoding.ASCII.GetString(d, at, 8).TrimEnd('\0') + "'";
        }

        static readonly string[] StoreResults = { "not effected", "updated", "removed", "added" };

        /// <summary>0x72/15 (reader index, name) -> B2/238: found, index (2), the record.</summary>
        byte[] GetGroup(byte[] d)
        {
            int at = Find(Groups, d[6], d, 7);
            Print(0x72, "get group " + GroupName(d, 7) + " reader " + d[6] + (at < 0 ? ": not found" : ": index " + at));
            byte[] f = Frame(0xB2, 238);
            if (at >= 0)
            {
                f[6] = 1;
                BitConverter.GetBytes((ushort)at).CopyTo(f, 7);
                Groups[at].CopyTo(f, 9);
            }
            return f;
        }

        /// <summary>B3/10: result, group index (2), reader index.</summary>
        byte[] SetGroup(byte[] d)
        {
            int at;
            byte result = Store(Groups, d, int.MaxValue, out at);
            Print(0x73, "set group " + GroupName(d, 8) + " reader " + d[6] + " valid " + d[7] + ": " + StoreResults[result] + ", groups " + Groups.Count);
            byte[] f = Frame(0xB3, 10);
            f[6] = result;
            BitConverter.GetBytes((ushort)at).CopyTo(f, 7);
            f[9] = d[6];
            return f;
        }

        /// <summary>0x74/8 (byte 6: 0 first, 1 next; byte 7: 1 only valid groups of valid
        /// readers) -> B4: count (0 or 1), total (2), then position (2, from 1) and the record.</summary>
        byte[] AllGroups(byte[] d)
        {
            if (d[6] == 0)
                groupsSent = 0;
            List<byte[]> list = Groups.Where(g => d[7] == 0 || (g[1] != 0 && g[10] != 0)).ToList();
            Print(0x74, (d[6] == 0 ? "get first group" : "get next group") + (d[7] == 0 ? " of all " : " of valid ") + list.Count);
            if (groupsSent >= list.Count)
            {
                byte[] end = Frame(0xB4, 9);
                BitConverter.GetBytes((ushort)list.Count).CopyTo(end, 7);
                return end;
            }
            byte[] f = Frame(0xB4, 240);
            f[6] = 1;
            BitConverter.GetBytes((ushort)list.Count).CopyTo(f, 7);
            list[groupsSent++].CopyTo(f, 11);
            BitConverter.GetBytes((ushort)groupsSent).CopyTo(f, 9);
            return f;
        }

        /// <summary>B5/8: the number of groups deleted (2).</summary>
        byte[] ResetGroups()
        {
            int count = Groups.Count;
            Groups.Clear();
            Print(0x75, "reset groups: " + count + " deleted");
            byte[] f = Frame(0xB5, 8);
            BitConverter.GetBytes((ushort)count).CopyTo(f, 6);
            return f;
        }

        /// <summary>0x95/7 (timer index) -> D5/236: found, the record.</summary>
        byte[] GetTimer(byte[] d)
        {
            bool found = d[6] < Timers.Count;
            Print(0x95, "get group timer " + d[6] + (found ? "" : ": not found"));
            byte[] f = Frame(0xD5, 236);
            if (found)
            {
                f[6] = 1;
                Timers[d[6]].CopyTo(f, 7);
            }
            return f;
        }

        /// <summary>D6/8: result, reader index.</summary>
        byte[] SetTimer(byte[] d)
        {
            int at;
            byte result = Store(Timers, d, TimerMax, out at);
            Print(0x96, "set group timer " + GroupName(d, 8) + " reader " + d[6] + " valid " + d[7] + ": " + StoreResults[result] + ", timers " + Timers.Count);
            byte[] f = Frame(0xD6, 8);
            f[6] = result;
            f[7] = d[6];
            return f;
        }

        /// <summary>0x76/7 (byte 6: 0 read, 1 delete the page read, 2 also reboot, which the
        /// stand-in only prints) -> B6: count (0..6), total (4), then each log's counter (4) and
        /// its 24-byte SLogInfo; the page is the oldest logs.</summary>
        byte[] GetLogs(byte[] d)
        {
            int deleted = 0;
            if (d[6] != 0)
                foreach (Entry e in logPage)
                    if (Logs.Remove(e))
                        deleted++;
            logPage = Logs.Take(6).ToList();
            Print(0x76, "get logs" + (d[6] != 0 ? ", " + deleted + " deleted" + (d[6] == 2 ? " (reboot)" : "") : "")
                + ": " + logPage.Count + " of " + Logs.Count);
            byte[] f = Frame(0xB6, 11 + 28 * logPage.Count);
            f[6] = (byte)logPage.Count;
            BitConverter.GetBytes(Logs.Count).CopyTo(f, 7);
            for (int i = 0; i < logPage.Count; i++)
            {
                BitConverter.GetBytes(logPage[i].Counter).CopyTo(f, 11 + 28 * i);
                Array.Copy(logPage[i].Ext, 0, f, 15 + 28 * i, 24);
            }
            return f;
        }

        /// <summary>B7/10: the number of logs deleted (4).</summary>
        byte[] ResetLogs()
        {
            int count = Logs.Count;
            Logs.Clear();
            Latest = null;
            logPage.Clear();
            Print(0x77, "reset logs: " + count + " deleted");
            byte[] f = Frame(0xB7, 10);
            BitConverter.GetBytes(count).CopyTo(f, 6);
            return f;
        }
    }
}
