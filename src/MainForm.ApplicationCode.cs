/*
 * Runs the main window's life cycle and its record views. Startup shows a splash form and loads
 * settings and reader rows; only after the license check passes does a second phase start one
 * ReaderClass per row. Shutdown runs in a fixed order. A periodic tick drains each reader's queues
 * into the log and the status column and removes readers whose deletion has finished. New records
 * only raise F_NeedUpdate flags, and the tick later rebuilds three grids from them: unique tags
 * across readers, all raw tag records, and the selected reader's unique tags. The rest exports
 * record lists to CSV or interrogation files and checks for ClickOnce updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Drawing;
using System.Reflection;
using System.Data;
namespace TagTracker
{
	partial class MainForm
	{
		#region Member Variables
		/// <summary>
		/// Bit counter tested in DoSystemTimerTick: the slow refresh block runs only when its two
		/// low bits are zero, e.g. for 0, 4 or 8 but not 5.
		/// </summary>
		static int SystemTimerPreCounter = 0;
		/// <summary>
		/// Snapshot of every TAG record from all readers, rebuilt by DoUpdateRawTagsBinding and
		/// bound to the all-tags grid; the all-tags CSV exports read this list, so they reflect the
		/// last rebuild rather than live reader data.
		/// </summary>
		static List<DataSetRecords.DataTableRecordsRow> RawTagsList = new List<DataSetRecords.DataTableRecordsRow>();
		/// <summary>
		/// Splash window and its message label, built in DoShowStartupForm; DoExitMessage also
		/// writes into this label during shutdown.
		/// </summary>
		private Form AMessageForm;
		private Label AMessageLabel;
		#endregion

		#region Application Code
		/// <summary>
		/// First startup phase, run from Load on the UI thread. The log writer starts before
		/// settings and readers load so their error paths can already log. Reader rows are only
		/// loaded here; no reader is started until the license check in timerLicense's tick
		/// succeeds and calls DoStartAppAfterLicense.
		/// </summary>
		private void DoStartAppBeforeLicense()
		{
			DoShowStartupForm();
			DoStartupMessage("Starting application");
			DoStartupMessage("Loading log writer");
			LogWriter.DoStart();
			LogWriter.DoLogMessage("Starting Application");
			SettingsClass.DoLoad();
			DoStartupMessage("Loading readers");
			// Readers_Load writes its own progress into the splash label passed here.
			Readers_Load(this.AMessageLabel);
			dataGridViewReaders.DataSource = dataTableReadersBindingSource;
			dataTableReadersBindingSource.ResetBindings(false);
			// The designer columns are dropped and replaced with the three columns whose fields
			// dataGridViewReaders_CellFormatting compares against, so that handler, attached next,
			// can match status and model cells by index.
			dataGridViewReaders.Columns.Clear();
			dataGridViewReaders.Columns.AddRange(GetReadersListColumns());			dataGridViewReaders.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dataGridViewReaders_CellFormatting);
			// Hands control to timerLicense_Tick, which stops the timer and decides whether the
			// second phase runs or the form closes.
			this.timerLicense.Enabled = true;
			DoCloseStartupForm();
		}

		/// <summary>
		/// Second startup phase, called only after the license check passes. One ReaderClass is
		/// started per stored row, then interrogation is forced off, which sets each row's connect
		/// and collect flags to false before the grids are bound and the tick starts.
		/// </summary>
		private void DoStartAppAfterLicense()
		{
			foreach (DataSetReaders.DataTableReadersRow ReadersRow in dataSetReaders.DataTableReaders.Rows)
			{
				Readers_StartReaderClass(ReadersRow);
			}

			DoRefreshInterrogationList();
	    DoSetInterrogationActive(false);
			DoUpdateInterrogationBinding();
			DoUpdateRawTagsBinding();
			DoUpdateReaderBinding(GetSelectedReaderIndex());
			// All three grids were just rebound, so pending flags are cleared to avoid a redundant
			// rebuild on the first tick.
			F_NeedUpdateInterrogationBindingSource = false;
			F_NeedUpdateRawBindingSource = false;
			// The tick drains reader queues; starting it last means the reader classes and
			// bindings it touches already exist.
			timerSystem.Start();
			LogWriter.DoLogMessage("Application Started");

			DoSelectReader();
		}

		/// <summary>
		/// Shutdown sequence called from FormClosing. Each stage sits in its own try with an empty
		/// catch so one failure cannot skip later stages. Readers are stopped before the tables are
		/// stored, and the log writer is stopped last so every earlier stage can still log.
		/// </summary>
		private void DoExitApp()
		{
		  try
		  {
			  DoShowExitForm();
			  LogWriter.DoLogMessage("Closing Application");
			  // Stopping timerSystem first keeps DoSystemTimerTick from touching reader classes
			  // while they shut down.
			  timerSystem.Stop();
      }
      catch { }

      try
      {
			  DoExitMessage("Stopping readers");
			  if ((ReaderClasses != null) && (ReaderClasses.Count > 0))
			  {
				  // DoStop is sent to all readers before any DoWait, so they wind down together
				  // instead of one after another.
				  foreach (ReaderClass AReaderClass in ReaderClasses)
				  {
					  LogWriter.DoLogMessage("Stopping reader class Reader_" + AReaderClass.ReaderIndex.ToString());
					  AReaderClass.DoStop();
				  }
				  foreach (ReaderClass AReaderClass in ReaderClasses)
				  {
					  AReaderClass.DoWait();
				  }
			  }
      }
      catch { }

      try
      {
  			DoExitMessage("Storing database...");
				Readers_Store();
			}
			catch {}
      try
      {
				DoExitMessage("Storing settings...");
				SettingsClass.DoStore();
			}
			catch { }
      try
      {
				DoExitMessage("Stopping log writer...");
				LogWriter.DoStop();
				LogWriter.DoWait();
			}
			catch { }

      try
      {
			  DoExitMessage("Closing Application...");
				DataGridViewClassRecordsInterrogation.Dispose();
				DataGridViewClassRecordsRawTags.Dispose();
				DataGridViewClassRecordsReader.Dispose();
				DoCloseExitForm();
      }
      catch { }
    }

    #region Updates
    /// <summary>
    /// Update check behind the Help menu. A network-deployed copy asks the deployment for update
    /// details; each failure kind shows its own message and returns. An optional update needs the
    /// user's OK, a required one is installed without asking, and a successful install restarts the
    /// application. A copy that is not network-deployed shows FormUpdate instead.
    /// </summary>
    private void DoCheckUpdates()
    {
      System.Deployment.Application.UpdateCheckInfo info = null;
			if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
			{
				System.Deployment.Application.ApplicationDeployment AApplicationDeployment = System.Deployment.Application.ApplicationDeployment.CurrentDeployment;

				try
				{
					info = AApplicationDeployment.CheckForDetailedUpdate();
				}
				catch (System.Deployment.Application.DeploymentDownloadException)
				{
					MessageBox.Show("The new version of " + tAssemblyAttributes.AssemblyDescription + " cannot be downloaded at this time.\n\nPlease check your network connection, or try again later.", "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				catch (System.Deployment.Application.InvalidDeploymentException)
				{
					MessageBox.Show("Cannot check for a new version of " + tAssemblyAttributes.AssemblyDescription + ".\n\nApplication update information not available.", "Update Error",	MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				catch (InvalidOperationException)
				{
					MessageBox.Show(tAssemblyAttributes.AssemblyDescription + " cannot be updated.\n\nPlease reinstall the application.", "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// Check if an update is available

				if (info.UpdateAvailable)
				{
					// Check if this a required update
					// User should not ignore a required update
					bool doUpdate = true;
					if (!info.IsUpdateRequired)
					{
						DialogResult dr = MessageBox.Show("A newer version of " + tAssemblyAttributes.AssemblyDescription + " is available.\r\nWould you like to update it now?", "Update Available", MessageBoxButtons.OKCancel);

						if (DialogResult.OK != dr)
						{
							doUpdate = false;
						}
					}
					else
					{
						// Display a message that the app must update. Display the minimum required version
						MessageBox.Show("This application has detected a mandatory update from your current version to version " + info.MinimumRequiredVersion.ToString()
							+ " or later.\r\n" + tAssemblyAttributes.AssemblyDescription + " will now install the update and restart.", "Mandatory Update Available", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					if (doUpdate)
					{
						try
						{
							AApplicationDeployment.Update();
							MessageBox.Show(tAssemblyAttributes.AssemblyDescription + " has been updated, and will now restart.");
							// Application.Restart closes the open forms, so MainForm_FormClosing
							// and its shutdown still run before the new instance starts.
							Application.Restart();
						}
						catch (System.Deployment.Application.DeploymentDownloadException)
						{
							MessageBox.Show("Cannot install the latest version of " + tAssemblyAttributes.AssemblyDescription + ".\n\nPlease check your network connection, or try again later.", "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}
				// No update available.
				else
				{
					MessageBox.Show("You are currently up-to-date.", "Update not required", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			else
			{
				FormUpdate AUpdateForm = new FormUpdate();
				AUpdateForm.ShowDialog();
			}
		}
		#endregion

																												
		/// <summary>
		/// Body of timerSystem's tick, on the UI thread. It drains the queues each reader fills,
		/// finalizes readers whose deletion was requested and whose thread has ended, and on
		/// qualifying ticks rebuilds flagged grid bindings and autosaves records.
		/// </summary>
		private void DoSystemTimerTick()
		{
			string AString;
			
			List<ReaderClass> ClosedReaderClasses = new List<ReaderClass>(); // Stops being enumerated over later
			List<DataSetReaders.DataTableReadersRow> ClosedReadersRows = new List<DataSetReaders.DataTableReadersRow>(); // Stops being enumerated over later

			// Check on readers
			foreach (ReaderClass AReaderClass in ReaderClasses)
			{
				foreach (DataSetReaders.DataTableReadersRow ReadersRow in dataSetReaders.DataTableReaders.Rows)
				{
					// A reader class is matched to its settings row by Index; the row supplies the
					// description that prefixes the reader's log lines.
					if (ReadersRow.Index == AReaderClass.ReaderIndex)
					{
				    while (AReaderClass.LogsQueue.TryDequeue(out AString)) LogWriter.DoLogMessage(Readers_GetReaderDescription(ReadersRow) + ": " + AString);
				    while (AReaderClass.Records.LogsQueue.TryDequeue(out AString)) LogWriter.DoLogMessage(AString);
				    // Each status string is written into the row's ReaderStatus and the grid's
				    // current item refreshed; with several queued, only the last one stays
				    // visible.
				    while (AReaderClass.StatusQueue.TryDequeue(out AString))
				    {
					    ReadersRow.ReaderStatus = AString;
					    dataTableReadersBindingSource.ResetCurrentItem();
				    }
  			    while (AReaderClass.TrafBox.CaptureQueue.TryDequeue(out AString)) LogWriter.DoCaptureRecord(Readers_GetReaderDescriptionNoIndex(ReadersRow), AString);
				    // A reader is finalized only after DoStop from Readers_DeleteReader has let
				    // its thread end; removal waits until after the loops because changing a
				    // collection inside its foreach throws.
				    if (AReaderClass.F_DeletingReader && !AReaderClass.IsAlive())
				    {
					    ClosedReaderClasses.Add(AReaderClass);
					    ClosedReadersRows.Add(ReadersRow);
				    }
				    break;
			    }
			  }
			}

            // Handle cleanup
			foreach (ReaderClass AReaderClass in ClosedReaderClasses)
			{
				// The reader's records are cleared and then stored under its index, so the
				// persisted record set for that index is left empty.
				AReaderClass.Records.dataSetRecords.Clear();
				AReaderClass.Records.Records_Store(AReaderClass.ReaderIndex);
				LogWriter.DoLogMessage("Deleting reader class: Reader_" + AReaderClass.ReaderIndex.ToString());
				ReaderClasses.Remove(AReaderClass);
			}
			bool F_NeedUpdate = false;
			foreach (DataSetReaders.DataTableReadersRow ReadersRow in ClosedReadersRows)
			{
				LogWriter.DoLogMessage("Deleting reader: Reader_" + ReadersRow.Index.ToString());
				dataSetReaders.DataTableReaders.Rows.Remove(ReadersRow);
				F_NeedUpdate = true;
			}
			// Removing rows changes what the grids show, so the raw list is flagged, the unique
			// list rebuilt and the reader panel reselected.
			if (F_NeedUpdate)
			{
				F_NeedUpdateRawBindingSource = true;
				DoRefreshInterrogationList();
				DoSelectReader();
			}

			// Grid rebuilds and autosave run only in this block, so a burst of records triggers
			// one rebuild per qualifying tick instead of one per record.
			if ((SystemTimerPreCounter & 3) == 0)
			{
				if (F_NeedUpdateRawBindingSource)
				{
					F_NeedUpdateRawBindingSource = false;
          DoUpdateRawTagsBinding();
				}
				if (F_NeedUpdateInterrogationBindingSource)
				{
					F_NeedUpdateInterrogationBindingSource = false;
          DoUpdateInterrogationBinding();
          DoUpdateReaderBinding(GetSelectedReaderIndex());
				}
        // If LastAutoSaveDateTime is T, the threshold is T plus 10 minutes; the first tick after
        // that stores every reader's records and moves T to now.
        if (LastAutoSaveDateTime.AddMinutes(10).CompareTo(DateTime.Now) < 0)
        // Once per 10 minutes
        {
	        foreach (ReaderClass AReaderClass in ReaderClasses)
	        {
				    AReaderClass.Records.Records_Store(AReaderClass.ReaderIndex);
        	}
          LastAutoSaveDateTime = DateTime.Now;
        }
      }
    }
    #endregion

    #region Startup / Exit Forms
    /// <summary>
    /// Builds and shows the borderless 400x300 splash with the logo background, a version label at
    /// top left and the message label near the bottom. Update and the short sleep force it to
    /// paint, since the startup work that follows keeps the UI thread from handling paint messages.
    /// </summary>
    private void DoShowStartupForm()
		{
			AMessageForm = new Form();
		  AMessageForm.ShowIcon = true;
		  AMessageForm.ShowInTaskbar = true;
		  AMessageForm.Text = tAssemblyAttributes.AssemblyDescription;
		  AMessageForm.ClientSize = new Size(400,300);
		  AMessageForm.StartPosition = FormStartPosition.CenterScreen;
	    AMessageForm.FormBorderStyle = FormBorderStyle.None;
	    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
	    System.Drawing.Icon AIcon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
	    AMessageForm.BackgroundImage = global::TagTracker.Properties.Resources.Start_BaseLogo400_300;
	    AMessageForm.Icon = AIcon;
			Panel APanel = new Panel();
		  APanel.Dock = DockStyle.Fill;
			APanel.BackColor = System.Drawing.Color.Transparent;
			APanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			AMessageForm.Controls.Add(APanel);
			Label AVersionLabel = new Label();
			AVersionLabel.Location = new System.Drawing.Point(2,8);
			AVersionLabel.AutoSize = true;
			AVersionLabel.Text = "v." + tAssemblyAttributes.AssemblyVersion;
			APanel.Controls.Add(AVersionLabel);
			AMessageLabel = new Label();
			AMessageLabel.Location = new System.Drawing.Point(20,275);
			AMessageLabel.AutoSize = true;
			APanel.Controls.Add(AMessageLabel);
			AMessageForm.Show();
			AMessageLabel.Update();
			AMessageForm.Update();
			System.Threading.Thread.Sleep(100);
		}
		
    /// <summary>
    /// The IsDisposed check lets both this and DoCloseExitForm run without closing an already
    /// closed form a second time.
    /// </summary>
    private void DoCloseStartupForm()
    {
      if (!AMessageForm.IsDisposed) AMessageForm.Close();
    }

    /// <summary>
    /// Label.Update repaints at once; startup runs on the UI thread without pumping messages, so a
    /// plain Text change would not show.
    /// </summary>
    private void DoStartupMessage(string AMessage)
    {
		AMessageLabel.Text = AMessage;
		AMessageLabel.Update();
    }

    private void DoShowExitForm()
    {
      // Specifically, not doing anything here
    }
    
    private void DoCloseExitForm()
    {
      if (!AMessageForm.IsDisposed) AMessageForm.Close();
    }
    
    /// <summary>
    /// Shutdown progress goes into the same label DoShowStartupForm created, prefixed with a wait
    /// notice.
    /// </summary>
    private void DoExitMessage(string AMessage)
    {
			AMessageLabel.Text = "Please, wait...\r\n" + AMessage;
			AMessageLabel.Update();
		}
    #endregion

    #region Interrogation Control
    /// <summary>
    /// Applies one connect/collect state to every reader row, then sets the buttons: start, clear,
    /// exports and the add/delete panel are enabled only when inactive, stop only when active. If
    /// any row fails, all rows are pushed back to false and the flag ends false, so the buttons
    /// never show an active state after a partial start.
    /// </summary>
    private void DoSetInterrogationActive(bool F_Active)
    {
      try
      {
        foreach (DataSetReaders.DataTableReadersRow ReadersRow in dataSetReaders.DataTableReaders)
	      {
          Readers_UpdateConnectedState(ReadersRow, F_Active);
          Readers_UpdateCollectState(ReadersRow, F_Active);
        }
				F_InterrogationActive = F_Active;
    	}
    	catch
    	{
				try
				{
        	foreach (DataSetReaders.DataTableReadersRow ReadersRow in dataSetReaders.DataTableReaders)
	        {
	         	Readers_UpdateConnectedState(ReadersRow, false);
	         	Readers_UpdateCollectState(ReadersRow, false);
	        }
	      }
	      catch { }
				F_InterrogationActive = false;
    	}
      finally
      {
				buttonStartInterrogation.Enabled = !F_InterrogationActive;
				buttonStopInterrogation.Enabled = F_InterrogationActive;
				buttonClearAll.Enabled = !F_InterrogationActive;
				panelExportAllReadersUnique.Enabled = !F_InterrogationActive;
				panelReadersListControl.Enabled = !F_InterrogationActive;
				panelExportAllReadersAll.Enabled = !F_InterrogationActive;
				panelExportReaderUnique.Enabled = !F_InterrogationActive;
			}
    }
    
    /// <summary>
    /// Clears each reader's records, unique tags and unique-tag lookup together so the lookup
    /// cannot report tags whose rows are gone; the interrogation list is then rebuilt from the now
    /// empty tables.
    /// </summary>
    private void DoClearAll()
    {
      foreach (var ReaderClass in ReaderClasses)
      {
		    ReaderClass.Records.dataSetRecords.DataTableRecords.Clear();
		    ReaderClass.Records.dataSetUniqueTags.DataTableRecords.Clear();
        ReaderClass.Records.UniqueTagsLookup.ResetLookup();
      }
      F_NeedUpdateRawBindingSource = true;
			DoRefreshInterrogationList();
		}
		#endregion

    #region List Control
    /// <summary>
    /// Rebuilds InterrogationTags from every reader's unique tags. The lookup is reset along with
    /// the table so tags can be added again, and a tag seen by two readers ends up once, taken from
    /// whichever reader is enumerated first. The update flag is raised even when nothing is added,
    /// so an emptied list is redrawn.
    /// </summary>
    private void DoRefreshInterrogationList()
    {
			try
			{
				// Clear any existing list
				InterrogationLookup.ResetLookup();
				InterrogationTags.DataTableRecords.Clear();
				F_NeedUpdateInterrogationBindingSource = true;
				foreach (var ReaderClass in ReaderClasses)
				{
					foreach (DataSetRecords.DataTableRecordsRow RecordsRow in ReaderClass.Records.dataSetUniqueTags.DataTableRecords)
					{
						DoAddInterrogationRecordsRow(RecordsRow);
					}
				}
			}
			catch { }
		}
		/// <summary>
		/// Returns the bound settings row of the first selected grid row, or null when nothing is
		/// selected or the cast fails; the designer sets MultiSelect false, so at most one row is
		/// selected.
		/// </summary>
		private DataSetReaders.DataTableReadersRow GetSelectedReadersRow()
		{
			try
			{
				if (dataGridViewReaders.SelectedRows.Count > 0)
				{
					foreach (System.Windows.Forms.DataGridViewRow ARow in dataGridViewReaders.SelectedRows)
					{
						return (DataSetReaders.DataTableReadersRow)((System.Data.DataRowView)ARow.DataBoundItem).Row;
					}
				}
			}
			catch { }
			return null;
		}

		/// <summary>
		/// -1 stands for no selection; DoSelectReader and DoUpdateReaderBinding treat any negative
		/// index as none.
		/// </summary>
		private int GetSelectedReaderIndex()
		{
			try
			{
				DataSetReaders.DataTableReadersRow ReadersRow = GetSelectedReadersRow();
				if (ReadersRow != null) return ReadersRow.Index;
			}
			catch { }
			return -1;
		}
		/// <summary>
		/// Shows the selected reader's traffic panel in the Communications group box. Every
		/// reader's panel is parked in the hidden panelReadersControlTrafficContainer; whatever is
		/// in the group box goes back there first, then the selected reader's panel is moved in.
		/// With no selection, or on an exception, the tab is hidden and the reader grid cleared.
		/// </summary>
		private void DoSelectReader()
		{
	    try
	    {
	      int AReaderIndex = GetSelectedReaderIndex(); 
	      if (AReaderIndex >= 0)
		    {
		      if (!tabControlReadersControl.Visible) tabControlReadersControl.Visible = true;
		      foreach (Control ControlItem in groupBoxReadersControlTraffic.Controls)
		      {
			      this.panelReadersControlTrafficContainer.Controls.Add(ControlItem);
		      }
		      foreach (var ReaderClass in ReaderClasses)
		      {
			      if (ReaderClass.ReaderIndex == AReaderIndex)
			      {
				      this.groupBoxReadersControlTraffic.Controls.Add(ReaderClass.TrafBox.panelMain);
				      break;
			      }
			    }
			    DoUpdateReaderBinding(AReaderIndex);
			    return;
		    }
      }
      catch { }
		  if (tabControlReadersControl.Visible) tabControlReadersControl.Visible = false;
		  foreach (Control ControlItem in groupBoxReadersControlTraffic.Controls)
		  {
			  this.panelReadersControlTrafficContainer.Controls.Add(ControlItem);
		  }
		  DoUpdateReaderBinding(-1);
		}
		#endregion

		#region Records Handling
		/// <summary>
		/// Marks the all-tags grid stale only for TAG records with a positive TagID; other record
		/// types and null fields leave the flag alone.
		/// </summary>
		private void RecordReceivingEvent(DataSetRecords.DataTableRecordsRow ARecordsRow)
		{
			try
			{
				if (!ARecordsRow.IsTypeNull() && !ARecordsRow.IsTagIDNull())
				{
		   	  if (ARecordsRow.Type == (int)tRecord.RecordType.TAG && ARecordsRow.TagID > 0)
		   	  {
						F_NeedUpdateRawBindingSource = true;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Copies a TAG record with a positive TagID into InterrogationTags only when
		/// InterrogationLookup.LookupValue returns false for its ID, which keeps one row per tag
		/// across all readers. The copy is a new row filled by PopulateNewRecordsRow, since a
		/// DataRow can belong to only one table.
		/// </summary>
		private void DoAddInterrogationRecordsRow(DataSetRecords.DataTableRecordsRow ARecordsRow)
		{
			try
			{
				if (!ARecordsRow.IsTypeNull() && !ARecordsRow.IsTagIDNull())
				{
		   	  if (ARecordsRow.Type == (int)tRecord.RecordType.TAG && ARecordsRow.TagID > 0)
		   	  {
						if (!InterrogationLookup.LookupValue(ARecordsRow.TagID, true))
						{
							DataSetRecords.DataTableRecordsRow NewRecordsRow = InterrogationTags.DataTableRecords.NewDataTableRecordsRow();
							tRecordUtils.PopulateNewRecordsRow(ARecordsRow, ref NewRecordsRow);
							InterrogationTags.DataTableRecords.AddDataTableRecordsRow(NewRecordsRow);
							F_NeedUpdateInterrogationBindingSource = true;
						}
					}
				}
			}
			catch {}
		}

    /// <summary>
    /// Binds a time-ordered list copy of InterrogationTags, which the grid shows until the next
    /// rebuild. On failure the grid and its status are cleared and the message shown.
    /// </summary>
    private void DoUpdateInterrogationBinding()
    {
	    try
	    {
				this.DataGridViewClassRecordsInterrogation.SetDataSource(this.InterrogationTags.DataTableRecords.OrderBy<DataSetRecords.DataTableRecordsRow,long>(x => x.Time).ToList());
	      this.DataGridViewClassRecordsInterrogation.SetStatus(0,"Total Interrogation Session Unique Tag IDs: " + this.InterrogationTags.DataTableRecords.Count.ToString());
      }
      catch (Exception E)
      {
        this.DataGridViewClassRecordsInterrogation.SetDataSource(null);
        this.DataGridViewClassRecordsInterrogation.SetStatus(0, string.Empty);
	      MessageBox.Show(E.Message);
      }
   }

    /// <summary>
    /// Rebuilds RawTagsList from every reader's TAG records, orders it by Time ticks and binds it
    /// along with its count.
    /// </summary>
    private void DoUpdateRawTagsBinding()
    {
      try
      {
	      RawTagsList.Clear();
		    foreach (var ReaderClass in ReaderClasses)
		    {
		      RawTagsList.AddRange(ReaderClass.Records.dataSetRecords.DataTableRecords.Where<DataSetRecords.DataTableRecordsRow>(x => x.Type == (int)tRecord.RecordType.TAG).ToList<DataSetRecords.DataTableRecordsRow>());
		    }
        RawTagsList = RawTagsList.OrderBy<DataSetRecords.DataTableRecordsRow,long>(x => x.Time).ToList();
				this.DataGridViewClassRecordsRawTags.SetDataSource(RawTagsList);
	      this.DataGridViewClassRecordsRawTags.SetStatus(0,"Total Interrogation Session Tag IDs: " + RawTagsList.Count.ToString());
      }
      catch (Exception E)
      {
        this.DataGridViewClassRecordsRawTags.SetDataSource(null);
        this.DataGridViewClassRecordsRawTags.SetStatus(0, string.Empty);
	      MessageBox.Show(E.Message);
      }
   }
   
   /// <summary>
   /// Binds the unique tags of the reader whose ReaderIndex matches, sorted by time, with a status
   /// naming its model. A negative or unmatched index clears the grid, and an unknown model index
   /// gives an empty model name instead of failing the whole binding.
   /// </summary>
   private void DoUpdateReaderBinding(int AReaderIndex)
   {
			try
			{
				bool F_Found = false;
				if (AReaderIndex >= 0)
				{
					foreach (var ReaderClass in ReaderClasses)
					{
						if (ReaderClass.ReaderIndex == AReaderIndex)
						{
							this.DataGridViewClassRecordsReader.SetDataSource(ReaderClass.Records.dataSetUniqueTags.DataTableRecords.OrderBy<DataSetRecords.DataTableRecordsRow,long>(x => x.Time).ToList());
							F_Found = true;
							string model;
							try
							{
								model = tReader.ReaderTypeStr[ReaderClass.ReadersRow.ReaderModel];
							}
							catch
							{
								model = string.Empty;
							}
							this.DataGridViewClassRecordsReader.SetStatus(0,"Unique Tag IDs Received From Selected " + model + " Reader: " + ReaderClass.Records.dataSetUniqueTags.DataTableRecords.Count.ToString());
							break;
						}
					}
				}
				if (!F_Found)
				{
					this.DataGridViewClassRecordsReader.SetDataSource(null);
					this.DataGridViewClassRecordsReader.SetStatus(0,string.Empty);
				}
			}
			catch (Exception E)
			{
				this.DataGridViewClassRecordsReader.SetDataSource(null);
				this.DataGridViewClassRecordsReader.SetStatus(0, string.Empty);
				MessageBox.Show(E.Message);
			}
		}
		#endregion

		/// <summary>
		/// Writes two unquoted columns per record: the tag ID as hex and the received time as a
		/// general date/time string. An empty list only shows a message, and the writer is closed
		/// in finally even after a write error.
		/// </summary>
		private void DoExportRecordsToCSV(List<DataSetRecords.DataTableRecordsRow> ASortedList)
		{
			bool F_Append = false;
			if (ASortedList.Count > 0)
			{
			  string ACaption = "Export To .CSV";
			  SaveFileDialog ASaveFileDialog = new SaveFileDialog();
			  ASaveFileDialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
			  ASaveFileDialog.FilterIndex = 1;
			  ASaveFileDialog.RestoreDirectory = true;
			  ASaveFileDialog.CheckFileExists = false;
			  ASaveFileDialog.AddExtension = true;
			  ASaveFileDialog.DefaultExt = "csv";
			  ASaveFileDialog.OverwritePrompt = !F_Append;
				ASaveFileDialog.Title = ACaption;
			  if (ASaveFileDialog.ShowDialog() == DialogResult.OK)
			  {
			    TextWriter AFileWriter;
				  try
				  {
					  // With F_Append false the file is overwritten, not appended, and the
					  // dialog asks before replacing it. Any open failure is reported as the file
					  // being in use.
					  AFileWriter = new StreamWriter(ASaveFileDialog.FileName, F_Append, System.Text.Encoding.UTF8);
				  }
				  catch
				  {
					  MessageBox.Show("Unable to export to " + ASaveFileDialog.FileName + "\r\nFile is used by another process\r\n", "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					  AFileWriter = null;
				  }
			    if (AFileWriter != null)
			    {
				    try
				    {
							for (int i = 0; i < ASortedList.Count; i++)
			        {
                DataSetRecords.DataTableRecordsRow ARow = ASortedList[i];
			          string S1 = tRecordUtils.TagIDToHexString(ARow.TagID);
				        // Time holds ticks; "G" formats them with the current culture's short date
				        // and long time.
				        string S2 = new DateTime(ARow.Time).ToString("G");
								AFileWriter.WriteLine(S1 + "," + S2);
			        }
			      }
				    catch(Exception E)
				    {
				   		MessageBox.Show("Error writing .CSV file:\r\n" + E.Message, "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				    }
				    finally
				    {
				      AFileWriter.Close();
			      }
			    }
			  }
			}
			else
			{
			  MessageBox.Show("No records to export.", "Export To .CSV", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same flow as DoExportRecordsToCSV, with a header row and six columns. Reader and antenna
		/// IDs are written as two-digit hex, e.g. 10 becomes 0A, and the record type through
		/// tRecord.RecordTypeStr.
		/// </summary>
		private void DoExportRecordsToCSVAllColumns(List<DataSetRecords.DataTableRecordsRow> ASortedList)
		{
			bool F_Append = false;
			if (ASortedList.Count > 0)
			{
			  string ACaption = "Export To .CSV";
			  SaveFileDialog ASaveFileDialog = new SaveFileDialog();
			  ASaveFileDialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
			  ASaveFileDialog.FilterIndex = 1;
			  ASaveFileDialog.RestoreDirectory = true;
			  ASaveFileDialog.CheckFileExists = false;
			  ASaveFileDialog.AddExtension = true;
			  ASaveFileDialog.DefaultExt = "csv";
			  ASaveFileDialog.OverwritePrompt = !F_Append;
				ASaveFileDialog.Title = ACaption;
			  if (ASaveFileDialog.ShowDialog() == DialogResult.OK)
			  {
			    TextWriter AFileWriter;
				  try
				  {
					  AFileWriter = new StreamWriter(ASaveFileDialog.FileName, F_Append, System.Text.Encoding.UTF8);
				  }
				  catch
				  {
					  MessageBox.Show("Unable to export to " + ASaveFileDialog.FileName + "\r\nFile is used by another process\r\n", "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					  AFileWriter = null;
				  }
			    if (AFileWriter != null)
			    {
				    try
				    {
							// Headers
							AFileWriter.WriteLine(string.Join(",",new string[]{"Received Date/Time","Reader Date/Time","Reader ID","Antenna ID","Record Type","Tag ID"}));
							for (int i = 0; i < ASortedList.Count; i++)
			        {
								DataSetRecords.DataTableRecordsRow ARow = ASortedList[i];
			          AFileWriter.WriteLine(string.Join(",",new string[]{new DateTime(ARow.Time).ToString("G"),
							    																		             new DateTime(ARow.ReaderTime).ToString("G"),
																						                   ARow.ReaderID.ToString("X2"),
																						                   ARow.AntennaID.ToString("X2"),
																						                   tRecord.RecordTypeStr[ARow.Type],
																						                   tRecordUtils.TagIDToHexString(ARow.TagID)}));
							}
			      }
				    catch(Exception E)
				    {
				   		MessageBox.Show("Error writing .CSV file:\r\n" + E.Message, "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				    }
				    finally
				    {
				      AFileWriter.Close();
			      }
			    }
			  }
			}
			else
			{
			  MessageBox.Show("No records to export.", "Export To .CSV", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Exports a grid's records to an interrogation file in a chosen folder. The site dialog
		/// starts from stored defaults, and its answers are saved to settings as soon as it is
		/// confirmed, before any record check. F_Selected picks the grid's selected records or all
		/// of them; the list is sorted by time and passed to InterrogationClass.DoCreateIntFile.
		/// </summary>
		private void DoExportRecordsToP3File(string Title, DataGridViewClass<DataSetRecords.DataTableRecordsRow> ADataGridViewClass)
		{
			FormSite SiteForm = new FormSite();
			SiteForm.Title = Title;
			SiteForm.SiteID = SettingsClass.ApplicationSettings.DefaultSiteName;
			SiteForm.F_Selected = SettingsClass.ApplicationSettings.DefaultP3ExportSelected;
			SiteForm.F_ZipFile = SettingsClass.ApplicationSettings.DefaultP3ZipFile;
			if (SiteForm.ShowDialog() == DialogResult.OK)
			{
				SettingsClass.ApplicationSettings.DefaultSiteName = SiteForm.SiteID;
				SettingsClass.ApplicationSettings.DefaultP3ExportSelected = SiteForm.F_Selected;
				SettingsClass.ApplicationSettings.DefaultP3ZipFile = SiteForm.F_ZipFile;
				SettingsClass.DoStore();

				List<DataSetRecords.DataTableRecordsRow> List;
				if (SiteForm.F_Selected)
				{
					List = ADataGridViewClass.GetSelectedRecords();
				}
				else
				{
					List = ADataGridViewClass.GetRecords();
				}
				if (List.Count > 0)
				{
					List<DataSetRecords.DataTableRecordsRow> SortedList = List.OrderBy<DataSetRecords.DataTableRecordsRow,long>(x => x.Time).ToList();
					FolderBrowserDialog ADirDialog = new FolderBrowserDialog();
					ADirDialog.Description = SiteForm.Title;
					ADirDialog.RootFolder = Environment.SpecialFolder.MyComputer;
					ADirDialog.ShowNewFolderButton = true;
					if (ADirDialog.ShowDialog() == DialogResult.OK)
					{
						if (InterrogationClass.DoCreateIntFile(SiteForm.SiteID, SortedList, tAssemblyAttributes.AssemblyProduct, ADirDialog.SelectedPath, SiteForm.F_ZipFile))
						{
							// The success message appears only when DoCreateIntFile returns true.
							MessageBox.Show("Successfully exported:" + "\r\n" + "\r\n" + "  File: " + Path.GetFileName(InterrogationClass.InterrogationFilePath) + "\r\n" + "  Records Count: " + InterrogationClass.ExportedRecordsCount.ToString(),	SiteForm.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
				else
				{
					MessageBox.Show("No records to export.", SiteForm.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
  }
}
