// Stand-in panel, TCP Online side: reports to the program's TCPServer on port 9782 (see Program.cs).
using System.Net;

namespace Panel
{
    partial class Panel
    {
        public void StartOnline(IPAddress ip, IPAddress programIp)
        {
        }
    }
}
