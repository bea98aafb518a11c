using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TagTracker.Tests
{
	public class CaptureTests
	{
		/// <summary>
		/// Capture To File on in two readers' Communications boxes: the lines of both, taken by the
		/// log writer in one batch, each go to their own reader's capture file only.
		/// </summary>
		[Fact]
		public void CapturedLinesOfTwoReadersGoToEachReadersFile()
		{
			TestApp.UseNewDataFolder();
			MainForm AForm = TestApp.StartBehindLicence();
			string ARun = Guid.NewGuid().ToString("N").Substring(0, 8);
			ReaderClass[] AReaderClasses = { GridsTests.AddReader(AForm, "Weir " + ARun), GridsTests.AddReader(AForm, "Ladder " + ARun) };
			foreach (ReaderClass AReaderClass in AReaderClasses)
			{
				TestApp.Field<CheckBox>(AReaderClass.TrafBox, "checkBoxCapture").Checked = true;
				foreach (byte AByte in Encoding.ASCII.GetBytes(AReaderClass.ReadersRow.ReaderLocation + " 1\r\n" + AReaderClass.ReadersRow.ReaderLocation + " 2\r\n"))
				{
					AReaderClass.TrafBox.TrafQueue.Enqueue(AByte);
				}
				AForm.ProcessTrafBoxMethod(AReaderClass.ReaderIndex);
			}
			TestApp.Call(AForm, "DoSystemTimerTick");
			// The exit path waits for the log writer to write what it has taken.
			TestApp.Close(AForm);

			foreach (string ALocation in new[] { "Weir " + ARun, "Ladder " + ARun })
			{
				string AFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Velnoria Tag Tracker Capture", "IS1001 at " + ALocation, DateTime.Now.Year.ToString(), DateTime.Now.ToString("yyyy_MM_dd") + ".txt");
				Assert.Equal(new[] { ALocation + " 1", ALocation + " 2" }, File.ReadAllLines(AFile));
			}
		}
	}
}
