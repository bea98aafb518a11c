using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TagTracker.Tests
{
	public class InterrogationTcpTests
	{
		/// <summary>
		/// A TCP reader at a listener of the test's own on 127.0.0.1: Start Interrogation connects it
		/// and sends the model's connection check; once the listener answers it, two tag lines reach
		/// the interrogation list and a malformed one is logged as a parse error; Stop Interrogation
		/// closes the connection. Model 3 (FS1001M) is checked with a text line, model 0 (IS1001)
		/// with a low-level frame.
		/// </summary>
		[Theory]
		[InlineData(3, "01 01 3D6.00174A5B01 14-12-2025 10:15:01", "01 02 3DD.003BF1C0A7 14-12-2025 10:15:03", "01 01 3D6.00174A5BZZ 14-12-2025 10:15:05")]
		[InlineData(0, "TAG: 01 12/14/2025 10:15:01.000 3D6.00174A5B01", "TAG: 01 12/14/2025 10:15:03.000 3DD.003BF1C0A7", "TAG: 01 12/14/2025 10:15:05.000 3D6.00174A5BZZ")]
		public void TagLinesReachInterrogationListUntilStop(int AModel, string ATagLine1, string ATagLine2, string AMalformedLine)
		{
			TcpListener AListener = new TcpListener(IPAddress.Loopback, 0);
			AListener.Start();
			TcpClient AClient = null;
			MainForm AForm = TestApp.StartBehindLicence();
			DataSetReaders ADataSet = TestApp.Field<DataSetReaders>(AForm, "dataSetReaders");
			DataSetReaders.DataTableReadersRow ARow = ADataSet.DataTableReaders.NewDataTableReadersRow();
			try
			{
				ReaderClass AReaderClass = StartTcpReader(AForm, ARow, AModel, AListener);
				DataSetRecords AInterrogationTags = TestApp.Field<DataSetRecords>(AForm, "InterrogationTags");
				int ATagsBefore = AInterrogationTags.DataTableRecords.Count;
				int ARecordsBefore = AReaderClass.Records.dataSetRecords.DataTableRecords.Count;

				TestApp.Call(AForm, "DoSetInterrogationActive", true);
				TestApp.PumpUntil(AForm, () => AListener.Pending());
				Assert.True(AListener.Pending(), "The reader did not connect to the listener");
				AClient = AListener.AcceptTcpClient();
				NetworkStream AStream = AClient.GetStream();

				List<byte> ARequest = new List<byte>();
				TestApp.PumpUntil(AForm, () =>
				{
					while (AStream.DataAvailable) ARequest.Add((byte)AStream.ReadByte());
					return ARequest.Contains(0x0D);
				});
				Assert.Equal(CheckRequest(AModel), ARequest.ToArray());

				byte[] AAnswer = CheckAnswer(AModel);
				AStream.Write(AAnswer, 0, AAnswer.Length);
				foreach (string ALine in new[] { ATagLine1, ATagLine2, AMalformedLine })
				{
					byte[] ABytes = Encoding.ASCII.GetBytes(ALine + "\r\n");
					AStream.Write(ABytes, 0, ABytes.Length);
				}

				ulong ATagID1 = (0x3D6ul << 40) + 0x00174A5B01ul;
				ulong ATagID2 = (0x3DDul << 40) + 0x003BF1C0A7ul;
				Func<bool> F_TagsListed = () => AInterrogationTags.DataTableRecords.Any(x => x.TagID == ATagID1) &&
				                                AInterrogationTags.DataTableRecords.Any(x => x.TagID == ATagID2);
				string ALogFile = TestApp.LogFile();
				Func<bool> F_ErrorLogged = () => File.Exists(ALogFile) && File.ReadAllText(ALogFile).Contains("Error parsing record from [" + ARow.Index.ToString() + "] ");
				TestApp.PumpUntil(AForm, () => F_TagsListed() && F_ErrorLogged());
				Assert.True(F_TagsListed(), "The two tags are not in the interrogation list");
				Assert.Equal(ATagsBefore + 2, AInterrogationTags.DataTableRecords.Count);
				Assert.Equal(new[] { "3D6.00174A5B01", "3DD.003BF1C0A7" },
				             AInterrogationTags.DataTableRecords.Where(x => (x.TagID == ATagID1) || (x.TagID == ATagID2)).OrderBy(x => x.TagID).Select(x => x.RecordStr));
				Assert.True(F_ErrorLogged(), "The malformed line was not logged as a parse error");
				// The malformed line makes no record.
				Assert.Equal(ARecordsBefore + 2, AReaderClass.Records.dataSetRecords.DataTableRecords.Count);

				// Stop: the reader closes its end. TCPPortClass sets a zero linger time, which may come as a
				// reset instead of an end of stream (under Mono the read returns 0).
				TestApp.Call(AForm, "DoSetInterrogationActive", false);
				TestApp.PumpUntil(AForm, () =>
				{
					if (!AClient.Client.Poll(0, SelectMode.SelectRead)) return false;
					if (AClient.Available == 0) return true;
					while (AStream.DataAvailable) AStream.ReadByte();
					return false;
				});
				Assert.True(AClient.Client.Poll(0, SelectMode.SelectRead), "The connection was not closed after Stop Interrogation");
				int ACount;
				try
				{
					ACount = AStream.Read(new byte[256], 0, 256);
				}
				catch (IOException E) when (E.InnerException is SocketException S && S.SocketErrorCode == SocketError.ConnectionReset)
				{
					ACount = 0;
				}
				Assert.Equal(0, ACount);
			}
			finally
			{
				if (AClient != null) AClient.Close();
				AListener.Stop();
				// The test's row is not stored with the readers.
				if (ARow.RowState != System.Data.DataRowState.Detached)
				{
					ADataSet.DataTableReaders.Rows.Remove(ARow);
				}
				TestApp.Close(AForm);
			}
		}

		/// <summary>
		/// A reader that closes its end of the connection is seen as gone and connected again.
		/// </summary>
		[Fact]
		public void ClosedConnectionIsOpenedAgain()
		{
			TcpListener AListener = new TcpListener(IPAddress.Loopback, 0);
			AListener.Start();
			MainForm AForm = TestApp.StartBehindLicence();
			DataSetReaders ADataSet = TestApp.Field<DataSetReaders>(AForm, "dataSetReaders");
			DataSetReaders.DataTableReadersRow ARow = ADataSet.DataTableReaders.NewDataTableReadersRow();
			try
			{
				StartTcpReader(AForm, ARow, 3, AListener);
				TestApp.Call(AForm, "DoSetInterrogationActive", true);
				TestApp.PumpUntil(AForm, () => AListener.Pending());
				TcpClient AClient = AListener.AcceptTcpClient();
				TestApp.PumpUntil(AForm, () => AClient.Available > 0);
				byte[] AAnswer = CheckAnswer(3);
				AClient.GetStream().Write(AAnswer, 0, AAnswer.Length);
				TestApp.PumpUntil(AForm, () => ARow.ReaderStatus == "Connected, collecting data");
				Assert.Equal("Connected, collecting data", ARow.ReaderStatus);

				AClient.Close();
				TestApp.PumpUntil(AForm, () => AListener.Pending());
				Assert.True(AListener.Pending(), "The reader did not connect again");
				AListener.AcceptTcpClient().Close();
				TestApp.Call(AForm, "DoSetInterrogationActive", false);
			}
			finally
			{
				AListener.Stop();
				ADataSet.DataTableReaders.Rows.Remove(ARow);
				TestApp.Close(AForm);
			}
		}

		/// <summary>
		/// A line typed into a connected reader's Communications box goes to the reader, ended by CR.
		/// The keys are raised on the box's list as WinForms raises them: KeyDown, then KeyPress.
		/// </summary>
		[Fact]
		public void LineTypedInCommunicationsBoxReachesReader()
		{
			WithConnectedReader(3, null, (AForm, AReaderClass, ARow, AClient) =>
			{
				// The connection check comes first; the next one is 10 s later.
				Assert.Equal(CheckRequest(3), Receive(AForm, AClient, 3));

				ListBox AListBox = TestApp.Field<ListBox>(AReaderClass.TrafBox, "listBoxTraffic");
				foreach (char C in "ver\r")
				{
					// Letters and CR have the key code of their character (Keys.V, Keys.Enter).
					TestApp.Call(AListBox, "OnKeyDown", new KeyEventArgs((Keys)char.ToUpperInvariant(C)));
					TestApp.Call(AListBox, "OnKeyPress", new KeyPressEventArgs(C));
				}
				Assert.Equal(Encoding.ASCII.GetBytes("ver\r"), Receive(AForm, AClient, 4));
			});
		}

		/// <summary>
		/// A reader row with a TCP password answers the reader's "Password ? " prompt with the
		/// password and CR, before it sends the connection check.
		/// </summary>
		[Fact]
		public void PasswordAnswersPromptBeforeCheck()
		{
			WithConnectedReader(3, x => { x.IsTCPPassword = true; x.TCPPassword = "fish42"; }, (AForm, AReaderClass, ARow, AClient) =>
			{
				byte[] APrompt = Encoding.ASCII.GetBytes("Password ? ");
				AClient.GetStream().Write(APrompt, 0, APrompt.Length);
				Assert.Equal(Encoding.ASCII.GetBytes("fish42\rtc\r"), Receive(AForm, AClient, 10));
			});
		}

		/// <summary>
		/// An FS2020 row set to the BPA protocol sends its connection check as a BPA frame to its
		/// reader ID; a BPA text answer ending in the reader's date makes it collect, and a tag line
		/// in a following frame reaches the reader's unique tags.
		/// </summary>
		[Fact]
		public void BPAReaderChecksAndCollectsInFrames()
		{
			WithConnectedReader(2, x => { x.F_BPAProtocol = true; x.ReaderID = 5; }, (AForm, AReaderClass, ARow, AClient) =>
			{
				Assert.Equal(BPAFrame(5, "rdt"), Receive(AForm, AClient, 12));

				// The answer is 48 characters, the date from 38 on.
				string ADate = DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
				byte[] AAnswer = BPAFrame(5, "Reader time " + DateTime.Now.ToString("HH:mm:ss").PadRight(26) + ADate);
				AClient.GetStream().Write(AAnswer, 0, AAnswer.Length);
				TestApp.PumpUntil(AForm, () => ARow.ReaderStatus == "Connected, collecting data");
				Assert.Equal("Connected, collecting data", ARow.ReaderStatus);

				byte[] ATagLine = BPAFrame(5, "TAG: 01 12/14/2025 10:15:01.000 3D6.00174A5B01");
				AClient.GetStream().Write(ATagLine, 0, ATagLine.Length);
				ulong ATagID = (0x3D6ul << 40) + 0x00174A5B01ul;
				DataSetRecords.DataTableRecordsDataTable ATags = AReaderClass.Records.dataSetUniqueTags.DataTableRecords;
				TestApp.PumpUntil(AForm, () => ATags.Any(x => x.TagID == ATagID));
				Assert.Contains(ATags, x => x.TagID == ATagID);
			});
		}

		/// <summary>
		/// A reader at an IPv6 address connects and sends its connection check.
		/// </summary>
		[Fact]
		public void ReaderAtIPv6AddressConnects()
		{
			WithConnectedReader(3, x => x.TCPAddress = "::1", (AForm, AReaderClass, ARow, AClient) =>
				Assert.Equal(CheckRequest(3), Receive(AForm, AClient, 3)), IPAddress.IPv6Loopback);
		}

		/// <summary>
		/// Starts a TCP reader of AModel at a listener of the test's own (ASetUp adds to its row),
		/// starts interrogation, accepts the reader's connection and runs ABody with it; then closes
		/// the connection and the listener, removes the row (not stored with the readers) and closes
		/// the form. The listener is on AAddress, 127.0.0.1 without it.
		/// </summary>
		static void WithConnectedReader(int AModel, Action<DataSetReaders.DataTableReadersRow> ASetUp, Action<MainForm, ReaderClass, DataSetReaders.DataTableReadersRow, TcpClient> ABody, IPAddress AAddress = null)
		{
			TcpListener AListener = new TcpListener(AAddress ?? IPAddress.Loopback, 0);
			AListener.Start();
			TcpClient AClient = null;
			MainForm AForm = TestApp.StartBehindLicence();
			DataSetReaders ADataSet = TestApp.Field<DataSetReaders>(AForm, "dataSetReaders");
			DataSetReaders.DataTableReadersRow ARow = ADataSet.DataTableReaders.NewDataTableReadersRow();
			try
			{
				ReaderClass AReaderClass = StartTcpReader(AForm, ARow, AModel, AListener, ASetUp);
				TestApp.Call(AForm, "DoSetInterrogationActive", true);
				TestApp.PumpUntil(AForm, () => AListener.Pending());
				Assert.True(AListener.Pending(), "The reader did not connect to the listener");
				AClient = AListener.AcceptTcpClient();
				ABody(AForm, AReaderClass, ARow, AClient);
			}
			finally
			{
				if (AClient != null) AClient.Close();
				AListener.Stop();
				if (ARow.RowState != System.Data.DataRowState.Detached) ADataSet.DataTableReaders.Rows.Remove(ARow);
				TestApp.Close(AForm);
			}
		}

		/// <summary>
		/// Adds a TCP reader row for the listener, as the reader dialog saves one, and starts its
		/// ReaderClass. ASetUp sets what the test's row adds, before the ReaderClass copies it.
		/// </summary>
		static ReaderClass StartTcpReader(MainForm AForm, DataSetReaders.DataTableReadersRow ARow, int AModel, TcpListener AListener, Action<DataSetReaders.DataTableReadersRow> ASetUp = null)
		{
			ARow.ReaderModel = AModel;
			ARow.ReaderLocation = "Interrogation TCP test";
			ARow.AntennaID = 1;
			ARow.ReaderID = 1;
			ARow.F_BPAProtocol = false;
			ARow.IsSerial = false;
			ARow.F_NativeHPR = false;
			ARow.IsTCP = true;
			ARow.TCPAddress = "127.0.0.1";
			ARow.TCPPort = ((IPEndPoint)AListener.LocalEndpoint).Port;
			ARow.ConnectionString = "IP " + ARow.TCPAddress + ":" + ARow.TCPPort.ToString();
			ARow.F_ConnectToReader = false;
			ARow.F_CollectFromReader = false;
			if (ASetUp != null) ASetUp(ARow);
			TestApp.Field<DataSetReaders>(AForm, "dataSetReaders").DataTableReaders.AddDataTableReadersRow(ARow);
			TestApp.Call(AForm, "Readers_StartReaderClass", ARow);
			return AForm.ReaderClasses.Single(x => x.ReaderIndex == ARow.Index);
		}

		/// <summary>
		/// The next ACount bytes from the reader, or fewer if they do not come in 15 s.
		/// </summary>
		static byte[] Receive(MainForm AForm, TcpClient AClient, int ACount)
		{
			List<byte> ABytes = new List<byte>();
			TestApp.PumpUntil(AForm, () =>
			{
				while ((ABytes.Count < ACount) && AClient.GetStream().DataAvailable) ABytes.Add((byte)AClient.GetStream().ReadByte());
				return ABytes.Count == ACount;
			});
			return ABytes.ToArray();
		}

		/// <summary>
		/// A BPA text frame: 01, type 03, the payload length high byte first, the reader ID, the
		/// payload, its CRC-16 high byte first, 00, 04.
		/// </summary>
		static byte[] BPAFrame(byte AReaderID, string APayload)
		{
			byte[] APayloadBytes = Encoding.ASCII.GetBytes(APayload);
			ushort ACRC = 0;
			foreach (byte B in APayloadBytes) ACRC = tCRC16.CalcByte(ACRC, B);
			return new byte[] { 0x01, 0x03, (byte)(APayloadBytes.Length >> 8), (byte)APayloadBytes.Length, AReaderID }
				.Concat(APayloadBytes).Concat(new byte[] { (byte)(ACRC >> 8), (byte)ACRC, 0x00, 0x04 }).ToArray();
		}

		static byte[] CheckRequest(int AModel)
		{
			if (AModel == 3) return Encoding.ASCII.GetBytes("tc\r");
			return new byte[] { 0xA5, 0x05, 0xA4, 0x70, 0x0D };
		}

		/// <summary>
		/// FS1001M: its date and time line. IS1001: the low-level frame A4, length 3, code 2, the
		/// CRC-16 of those three high byte first, CR.
		/// </summary>
		static byte[] CheckAnswer(int AModel)
		{
			if (AModel == 3) return Encoding.ASCII.GetBytes(DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "\r\n");
			byte[] AFrame = { 0xA4, 0x03, 0x02, 0, 0, 0x0D };
			ushort ACRC = 0;
			for (int i = 0; i < 3; i++) ACRC = tCRC16.CalcByte(ACRC, AFrame[i]);
			AFrame[3] = (byte)(ACRC >> 8);
			AFrame[4] = (byte)ACRC;
			return AFrame;
		}
	}
}
