/*
 * Tests the main form's three record grids, the detection analysis form, Clear All and the
 * unique-tag CSV exports. Each test starts the form in a fresh data folder, adds IS1001 readers
 * that do not connect with AddReader, pushes tag lines into a reader's DataQueue with Feed, and
 * then calls the form's private binding, timer-tick and button handlers through TestApp as the UI
 * would. Grid reads the typed grid wrappers the form keeps in private fields. Each finally block
 * closes the form even when an assert fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TagTracker.Tests
{
	public class GridsTests
	{
		/// <summary>
		/// Adds an IS1001 reader that does not connect, and starts its ReaderClass.
		/// </summary>
		internal static ReaderClass AddReader(MainForm AForm, string ALocation)
		{
			DataSetReaders AReaders = TestApp.Field<DataSetReaders>(AForm, "dataSetReaders");
			DataSetReaders.DataTableReadersRow ARow = AReaders.DataTableReaders.NewDataTableReadersRow();
			ARow.ReaderModel = (int)tReader.ReaderType.IS1001;
			ARow.ReaderLocation = ALocation;
			ARow.IsSerial = false;
			ARow.IsTCP = false;
			ARow.F_ConnectToReader = false;
			ARow.F_CollectFromReader = false;
			AReaders.DataTableReaders.AddDataTableReadersRow(ARow);
			TestApp.Call(AForm, "Readers_StartReaderClass", ARow);
			return AForm.ReaderClasses.Single(x => x.ReaderIndex == ARow.Index);
		}

		/// <summary>
		/// One IS1001 tag line per tag, reader ID 01, the reader's clock one second later each line.
		/// </summary>
		static void Feed(MainForm AForm, ReaderClass AReaderClass, params string[] ATags)
		{
			// The loop counter becomes the last digit of the seconds, so line i gets reader time
			// 10:20:3i.123 (i = 1 gives 10:20:31.123); only ten lines fit before the seconds field
			// would break.
			for (int i = 0; i < ATags.Length; i++)
			{
				AReaderClass.DataQueue.Enqueue("TAG: 01 03/15/2024 10:20:3" + i.ToString() + ".123 " + ATags[i]);
			}
			// Run at once, so the queued lines are records for this reader before any grid is
			// checked.
			AForm.ProcessDataQueueMethod(AReaderClass.ReaderIndex);
		}

		/// <summary>
		/// Looks up a grid wrapper by the name of the form's private field that holds it.
		/// </summary>
		static DataGridViewClass<DataSetRecords.DataTableRecordsRow> Grid(MainForm AForm, string AName)
		{
			return TestApp.Field<DataGridViewClass<DataSetRecords.DataTableRecordsRow>>(AForm, AName);
		}

		[Fact]
		public void RecordsGridsShowFedRecordsFormattedAndSelected()
		{
			TestApp.UseNewDataFolder();
			MainForm AForm = TestApp.StartBehindLicence();
			try
			{
				ReaderClass AReaderClass = AddReader(AForm, "Dam");
				Feed(AForm, AReaderClass, "3D6.00000012AB", "3D6.00000012AC", "3D6.00000012AB");
				TestApp.Call(AForm, "DoUpdateInterrogationBinding");
				TestApp.Call(AForm, "DoUpdateRawTagsBinding");
				// The reader grid is bound by reader index; the other two cover all readers.
				TestApp.Call(AForm, "DoUpdateReaderBinding", AReaderClass.ReaderIndex);

				var AUnique = Grid(AForm, "DataGridViewClassRecordsInterrogation");
				var ARaw = Grid(AForm, "DataGridViewClassRecordsRawTags");
				var AReader = Grid(AForm, "DataGridViewClassRecordsReader");
				// The unique and reader grids show each tag once, dropping the repeat of the tag
				// ending 12AB, while the raw grid keeps all three lines in order.
				Assert.Equal(new[] { "3D6.00000012AB", "3D6.00000012AC" }, AUnique.GetRecords().Select(x => x.RecordStr));
				Assert.Equal(new[] { "3D6.00000012AB", "3D6.00000012AC" }, AReader.GetRecords().Select(x => x.RecordStr));
				Assert.Equal(new[] { "3D6.00000012AB", "3D6.00000012AC", "3D6.00000012AB" }, ARaw.GetRecords().Select(x => x.RecordStr));

				// Row 1 is the second line fed (i = 1), so its reader time ends 31.123. The first
				// column, the receive time, depends on when the test runs, so it is compared with
				// the record's own Time.
				DataGridViewCellCollection ACells = ARaw.dataGridView.Rows[1].Cells;
				Assert.Equal(6, ACells.Count);
				Assert.Equal(new DateTime(ARaw.GetRecords()[1].Time).ToString("MM.dd.yyyy HH:mm:ss.fff"), ACells[0].FormattedValue);
				Assert.Equal("03.15.2024 10:20:31.123", ACells[1].FormattedValue);
				Assert.Equal("01", ACells[2].FormattedValue);
				Assert.Equal("00", ACells[3].FormattedValue);
				Assert.Equal("Tag", ACells[4].FormattedValue);
				Assert.Equal("3D6.00000012AC", ACells[5].FormattedValue);

				// Selected in reverse, returned in display order.
				ARaw.dataGridView.ClearSelection();
				// Rows are selected last-first, yet the result is rows 0 and 2 in grid order, with
				// reader times ending 30.123 and 32.123.
				ARaw.dataGridView.Rows[2].Selected = true;
				ARaw.dataGridView.Rows[0].Selected = true;
				Assert.Equal(new[] { "03.15.2024 10:20:30.123", "03.15.2024 10:20:32.123" }, ARaw.GetSelectedRecords().Select(x => new DateTime(x.ReaderTime).ToString("MM.dd.yyyy HH:mm:ss.fff")));

				// No reader selected: the reader grid is emptied and keeps its columns.
				TestApp.Call(AForm, "DoUpdateReaderBinding", -1);
				Assert.Empty(AReader.GetRecords());
				// The emptied reader grid keeps the six columns the raw grid has.
				Assert.Equal(6, AReader.dataGridView.Columns.Count);
			}
			finally
			{
				TestApp.Close(AForm);
			}
		}

		[Fact]
		public void AnalysisShowsEachReadersShareOfUniqueTags()
		{
			TestApp.UseNewDataFolder();
			MainForm AForm = TestApp.StartBehindLicence();
			try
			{
				ReaderClass AReader1 = AddReader(AForm, "Upstream");
				ReaderClass AReader2 = AddReader(AForm, "Downstream");
				// The unique tags of all readers, which each reader's count is divided by.
				DataSetRecords AInterrogationTags = TestApp.Field<DataSetRecords>(AForm, "InterrogationTags");

				// No tags at all: no division by zero.
				using (FAnalysis AAnalysis = new FAnalysis(AForm.ReaderClasses, AInterrogationTags))
				{
					// A row exists for each reader even with no tags; row 0's share shows 0.0 %.
					Assert.Equal("0.0 %", AAnalysis.dataGridViewAnalysis.Rows[0].Cells[2].Value);
					Assert.Equal("Total Unique Tag IDs: 0", AAnalysis.labelTotal.Text);
				}

				// Upstream sees A, B and C and Downstream B, C and D, so there are four unique
				// tags and each reader has 3 of them: 3 / 4 = 75.0 %.
				Feed(AForm, AReader1, "3D6.000000000A", "3D6.000000000B", "3D6.000000000C");
				Feed(AForm, AReader2, "3D6.000000000B", "3D6.000000000C", "3D6.000000000D");
				using (FAnalysis AAnalysis = new FAnalysis(AForm.ReaderClasses, AInterrogationTags))
				{
					DataGridViewRowCollection ARows = AAnalysis.dataGridViewAnalysis.Rows;
					Assert.Equal(2, ARows.Count);
					// The first cell is the reader's index in brackets, its model and its
					// location; the count and the share are strings.
					Assert.Equal(new object[] { "[" + AReader1.ReaderIndex + "] IS1001 at Upstream", "3", "75.0 %" }, ARows[0].Cells.Cast<DataGridViewCell>().Select(x => x.Value));
					Assert.Equal(new object[] { "[" + AReader2.ReaderIndex + "] IS1001 at Downstream", "3", "75.0 %" }, ARows[1].Cells.Cast<DataGridViewCell>().Select(x => x.Value));
					Assert.Equal("Total Unique Tag IDs: 4", AAnalysis.labelTotal.Text);
					Assert.Equal("Detection Efficiency Analysis", AAnalysis.Text);
				}
			}
			finally
			{
				TestApp.Close(AForm);
			}
		}

		/// <summary>
		/// Clear All asks first: No keeps the records in the three grids; Yes empties the grids and
		/// each reader's records and unique tags.
		/// </summary>
		[Fact]
		public void ClearAllAskedFirstEmptiesGridsAndReaders()
		{
			TestApp.UseNewDataFolder();
			MainForm AForm = TestApp.StartBehindLicence();
			try
			{
				ReaderClass AReader1 = AddReader(AForm, "Upstream");
				ReaderClass AReader2 = AddReader(AForm, "Downstream");
				Feed(AForm, AReader1, "3D6.000000000A", "3D6.000000000B");
				Feed(AForm, AReader2, "3D6.000000000B", "3D6.000000000C");
				// Selecting reader 1 lets the timer tick fill the reader grid with that reader's
				// records.
				TestApp.SelectReader(AForm, AReader1.ReaderIndex);
				TestApp.Call(AForm, "DoSystemTimerTick");
				var AGrids = new[] { "DataGridViewClassRecordsInterrogation", "DataGridViewClassRecordsRawTags", "DataGridViewClassRecordsReader" }.Select(x => Grid(AForm, x)).ToList();
				// 3 unique tags (A, B, C) across both readers, 4 raw lines, and reader 1's 2 tags.
				Assert.Equal(new[] { 3, 4, 2 }, AGrids.Select(x => x.GetRecords().Count));

				string AQuestion = null;
				// The handler runs while the second action answers the message box it opens; the
				// box's text is kept to check the question.
				TestApp.DoAnswering(() => TestApp.Call(AForm, "buttonClearAll_Click", AForm, EventArgs.Empty), ABox => AQuestion = TestApp.ClickMessageBox(ABox, "No"));
				Assert.Equal("Clear all collected data?", AQuestion);
				// A tick after No would show any change, and the counts must still be 3, 4 and 2.
				TestApp.Call(AForm, "DoSystemTimerTick");
				Assert.Equal(new[] { 3, 4, 2 }, AGrids.Select(x => x.GetRecords().Count));

				TestApp.DoAnswering(() => TestApp.Call(AForm, "buttonClearAll_Click", AForm, EventArgs.Empty), ABox => TestApp.ClickMessageBox(ABox, "Yes"));
				// After Yes, the tick rebinds the grids, and the grids and both readers' record
				// and unique tables must all be empty.
				TestApp.Call(AForm, "DoSystemTimerTick");
				Assert.All(AGrids, x => Assert.Empty(x.GetRecords()));
				foreach (ReaderClass AReaderClass in new[] { AReader1, AReader2 })
				{
					Assert.Empty(AReaderClass.Records.dataSetRecords.DataTableRecords);
					Assert.Empty(AReaderClass.Records.dataSetUniqueTags.DataTableRecords);
				}
			}
			finally
			{
				TestApp.Close(AForm);
			}
		}

		/// <summary>
		/// Both CSV exports of the All Readers - Unique tab, through its buttons and the save
		/// dialog: one "tag,time" line per grid record, or a header and every column. With no
		/// records no dialog opens and "No records to export." is shown.
		/// </summary>
		[Fact]
		public void CsvExportsWriteTheGridsRecords()
		{
			TestApp.UseNewDataFolder();
			MainForm AForm = TestApp.StartBehindLicence();
			try
			{
				// A new empty folder, so the first export can be shown to write no file.
				string AFolder = TestApp.NewFolder();
				List<string> AAnswers = new List<string>();
				// Runs a button handler and answers whatever it opens: a message box gets OK and
				// its text is kept; any other dialog is treated as the save dialog and given a
				// path in the folder.
				Action<string, string> DoExport = (AHandler, AFileName) => TestApp.DoAnswering(
					() => TestApp.Call(AForm, AHandler, AForm, EventArgs.Empty),
					ADialog =>
					{
						if (ADialog.GetType().Name == "MessageBoxForm") AAnswers.Add(TestApp.ClickMessageBox(ADialog, "OK"));
						else TestApp.SaveAs(ADialog, Path.Combine(AFolder, AFileName));
					});

				// No reader yet, so no records: only the message box opens and none.csv is never
				// written.
				DoExport("buttonExportCSVAllReadersUnique_Click", "none.csv");
				Assert.Equal(new[] { "No records to export." }, AAnswers);
				Assert.Empty(Directory.GetFiles(AFolder));

				ReaderClass AReaderClass = AddReader(AForm, "Dam");
				Feed(AForm, AReaderClass, "3D6.00000012AB", "3D6.00000012AC", "3D6.00000012AB");
				// The tick fills the unique grid, which is what both exports write.
				TestApp.Call(AForm, "DoSystemTimerTick");
				var ARecords = Grid(AForm, "DataGridViewClassRecordsInterrogation").GetRecords();
				// Two records, because the repeated tag ending 12AB appears once in the unique
				// grid.
				Assert.Equal(2, ARecords.Count);

				DoExport("buttonExportCSVAllReadersUnique_Click", "tags.csv");
				// The short export writes one line per record, its text and its receive time in
				// the "G" format, with no header.
				Assert.Equal(ARecords.Select(x => x.RecordStr + "," + new DateTime(x.Time).ToString("G")), File.ReadAllLines(Path.Combine(AFolder, "tags.csv")));

				DoExport("buttonExportCSVAllColumnsAllReadersUnique_Click", "all.csv");
				// The full export adds a header and all six grid columns. The reader time is
				// rebuilt from Feed's seconds, 30 + i: the tag ending 12AB was fed first (30) and
				// the one ending 12AC second (31), which matches their order in the unique grid.
				Assert.Equal(new[] { "Received Date/Time,Reader Date/Time,Reader ID,Antenna ID,Record Type,Tag ID" }.Concat(
				             ARecords.Select((x, i) => new DateTime(x.Time).ToString("G") + "," + new DateTime(2024, 3, 15, 10, 20, 30 + i).ToString("G") + ",01,00,Tag," + x.RecordStr)),
				             File.ReadAllLines(Path.Combine(AFolder, "all.csv")));
				// Only the empty export showed a message box; the two real exports showed none.
				Assert.Single(AAnswers);
			}
			finally
			{
				TestApp.Close(AForm);
			}
		}
	}
}
