// Stand-in panel, UDP side: port 9781, the commands of UDPServer (see Program.cs). Each datagram
// is printed as one "udp ..." line and answered to its sender from the panel's state.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Panel
{
    partial class Panel
    {
        public const int UdpPort = 9781;

        /// <summary>Network settings that Discover and Discover2 report and Set (0x42) changes;
        /// Key and Mac pick the panel for Set and Reset (0x44). Mac is the one the panel runs
        /// with; a Set stores its new MAC in StoredMac, which the next reset makes the running one.</summary>
        public uint Key;
        public byte[] Mac = { 0x00, 0x04, 0xA3, 0x12, 0x34, 0x56 };
        public byte[] StoredMac;
        public string NetName;
        public IPAddress NetIp, NetMask, NetGateway;
        public byte Dhcp;

        IPAddress udpIp;
        readonly Random random = new Random();

        public void StartUdp(IPAddress ip)
        {
            udpIp = ip;
            lock (Sync)
            {
                Key = NewKey();
                NetDefaults();
            }
            // Mono binds with SO_REUSEADDR unless told otherwise: a second panel on the same
            // address must fail here rather than take this one's datagrams.
            UdpClient udp = new UdpClient(AddressFamily.InterNetwork);
            udp.ExclusiveAddressUse = true;
            udp.Client.Bind(new IPEndPoint(ip, UdpPort));
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request = udp.Receive(ref from), reply = null;
                    try { reply = Answer(request, from); }
                    catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException)
                    {
                        Print("udp short frame from " + from.Address + ": " + Hex(request, request.Length));
                    }
                    if (reply != null)
                        udp.Send(reply, reply.Length, from);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        uint NewKey()
        {
            return (uint)random.Next(1, int.MaxValue);
        }

        /// <summary>The factory network settings (a reset with memory 2 restores them).</summary>
        void NetDefaults()
        {
            NetName = Name;
            NetIp = udpIp;
            NetMask = IPAddress.Parse("255.0.0.0");
            NetGateway = IPAddress.Parse("127.0.0.1");
            Dhcp = 0;
        }

        byte[] Answer(byte[] d, IPEndPoint from)
        {
            if (d.Length < 6 || d[0] != 0x55 || d[1] != 0x55 || d[2] != 0xCC || d[3] != 0xCC || d.Length < d[5])
            {
                Print("udp bad frame from " + from.Address + ": " + Hex(d, d.Length));
                return null;
            }
            lock (Sync)
            {
                switch (d[4])
                {
                    case 0x12:
                        Print("udp 0x12 discover from " + from.Address);
                        byte[] f17 = Frame(0x17, 28);
                        PutName(f17, 6);
                        Array.Copy(Mac, 0, f17, 22, 6);
                        return f17;
                    case 0x40:
                        if (d[6] == 1)
                            Key = NewKey();
                        Print("udp 0x40 discover2 generate key " + d[6] + " from " + from.Address + ", key " + Key);
                        return Discover2Reply();
                    case 0x10:
                        Print("udp 0x10 get log from " + from.Address);
                        byte[] f15 = Frame(0x15, 50);
                        if (Latest != null)
                            Array.Copy(Latest.Ext, 0, f15, 6, 44);
                        return f15;
                    case 0x11:
                        Print("udp 0x11 get io from " + from.Address);
                        byte[] f16 = Frame(0x16, 10);
                        f16[6] = (byte)(Relays >> 8); f16[7] = (byte)Relays;
                        f16[8] = (byte)(Inputs >> 8); f16[9] = (byte)Inputs;
                        return f16;
                    case 0x42:
                        string matched = KeyAndMac(d);
                        if (matched == null)
                        {
                            Print("udp 0x42 set from " + from.Address + ": key or mac does not match");
                            return null;
                        }
                        StoredMac = Sub(d, 16, 6);
                        NetName = Encoding.ASCII.GetString(d, 22, 16).TrimEnd('\0');
                        NetIp = new IPAddress(Sub(d, 38, 4));
                        NetMask = new IPAddress(Sub(d, 42, 4));
                        NetGateway = new IPAddress(Sub(d, 46, 4));
                        Dhcp = d[50];
                        Print("udp 0x42 set from " + from.Address + ": mac " + BitConverter.ToString(StoredMac) + ", name " + NetName
                            + ", ip " + NetIp + ", mask " + NetMask + ", gateway " + NetGateway + ", dhcp " + Dhcp + ", matched " + matched);
                        return Discover2Reply();
                    case 0x13:
                        Reset("udp 0x13 reset from " + from.Address, d[6]);
                        return null;
                    case 0x44:
                        string match = KeyAndMac(d);
                        if (match != null)
                            Reset("udp 0x44 reset from " + from.Address, d[16], ", matched " + match);
                        else
                            Print("udp 0x44 reset from " + from.Address + ": key or mac does not match");
                        return null;
                    case 0x15:
                        Print("udp 0x15 test record from " + from.Address + ": " + Hex(Sub(d, 6, d[5] - 6), d[5] - 6));
                        return null;
                }
            }
            Print("udp unknown command " + d[4] + " from " + from.Address);
            return null;
        }

        /// <summary>0x43/45: key, MAC, name, ip, mask, gateway, dhcp flag.</summary>
        byte[] Discover2Reply()
        {
            byte[] f = Frame(0x43, 45);
            Array.Copy(BitConverter.GetBytes(Key), 0, f, 6, 4);
            Array.Copy(StoredMac ?? Mac, 0, f, 10, 6);
            PutName(f, 16);
            Array.Copy(NetIp.GetAddressBytes(), 0, f, 32, 4);
            Array.Copy(NetMask.GetAddressBytes(), 0, f, 36, 4);
            Array.Copy(NetGateway.GetAddressBytes(), 0, f, 40, 4);
            f[44] = Dhcp;
            return f;
        }

        /// <summary>The name, zero-padded to 16 bytes.</summary>
        void PutName(byte[] f, int at)
        {
            byte[] name = Encoding.ASCII.GetBytes(NetName);
            Array.Copy(name, 0, f, at, Math.Min(name.Length, 16));
        }

        /// <summary>Key at 6 is the panel's and the MAC at 10 is the one it runs with or the one
        /// a Set stored (0x42, 0x44): says which MAC matched, or null.</summary>
        string KeyAndMac(byte[] d)
        {
            if (BitConverter.ToUInt32(d, 6) != Key)
                return null;
            string mac = BitConverter.ToString(d, 10, 6);
            if (mac == BitConverter.ToString(Mac))
                return "running mac " + mac;
            if (StoredMac != null && mac == BitConverter.ToString(StoredMac))
                return "stored mac " + mac;
            return null;
        }

        /// <summary>A reset: the stored MAC becomes the running one; memory 1 deletes the logs,
        /// 2 also restores the factory network settings.</summary>
        void Reset(string line, byte memory, string matched = "")
        {
            if (StoredMac != null)
                Mac = StoredMac;
            StoredMac = null;
            if (memory == 1 || memory == 2)
            {
                Logs.Clear();
                Latest = null;
            }
            if (memory == 2)
                NetDefaults();
            Print(line + ", memory " + memory + ", logs " + Logs.Count + matched + ", runs with mac " + BitConverter.ToString(Mac));
        }

        static byte[] Sub(byte[] d, int at, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(d, at, part, 0, length);
            return part;
        }
    }
}
