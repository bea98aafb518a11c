using System;
using System.Windows.Forms;

namespace TagTracker
{
    /// <summary>
    /// The P3 export's choices: the site ID, which makes the file name, whether only the selected
    /// records are exported and whether the file is zipped. The caller sets the properties before
    /// ShowDialog and reads them back after OK.
    /// </summary>
    public partial class FormSite : System.Windows.Forms.Form
    {
        public string Title { get; set; }

        public string SiteID { get; set; }

        public bool F_Selected { get; set; }

        public bool F_ZipFile { get; set; }

        public FormSite()
        {
            InitializeComponent();
        }

        private void FormSite_Load(object sender, EventArgs e)
        {
            Text = Title;
            textBoxSiteID.Text = SiteID;
            checkBoxSelected.Checked = F_Selected;
            checkBoxZipFile.Checked = F_ZipFile;
        }

        /// <summary>
        /// An empty site ID is refused and the dialog stays open; the ID is taken as typed.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBoxSiteID.Text))
            {
                MessageBox.Show(this, "Please, enter the site ID", Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SiteID = textBoxSiteID.Text;
            F_Selected = checkBoxSelected.Checked;
            F_ZipFile = checkBoxZipFile.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
