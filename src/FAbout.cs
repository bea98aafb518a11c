using System;
using System.Windows.Forms;

namespace TagTracker
{
    /// <summary>
    /// Help > About: the program's product name, version and description, all taken from the
    /// assembly attributes.
    /// </summary>
    public partial class FAbout : System.Windows.Forms.Form
    {
        public FAbout()
        {
            InitializeComponent();
            Text = "About " + tAssemblyAttributes.AssemblyTitle;
            labelProduct.Text = tAssemblyAttributes.AssemblyProduct;
            labelVersion.Text = "Version " + tAssemblyAttributes.AssemblyVersion;
            labelDescription.Text = tAssemblyAttributes.AssemblyDescription;
        }
    }
}
