/*
 * Turns raw text lines from a reader into typed record rows and keeps them in one XML file per
 * reader index. Records_Load fills dataSetRecords from disk and replays every stored TAG row with
 * a nonzero tag ID through DoAddUniqueTagRow, which copies a tag's row into dataSetUniqueTags only
 * when UniqueTagsLookup reports the ID as not yet seen. ProcessReceivedRecord parses one string,
 * appends the row and returns it. Records_Store writes the whole table back. Records_Load clears
 * only dataSetRecords, so dataSetUniqueTags and UniqueTagsLookup keep what they already held.
 * Failures are only enqueued on the two public queues or shown in a message box, never thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TagTracker
{
    public class RecordClass
    {
        private MainForm MainFormControl;

        /// <summary>
        /// Thread-safe queues for log lines and error lines; this class only adds to them and
        /// leaves reading them to other code.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentQueue<string> LogsQueue;
        public System.Collections.Concurrent.ConcurrentQueue<string> ErrorsQueue;

        /// <summary>
        /// dataSetRecords holds every record for the loaded reader; dataSetUniqueTags reuses the
        /// same schema to hold one row per distinct tag ID.
        /// </summary>
        public DataSetRecords dataSetRecords;
        public DataSetRecords dataSetUniqueTags;

        public tFastUInt64Lookup UniqueTagsLookup;

        /// <summary>
        /// ResetReceivingRecords forwards to this parser's ResetParsingRecords.
        /// </summary>
        private tReaderRecordParsingClass ReaderRecordParsingClass;

        public RecordClass(MainForm AMainForm)
        {
            MainFormControl = AMainForm;
            LogsQueue = new System.Collections.Concurrent.ConcurrentQueue<string>();
            ErrorsQueue = new System.Collections.Concurrent.ConcurrentQueue<string>();
            dataSetRecords = new DataSetRecords();
            dataSetUniqueTags = new DataSetRecords();
            UniqueTagsLookup = new tFastUInt64Lookup();
            ReaderRecordParsingClass = new tReaderRecordParsingClass();
        }

        /// <summary>
        /// Records folder under the roaming application-data directory, inside a vendor folder and
        /// then one named after this assembly.
        /// </summary>
        private string Records_GetDatabasePath() { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + System.IO.Path.DirectorySeparatorChar + "Velnoria" + System.IO.Path.DirectorySeparatorChar + typeof(Program).Assembly.GetName().Name + System.IO.Path.DirectorySeparatorChar + "Records"; }

        /// <summary>
        /// Builds a label for error messages: the index in brackets always, then the model text
        /// looked up in tReader.ReaderTypeStr by the ReaderModel number when set, then " at " and
        /// the location only when it is non-empty.
        /// </summary>
        private string Records_GetReaderDescription(DataSetReaders.DataTableReadersRow AReadersRow)
        {
            string Desc = "[" + AReadersRow.Index.ToString() + "] ";
            if (!AReadersRow.IsReaderModelNull()) { Desc += tReader.ReaderTypeStr[AReadersRow.ReaderModel]; }
            if (AReadersRow.ReaderLocation.Length > 0) { Desc += " at " + AReadersRow.ReaderLocation; }
            return Desc;
        }

        /// <summary>
        /// Replaces dataSetRecords with this reader's file, creating the folder if needed; a
        /// missing file simply leaves the table empty.
        /// </summary>
        public void Records_Load(int AReaderIndex)
        {
            try
            {
                dataSetRecords.Clear();

                string path = Records_GetDatabasePath();
                // The file name embeds the reader index, so index 2 gives Records_2_002.xml;
                // Records_Store builds the same name, and the two must stay in step.
                string fn = path + System.IO.Path.DirectorySeparatorChar + "Records_" + AReaderIndex.ToString() + "_002.xml";
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(path);
                if (!dir.Exists) { dir.Create(); }

                if (System.IO.File.Exists(fn))
                {
                    dataSetRecords.ReadXml(fn);
                }

                // Rows with a null Type or TagID, a non-TAG type or tag ID 0 are skipped; the
                // query is materialised with ToList before the loop runs.
                foreach (DataSetRecords.DataTableRecordsRow ARecordsRow in dataSetRecords.DataTableRecords.Where(x => (!x.IsTypeNull()) && (!x.IsTagIDNull())).Where(x => x.Type == (int)tRecord.RecordType.TAG).Where(x => x.TagID != 0).ToList())
                {
                    DoAddUniqueTagRow(ARecordsRow);
                }
            }
            catch
            {
                // Any failure, including a malformed file, empties the table so no half-read data
                // remains; the modal box blocks the calling thread until dismissed.
                dataSetRecords.Clear();

                LogsQueue.Enqueue("Error loading records database: ReaderIndex=" + AReaderIndex.ToString());
                MessageBox.Show("Error loading records database: ReaderIndex=" + AReaderIndex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Overwrites this reader's file with the whole of dataSetRecords; failures are logged and
        /// shown, not thrown.
        /// </summary>
        public void Records_Store(int AReaderIndex)
        {
            try
            {
                string path = Records_GetDatabasePath();
                string fn = path + System.IO.Path.DirectorySeparatorChar + "Records_" + AReaderIndex.ToString() + "_002.xml";
                if (!System.IO.Directory.Exists(path)) { System.IO.Directory.CreateDirectory(path); }
                dataSetRecords.WriteXml(fn);
            }
            catch
            {
                LogsQueue.Enqueue("Error saving records database: ReaderIndex=" + AReaderIndex.ToString());
                MessageBox.Show("Error saving records database: ReaderIndex=" + AReaderIndex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the new row on success and null when the reader has no model set, when parsing
        /// fails or when any exception occurs.
        /// </summary>
        public DataSetRecords.DataTableRecordsRow ProcessReceivedRecord(string AString, DataSetReaders.DataTableReadersRow AReadersRow)
        {
            string AErrorString;

            try
            {
                if (!AReadersRow.IsReaderModelNull())
                {
                    // The reader's model number selects the parse format; ParsedRecord is used
                    // only when this returns true.
                    if (ReaderRecordParsingClass.DoParseRecord((tReader.ReaderType)AReadersRow.ReaderModel, AString, out tParsedRecord ParsedRecord, out AErrorString))
                    {
                        DataSetRecords.DataTableRecordsRow NewRow = dataSetRecords.DataTableRecords.NewDataTableRecordsRow();

                        // Time is the local receive time in ticks, kept apart from ReaderTime,
                        // which comes from the parsed record.
                        NewRow.Time = DateTime.Now.Ticks;
                        NewRow.ReaderID = ParsedRecord.ReaderID;
                        NewRow.Type = ParsedRecord.RecordType;
                        NewRow.TagID = ParsedRecord.TagID;
                        NewRow.FullType = ParsedRecord.RecordFullType;
                        NewRow.ReaderTime = ParsedRecord.DateTime.Ticks;
                        NewRow.RecordStr = ParsedRecord.RecordStr;
                        // The bytes are copied into a new array so the row does not share
                        // ParsedRecord's buffer.
                        NewRow.RecordArr = new byte[ParsedRecord.RecordArr.Length];
                        ParsedRecord.RecordArr.CopyTo(NewRow.RecordArr, 0);

                        // Antenna ID

                        if ((AReadersRow.ReaderModel == (int)tReader.ReaderType.IS1002) || (AReadersRow.ReaderModel == (int)tReader.ReaderType.IS1004) || (AReadersRow.ReaderModel == (int)tReader.ReaderType.IS2004) || (AReadersRow.ReaderModel == (int)tReader.ReaderType.MERGED) || (AReadersRow.ReaderModel == (int)tReader.ReaderType.MERGED_INDEXED))
                        {
                            // For IS1002, IS1004, IS2004 and both merged models the antenna comes
                            // from the reader settings: a configured non-zero AntennaID wins; 0
                            // uses the parsed reader ID when the settings row has a ReaderID, else
                            // 1; no AntennaID gives 1. E.g. AntennaID 0 with ReaderID set and
                            // parsed ReaderID 5 gives antenna 5. Other models keep the parsed
                            // antenna.
                            if (!AReadersRow.IsAntennaIDNull())
                            {
                                if (AReadersRow.AntennaID == 0)
                                {
                                    if (!AReadersRow.IsReaderIDNull()) { NewRow.AntennaID = ParsedRecord.ReaderID; }
                                    else { NewRow.AntennaID = 1; }
                                }
                                else { NewRow.AntennaID = AReadersRow.AntennaID; }
                            }
                            else { NewRow.AntennaID = 1; }
                        }
                        else { NewRow.AntennaID = ParsedRecord.AntennaID; }

                        // Reader ID

                        if ((AReadersRow.ReaderModel == (int)tReader.ReaderType.MERGED) || (AReadersRow.ReaderModel == (int)tReader.ReaderType.MERGED_INDEXED))
                        {
                            // Merged models replace the parsed reader ID with the configured
                            // ReaderID, or 0 when none is set.
                            if (!AReadersRow.IsReaderIDNull()) { NewRow.ReaderID = AReadersRow.ReaderID; }
                            else { NewRow.ReaderID = 0; }
                        }
                        else { NewRow.ReaderID = ParsedRecord.ReaderID; }

                        // The row joins dataSetRecords only here, after every column is filled; it
                        // reaches disk only through Records_Store.
                        dataSetRecords.DataTableRecords.AddDataTableRecordsRow(NewRow);

                        return NewRow;
                    }
                    else
                    {
                        // A failed parse with an empty error string produces no message at all.
                        if (AErrorString.Length > 0)
                        {
                            AErrorString = "Error parsing record from " + Records_GetReaderDescription(AReadersRow) + ": " + AErrorString;
                            ErrorsQueue.Enqueue(AErrorString);
                            LogsQueue.Enqueue(AErrorString);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AErrorString = "Error processing record from " + Records_GetReaderDescription(AReadersRow) + ": " + e.Message;
                ErrorsQueue.Enqueue(AErrorString);
                // The log copy has line breaks turned into spaces so it stays on one line; the
                // error queue keeps the original text.
                LogsQueue.Enqueue(AErrorString.Replace("\r", " ").Replace("\n", " "));
            }

            return null;
        }

        /// <summary>
        /// Only TAG rows with a positive tag ID are considered, and any exception is swallowed so
        /// callers never see one.
        /// </summary>
        public void DoAddUniqueTagRow(DataSetRecords.DataTableRecordsRow ARecordsRow)
        {
            try
            {
                if ((!ARecordsRow.IsTypeNull()) && (!ARecordsRow.IsTagIDNull()) && (ARecordsRow.Type == (int)tRecord.RecordType.TAG) && (ARecordsRow.TagID > 0))
                {
                    // A new unique row is built only when LookupValue returns false for this tag
                    // ID.
                    if (!UniqueTagsLookup.LookupValue(ARecordsRow.TagID, true))
                    {
                        DataSetRecords.DataTableRecordsRow NewRow = dataSetUniqueTags.DataTableRecords.NewDataTableRecordsRow();
                        // The unique row is a fresh row of dataSetUniqueTags filled from the
                        // source row, since a row cannot belong to two tables.
                        tRecordUtils.PopulateNewRecordsRow(ARecordsRow, ref NewRow);
                        dataSetUniqueTags.DataTableRecords.AddDataTableRecordsRow(NewRow);
                    }
                }
            }
            catch { }
        }

        public void ResetReceivingRecords()
        {
            ReaderRecordParsingClass.ResetParsingRecords();
        }
        
    }
}
