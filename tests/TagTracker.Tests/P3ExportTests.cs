/*
 * Exercises the P3 interrogation export in tInterrogationClass.DoCreateIntFile. Each test builds
 * records with GetRecords, exports them into a folder from TestApp.NewFolder, then checks the
 * returned flag, InterrogationFilePath, ExportedRecordsCount or ErrorString and the files on disk.
 * An export name joins the site, a date code and a letter that advances with each export of the
 * same site to the same folder. Zipping replaces the plain file with a zip that holds it. A row
 * without record text makes the export fail and leaves no file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace TagTracker.Tests
{
	public class P3ExportTests
	{
		/// <summary>
		/// The names' date code 26045 matches this time's year 26 and day of the year 45 (31 days
		/// of January plus 14).
		/// </summary>
		static DateTime ATime = new DateTime(2026, 2, 14, 9, 30, 0);

		/// <summary>
		/// Rows share reader 10 and antenna 1 and are one minute apart from ATime; a null string
		/// leaves RecordStr unset, which the refusal test depends on.
		/// </summary>
		static List<DataSetRecords.DataTableRecordsRow> GetRecords(params string[] ARecordStrs)
		{
			DataSetRecords ARecords = new DataSetRecords();
			for (int i = 0; i < ARecordStrs.Length; i++)
			{
				DataSetRecords.DataTableRecordsRow ARow = ARecords.DataTableRecords.NewDataTableRecordsRow();
				ARow.Time = ATime.AddMinutes(i).Ticks;
				ARow.ReaderID = 10;
				ARow.AntennaID = 1;
				if (ARecordStrs[i] != null) ARow.RecordStr = ARecordStrs[i];
				ARecords.DataTableRecords.AddDataTableRecordsRow(ARow);
			}
			return ARecords.DataTableRecords.ToList();
		}

		[Fact]
		public void ExportWritesP3FileAndNextExportTakesNextLetter()
		{
			// A random four-character suffix gives each run a different site, and so different
			// file names.
			string ASite = "S" + Guid.NewGuid().ToString("N").Substring(0, 4).ToUpper();
			string AFolder = TestApp.NewFolder();
			tInterrogationClass AClass = new tInterrogationClass();

			Assert.True(AClass.DoCreateIntFile(ASite, GetRecords("3D9.1C2D3E4F5A", "3D9.0000000001"), "TagTracker", AFolder, false));

			// The first export of a site to a folder takes letter A.
			Assert.Equal(ASite + "26045.00A", Path.GetFileName(AClass.InterrogationFilePath));
			Assert.Equal(2, AClass.ExportedRecordsCount);
			string[] ALines = File.ReadAllLines(AClass.InterrogationFilePath);
			Assert.Equal("    FILE TYPE                      : INTERROGATION", ALines[0]);
			Assert.Equal("    FILE TITLE                     : " + ASite + "26045.00A", ALines[1]);
			// Created and closed times are the first and last record times, 09:30 and 09:31.
			Assert.Equal("    FILE CREATED                   : " + ATime.ToString("dd MMMM yyyy").ToUpper() + " AT 09:30", ALines[2]);
			Assert.Equal("    PROGRAM VERSION                : PIFF compatible; TagTracker", ALines[3]);
			// Reader ID 10 is written as hex 0A, and record dates as MM/dd/yy.
			Assert.Equal("| 01 02/14/26 09:30:00 3D9.1C2D3E4F5A 0A 01", ALines[4]);
			Assert.Equal("| 01 02/14/26 09:31:00 3D9.0000000001 0A 01", ALines[5]);
			Assert.Equal("", ALines[6]);
			Assert.Equal("    FILE CLOSED                    : " + ATime.ToString("dd MMMM yyyy").ToUpper() + " AT 09:31", ALines[7]);

			Assert.True(AClass.DoCreateIntFile(ASite, GetRecords("3D9.1C2D3E4F5A"), "TagTracker", AFolder, false));
			Assert.Equal(ASite + "26045.00B", Path.GetFileName(AClass.InterrogationFilePath));

			// A culture whose date separator is not a slash still gets slashes in the record dates.
			System.Globalization.CultureInfo ACulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// German culture uses a dot as its date separator.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				Assert.True(AClass.DoCreateIntFile(ASite, GetRecords("3D9.1C2D3E4F5A"), "TagTracker", AFolder, false));
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = ACulture;
			}
			Assert.Equal("| 01 02/14/26 09:30:00 3D9.1C2D3E4F5A 0A 01", File.ReadAllLines(AClass.InterrogationFilePath)[4]);
		}

		[Fact]
		public void ZippedExportHoldsTheFileAndRemovesThePlainOne()
		{
			string ASite = "Z" + Guid.NewGuid().ToString("N").Substring(0, 4).ToUpper();
			string AFolder = TestApp.NewFolder();
			tInterrogationClass AClass = new tInterrogationClass();

			Assert.True(AClass.DoCreateIntFile(ASite, GetRecords("3D9.1C2D3E4F5A"), "TagTracker", AFolder, true));

			// The zip's name has an underscore in place of the extension's dot, while its single
			// entry keeps the plain file name.
			Assert.Equal(ASite + "26045_00A.zip", Path.GetFileName(AClass.InterrogationFilePath));
			Assert.False(File.Exists(Path.Combine(AFolder, ASite + "26045.00A")));
			using (ZipArchive AZip = ZipFile.OpenRead(AClass.InterrogationFilePath))
			{
				ZipArchiveEntry AEntry = Assert.Single(AZip.Entries);
				Assert.Equal(ASite + "26045.00A", AEntry.FullName);
				using (StreamReader AReader = new StreamReader(AEntry.Open()))
				{
					Assert.Contains("| 01 02/14/26 09:30:00 3D9.1C2D3E4F5A 0A 01", AReader.ReadToEnd());
				}
			}
		}

		[Fact]
		public void RowWithoutRecordTextRefusesTheExport()
		{
			string AFolder = TestApp.NewFolder();
			tInterrogationClass AClass = new tInterrogationClass();

			// The second row has no RecordStr.
			Assert.False(AClass.DoCreateIntFile("BAD", GetRecords("3D9.1C2D3E4F5A", null), "TagTracker", AFolder, false));

			Assert.Equal("Interrogation file error: unable to read record.", AClass.ErrorString);
			// No file is left in the folder, not even one holding the first, valid row.
			Assert.Empty(Directory.GetFiles(AFolder));
		}
	}
}
