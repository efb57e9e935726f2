// Stand-in panel, TCP side: the settings that the main window and its dialogs get and set over
// port 9780 (see Tcp.cs). Each setting is kept as the bytes of its frame body, so a set stores
// what the next get returns.
using System;
using System.Collections.Generic;
using System.Text;

namespace Panel
{
    partial class Panel
    {
        /// <summary>What the PNL-16AV model has (Get Device Info).</summary>
        public const byte ReaderCount = 16, RelayCount = 10, IsoCount = 9;

        /// <summary>Device Settings 1 (0x61/0x62), bytes 6..16: the six 0/1 broadcast and log
        /// flags, same_id_read_timeout, level_limit_relay, level_limit_duration, uart_type and a
        /// signed credit_display_multiplier.</summary>
        public byte[] Settings1 = { 1, 0, 1, 0, 0, 1, 3, 0, 5, 0, 1 };

        /// <summary>Device Settings 2 (0x93/0x94), bytes 6..37: access_valid, access_all_id,
        /// server_ip_valid, server ip (4), display_type, name (16), button_type,
        /// button_card_mode_valid, master_card_mode_valid, master card (5, most significant
        /// first).</summary>
        public byte[] Settings2 = NewSettings2();

        /// <summary>Device Settings 3 (0x99/0x9A), bytes 6..43: server, client and udp ports
        /// (little-endian), then single bytes from relay_multiplier to rdm6300_mode; 22..43 are
        /// spare.</summary>
        public byte[] Settings3 = NewSettings3();

        /// <summary>Device Id (0x10/0x11) besides DeviceId.</summary>
        public byte Reserved, ClusterId = 1;

        /// <summary>Readers 0..31 (0x67/0x68), bytes 6..19: reader, reader_type (1 entry, 2
        /// exit), socket, address, in_out, level, anti_passback_valid, level_pass_valid, password
        /// (2, little-endian), iso_loop, relay, relay_duration, log_valid.</summary>
        public byte[][] Readers = NewReaders();

        /// <summary>Levels 0..254 (0x69/0x6A, 0x78): counter_valid, limit, and the counter that
        /// each card on a reader of a valid level moves (up on entry, down on exit).</summary>
        public byte[] LevelValid = new byte[255];
        public ushort[] LevelLimit = NewLimits();
        public ushort[] LevelCounter = new ushort[255];

        /// <summary>Isos 0..8 (0x6B/0x6C), bytes 7..12: valid, duration, opposite, relay,
        /// relay_duration, relay_reset.</summary>
        public byte[][] Isos = NewIsos();

        /// <summary>Groups (0x72..0x75) and group timers (0x95/0x96), at most 32: each is the
        /// 229 bytes 6..234 of its set frame, from reader index, valid and the 8-byte name (which
        /// together pick it) to the monthly day bits.</summary>
        public List<byte[]> Groups = new List<byte[]>();
        public List<byte[]> Timers = new List<byte[]>();
        public const int GroupSize = 229, TimerMax = 32;

        static byte[] NewSettings2()
        {
            byte[] s = { 1, 0, 0, 127, 0, 0, 1, 0 };
            Array.Resize(ref s, 32);
            Encoding.ASCII.GetBytes("ACCESS PANEL").CopyTo(s, 8);
            return s;
        }

        static byte[] NewSettings3()
        {
            byte[] s = new byte[38];
            BitConverter.GetBytes((ushort)9782).CopyTo(s, 0);
            BitConverter.GetBytes((ushort)9780).CopyTo(s, 2);
            BitConverter.GetBytes((ushort)9781).CopyTo(s, 4);
            byte[] rest = { 1, 1, 0, 10, 0, 0, 2, 3, 10, 0 };
            rest.CopyTo(s, 6);
            return s;
        }

        static byte[][] NewReaders()
        {
            byte[][] readers = new byte[32][];
            for (int r = 0; r < readers.Length; r++)
                readers[r] = new byte[] { (byte)r, 1, (byte)r, 0, 0, 0, 0, 0, 0, 0, 0xFF, (byte)(r % RelayCount), 1, 1 };
            return readers;
        }

        static ushort[] NewLimits()
        {
            ushort[] limits = new ushort[255];
            for (int l = 0; l < limits.Length; l++)
                limits[l] = 0xFFFF;
            return limits;
        }

        static byte[][] NewIsos()
        {
            byte[][] isos = new byte[IsoCount][];
            for (int i = 0; i < isos.Length; i++)
                isos[i] = new byte[6];
            return isos;
        }

        /// <summary>Moves the counter of the card's reader's level, if that level counts (called
        /// by AddCard under Sync).</summary>
        void CountLevel(byte reader)
        {
            if (reader >= Readers.Length)
                return;
            byte level = Readers[reader][5];
            if (level >= LevelValid.Length || LevelValid[level] == 0)
                return;
            if (Readers[reader][1] != 2)
                LevelCounter[level]++;
            else if (LevelCounter[level] > 0)
                LevelCounter[level]--;
        }
    }
}
