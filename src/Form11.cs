/*
 * Shows an empty fixed dialog; one constructor also stores the given Form1, the other leaves form1
 * null.
 */
using System.Windows.Forms;

namespace ACCESS_TEST
{
    public partial class Form11 : Form
    {
        private Form1 form1 = null;

        public Form11()
        {
            InitializeComponent();
        }

        public Form11(Form1 form)
        {
            InitializeComponent();
            form1 = form;
        }
    }
}
