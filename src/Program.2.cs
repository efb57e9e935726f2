using System;
using System.Windows.Forms;

namespace ACCESS_TEST
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 form1 = new Form1();
            Form2 form2 = new Form2();
            // Only form1 runs the message loop; the application exits when form1 closes.
            Application.Run(form1);
            return;
        }
    }
}
