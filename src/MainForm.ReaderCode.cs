/*
 * Manages the reader settings table and the ReaderClass that runs each reader. Settings persist in
 * one XML file under the user's application data folder. Add and edit go through the FReader
 * dialog and store the file at once, while delete only stops the reader and leaves removal of its
 * row to the system timer tick once its thread has ended. Connect and collect flags are written
 * both to the row and to the running ReaderClass.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using TagTracker.Properties;

namespace TagTracker
{
	partial class MainForm
	{

		#region Readers Database handling
		/// <summary>
		/// The path is ApplicationData, a fixed folder, the assembly name, then Readers; Load and
		/// Store both build the file name from it.
		/// </summary>
		private string Readers_GetDatabasePath()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar +
				"Velnoria" + Path.DirectorySeparatorChar +
				typeof(Program).Assembly.GetName().Name + Path.DirectorySeparatorChar +
				"Readers";
		}
		/// <summary>
		/// Example: row 3 with a model and the location Dock gives "[3] &lt;model name&gt; at
		/// Dock"; an empty location drops the " at" part and a null model leaves only the index.
		/// </summary>
		string Readers_GetReaderDescription(DataSetReaders.DataTableReadersRow AReadersRow)
		{
			string AString = "[" + AReadersRow.Index.ToString() + "] ";
      if (!AReadersRow.IsReaderModelNull()) AString += tReader.ReaderTypeStr[AReadersRow.ReaderModel];
      if (AReadersRow.ReaderLocation.Length > 0) AString = AString + " at " + AReadersRow.ReaderLocation;
			return AString;
		}
		string Readers_GetReaderDescriptionNoIndex(DataSetReaders.DataTableReadersRow AReadersRow)
		{
			string AString = string.Empty;
      if (!AReadersRow.IsReaderModelNull()) AString += tReader.ReaderTypeStr[AReadersRow.ReaderModel];
      if (AReadersRow.ReaderLocation.Length > 0) AString = AString + " at " + AReadersRow.ReaderLocation;
			return AString;
		}
		/// <summary>
		/// A missing file leaves the table empty, as on a first run; a read error clears whatever
		/// was partly read, logs it and shows a message.
		/// </summary>
		private void Readers_Load(Label AStartLabel)
		{
      try
      {
				dataSetReaders.Clear();
				AStartLabel.Text = "Loading Database...";
				AStartLabel.Update();
				string AFilePath = Readers_GetDatabasePath();
				string AFileName = AFilePath + Path.DirectorySeparatorChar + "Readers_001.xml";
				DirectoryInfo ADirectoryInfo = new DirectoryInfo(AFilePath);
				if (!ADirectoryInfo.Exists) ADirectoryInfo.Create();
				if (File.Exists(AFileName))
				{
          dataSetReaders.ReadXml(AFileName);
				 }
       }
       catch
       {
         dataSetReaders.Clear();
         LogWriter.DoLogMessage("Error loading readers database");
         MessageBox.Show("Error loading readers database", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
       }
    }
		private void Readers_Store()
    {
      try
      {
        string AFilePath = Readers_GetDatabasePath();
        string AFileName = AFilePath + Path.DirectorySeparatorChar + "Readers_001.xml";
				if (!System.IO.Directory.Exists(AFilePath)) System.IO.Directory.CreateDirectory(AFilePath);
        dataSetReaders.WriteXml(AFileName);
      }
      catch
      {
         LogWriter.DoLogMessage("Error saving readers database");
         MessageBox.Show("Error saving readers database", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    /// <summary>
    /// The new row stays out of the table while the dialog is open, so cancelling leaves nothing
    /// behind. The USB device handler is attached only around the dialog, and GetDevices runs after
    /// attaching so the dialog's handler is subscribed when the device list is fetched.
    /// </summary>
    private void Readers_AddReader()
    {
      FReader AReaderForm = new FReader(dataSetReaders.DataTableReaders.NewDataTableReadersRow(), true);
      USBDevice.AvailableDevices += AReaderForm.HPRConnection;
      try
      {
        USBDevice.GetDevices();
			  AReaderForm.ShowDialog();
		  }
		  finally
      {
        USBDevice.AvailableDevices -= AReaderForm.HPRConnection;
		  }
			if (AReaderForm.DialogResult == DialogResult.OK)
			{
        // On OK the row is added, its reader started and the file stored right away.
        dataSetReaders.DataTableReaders.AddDataTableReadersRow(AReaderForm.ReadersRow);
        LogWriter.DoLogMessage("Added reader: " + Readers_GetReaderDescription(AReaderForm.ReadersRow));
        Readers_StartReaderClass(AReaderForm.ReadersRow);
        Readers_Store();
      }
      AReaderForm.Dispose();
    }
    /// <summary>
    /// The same row object is passed to the dialog and to DoUpdateReadersRow; F_ReconnectReq then
    /// asks the running reader to reconnect with the edited settings.
    /// </summary>
    private void Readers_EditReader(DataSetReaders.DataTableReadersRow AReadersRow)
    {
			FReader AReaderForm = new FReader(AReadersRow, false);
      USBDevice.AvailableDevices += AReaderForm.HPRConnection;
      try
      {
        USBDevice.GetDevices();
			  AReaderForm.ShowDialog();
		  }
		  finally
      {
        USBDevice.AvailableDevices -= AReaderForm.HPRConnection;
		  }
			if (AReaderForm.DialogResult == DialogResult.OK)
			{
        LogWriter.DoLogMessage("Edited reader: " + Readers_GetReaderDescription(AReadersRow));
        foreach (var ReaderClass in ReaderClasses)
        {
  				if (ReaderClass.ReaderIndex == AReadersRow.Index)
  				{
						ReaderClass.DoUpdateReadersRow(AReadersRow);
						ReaderClass.F_ReconnectReq = true;
						break;
					}
				}
				dataTableReadersBindingSource.ResetCurrentItem();
        Readers_Store();
      }
      AReaderForm.Dispose();
    }
    /// <summary>
    /// Only flags the reader and stops it; DoSystemTimerTick removes the class and its row once
    /// IsAlive is false.
    /// </summary>
    private void Readers_DeleteReader(int AReaderIndex)
    {
			foreach (var ReaderClass in ReaderClasses)
			{
				if (ReaderClass.ReaderIndex == AReaderIndex)
				{
          LogWriter.DoLogMessage("Stopping reader class: Reader_" + AReaderIndex.ToString());
					ReaderClass.F_DeletingReader = true;
          ReaderClass.DoStop();
          break;
        }
      }
    }
		/// <summary>
		/// The reader's traffic panel starts in the hidden parking container, and DoSelectReader
		/// moves it into view when the reader is selected. A failure is only logged, so the row
		/// stays without a running reader.
		/// </summary>
		private void Readers_StartReaderClass(DataSetReaders.DataTableReadersRow AReadersRow)
		{
      try
      {
      	LogWriter.DoLogMessage("Starting reader class: " + Readers_GetReaderDescription(AReadersRow));
				ReaderClass AReaderClass = new ReaderClass(this, AReadersRow);
				panelReadersControlTrafficContainer.Controls.Add(AReaderClass.TrafBox.panelMain);
				ReaderClasses.Add(AReaderClass);
				AReaderClass.DoStart();
      }
      catch
      {
      	LogWriter.DoLogMessage("Error starting reader class: " + Readers_GetReaderDescription(AReadersRow));
      }
    }
		/// <summary>
		/// Returns early when the flag already holds the new value, and a null flag counts as a
		/// change. A connect change asks the reader to reconnect, while a collect change in the
		/// next method only asks for a status update.
		/// </summary>
		private void Readers_UpdateConnectedState(DataSetReaders.DataTableReadersRow AReadersRow, bool F_NewState)
    {
      try
      {
        if ((!AReadersRow.IsF_ConnectToReaderNull()) && (AReadersRow.F_ConnectToReader == F_NewState)) return;
				AReadersRow.F_ConnectToReader = F_NewState;
        foreach (var ReaderClass in ReaderClasses)
        {
  				if (ReaderClass.ReaderIndex == AReadersRow.Index)
  				{
						ReaderClass.ReaderF_ConnectToReader = F_NewState;
						ReaderClass.F_ReconnectReq = true;
						break;
					}
				}
				dataTableReadersBindingSource.ResetCurrentItem();
	    }
	    catch { }
    }
    private void Readers_UpdateCollectState(DataSetReaders.DataTableReadersRow AReadersRow, bool F_NewState)
    {
      try
      {
        if ((!AReadersRow.IsF_CollectFromReaderNull()) && (AReadersRow.F_CollectFromReader == F_NewState)) return;
				AReadersRow.F_CollectFromReader = F_NewState;
        foreach (var ReaderClass in ReaderClasses)
        {
  				if (ReaderClass.ReaderIndex == AReadersRow.Index)
  				{
						ReaderClass.ReaderF_CollectFromReader = F_NewState;
						ReaderClass.F_UpdateReaderStatusReq = true;
						break;
					}
				}
				dataTableReadersBindingSource.ResetCurrentItem();
      }
      catch { }
    }
		#endregion
	}
}
