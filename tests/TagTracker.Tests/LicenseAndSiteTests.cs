using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TagTracker.Tests
{
	/// <summary>
	/// The licence check with nothing or a foreign value stored, the registration dialog that
	/// accepts no key, and the P3 export's site dialog with its stored choices.
	/// </summary>
	public class LicenseAndSiteTests
	{
		/// <summary>
		/// Runs AAction while a timer closes every message box it opens (under Mono a message box
		/// is a form of its own). Returns the caption of the last one closed, or null.
		/// </summary>
		static string DoWithMessageBoxesClosed(Action AAction)
		{
			string ACaption = null;
			TestApp.DoAnswering(AAction, AForm =>
			{
				if (AForm.GetType().Name == "MessageBoxForm")
				{
					ACaption = AForm.Text;
					AForm.Close();
				}
			});
			return ACaption;
		}

		[Fact]
		public void LicenceIsNotValidWithNothingOrAForeignValueStored()
		{
			// The test's HOME is a temporary folder: nothing may be stored yet, and a stored
			// licence of a real user is never overwritten.
			Assert.Equal(string.Empty, tRegistryClass.ReadRegistryString("Velnoria", "TagTracker", "Lic", string.Empty));
			tLicense ALicense = new tLicense();
			Assert.False(ALicense.DoCheckLicense());
			try
			{
				// Bytes that no key turns into this machine's base.
				string AForeign = Convert.ToBase64String(Enumerable.Range(0, 32).Select(x => (byte)(x * 7 + 3)).ToArray());
				Assert.True(tRegistryClass.WriteRegistryString("Velnoria", "TagTracker", "Lic", AForeign));
				Assert.False(ALicense.DoCheckLicense());
			}
			finally
			{
				using (RegistryKey AKey = Registry.CurrentUser.OpenSubKey("Software\\Velnoria\\TagTracker", true))
				{
					if (AKey != null) AKey.DeleteValue("Lic", false);
				}
			}
		}

		[Fact]
		public void RegisterNeverReturnsOK()
		{
			using (FLicense AForm = new FLicense("ABCDEFGH12"))
			{
				AForm.Show();
				Assert.Equal("ABCDEFGH12", AForm.textBoxComputerID.Text);
				Assert.Equal("Software Registration", DoWithMessageBoxesClosed(() => AForm.buttonRegister.PerformClick()));
				Assert.NotEqual(DialogResult.OK, AForm.DialogResult);
				Assert.True(AForm.Visible);
				AForm.Close();
			}
		}

		[Fact]
		public void SiteChoicesSurviveStoreAndLoad()
		{
			TestApp.UseNewDataFolder();
			tSettingsClass ASettings = new tSettingsClass();
			ASettings.ApplicationSettings.DefaultSiteName = "ABC";
			ASettings.ApplicationSettings.DefaultP3ExportSelected = true;
			ASettings.ApplicationSettings.DefaultP3ZipFile = true;
			ASettings.DoStore();

			tSettingsClass ALoaded = new tSettingsClass();
			ALoaded.DoLoad();
			Assert.Equal("ABC", ALoaded.ApplicationSettings.DefaultSiteName);
			Assert.True(ALoaded.ApplicationSettings.DefaultP3ExportSelected);
			Assert.True(ALoaded.ApplicationSettings.DefaultP3ZipFile);
		}

		[Fact]
		public void SiteDialogFillsItsControlsAndReadsThemBackOnOK()
		{
			using (FormSite AForm = new FormSite())
			{
				AForm.Title = "Export To P3";
				AForm.SiteID = "ABC";
				AForm.F_Selected = true;
				AForm.F_ZipFile = false;
				AForm.Show();
				Assert.Equal("Export To P3", AForm.Text);
				Assert.Equal("ABC", AForm.textBoxSiteID.Text);
				Assert.True(AForm.checkBoxSelected.Checked);
				Assert.False(AForm.checkBoxZipFile.Checked);

				// An empty site ID is refused and nothing is read back.
				AForm.textBoxSiteID.Text = " ";
				Assert.Equal("Export To P3", DoWithMessageBoxesClosed(() => AForm.buttonOK.PerformClick()));
				Assert.NotEqual(DialogResult.OK, AForm.DialogResult);
				Assert.Equal("ABC", AForm.SiteID);

				AForm.textBoxSiteID.Text = "XYZ";
				AForm.checkBoxSelected.Checked = false;
				AForm.checkBoxZipFile.Checked = true;
				AForm.buttonOK.PerformClick();
				Assert.Equal(DialogResult.OK, AForm.DialogResult);
				Assert.Equal("XYZ", AForm.SiteID);
				Assert.False(AForm.F_Selected);
				Assert.True(AForm.F_ZipFile);
			}
		}
	}
}
