// Stand-in panel: the state that its TCP, UDP and TCP Online sides share (see Program.cs).
using System;
using System.Collections.Generic;

namespace Panel
{
    partial class Panel
    {
        /// <summary>Every side locks this before touching the state.</summary>
        public readonly object Sync = new object();

        /// <summary>The panel's clock is the machine's time plus this offset (set by Set Time).</summary>
        public TimeSpan ClockOffset = TimeSpan.Zero;

        /// <summary>8-character device name; it holds the model that the forms test for.</summary>
        public string Name = "PNL-16AV";

        /// <summary>12-character device id.</summary>
        public string DeviceId = "QA1234567890";

        /// <summary>One stored access event: its log counter and its 44-byte SLogExtInfo record,
        /// whose first 24 bytes are the SLogInfo record.</summary>
        public class Entry
        {
            public int Counter;
            public byte[] Ext;
        }

        /// <summary>Stored logs, oldest first.</summary>
        public List<Entry> Logs = new List<Entry>();
        public int NextCounter = 1;

        /// <summary>The latest access event, or null when there is none.</summary>
        public Entry Latest;

        public ushort Relays, Inputs;

        public DateTime Now()
        {
            lock (Sync)
                return DateTime.Now + ClockOffset;
        }

        public static void Print(string line)
        {
            lock (typeof(Console))
                Console.WriteLine(line);
        }

        public static string Hex(byte[] buffer, int length)
        {
            return BitConverter.ToString(buffer, 0, length).Replace("-", " ");
        }

        /// <summary>Frame header 55 55 CC CC, id, whole length.</summary>
        public static byte[] Frame(byte id, int length)
        {
            byte[] frame = new byte[length];
            frame[0] = 0x55; frame[1] = 0x55; frame[2] = 0xCC; frame[3] = 0xCC;
            frame[4] = id;
            frame[5] = (byte)length;
            return frame;
        }

        /// <summary>Stores an access event: valid, reader, 5 data bytes (most significant first),
        /// id 0, group name, result 0 (accepted), then the panel's clock.</summary>
        public void AddCard(long data, byte reader)
        {
            byte[] ext = new byte[44];
            DateTime now = Now();
            ext[0] = 1;
            ext[1] = reader;
            for (int i = 0; i < 5; i++)
                ext[2 + i] = (byte)(data >> (8 * (4 - i)));
            byte[] group = System.Text.Encoding.ASCII.GetBytes("GROUP   ");
            Array.Copy(group, 0, ext, 9, 8);
            ext[17] = 0;
            ext[18] = (byte)now.Day; ext[19] = (byte)now.Month; ext[20] = (byte)(now.Year - 2000);
            ext[21] = (byte)now.Hour; ext[22] = (byte)now.Minute; ext[23] = (byte)now.Second;
            Entry entry;
            lock (Sync)
            {
                entry = new Entry { Counter = NextCounter++, Ext = ext };
                Logs.Add(entry);
                Latest = entry;
                CountLevel(reader);
            }
            Print("event card " + data + " reader " + reader + " log " + entry.Counter);
            OnEvent(entry);
        }

        public void SetIo(ushort relays, ushort inputs)
        {
            lock (Sync)
            {
                Relays = relays;
                Inputs = inputs;
            }
            Print("io relays " + relays + " inputs " + inputs);
        }

        /// <summary>Lets the TCP Online side report a new event at once.</summary>
        partial void OnEvent(Entry entry);
    }
}
