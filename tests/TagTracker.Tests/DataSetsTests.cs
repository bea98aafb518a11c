/*
 * Tests that reader and record data survive being stored and loaded. One test stores readers
 * through the live form's private Readers_Store and Readers_Load, starts the form again on the
 * same data folder, and checks the rows, their pairing with ReaderClasses by Index, which columns
 * come back null or empty, and the Index a new reader gets. The other stores records from one
 * RecordClass under a number, loads them into a second, and checks each column and which records
 * reach the unique tag table.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TagTracker.Tests
{
	public class DataSetsTests
	{
		/// <summary>
		/// Fills every column of one record. The low 16 bits of the tag ID are added to Time's
		/// ticks, so records with different tags differ in time: 0x3D600000012AB adds 0x12AB = 4779
		/// ticks. The tag's low byte ends RecordArr, so the byte arrays differ too.
		/// </summary>
		static void AddRecord(DataSetRecords ADataSet, int AType, UInt64 ATagID, string ARecordStr)
		{
			DataSetRecords.DataTableRecordsRow ARow = ADataSet.DataTableRecords.NewDataTableRecordsRow();
			ARow.Time = new DateTime(2024, 3, 15, 10, 20, 30).Ticks + (long)(ATagID & 0xFFFF);
			ARow.ReaderTime = new DateTime(2024, 3, 15, 10, 20, 29).Ticks;
			ARow.ReaderID = 1;
			ARow.AntennaID = 2;
			ARow.Type = AType;
			ARow.FullType = 0;
			ARow.TagID = ATagID;
			ARow.RecordStr = ARecordStr;
			ARow.RecordArr = new byte[] { 0x54, 0x41, (byte)ATagID };
			ADataSet.DataTableRecords.AddDataTableRecordsRow(ARow);
		}

		/// <summary>
		/// Loading the stored readers replaces the rows in memory. They come back in the next run
		/// with their values, each paired with a ReaderClass by Index, and a reader added then
		/// gets the Index after the highest one.
		/// </summary>
		[Fact]
		public void ReadersSurviveStoreAndLoadAndNewReaderGetsNextIndex()
		{
			// The second start below uses the same folder, so it loads what this form stored and
			// nothing from other tests.
			TestApp.UseNewDataFolder();
			MainForm AForm = TestApp.StartBehindLicence();
			try
			{
				DataSetReaders AReaders = TestApp.Field<DataSetReaders>(AForm, "dataSetReaders");
				// The three readers get Index 0, 1 and 2 in turn; the one with Index 1 is removed
				// below to leave a gap.
				for (int i = 0; i < 3; i++)
				{
					DataSetReaders.DataTableReadersRow ARow = AReaders.DataTableReaders.NewDataTableReadersRow();
					ARow.ReaderModel = (int)tReader.ReaderType.IS1001;
					ARow.ReaderLocation = "Dam " + i.ToString();
					ARow.IsSerial = false;
					ARow.IsTCP = false;
					AReaders.DataTableReaders.AddDataTableReadersRow(ARow);
				}
				// Only the last reader gets the optional columns, so the first shows what an unset
				// column turns into; UInt64.MaxValue checks that the key keeps all 64 bits.
				DataSetReaders.DataTableReadersRow ALast = AReaders.DataTableReaders.Last();
				ALast.TCPAddress = "10.0.0.7";
				ALast.TCPPort = 10001;
				ALast.TCPAES256Key1 = UInt64.MaxValue;
				ALast.AntennaID = 4;
				ALast.ReaderID = 255;
				ALast.F_BPAProtocol = true;
				ALast.SerialPortFullName = "USB Serial (ttyUSB0)";
				AReaders.DataTableReaders.Rows.Remove(AReaders.DataTableReaders.Single(x => x.Index == 1));
				TestApp.Call(AForm, "Readers_Store");
				// Loading replaces the rows in memory; the indexes must still be 0 and 2, so they
				// are kept as stored, not renumbered.
				TestApp.Call(AForm, "Readers_Load", new Label());
				Assert.Equal(new[] { 0, 2 }, AReaders.DataTableReaders.Select(x => x.Index));
			}
			finally
			{
				TestApp.Close(AForm);
			}

			// The next start loads them through Readers_Load into a new dataset.
			AForm = TestApp.StartBehindLicence();
			try
			{
				DataSetReaders AReaders = TestApp.Field<DataSetReaders>(AForm, "dataSetReaders");
				Assert.Equal(new[] { 0, 2 }, AReaders.DataTableReaders.Select(x => x.Index));
				// Sorted first, because only which ReaderClasses exist is checked, not their order
				// in the list.
				Assert.Equal(new[] { 0, 2 }, AForm.ReaderClasses.Select(x => x.ReaderIndex).OrderBy(x => x));
				Assert.Equal(new[] { "Dam 0", "Dam 2" }, AReaders.DataTableReaders.Select(x => x.ReaderLocation));

				DataSetReaders.DataTableReadersRow AFirst = AReaders.DataTableReaders.First();
				Assert.Equal((int)tReader.ReaderType.IS1001, AFirst.ReaderModel);
				Assert.False(AFirst.IsSerial);
				// The first reader never had ReaderID or TCPPort set, so both come back null,
				// while TCPAddress comes back as an empty string.
				Assert.True(AFirst.IsReaderIDNull());
				Assert.True(AFirst.IsTCPPortNull());
				Assert.Equal(string.Empty, AFirst.TCPAddress);

				DataSetReaders.DataTableReadersRow ALast = AReaders.DataTableReaders.Last();
				Assert.Equal("10.0.0.7", ALast.TCPAddress);
				Assert.Equal(10001, ALast.TCPPort);
				Assert.Equal(UInt64.MaxValue, ALast.TCPAES256Key1);
				Assert.Equal((byte)4, ALast.AntennaID);
				Assert.Equal((byte)255, ALast.ReaderID);
				Assert.True(ALast.F_BPAProtocol);
				Assert.Equal("USB Serial (ttyUSB0)", ALast.SerialPortFullName);

				DataSetReaders.DataTableReadersRow ANew = AReaders.DataTableReaders.NewDataTableReadersRow();
				AReaders.DataTableReaders.AddDataTableReadersRow(ANew);
				// A row added after loading gets 3, one past the highest Index loaded (2), not the
				// row count (2) or the gap at 1.
				Assert.Equal(3, ANew.Index);
			}
			finally
			{
				TestApp.Close(AForm);
			}
		}

		/// <summary>
		/// Stored records come back whole; loading puts only tag records (Type 0, TagID not 0)
		/// into the unique table, each TagID once, also when the same file is loaded again.
		/// </summary>
		[Fact]
		public void RecordsSurviveStoreAndLoadAndFillUniqueTags()
		{
			TestApp.UseNewDataFolder();
			RecordClass ARecords = new RecordClass(null);
			// The five records are a tag, a Type 2 record that has a tag ID, a Type 0 record with
			// TagID 0, a second tag, and the first tag again.
			AddRecord(ARecords.dataSetRecords, 0, 0x3D600000012AB, "3D6.00000012AB");
			AddRecord(ARecords.dataSetRecords, 2, 0x3D600000012AC, "ALARM");
			AddRecord(ARecords.dataSetRecords, 0, 0, "no tag");
			AddRecord(ARecords.dataSetRecords, 0, 0x3D600000012AD, "3D6.00000012AD");
			AddRecord(ARecords.dataSetRecords, 0, 0x3D600000012AB, "3D6.00000012AB");
			// A sixth row with no values set checks that null columns are stored and come back
			// null.
			ARecords.dataSetRecords.DataTableRecords.AddDataTableRecordsRow(ARecords.dataSetRecords.DataTableRecords.NewDataTableRecordsRow());
			ARecords.Records_Store(5);

			RecordClass ALoaded = new RecordClass(null);
			ALoaded.Records_Load(5);
			var AStored = ARecords.dataSetRecords.DataTableRecords.ToList();
			var ARead = ALoaded.dataSetRecords.DataTableRecords.ToList();
			// Six rows means the record table keeps both the repeated tag and the empty row.
			Assert.Equal(6, ALoaded.dataSetRecords.DataTableRecords.Count);
			for (int i = 0; i < 5; i++)
			{
				Assert.Equal(AStored[i].Time, ARead[i].Time);
				Assert.Equal(AStored[i].ReaderTime, ARead[i].ReaderTime);
				Assert.Equal(AStored[i].ReaderID, ARead[i].ReaderID);
				Assert.Equal(AStored[i].AntennaID, ARead[i].AntennaID);
				Assert.Equal(AStored[i].Type, ARead[i].Type);
				Assert.Equal(AStored[i].TagID, ARead[i].TagID);
				Assert.Equal(AStored[i].RecordStr, ARead[i].RecordStr);
				Assert.Equal(AStored[i].RecordArr, ARead[i].RecordArr);
			}
			// The sixth row is checked for nulls only, since it has no values to compare.
			Assert.True(ARead[5].IsTypeNull() && ARead[5].IsTagIDNull());

			// First-seen order: the tag ending 12AB comes from the first record and the one ending
			// 12AD from the fourth; the repeat, the Type 2 record and TagID 0 are left out.
			Assert.Equal(new UInt64[] { 0x3D600000012AB, 0x3D600000012AD }, ALoaded.dataSetUniqueTags.DataTableRecords.Select(x => x.TagID));
			// Loading the same file a second time into the same RecordClass must not add the tags
			// again.
			ALoaded.Records_Load(5);
			Assert.Equal(2, ALoaded.dataSetUniqueTags.DataTableRecords.Count);
		}
	}
}
