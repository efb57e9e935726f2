// Stand-in panel, TCP side: port 9780, the commands of the main window and its dialogs (see Program.cs).
using System.Net;

namespace Panel
{
    partial class Panel
    {
        public void StartTcp(IPAddress ip)
        {
        }
    }
}
