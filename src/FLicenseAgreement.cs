using System;
using System.Windows.Forms;

namespace TagTracker
{
    /// <summary>
    /// Shows the licence agreement. At start-up (F_Startup true) the user answers it: "I Agree"
    /// returns OK, "I Do Not Agree" returns Abort and closing the window returns Cancel. From
    /// Help > License Agreement only a Close button is shown.
    /// </summary>
    public partial class FLicenseAgreement : System.Windows.Forms.Form
    {
        public FLicenseAgreement(bool F_Startup)
        {
            InitializeComponent();
            textBoxLicenseAgreement.Text = global::TagTracker.Properties.Resources.LicenseAgreementText;
            buttonAgree.Visible = F_Startup;
            buttonDisagree.Visible = F_Startup;
            buttonClose.Visible = !F_Startup;
        }
    }
}
