/*
 * Builds a text interrogation file from a list of detection rows for one site, can zip it, and
 * keeps a small per-site XML work file that carries the file sequence number and time range from
 * one run to the next. DoCreateIntFile is the public entry point: it validates the rows and finds
 * their time span, reads the work file, derives the file name from year, day of year and a running
 * sequence, writes header, record and tail lines, then saves the updated work file. Failures give
 * a false return with ErrorString and DetailedErrorString set instead of an exception. The work
 * file is written only after the export file is complete, and after zipping when that is
 * requested.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TagTracker
{
    /// <summary>
    /// Callers read the public fields after DoCreateIntFile returns. ExportedRecordsCount is reset
    /// at the start of each call, but the error strings are only set on failure and are not cleared
    /// on success.
    /// </summary>
    class tInterrogationClass
    {
        //*** Errors ************************
        public string ErrorString;
        public string DetailedErrorString;

        //*** Export file list
        public string InterrogationFilePath;

        //**** PTAGIS upload status data
        public enum PTAGISUploadState {NOTUPLOADABLE = 0, PENDING, UPLOADED, SKIPPED, COUNT }

        /// <summary>
        /// Display text and colour for each upload state, indexed by the enum value; each array has
        /// one entry per state before COUNT, so adding a state means extending both arrays.
        /// </summary>
        public static string[] PTAGISUploadStateStr = { "", "Pending", "Uploaded", "Skipped" };
        public static Color[] PTAGISUploadStateColor = { Color.Black, Color.Black, Color.Green, Color.LightGray };

        //***** Export Functions *******************
        public int ExportedRecordsCount;
     
        /// <summary>
        /// Line buffers for the three sections of the export file; each is cleared before it is
        /// filled, so after a call they hold the lines of the last export.
        /// </summary>
        private List<string> IntHeaderStrings;
        private List<string> IntRecordsStrings;
        private List<string> IntTailStrings;

        //==============================

        public tInterrogationClass()
        {
            ErrorString = String.Empty;
            DetailedErrorString = String.Empty;
            InterrogationFilePath = String.Empty;
            ExportedRecordsCount = 0;
            IntHeaderStrings = new List<string>();
            IntRecordsStrings = new List<string>();
            IntTailStrings = new List<string>();
        }

        /// <summary>
        /// Per-site folder under the user's application data, built from a fixed folder, the
        /// assembly name and the upper-cased site name, so site IDs differing only in case share
        /// one work file.
        /// </summary>
        private string Interrogation_GetWorkPath(string SiteName)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Velnoria" + Path.DirectorySeparatorChar  + typeof(Program).Assembly.GetName().Name + Path.DirectorySeparatorChar + "Interrogation" + Path.DirectorySeparatorChar + "Work"  + Path.DirectorySeparatorChar + SiteName.ToUpper();
        }

        /// <summary>
        /// Same layout as the work path but ending in Error instead of Work.
        /// </summary>
        private string Interrogation_GetErrorPath(string SiteName)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Velnoria" + Path.DirectorySeparatorChar + typeof(Program).Assembly.GetName().Name + Path.DirectorySeparatorChar + "Interrogation" + Path.DirectorySeparatorChar + "Error" + Path.DirectorySeparatorChar + SiteName.ToUpper();
        }

        /// <summary>
        /// Returns true with default values when the folder or work.xml is missing, so a first run
        /// starts at sequence 0; returns false only when reading or parsing throws, and then
        /// WorkClass still holds defaults.
        /// </summary>
        private bool Interrogation_ReadWorkFile(string SiteName, out tInterrogationWorkClass WorkClass)
        {
            try
            {
                WorkClass = new tInterrogationWorkClass();
                string DirPath = Interrogation_GetWorkPath(SiteName);
                string WorkFilePath = DirPath + Path.DirectorySeparatorChar + "work.xml";

                // The assembly name is passed as the default XML namespace, so only files written
                // with this same setting, as in Interrogation_WriteWorkFile, deserialize.
                XmlSerializer serializer = new XmlSerializer(typeof(tInterrogationWorkClass), typeof(Program).Assembly.GetName().Name);

                if ((new DirectoryInfo(DirPath).Exists) && (File.Exists(WorkFilePath)))
                {

                    FileStream fsin = new FileStream(WorkFilePath, FileMode.OpenOrCreate);
                    System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(fsin);

                    try
                    {
                        // If the document does not match the expected root, WorkClass keeps its
                        // defaults and the method still returns true.
                        if (serializer.CanDeserialize(xmlReader))
                        {
                            WorkClass = (tInterrogationWorkClass)serializer.Deserialize(xmlReader);
                        };
                    }
                    catch (Exception ex)
                    {
                        WorkClass = new tInterrogationWorkClass();
                        ErrorString = "Error reading interrogation work file";
                        DetailedErrorString = ex.Message;
                        return false;
                    }
                    finally
                    {
                        xmlReader.Close();
                        fsin.Close();
                    }
                    
                }
                return true;
            }
            catch (Exception ex)
            {
                WorkClass = new tInterrogationWorkClass();
                ErrorString = "General error while reading interrogation work file";
                DetailedErrorString = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Creates the site folder when needed, and FileMode.Create truncates any previous
        /// work.xml, so the file always holds just the latest state.
        /// </summary>
        private bool Interrogation_WriteWorkFile(string SiteName, tInterrogationWorkClass WorkClass)
        {
            try
            {
                string DirPath = Interrogation_GetWorkPath(SiteName);
                string WorkFilePath = DirPath + Path.DirectorySeparatorChar + "work.xml";

                XmlSerializer serializer = new XmlSerializer(typeof(tInterrogationWorkClass), typeof(Program).Assembly.GetName().Name);

                DirectoryInfo dir = new DirectoryInfo(DirPath);

                if (!dir.Exists)
                { dir.Create(); }

                FileStream fsout = new FileStream(WorkFilePath, FileMode.Create);
                System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
                System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(fsout, settings);
                
                try
                {
                    serializer.Serialize(xmlWriter, WorkClass);
                }
                catch (Exception ex)
                {
                    ErrorString = "Error writing interrogation work file";
                    DetailedErrorString = ex.Message;
                    return false;
                }
                finally
                {
                    xmlWriter.Close();
                    fsout.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorString = "General error while writing interrogation work file";
                DetailedErrorString = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// Writes header, records and tail to ExportDirectoryPath, sets InterrogationFilePath to
        /// the plain or zipped file, and advances the per-site sequence. With an empty list
        /// MinDateTime stays DateTime.MaxValue and MaxDateTime stays DateTime.MinValue, and these
        /// extremes flow into the name and header.
        /// </summary>
        public bool DoCreateIntFile(string ASiteID, List<DataSetRecords.DataTableRecordsRow> ARecordsList, string ApplicationName, string ExportDirectoryPath, bool F_ZipFilesEnabled)
        {
            ExportedRecordsCount = 0;
            try
            {
                //**** Fing first and last records, checking if they are proper.
                DateTime MinDateTime = DateTime.MaxValue;
                DateTime MaxDateTime = DateTime.MinValue;
                // Every row is checked before anything is written, so one row with a null record
                // string, time or reader ID aborts the call without creating a file. Row.Time
                // holds ticks, which is why it is compared with Ticks and rebuilt with new
                // DateTime.
                foreach (DataSetRecords.DataTableRecordsRow Row in ARecordsList)
                {
                    if (Row.IsRecordStrNull())
                    {
                        ErrorString = "Interrogation file error: unable to read record.";
                        DetailedErrorString = "Provided list of records contains errors.\r\nInterrogation file was not created.";
                        return false;
                    }

                    if (Row.IsTimeNull())
                    {
                        ErrorString = "Interrogation file error: detection date/time error.";
                        DetailedErrorString = "Provided list of records contains erroneous date/time stamps.\r\nInterrogation file was not created.";
                        return false;
                    }

                    if (Row.IsReaderIDNull())
                    {
                        ErrorString = "Interrogation file error: incorrect or missing reader ID.";
                        DetailedErrorString = "One or more records has no proper reader ID for interrogation file.\r\nInterrogation file was not created.";
                        return false;
                    }

                    if (Row.Time < MinDateTime.Ticks)
                    {
                        MinDateTime = new DateTime(Row.Time);
                    }

                    if (Row.Time > MaxDateTime.Ticks)
                    {
                        MaxDateTime = new DateTime(Row.Time);
                    }
                }

                //**** Read work file and fix Minimal date time, if needed.
                tInterrogationWorkClass WorkClass;
                // The return value is not checked; on a read failure WorkClass holds defaults, so
                // numbering restarts at 0.
                Interrogation_ReadWorkFile(ASiteID, out WorkClass);

                // Pulls the start time back to the previous file's close time when that is
                // earlier, so consecutive files cover adjoining ranges. The default close time is
                // DateTime.MaxValue, so on a first run MinDateTime is unchanged.
                if (WorkClass.LastFileCloseTime.CompareTo(MinDateTime) < 0) MinDateTime = WorkClass.LastFileCloseTime;

                //**** Calculate day of the year,
                var currentCalendar = System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar;
                // Day of year uses the current culture's calendar, and the same calendar decides
                // below whether the sequence restarts.
                int DayOfYear = currentCalendar.GetDayOfYear(MinDateTime);

                //**** Check file count dependency
                if (WorkClass.LastFileCreationTime.Year != MinDateTime.Year) WorkClass.LastFileCreationNumber = 0;
                else if (currentCalendar.GetDayOfYear(WorkClass.LastFileCreationTime) != DayOfYear) WorkClass.LastFileCreationNumber = 0;

                //**** File name item #1
                int FileName1 = MinDateTime.Year;
                while (FileName1 >= 100) FileName1 -= 100;
                // Two-digit year: the loop above strips the hundreds, so 2024 becomes 24 and is
                // written "24".
                string Str1 = FileName1.ToString("D2");

                //**** File name item #2
                string Str2 = DayOfYear.ToString("D3");

                //**** File name item #3
                int SequenceGroup;
                char SequenceLetter;
                string Str3;

                // Each group has 25 letters, A to Y. For number 3: group 0, letter 65+3 = 'D',
                // giving "00D". For number 27: group 1, letter 65+27-25 = 'C', giving "01C".
                SequenceGroup = WorkClass.LastFileCreationNumber / 25;
                SequenceLetter = (char)((65 + WorkClass.LastFileCreationNumber) - (SequenceGroup * 25));

                Str3 = SequenceGroup.ToString("D2") + SequenceLetter.ToString();

                //**** File name assembling
                string InFileName = ASiteID + Str1 + Str2 + "." + Str3;
                // For site ABC, 2024, day 5 and number 0 the names are "ABC24005.00A" and
                // "ABC24005_00A.zip".
                string ZipFileName = ASiteID + Str1 + Str2 + "_" + Str3 + ".zip";

                //****
                string ErrorPath = Interrogation_GetErrorPath(ASiteID);

                // Both the export folder and the site error folder are created when absent before
                // any file is written.
                DirectoryInfo dir = new DirectoryInfo(ExportDirectoryPath);
                if (!dir.Exists)
                {
                    dir.Create();
                }

                dir = new DirectoryInfo(ErrorPath);
                if (!dir.Exists)
                {
                    dir.Create();
                }

                string InIntFilePath = ExportDirectoryPath + Path.DirectorySeparatorChar + InFileName;
                string ZipIntFilePath = ExportDirectoryPath + Path.DirectorySeparatorChar + ZipFileName;

                // Formatted with the current culture, so the month name follows the user's locale
                // before being upper-cased, while record times below use the invariant culture.
                string FileCreatedText = MinDateTime.ToString("dd MMMM yyyy") + " AT " + MinDateTime.ToString("HH:mm");
                string FileClosedText = MaxDateTime.ToString("dd MMMM yyyy") + " AT " + MaxDateTime.ToString("HH:mm");

                //*** Assembling Header Strings
                IntHeaderStrings.Clear();
                IntHeaderStrings.Add("    FILE TYPE                      : INTERROGATION");
                IntHeaderStrings.Add("    FILE TITLE                     : " + InFileName);

                IntHeaderStrings.Add("    FILE CREATED                   : " + FileCreatedText.ToUpper());
                IntHeaderStrings.Add("    PROGRAM VERSION                : PIFF compatible; " + ApplicationName);
                // WriteAllLines replaces any existing file of the same name; records and tail are
                // then appended in that order.
                File.WriteAllLines(InIntFilePath, IntHeaderStrings);

                //*** Assembling Records Strings                
                IntRecordsStrings.Clear();
                for (int i = 0; i < ARecordsList.Count; i++)
                {
                    DataSetRecords.DataTableRecordsRow Row = ARecordsList[i];
                    // Example line: "| 01 03/15/24 14:02:07 <record> 0A 01", with reader and
                    // antenna IDs as two hexadecimal digits (reader 10 gives "0A").
                    string s1 = "| 01 " + new DateTime(Row.Time).ToString("MM/dd/yy HH:mm:ss", CultureInfo.InvariantCulture) + " " + Row.RecordStr + " " + Row.ReaderID.ToString("X2") + " " + Row.AntennaID.ToString("X2");
                    IntRecordsStrings.Add(s1);
                }
                File.AppendAllLines(InIntFilePath, IntRecordsStrings);

                ExportedRecordsCount = IntRecordsStrings.Count;

                //*** Assembling Tail Strings                
                IntTailStrings.Clear();
                // The blank line separates the records from the closing line.
                IntTailStrings.Add("");
                IntTailStrings.Add("    FILE CLOSED                    : " + FileClosedText.ToUpper());
                File.AppendAllLines(InIntFilePath, IntTailStrings);

                //*** Zipping Int File
                if (F_ZipFilesEnabled)
                {
                    try
                    {
                        // The archive holds one entry named after the plain file; the plain file
                        // is deleted only after the zip is closed, so a failure leaves it in
                        // place.
                        System.IO.Compression.ZipStorer zip = System.IO.Compression.ZipStorer.Create(ZipIntFilePath, "Generated by " + ApplicationName);
                        zip.EncodeUTF8 = true;
                        zip.AddFile(System.IO.Compression.ZipStorer.Compression.Deflate, InIntFilePath, Path.GetFileName(InIntFilePath), "");
                        zip.Close();

                        InterrogationFilePath = ZipIntFilePath;
                        File.Delete(InIntFilePath);
                    }
                    catch (Exception ex)
                    {
                        // Returning here skips the work file update, so the next call reuses the
                        // same sequence number and name.
                        ErrorString = "Error while creating Zip file.";
                        DetailedErrorString = ex.Message;
                        return false;
                    }
                }
                else
                {
                    InterrogationFilePath = InIntFilePath;
                }

                // The counter advances and the time range is saved only after the export
                // succeeded.
                WorkClass.LastFileCreationNumber++;
                WorkClass.LastFileCloseTime = MaxDateTime;
                WorkClass.LastFileCreationTime = MinDateTime;

                // If this write fails, the export file already exists but the sequence is not
                // advanced on disk.
                if (!Interrogation_WriteWorkFile(ASiteID, WorkClass)) return false;

                return true;
            }
            catch (Exception ex)
            {
                // An exception anywhere before the work file write leaves the saved sequence
                // unchanged, though a partly written export file may remain.
                ErrorString = "General exception while interrogation file creation.";
                DetailedErrorString = ex.Message;
                return false;
            }

        }
    }

    /// <summary>
    /// Serialized as work.xml per site; LastFileCreationNumber is the sequence to use for the next
    /// file on the same day.
    /// </summary>
    public class tInterrogationWorkClass
    {
        public int LastFileCreationNumber;
        public DateTime LastFileCreationTime;
        public DateTime LastFileCloseTime;

        public tInterrogationWorkClass()
        {
            LastFileCreationNumber = 0;
            LastFileCreationTime = DateTime.MinValue;
            // DateTime.MaxValue makes the close-time comparison in DoCreateIntFile leave the start
            // time alone until a real close time is stored.
            LastFileCloseTime = DateTime.MaxValue;
        }
    }
}
