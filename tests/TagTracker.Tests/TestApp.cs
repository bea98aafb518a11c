using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TagTracker.Tests
{
	/// <summary>
	/// Starts MainForm the way the program does, up to the licence check, then calls its own
	/// after-licence start. The licence check itself is never passed: the test makes that call.
	/// </summary>
	static class TestApp
	{
		public static object Call(object AObject, string AName, params object[] AArgs)
		{
			MethodInfo AMethod = AObject.GetType().GetMethod(AName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			try { return AMethod.Invoke(AObject, AArgs); }
			catch (TargetInvocationException E) { throw E.InnerException; }
		}

		public static T Field<T>(object AObject, string AName)
		{
			return (T)AObject.GetType().GetField(AName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(AObject);
		}

		/// <summary>
		/// A new empty folder under the temporary folder.
		/// </summary>
		public static string NewFolder()
		{
			string APath = Path.Combine(Path.GetTempPath(), "tagtracker_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(APath);
			return APath;
		}

		/// <summary>
		/// Today's log file, where the program's log writer puts it.
		/// </summary>
		public static string LogFile()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Velnoria", "TagTracker", "Logs", DateTime.Now.Year.ToString(), DateTime.Now.ToString("yyyy_MM_dd") + ".txt");
		}

		/// <summary>
		/// Points ApplicationData at a new empty folder, so nothing stored by another test is loaded.
		/// </summary>
		public static void UseNewDataFolder()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", NewFolder());
		}

		/// <summary>
		/// Creates the main window, runs its start before the licence (splash, settings, readers),
		/// stops the licence timer and then runs the after-licence start by the test's own call.
		/// </summary>
		public static MainForm StartBehindLicence()
		{
			MainForm AForm = new MainForm();
			IntPtr AHandle = AForm.Handle;
			Call(AForm, "DoStartAppBeforeLicense");
			Field<Timer>(AForm, "timerLicense").Enabled = false;
			Call(AForm, "DoStartAppAfterLicense");
			Field<Timer>(AForm, "timerSystem").Stop();
			return AForm;
		}

		/// <summary>
		/// Runs the form's timer work and its message loop (the reader thread reaches the form through
		/// Invoke) until the condition holds, for 15 s at most.
		/// </summary>
		public static void PumpUntil(MainForm AForm, Func<bool> ACondition)
		{
			DateTime ADeadline = DateTime.Now.AddSeconds(15);
			while (!ACondition() && (DateTime.Now < ADeadline))
			{
				Call(AForm, "DoSystemTimerTick");
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Runs AAction while a timer hands each modal form that opens to AAnswer once, the way a
		/// user answers a dialog.
		/// </summary>
		public static void DoAnswering(Action AAction, Action<Form> AAnswer)
		{
			List<Form> AAnswered = new List<Form>();
			using (Timer ATimer = new Timer())
			{
				ATimer.Interval = 100;
				ATimer.Tick += (sender, e) =>
				{
					foreach (Form AForm in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal && !AAnswered.Contains(x)).ToList())
					{
						AAnswered.Add(AForm);
						AAnswer(AForm);
					}
				};
				ATimer.Start();
				AAction();
				ATimer.Stop();
			}
		}

		/// <summary>
		/// Clicks the message box's button AButton ("Yes", "No", "OK") and returns its message.
		/// Under Mono a message box is a form of its own.
		/// </summary>
		public static string ClickMessageBox(Form ABox, string AButton)
		{
			string AMessage = Field<string>(ABox, "msgbox_text");
			Field<Button[]>(ABox, "buttons").First(x => (x != null) && (x.Text == AButton)).PerformClick();
			return AMessage;
		}

		/// <summary>
		/// Types AFileName into a save dialog's file name box and clicks Save.
		/// </summary>
		public static void SaveAs(Form ADialog, string AFileName)
		{
			List<Control> AControls = new List<Control>();
			for (int i = 0; i <= AControls.Count; i++)
			{
				AControls.AddRange((i == 0 ? ADialog : AControls[i - 1]).Controls.Cast<Control>());
			}
			AControls.OfType<ComboBox>().First(x => (x.GetType() == typeof(ComboBox)) && (x.Text.Length == 0)).Text = AFileName;
			AControls.OfType<Button>().First(x => x.Text == "Save").PerformClick();
		}

		/// <summary>
		/// Selects the reader's row in the readers list, as a click on it does.
		/// </summary>
		public static void SelectReader(MainForm AForm, int AReaderIndex)
		{
			foreach (DataGridViewRow AGridRow in Field<DataGridView>(AForm, "dataGridViewReaders").Rows)
			{
				AGridRow.Selected = ((DataSetReaders.DataTableReadersRow)((System.Data.DataRowView)AGridRow.DataBoundItem).Row).Index == AReaderIndex;
			}
		}

		/// <summary>
		/// Closes the main window through its own exit path (readers stopped, data stored).
		/// </summary>
		public static void Close(MainForm AForm)
		{
			Call(AForm, "DoExitApp");
			AForm.Dispose();
		}
	}
}
