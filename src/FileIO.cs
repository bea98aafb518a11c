/*
 * Declares Win32 flag constants and a kernel32 CreateFile import whose handle comes back wrapped
 * in SafeFileHandle.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace TagTracker
{
	internal sealed class FileIO
	{
		internal const int FILE_SHARE_READ = 1;
		internal const int FILE_SHARE_WRITE = 2;
		/// <summary>
		/// Declared uint because 0x80000000 exceeds int's range.
		/// </summary>
		internal const uint GENERIC_READ = 0x80000000;
		internal const int GENERIC_WRITE = 0x40000000;
		internal const int INVALID_HANDLE_VALUE = -1;
		internal const int OPEN_EXISTING = 3;
		internal const int FILE_FLAG_OVERLAPPED = 0x40000000;

		/// <summary>
		/// With SetLastError set, callers can read the failure code through
		/// Marshal.GetLastWin32Error when the returned handle is invalid.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		static internal extern SafeFileHandle CreateFile(
			string lpFileName,
			uint dwDesiredAccess,
			int dwShareMode,
			IntPtr lpSecurityAttributes,
			int dwCreationDisposition,
			int dwFlagsAndAttributes,
			int hTemplateFile);
	}
}
