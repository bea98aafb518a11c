/*
 * Main window of the tag collection program: it builds the grid columns and three record grids,
 * holds the shared state the other partial files use, and routes events. Queued reader data
 * reaches the record tables through ProcessDataQueueMethod, device changes arrive through WndProc,
 * and the license timer gates the second startup phase. Button handlers call into the reader and
 * application code, and the export handlers pick which record list to write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TagTracker.Properties;


namespace TagTracker
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Column fields are kept so the CellFormatting handlers can identify columns by Index.
		/// </summary>
		private DataGridViewTextBoxColumn Column_ReaderModel;
		private DataGridViewTextBoxColumn Column_ReaderLocation;
		private DataGridViewTextBoxColumn Column_ReaderStatus;
		private DataGridViewTextBoxColumn Column_Time;
		private DataGridViewTextBoxColumn Column_ReaderTime;
		private DataGridViewTextBoxColumn Column_Type;
		private DataGridViewTextBoxColumn Column_Record;
		private DataGridViewTextBoxColumn Column_ReaderID;
		private DataGridViewTextBoxColumn Column_AntennaID;

		private DataGridViewClass<DataSetRecords.DataTableRecordsRow> DataGridViewClassRecordsInterrogation;
		private DataGridViewClass<DataSetRecords.DataTableRecordsRow> DataGridViewClassRecordsRawTags;
		private DataGridViewClass<DataSetRecords.DataTableRecordsRow> DataGridViewClassRecordsReader;

		/// <summary>
		/// Builds fresh reader list columns on each call: model and location size to their content,
		/// and status fills the remaining width.
		/// </summary>
		private DataGridViewColumn[] GetReadersListColumns()
		{
			Column_ReaderModel = new DataGridViewTextBoxColumn();
			Column_ReaderModel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
		  Column_ReaderModel.DataPropertyName = "ReaderModel";
			Column_ReaderModel.HeaderText = "Reader";
			Column_ReaderModel.Name = "ReaderModel";
			Column_ReaderModel.ReadOnly = true;
			Column_ReaderModel.SortMode = DataGridViewColumnSortMode.Automatic;
			Column_ReaderModel.Width = 100;

			Column_ReaderLocation = new DataGridViewTextBoxColumn();
			Column_ReaderLocation.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			Column_ReaderLocation.DataPropertyName = "ReaderLocation";
			Column_ReaderLocation.HeaderText = "Location";
			Column_ReaderLocation.Name = "ReaderLocation";
			Column_ReaderLocation.ReadOnly = true;
			Column_ReaderLocation.SortMode = DataGridViewColumnSortMode.Automatic;
			Column_ReaderLocation.Width = 100;

			Column_ReaderStatus = new DataGridViewTextBoxColumn();
			Column_ReaderStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Column_ReaderStatus.DataPropertyName = "ReaderStatus";
			Column_ReaderStatus.HeaderText = "Reader Status";
			Column_ReaderStatus.Name = "ReaderStatus";
			Column_ReaderStatus.ReadOnly = true;
			Column_ReaderStatus.SortMode = DataGridViewColumnSortMode.Automatic;
			Column_ReaderStatus.Width = 100;

			return new DataGridViewColumn[]{Column_ReaderModel,Column_ReaderLocation,Column_ReaderStatus};
		}

		/// <summary>
		/// One style instance each is shared by every column that uses it, across all three record
		/// grids.
		/// </summary>
		DataGridViewCellStyle dataGridViewCellStyleDateTime = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle2Hex = new DataGridViewCellStyle();

		/// <summary>
		/// Called once per record grid in the constructor, and each call replaces Column_Time and
		/// the other fields with new columns, so they end up pointing at the last grid's columns.
		/// RecordsCellFormatting still works for all three grids because each gets the same column
		/// order, so the indices match.
		/// </summary>
		public DataGridViewColumn[] GetRecordsListColumns()
		{
			dataGridViewCellStyleDateTime.Format = tRecord.DateTimeFormat;
			dataGridViewCellStyle2Hex.Format = "X2";

			Column_Time = new DataGridViewTextBoxColumn();
			Column_Time.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			Column_Time.DefaultCellStyle = dataGridViewCellStyleDateTime;
			Column_Time.DataPropertyName = "Time";
			Column_Time.HeaderText = "Received Date/Time";
			Column_Time.Name = "Time";
			Column_Time.ReadOnly = true;
			Column_Time.SortMode = DataGridViewColumnSortMode.Automatic;
			Column_Time.Width = 150;

			Column_ReaderTime = new DataGridViewTextBoxColumn();
			Column_ReaderTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			Column_ReaderTime.DefaultCellStyle = dataGridViewCellStyleDateTime;
			Column_ReaderTime.DataPropertyName = "ReaderTime";
			Column_ReaderTime.HeaderText = "Reader Date/Time";
			Column_ReaderTime.Name = "ReaderTime";
			Column_ReaderTime.ReadOnly = true;
			Column_ReaderTime.SortMode = DataGridViewColumnSortMode.Automatic;
			Column_ReaderTime.Width = 150;

			Column_ReaderID = new DataGridViewTextBoxColumn();
			Column_ReaderID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			Column_ReaderID.DefaultCellStyle = dataGridViewCellStyle2Hex;
			Column_ReaderID.DataPropertyName = "ReaderID";
			Column_ReaderID.HeaderText = "Reader ID";
			Column_ReaderID.Name = "ReaderID";
			Column_ReaderID.ReadOnly = true;
			Column_ReaderID.SortMode = DataGridViewColumnSortMode.Automatic;
			Column_ReaderID.Width = 80;

			Column_AntennaID = new DataGridViewTextBoxColumn();
			Column_AntennaID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			Column_AntennaID.DefaultCellStyle = dataGridViewCellStyle2Hex;
			Column_AntennaID.DataPropertyName = "AntennaID";
			Column_AntennaID.HeaderText = "Antenna ID";
			Column_AntennaID.Name = "AntennaID";
			Column_AntennaID.ReadOnly = true;
			Column_AntennaID.SortMode = DataGridViewColumnSortMode.Automatic;
			Column_AntennaID.Width = 80;

			Column_Type = new DataGridViewTextBoxColumn();
			Column_Type.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			Column_Type.DataPropertyName = "Type";
			Column_Type.HeaderText = "Record Type";
			Column_Type.Name = "Type";
			Column_Type.ReadOnly = true;
			Column_Type.SortMode = DataGridViewColumnSortMode.Automatic;
			Column_Type.Width = 100;

			Column_Record = new DataGridViewTextBoxColumn();
			Column_Record.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Column_Record.DataPropertyName = "TagID";
			Column_Record.HeaderText = "Tag ID";
			Column_Record.Name = "TagID";
			Column_Record.ReadOnly = true;
			Column_Record.SortMode = DataGridViewColumnSortMode.Automatic;
			Column_Record.Width = 200;

			return new DataGridViewColumn[] { Column_Time, Column_ReaderTime, Column_ReaderID, Column_AntennaID, Column_Type, Column_Record };
		}

		tLicense ALicense = new tLicense();
		tSettingsClass SettingsClass = new tSettingsClass();
		tLogWriter LogWriter = new tLogWriter();
		tInterrogationClass InterrogationClass = new tInterrogationClass();
		/// <summary>
		/// Set at construction, so the first autosave falls about ten minutes after the form is
		/// created.
		/// </summary>
		DateTime LastAutoSaveDateTime = DateTime.Now;

		bool F_InterrogationActive = false;

		/// <summary>
		/// InterrogationTags and InterrogationLookup must be cleared together, since the lookup
		/// decides which tags may still enter the table.
		/// </summary>
		DataSetRecords InterrogationTags = new DataSetRecords();
		tFastUInt64Lookup InterrogationLookup = new tFastUInt64Lookup();
		/// <summary>
		/// Set wherever data changes and consumed by DoSystemTimerTick, which does the grid rebuild
		/// and clears the flag.
		/// </summary>
		bool F_NeedUpdateRawBindingSource = false;
		bool F_NeedUpdateInterrogationBindingSource = false;

		/// <summary>
		/// One running ReaderClass per settings row, matched by ReaderIndex to the row's Index.
		/// </summary>
		public List<ReaderClass> ReaderClasses = new List<ReaderClass>();

		#region Constructor
		/// <summary>
		/// Creates the three record grid wrappers, each with its own column set and the shared
		/// RecordsCellFormatting handler, and places them in the three tab panels. The model label
		/// binding turns the stored model number into its name.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			ProcessTrafBoxDelegate = new ProcessTrafBox(ProcessTrafBoxMethod);
			ProcessDataQueueDelegate = new ProcessDataQueue(ProcessDataQueueMethod);

			DataGridViewClassRecordsInterrogation = new DataGridViewClass<DataSetRecords.DataTableRecordsRow>();
			DataGridViewClassRecordsInterrogation.SetColumns(this.GetRecordsListColumns());
			DataGridViewClassRecordsInterrogation.CellFormatting += new EventHandler<DataGridViewCellFormattingEventArgs>(RecordsCellFormatting);
			this.panelAllReadersUnique.Controls.Add(DataGridViewClassRecordsInterrogation.panelMain);

			DataGridViewClassRecordsRawTags = new DataGridViewClass<DataSetRecords.DataTableRecordsRow>();
			DataGridViewClassRecordsRawTags.SetColumns(this.GetRecordsListColumns());
			DataGridViewClassRecordsRawTags.CellFormatting += new EventHandler<DataGridViewCellFormattingEventArgs>(RecordsCellFormatting);
			this.panelAllReadersAll.Controls.Add(DataGridViewClassRecordsRawTags.panelMain);

			DataGridViewClassRecordsReader = new DataGridViewClass<DataSetRecords.DataTableRecordsRow>();
			DataGridViewClassRecordsReader.SetColumns(this.GetRecordsListColumns());
			DataGridViewClassRecordsReader.CellFormatting += new EventHandler<DataGridViewCellFormattingEventArgs>(RecordsCellFormatting);
			this.panelReaderUnique.Controls.Add(DataGridViewClassRecordsReader.panelMain);

			Binding ABinding = new Binding("Text", dataTableReadersBindingSource, "ReaderModel", true);
			// A DBNull or any other non-int value is neither null nor int, so it falls to the last
			// branch and shows N/A, as a null does.
			ABinding.Format += (sentFrom, convertEventArgs) =>
				{
					if (convertEventArgs.Value == null)
					{
						convertEventArgs.Value = "N/A";
					}
					else if (convertEventArgs.Value is int)
					{
						convertEventArgs.Value = tReader.ReaderTypeStr[(int)convertEventArgs.Value];
					}
					else
					{
						convertEventArgs.Value = "N/A";
					}
				};
			labelReadersControlModelValue.DataBindings.Add(ABinding);
		}
		#endregion

		public delegate void ProcessTrafBox(int AReaderIndex);
		public ProcessTrafBox ProcessTrafBoxDelegate;

		/// <summary>
		/// Finds the reader by index and lets its traffic box process pending traffic; any
		/// exception is swallowed.
		/// </summary>
		public void ProcessTrafBoxMethod(int AReaderIndex)
		{
			try
			{
				foreach (ReaderClass ReaderClass in ReaderClasses)
				{
					if (ReaderClass.ReaderIndex == AReaderIndex)
					{
						if (ReaderClass.TrafBox != null) ReaderClass.TrafBox.DoProcessTraf();
						break;
					}
				}
			}
			catch { }
		}

		public delegate void ProcessDataQueue(int AReaderIndex);
		public ProcessDataQueue ProcessDataQueueDelegate;

		/// <summary>
		/// Drains the reader's DataQueue. Each string is parsed by Records.ProcessReceivedRecord
		/// against the reader's settings row, then fed to the reader's unique tags, the
		/// cross-reader unique list and the raw-grid flag, in that order. An exception ends the
		/// drain, and items still queued wait for the next call.
		/// </summary>
		public void ProcessDataQueueMethod(int AReaderIndex)
		{
			try
			{
				foreach (ReaderClass ReaderClass in ReaderClasses)
				{
					if (ReaderClass.ReaderIndex == AReaderIndex)
					{
						foreach (DataSetReaders.DataTableReadersRow ReadersRow in dataSetReaders.DataTableReaders.Rows)
						{
							if (ReadersRow.Index == AReaderIndex)
							{
								if (ReaderClass.Records != null)
								{
									string AnRecord;
						      while (ReaderClass.DataQueue.TryDequeue(out AnRecord)) 
							    {
								    DataSetRecords.DataTableRecordsRow RecordsRow;
								    RecordsRow = ReaderClass.Records.ProcessReceivedRecord(AnRecord, ReadersRow);
								    ReaderClass.Records.DoAddUniqueTagRow(RecordsRow);
								    DoAddInterrogationRecordsRow(RecordsRow);
								    RecordReceivingEvent(RecordsRow);
							    }
								}
								break;
							}
						}
						break;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Windows message sent when devices are added or removed.
		/// </summary>
		const int WM_DEVICECHANGE = 0x219;

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_DEVICECHANGE)
			{
				// USBDevice updates its device state before each reader is notified; base.WndProc
				// runs for every message.
				USBDevice.DeviceChange(m.LParam, m.WParam);
				foreach (ReaderClass ReaderClass in ReaderClasses)
				{
					ReaderClass.DoNotifyUSBDeviceChange();
				}
			}
			base.WndProc(ref m);
		}

		#region Event Handlers
		/// <summary>
		/// The title gets a standalone suffix when the update menu item is disabled. The traffic
		/// parking panel is hidden before startup adds reader panels to it.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			if (toolStripMenuItemCheckUpdates.Enabled == true)
				this.Text = tAssemblyAttributes.AssemblyDescription + " v." + tAssemblyAttributes.AssemblyVersion;
			else
				this.Text = tAssemblyAttributes.AssemblyDescription + " v." + tAssemblyAttributes.AssemblyVersion + " - Standalone Version";
			panelReadersControlTrafficContainer.Visible = false;

			DoStartAppBeforeLicense();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Interrogation is turned off first so every row's connect and collect flags are false
			// before DoExitApp stops the readers.
			if (F_InterrogationActive) DoSetInterrogationActive(false);

			DoExitApp();
		}
		#endregion

		#region Components Event Handlers
		private void timerSystem_Tick(object sender, EventArgs e)
		{
			DoSystemTimerTick();
		}

		/// <summary>
		/// Runs once, because the timer is stopped immediately. A successful license check shows
		/// any message and starts the second phase. A failure with a message shows it and closes; a
		/// failure without one asks whether to close, defaulting to No, and No repeats the check.
		/// </summary>
		private void timerLicense_Tick(object sender, EventArgs e)
		{
			timerLicense.Stop();
			do
			{
				string Message;
				if (ALicense.DoProcessStartup(out Message))
				{
					this.Update();
					if (Message.Length > 0) MessageBox.Show(Message, "Software Registration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					DoStartAppAfterLicense();
					return;
				}
				if (Message.Length > 0)
				{
					MessageBox.Show(Message, "Software Registration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					break;
				}
			} while (MessageBox.Show("Close application?", "Software Registration", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes);
			this.Close();
		}

		private void checkUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DoCheckUpdates();
		}
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FAbout AboutForm = new FAbout();
			AboutForm.ShowDialog(this);
		}
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private void licenseAgreementToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FLicenseAgreement AboutForm = new FLicenseAgreement(false);
			AboutForm.ShowDialog();
		}

		private void buttonReadersListAdd_Click(object sender, EventArgs e)
		{
			Readers_AddReader();
			DoSelectReader();
		}
		/// <summary>
		/// Acts on the first selected row only; the reader is removed later by the system timer
		/// after its thread stops.
		/// </summary>
		private void buttonDeleteReader_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow ARow in dataGridViewReaders.SelectedRows)
			{
				DataSetReaders.DataTableReadersRow ReadersRow = (DataSetReaders.DataTableReadersRow)((DataRowView)ARow.DataBoundItem).Row;
				if (ReadersRow != null)
				{
					if (ReadersRow != null)
					{
						// The confirmation defaults to No, and any answer other than Yes leaves
						// the reader running.
						if (MessageBox.Show("Delete selected reader?", "Delete Reader", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) break;
						Readers_DeleteReader(ReadersRow.Index);
						break;
					}
				}
			}
		}
		private void buttonReadersControlSetupConnection_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow ARow in dataGridViewReaders.SelectedRows)
			{
				DataSetReaders.DataTableReadersRow ReadersRow = (DataSetReaders.DataTableReadersRow)((DataRowView)ARow.DataBoundItem).Row;
				if (ReadersRow != null)
				{
					if (ReadersRow != null)
					{
						Readers_EditReader(ReadersRow);
						break;
					}
				}
			}
		}
		private void buttonStartInterrogation_Click(object sender, EventArgs e)
		{
			DoSetInterrogationActive(true);
		}
		private void buttonStopInterrogation_Click(object sender, EventArgs e)
		{
			DoSetInterrogationActive(false);
		}
		private void buttonClearAll_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Clear all collected data?", "Clear All", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
					DoClearAll();
			}
		}
		#endregion

		#region DataGridView Event Handlers
		/// <summary>
		/// A light yellow background marks the reader grid as focused, and Leave restores white.
		/// </summary>
		private void dataGridViewReaders_Enter(object sender, EventArgs e)
		{
			 this.dataGridViewReaders.DefaultCellStyle.BackColor = Color.LightYellow;
		}
		private void dataGridViewReaders_Leave(object sender, EventArgs e)
		{
			 this.dataGridViewReaders.DefaultCellStyle.BackColor = Color.White;
		}

		private void dataGridViewReaders_SelectionChanged(object sender, EventArgs e)
		{
			DoSelectReader();
		}
		/// <summary>
		/// Colors the status cell and turns the model number into its name. "not connected" is
		/// tested before "connected" because it contains it: "Not Connected" lowercases to "not
		/// connected" and turns red, while "Connected" turns green. Text with neither word keeps
		/// the default style.
		/// </summary>
		private void dataGridViewReaders_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex == Column_ReaderStatus.Index)
			{
				if (e.Value != null)
				{
					if (e.Value is string)
					{
						string AString = ((string)e.Value).ToLower();
						if (AString.Contains("not connected") || AString.Contains("failed"))
						{
							e.CellStyle.ForeColor = Color.Red;
							e.CellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
							e.FormattingApplied = true;
						}
						else if (AString.Contains("connected"))
						{
							e.CellStyle.ForeColor = Color.DarkGreen;
							e.CellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
							e.FormattingApplied = true;
						}
						else
						{
							e.FormattingApplied = false;
						}
					}
					else
					{
						e.FormattingApplied = false;
					}
				}
				else
				{
					e.FormattingApplied = false;
				}
			}
			else if (e.ColumnIndex == Column_ReaderModel.Index)
			{
				if (e.Value != null)
				{
					if (e.Value is int)
					{
						e.Value = tReader.ReaderTypeStr[(int)e.Value];
						e.FormattingApplied = true;
					}
					else
					{
						e.FormattingApplied = false;
					}
				}
				else
				{
					e.FormattingApplied = false;
				}
			}
			else
			{
				e.FormattingApplied = false;
			}
		}
		/// <summary>
		/// An empty DataError handler keeps the DataGridView from showing its default error dialog
		/// for bad cell values.
		/// </summary>
		private void dataGridViewReaders_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		/// <summary>
		/// Shared by all three record grids. Tag IDs stored as UInt64 become hex text, Time and
		/// ReaderTime ticks become tRecord.DateTimeFormat text, and Type becomes its name; a null
		/// value leaves the cell untouched.
		/// </summary>
		private void RecordsCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.Value != null)
			{
			  if (e.ColumnIndex == Column_Record.Index)
			  {
				  if (e.Value is UInt64)
				  {
					  UInt64 ATag = (UInt64)e.Value;
					  e.Value = tRecordUtils.TagIDToHexString(ATag);
					  e.FormattingApplied = true;
				  }
				  else
				  {
					  e.FormattingApplied = false;
				  }
			  }
			  else if (e.ColumnIndex == Column_Time.Index)
			  {
				  if (e.Value is Int64)
				  {
					  DateTime RecordDateTime = new DateTime((Int64)e.Value);
					  e.Value = RecordDateTime.ToString(tRecord.DateTimeFormat);
					  e.FormattingApplied = true;
				  }
				  else
				  {
					  e.FormattingApplied = false;
				  }
			  }
			  else if (e.ColumnIndex == Column_ReaderTime.Index)
			  {
				  if (e.Value is Int64)
				  {
					  DateTime RecordDateTime = new DateTime((Int64)e.Value);
					  e.Value = RecordDateTime.ToString(tRecord.DateTimeFormat);
					  e.FormattingApplied = true;
				  }
				  else
				  {
					  e.FormattingApplied = false;
				  }
			  }
			  else if (e.ColumnIndex == Column_Type.Index)
			  {
				  if (e.Value is int)
				  {
					  e.Value = tRecord.RecordTypeStr[(int)e.Value];
					  e.FormattingApplied = true;
				  }
				  else
				  {
					  e.FormattingApplied = false;
				  }
			  }
			  else
			  {
				  e.FormattingApplied = false;
			  }
			}
		}
		#endregion

		#region Export
		/// <summary>
		/// Unique exports read InterrogationTags directly, so they include records added since the
		/// last grid refresh.
		/// </summary>
		private void buttonExportCSVAllReadersUnique_Click(object sender, EventArgs e)
		{
			DoExportRecordsToCSV(this.InterrogationTags.DataTableRecords.OrderBy(x => x.Time).ToList());
		}

		private void buttonExportCSVAllColumnsAllReadersUnique_Click(object sender, EventArgs e)
		{
			DoExportRecordsToCSVAllColumns(this.InterrogationTags.DataTableRecords.OrderBy(x => x.Time).ToList());
		}

		private void buttonEfficyAllReadersUnique_Click(object sender, EventArgs e)
		{
			var AForm = new FAnalysis(ReaderClasses, InterrogationTags);
			AForm.ShowDialog();
		}

		/// <summary>
		/// All-tags exports read RawTagsList, which is only as current as the last
		/// DoUpdateRawTagsBinding.
		/// </summary>
		private void buttonExportCSVAllReadersAll_Click(object sender, EventArgs e)
		{
			DoExportRecordsToCSV(RawTagsList.OrderBy(x => x.Time).ToList());
		}

		private void buttonExportCSVAllColumnsAllReadersAll_Click(object sender, EventArgs e)
		{
			DoExportRecordsToCSVAllColumns(RawTagsList.OrderBy(x => x.Time).ToList());
		}

		/// <summary>
		/// A selected row without a running ReaderClass exports nothing and shows no message.
		/// </summary>
		private void buttonExportCSVReaderUnique_Click(object sender, EventArgs e)
		{
			DataSetReaders.DataTableReadersRow ReadersRow = GetSelectedReadersRow();
			if (ReadersRow != null)
			{
				foreach (ReaderClass ReaderClass in ReaderClasses)
				{
					if (ReaderClass.ReaderIndex == ReadersRow.Index)
					{
						DoExportRecordsToCSV(ReaderClass.Records.dataSetUniqueTags.DataTableRecords.OrderBy(x => x.Time).ToList());
						break;
					}
				}
			}
			else
			{
				MessageBox.Show("Please, select a reader", "Export Reader Unique Tag IDs", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		private void buttonExportCSVAllColumnsReaderUnique_Click(object sender, EventArgs e)
		{
			DataSetReaders.DataTableReadersRow ReadersRow = GetSelectedReadersRow();
			if (ReadersRow != null)
			{
				foreach (ReaderClass ReaderClass in ReaderClasses)
				{
					if (ReaderClass.ReaderIndex == ReadersRow.Index)
					{
						DoExportRecordsToCSVAllColumns(ReaderClass.Records.dataSetUniqueTags.DataTableRecords.OrderBy(x => x.Time).ToList());
						break;
					}
				}
			}
			else
			{
				MessageBox.Show("Please, select a reader", "Export Reader Unique Tag IDs", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The three interrogation-file exports differ only in their title and in the grid whose
		/// records they take.
		/// </summary>
		private void buttonInterrogationExportAllReaders_Click(object sender, EventArgs e)
		{
			DoExportRecordsToP3File("Export P3 File - Unique Records From All Readers", DataGridViewClassRecordsInterrogation);
		}
		private void buttonInterrogationExportAllReadersAllTags_Click(object sender, EventArgs e)
		{
			DoExportRecordsToP3File("Export P3 File - All Records From All Readers", DataGridViewClassRecordsRawTags);
		}
		private void buttonInterrogationExportReader_Click(object sender, EventArgs e)
		{
			DoExportRecordsToP3File("Export P3 File - Unique Records From Single Reader", DataGridViewClassRecordsReader);
		}
		#endregion
	}
}
