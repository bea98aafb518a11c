using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TagTracker.Tests
{
	/// <summary>
	/// The reader list's Add, Edit Reader Settings and Delete buttons, through the handlers that
	/// the buttons call and the dialogs answered as a user does.
	/// </summary>
	public class ReadersTests
	{
		static string ReadersFile()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Velnoria", "TagTracker", "Readers", "Readers_001.xml");
		}

		/// <summary>
		/// Fills the reader dialog's location (and, for a port above 0, Ethernet 127.0.0.1 and that
		/// port) and clicks Save.
		/// </summary>
		static void SaveReader(Form AReaderForm, string ALocation, int APort)
		{
			TestApp.Field<TextBox>(AReaderForm, "textBoxReaderLocation").Text = ALocation;
			if (APort > 0)
			{
				TestApp.Field<RadioButton>(AReaderForm, "radioButtonReaderControlUseTCPIP").Checked = true;
				TestApp.Field<TextBox>(AReaderForm, "textBoxReaderControlIPAddress").Text = "127.0.0.1";
				TestApp.Field<TextBox>(AReaderForm, "textBoxReaderControlIPPort").Text = APort.ToString();
			}
			TestApp.Field<Button>(AReaderForm, "buttonSave").PerformClick();
		}

		static void Click(MainForm AForm, string AHandler, Action<Form> AAnswer)
		{
			TestApp.DoAnswering(() => TestApp.Call(AForm, AHandler, AForm, EventArgs.Empty), AAnswer);
		}

		/// <summary>
		/// Add saves an FS1001M on 127.0.0.1 to the readers file and starts its ReaderClass; Edit
		/// Reader Settings changes its location and port in the list and the file; Delete asks
		/// first: No keeps the reader, Yes removes its row, its ReaderClass and its records.
		/// </summary>
		[Fact]
		public void ReaderIsAddedEditedAndDeleted()
		{
			TestApp.UseNewDataFolder();
			MainForm AForm = TestApp.StartBehindLicence();
			try
			{
				DataSetReaders ADataSet = TestApp.Field<DataSetReaders>(AForm, "dataSetReaders");
				Click(AForm, "buttonReadersListAdd_Click", AReaderForm =>
				{
					TestApp.Field<ComboBox>(AReaderForm, "comboBoxReaderModel").SelectedIndex = (int)tReader.ReaderType.FS1001M;
					SaveReader(AReaderForm, "Weir A", 10001);
				});
				DataSetReaders.DataTableReadersRow ARow = Assert.Single(ADataSet.DataTableReaders);
				Assert.Equal((int)tReader.ReaderType.FS1001M, ARow.ReaderModel);
				Assert.Equal("IP 127.0.0.1:10001", ARow.ConnectionString);
				Assert.Contains("<ConnectionString>IP 127.0.0.1:10001</ConnectionString>", File.ReadAllText(ReadersFile()));
				int AIndex = ARow.Index;
				ReaderClass AReaderClass = Assert.Single(AForm.ReaderClasses, x => x.ReaderIndex == AIndex);

				TestApp.SelectReader(AForm, AIndex);
				Click(AForm, "buttonReadersControlSetupConnection_Click", AReaderForm => SaveReader(AReaderForm, "Weir B", 10002));
				Assert.Equal("Weir B", ARow.ReaderLocation);
				Assert.Equal("IP 127.0.0.1:10002", ARow.ConnectionString);
				string AFileText = File.ReadAllText(ReadersFile());
				Assert.Contains("<ReaderLocation>Weir B</ReaderLocation>", AFileText);
				Assert.Contains("<ConnectionString>IP 127.0.0.1:10002</ConnectionString>", AFileText);
				Assert.DoesNotContain("Weir A", AFileText);

				AReaderClass.DataQueue.Enqueue("01 01 3D6.00174A5B01 14-12-2025 10:15:01");
				AForm.ProcessDataQueueMethod(AIndex);
				Assert.Single(AReaderClass.Records.dataSetUniqueTags.DataTableRecords);

				string AQuestion = null;
				Click(AForm, "buttonDeleteReader_Click", ABox => AQuestion = TestApp.ClickMessageBox(ABox, "No"));
				Assert.Equal("Delete selected reader?", AQuestion);
				TestApp.Call(AForm, "DoSystemTimerTick");
				Assert.Single(ADataSet.DataTableReaders);
				Assert.True(AReaderClass.IsAlive());

				Click(AForm, "buttonDeleteReader_Click", ABox => TestApp.ClickMessageBox(ABox, "Yes"));
				TestApp.PumpUntil(AForm, () => ADataSet.DataTableReaders.Rows.Count == 0);
				Assert.Empty(ADataSet.DataTableReaders);
				Assert.Empty(AForm.ReaderClasses);
				RecordClass AStored = new RecordClass(AForm);
				AStored.Records_Load(AIndex);
				Assert.Empty(AStored.dataSetRecords.DataTableRecords);
			}
			finally
			{
				TestApp.Close(AForm);
			}
		}

		/// <summary>
		/// A native HPR reader edited without choosing its port again stays native HPR, with its
		/// "HPR Native: ..." connection, in the list and the file.
		/// </summary>
		[Fact]
		public void EditedNativeHPRReaderStaysNative()
		{
			TestApp.UseNewDataFolder();
			MainForm AForm = TestApp.StartBehindLicence();
			try
			{
				DataSetReaders ADataSet = TestApp.Field<DataSetReaders>(AForm, "dataSetReaders");
				DataSetReaders.DataTableReadersRow ARow = ADataSet.DataTableReaders.NewDataTableReadersRow();
				ARow.ReaderModel = (int)tReader.ReaderType.HPR;
				ARow.ReaderLocation = "Ladder";
				ARow.IsSerial = true;
				ARow.IsTCP = false;
				ARow.SerialPort = "HPR Plus A";
				ARow.SerialPortFullName = "HPR Plus A";
				ARow.F_NativeHPR = true;
				ARow.ConnectionString = "HPR Native: HPR Plus A";
				ARow.F_ConnectToReader = false;
				ADataSet.DataTableReaders.AddDataTableReadersRow(ARow);
				TestApp.Call(AForm, "Readers_StartReaderClass", ARow);

				TestApp.SelectReader(AForm, ARow.Index);
				Click(AForm, "buttonReadersControlSetupConnection_Click", AReaderForm => SaveReader(AReaderForm, "Upper Ladder", 0));

				Assert.Equal("Upper Ladder", ARow.ReaderLocation);
				Assert.True(ARow.F_NativeHPR);
				Assert.Equal("HPR Native: HPR Plus A", ARow.ConnectionString);
				Assert.Contains("<ConnectionString>HPR Native: HPR Plus A</ConnectionString>", File.ReadAllText(ReadersFile()));
			}
			finally
			{
				TestApp.Close(AForm);
			}
		}
	}
}
