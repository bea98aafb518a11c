using System;
using System.Windows.Forms;

namespace TagTracker
{
    /// <summary>
    /// The registration dialog of tLicense.DoProcessStartup. The key check needs the vendor's
    /// secret, which this source tree does not hold, so no key is accepted: Register only says so
    /// and the dialog never returns OK.
    /// </summary>
    public partial class FLicense : System.Windows.Forms.Form
    {
        public FLicense(string AComputerID)
        {
            InitializeComponent();
            textBoxComputerID.Text = AComputerID;
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "The registration key is not valid for this computer.", "Software Registration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
