/*
 * Looks up, tests for and ends local processes by name, using WMI queries to learn which account
 * owns a process. KillSameProcess checks each process sharing the current process name against the
 * current one's owner and executable path, ends the matches, then raises its own main window. The
 * other methods are thin name-based wrappers over Process.GetProcessesByName.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;

namespace VelmeRel.Client.Util
{
	public static class ProcessHelper
	{
		private const int WS_SHOWNORMAL = 1;

		[DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

		[DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		public static void KillSameProcess()
		{
			var currentProcess = Process.GetCurrentProcess();
			var processesByName = Process.GetProcessesByName(currentProcess.ProcessName);
			var processUserName = ProcessHelper.GetProcessUserName(currentProcess.Id);
			foreach (var process in processesByName)
			{
				var userName = ProcessHelper.GetProcessUserName(process.Id);
				var fileName = Assembly.GetExecutingAssembly().Location.Replace("/ ", "\\ ");
				// Only another instance run by the same account from the same executable file is
				// ended; a failed Kill is swallowed so the loop goes on to the next process.
				if (process.Id != currentProcess.Id && userName == processUserName && fileName == process.MainModule.FileName)
					try
					{
						process.Kill();
					}
					catch
					{
					}
			}
			// With the duplicates gone, the current instance's main window is restored and brought
			// to the front.
			ShowWindowAsync(currentProcess.MainWindowHandle, WS_SHOWNORMAL);
			SetForegroundWindow(currentProcess.MainWindowHandle);
		}

		/// <summary>
		/// Queries Win32_Process for the pid and calls its GetOwner method; the first match gives
		/// the user name, any error yields "SYSTEM", and no match yields null.
		/// </summary>
		public static string GetProcessUserName(int pid)
		{
			var selectQuery = new SelectQuery(string.Format("Select * from Win32_Process WHERE processID={0}", pid.ToString()));
			var searcher = new ManagementObjectSearcher(selectQuery);
			try
			{
				foreach (ManagementObject obj in searcher.Get())
				{
					var argList = obj.GetMethodParameters("GetOwner");
					var response = obj.InvokeMethod("GetOwner", argList, null);

					return response["User"].ToString();
				}
			}
			catch
			{
				return "SYSTEM";
			}
			return null;
		}

		public static bool Exist(string pname)
		{
			return Process.GetProcessesByName(pname).Length > 0;
		}

		public static Process[] GetProcessesByName(string pname)
		{
			return Process.GetProcessesByName(pname);
		}

		public static Process[] GetProcessesByMyself()
		{
			return ProcessHelper.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
		}

		public static void KillProcess(string pname)
		{
			ProcessHelper.GetProcessesByName(pname).ToList().ForEach(p => p.Kill());
		}

		public static bool HasRehabExeRunning()
		{
			var pnames = new[]
			{
				"S1", "S2", "S41", "S42", "S43", "S43Homework", "S43Prescription", "S7", "L3", "L41", "L42",
				"L42Homework", "L42Prescription", "L43", "L44", "L45", "M11", "M11Homework", "M11Prescription", "M12",
				"M12Homework", "M12Prescription", "M13", "M13Homework", "M13Prescription", "B1", "B1Homework",
				"B1Prescription"
			};
			// True as soon as any process with one of the listed names exists.
			return pnames.Any(pname => Exist(pname));
		}
	}
}
