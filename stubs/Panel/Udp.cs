// Stand-in panel, UDP side: port 9781, the commands of UDPServer (see Program.cs).
using System.Net;

namespace Panel
{
    partial class Panel
    {
        public void StartUdp(IPAddress ip)
        {
        }
    }
}
