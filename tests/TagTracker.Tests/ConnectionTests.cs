/*
 * Tests that a reader copes with having no HID API: a started reader settles on "Not Connected"
 * whether it is on a serial port or a native HPR device, a listed HPR device that cannot be opened
 * is tried again without its thread ending, and a device picked in the connection chooser is saved
 * as a native HPR connection. The first two tests add a row to the live form's readers dataset,
 * start its ReaderClass through the private Readers_StartReaderClass, pump messages and timer
 * ticks until the state appears or a deadline passes, then remove the row in finally. The third
 * drives FReader and its FConnection dialog from a WinForms timer.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TagTracker.Tests
{
	public class ConnectionTests
	{
		/// <summary>
		/// There is no HID API here: a reader must still start and settle on "Not Connected", on a
		/// serial port and on a native HPR device alike.
		/// </summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void StartedReaderReachesNotConnected(bool F_NativeHPR)
		{
			MainForm AForm = TestApp.StartBehindLicence();
			DataSetReaders ADataSet = TestApp.Field<DataSetReaders>(AForm, "dataSetReaders");
			// The new row stays detached until AddDataTableReadersRow, so the finally block checks
			// RowState before removing it; an exception before the add would leave nothing to
			// remove.
			DataSetReaders.DataTableReadersRow ARow = ADataSet.DataTableReaders.NewDataTableReadersRow();
			try
			{
				ARow.ReaderModel = 0;
				ARow.ReaderLocation = "Connection test";
				ARow.IsSerial = true;
				ARow.IsTCP = false;
				// With F_NativeHPR the SerialPort holds a device name rather than a port path; in
				// neither case can anything be opened here.
				ARow.SerialPort = F_NativeHPR ? "HPR Test Reader" : "/dev/ttyS0";
				ARow.F_NativeHPR = F_NativeHPR;
				ARow.F_ConnectToReader = false;
				ADataSet.DataTableReaders.AddDataTableReadersRow(ARow);

				// The ReaderClass that gets started must carry the row's Index as its ReaderIndex.
				TestApp.Call(AForm, "Readers_StartReaderClass", ARow);
				Assert.Contains(AForm.ReaderClasses, x => x.ReaderIndex == ARow.Index);

				// Polls for up to ten seconds: each pass runs queued window messages, waits 50 ms
				// and runs one system timer tick, so the status has a chance to reach the row
				// without the real timer.
				DateTime ADeadline = DateTime.Now.AddSeconds(10);
				while (((ARow["ReaderStatus"] as string) != "Not Connected") && (DateTime.Now < ADeadline))
				{
					Application.DoEvents();
					Thread.Sleep(50);
					TestApp.Call(AForm, "DoSystemTimerTick");
				}
				// Checked again because the loop also ends at the deadline.
				Assert.Equal("Not Connected", ARow["ReaderStatus"] as string);
			}
			finally
			{
				// The test's row is not stored with the readers.
				if (ARow.RowState != System.Data.DataRowState.Detached)
				{
					ADataSet.DataTableReaders.Rows.Remove(ARow);
				}
				TestApp.Close(AForm);
			}
		}

		/// <summary>
		/// A native HPR reader whose device is listed but cannot be opened (there is no HID API here)
		/// logs the failure and tries again, rather than ending its thread.
		/// </summary>
		[Fact]
		public void UnopenedHPRDeviceIsTriedAgain()
		{
			MainForm AForm = TestApp.StartBehindLicence();
			DataSetReaders ADataSet = TestApp.Field<DataSetReaders>(AForm, "dataSetReaders");
			DataSetReaders.DataTableReadersRow ARow = ADataSet.DataTableReaders.NewDataTableReadersRow();
			try
			{
				ARow.ReaderModel = (int)tReader.ReaderType.HPR;
				ARow.ReaderLocation = "Connection test";
				ARow.IsSerial = true;
				ARow.IsTCP = false;
				ARow.SerialPort = "HPR Retry Reader";
				ARow.F_NativeHPR = true;
				ARow.F_ConnectToReader = false;
				ADataSet.DataTableReaders.AddDataTableReadersRow(ARow);
				TestApp.Call(AForm, "Readers_StartReaderClass", ARow);
				ReaderClass AReaderClass = AForm.ReaderClasses.Single(x => x.ReaderIndex == ARow.Index);
				// The reader is handed a one-device list whose name matches its SerialPort, so its
				// device counts as listed while opening it still fails.
				TestApp.Call(AReaderClass, "USBDevice_AvailableDevices", (object)new[] { new HPRDeviceInfo(@"\\?\hid#vid_0001&pid_0001#9", "HPR Retry Reader", HPRDeviceInfo.HPRConnType.USB_HID) });

				TestApp.Call(AForm, "DoSetInterrogationActive", true);
				string ALogFile = TestApp.LogFile();
				// Counts log lines ending in the open-failure text; two or more mean a second
				// attempt followed the first failure. The existence check covers a log that has
				// not been written yet.
				Func<int> AFailures = () => System.IO.File.Exists(ALogFile) ? System.IO.File.ReadAllLines(ALogFile).Count(x => x.EndsWith("Failed to open port: HPR Retry Reader")) : 0;
				TestApp.PumpUntil(AForm, () => AFailures() >= 2);
				Assert.True(AFailures() >= 2, "The reader did not try the device again");
				// The failures must not have ended the reader's thread.
				Assert.True(AReaderClass.IsAlive());
				TestApp.Call(AForm, "DoSetInterrogationActive", false);
			}
			finally
			{
				if (ARow.RowState != System.Data.DataRowState.Detached)
				{
					ADataSet.DataTableReaders.Rows.Remove(ARow);
				}
				TestApp.Close(AForm);
			}
		}

		/// <summary>
		/// Two devices reported (from another thread) while the chooser is open are listed; the one
		/// chosen is saved as a native HPR connection.
		/// </summary>
		[Fact]
		public void ChosenHPRDeviceIsSavedAsNativeHPR()
		{
			HPRDeviceInfo[] ADevices =
			{
				new HPRDeviceInfo(@"\\?\hid#vid_0001&pid_0001#1", "HPR Plus A", HPRDeviceInfo.HPRConnType.USB_HID),
				new HPRDeviceInfo(@"\\?\hid#vid_0001&pid_0001#2", "HPR Plus B", HPRDeviceInfo.HPRConnType.USB_HID)
			};
			// The row belongs to a new dataset tied to no form, so nothing has to be removed
			// afterwards.
			DataSetReaders.DataTableReadersRow ARow = new DataSetReaders().DataTableReaders.NewDataTableReadersRow();
			ARow.ReaderModel = 0;
			ARow.IsSerial = true;
			ARow.IsTCP = false;
			int AListedDevices = -1;

			using (FReader AReaderForm = new FReader(ARow, true))
			using (System.Windows.Forms.Timer ATimer = new System.Windows.Forms.Timer())
			{
				AReaderForm.Show();
				DateTime ADeadline = DateTime.Now.AddSeconds(10);
				bool F_Reported = false;
				ATimer.Interval = 100;
				// Each 100 ms tick acts only while the chooser is visible: it reports the devices
				// once, then waits until both are listed and picks the second; after ten seconds
				// it cancels the dialog so the modal call below cannot hang.
				ATimer.Tick += (sender, e) =>
				{
					FConnection AConnection = Application.OpenForms.OfType<FConnection>().FirstOrDefault();
					if ((AConnection == null) || !AConnection.Visible)
					{
						return;
					}
					if (DateTime.Now > ADeadline)
					{
						ATimer.Stop();
						AConnection.DialogResult = DialogResult.Cancel;
					}
					else if (!F_Reported)
					{
						F_Reported = true;
						// The report comes from a worker thread and Wait blocks the UI thread
						// until it returns, so HPRConnection has to pass the list on without
						// waiting for the UI thread, or this would deadlock.
						Task.Run(() => AReaderForm.HPRConnection(ADevices)).Wait();
					}
					else
					{
						AListedDevices = AConnection.listBoxPorts.Items.OfType<HPRDeviceInfo>().Count();
						if (AListedDevices == 2)
						{
							ATimer.Stop();
							// Picking the second device shows that the selection, not the first
							// item, is what gets saved.
							AConnection.listBoxPorts.SelectedItem = ADevices[1];
							AConnection.buttonOK.PerformClick();
						}
					}
				};
				ATimer.Start();
				// The chooser opens modally and this call returns only when it closes, so all the
				// work on the dialog happens in the timer's ticks.
				TestApp.Call(AReaderForm, "buttonReaderControlChooseSerial_Click", AReaderForm, EventArgs.Empty);
				ATimer.Stop();
				TestApp.Call(AReaderForm, "buttonSave_Click", AReaderForm, EventArgs.Empty);
			}

			Assert.Equal(2, AListedDevices);
			Assert.True(ARow.F_NativeHPR);
			Assert.Equal("HPR Plus B", ARow.SerialPort);
			Assert.Equal("HPR Plus B", ARow.SerialPortFullName);
			Assert.Equal("HPR Native: HPR Plus B", ARow.ConnectionString);
		}
	}
}
