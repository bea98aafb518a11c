using System;
using System.IO;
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
		/// Closes the main window through its own exit path (readers stopped, data stored).
		/// </summary>
		public static void Close(MainForm AForm)
		{
			Call(AForm, "DoExitApp");
			AForm.Dispose();
		}
	}
}
