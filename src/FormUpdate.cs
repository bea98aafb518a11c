using System;
using System.Windows.Forms;

namespace TagTracker
{
    /// <summary>
    /// Shown by Check Updates when the program was not installed from the network: it gives the
    /// current version and says that updates come with a new install.
    /// </summary>
    public partial class FormUpdate : System.Windows.Forms.Form
    {
        public FormUpdate()
        {
            InitializeComponent();
            labelVersion.Text = "Current version: " + tAssemblyAttributes.AssemblyVersion;
        }
    }
}
