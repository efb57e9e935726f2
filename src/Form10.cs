/*
 * Shows an empty fixed dialog; one constructor also stores the given Form1, the other leaves form1
 * null.
 */
using System.Windows.Forms;

namespace ACCESS_TEST
{
    public partial class Form10 : Form
    {
        private Form1 form1 = null;

        public Form10()
        {
            InitializeComponent();
        }

        public Form10(Form1 form)
        {
            InitializeComponent();
            form1 = form;
        }
    }
}
