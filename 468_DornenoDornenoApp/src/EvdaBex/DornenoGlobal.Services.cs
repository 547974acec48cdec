// What the service programs (the Connect service 251, the data index service 286, the background
// services 460) call to start and watch their worker processes, written from those callers.
using System;
using System.Diagnostics;
using System.IO;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>
		/// True when the program runs from a console rather than from the Windows service control
		/// manager: a user-interactive process, or any process where there is no such manager (Unix).
		/// </summary>
		public static bool RunningAsConsoleApp()
		{
			return Environment.UserInteractive || Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
		}

		/// <summary>
		/// Ends the process (exit code 0) when it was started only to be part of a daemon set
		/// (DORRITIA_RUNNINGFORDAEMONSET true), where this service has no work.
		/// </summary>
		public static void ExitApplicationIfRunningForDaemonSet()
		{
			if (ConvertNullToBool(GetEnvironmentVariable("DORRITIA_RUNNINGFORDAEMONSET")))
			{
				Trace.WriteLine("Running for a daemon set: " + Process.GetCurrentProcess().ProcessName + " ends.");
				Environment.Exit(0);
			}
		}

		/// <summary>Before Start: a worker started from a console writes its output to this console.</summary>
		public static void InitCaptureProcessOutput(Process p)
		{
			if (RunningAsConsoleApp())
			{
				p.StartInfo.UseShellExecute = false;
				p.StartInfo.RedirectStandardError = true;
				p.StartInfo.RedirectStandardOutput = true;
				p.OutputDataReceived += (sender, args) => { if (!String.IsNullOrEmpty(args.Data)) Console.WriteLine(args.Data); };
				p.ErrorDataReceived += (sender, args) => { if (!String.IsNullOrEmpty(args.Data)) Console.Error.WriteLine(args.Data); };
			}
		}

		public static void BeginCaptureProcessOutput(Process p)
		{
			if (RunningAsConsoleApp())
			{
				p.BeginErrorReadLine();
				p.BeginOutputReadLine();
			}
		}

		public static void CancelCaptureProcessOutput(Process p)
		{
			if (RunningAsConsoleApp())
			{
				p.CancelErrorRead();
				p.CancelOutputRead();
			}
		}

		/// <summary>A writable counter of the category, counter and instance; null when the machine has no such category.</summary>
		public static PerformanceCounter NewPerformanceCounter(string sCategoryName, string sCounterName, string sInstanceName)
		{
			try
			{
				return new PerformanceCounter(sCategoryName, sCounterName, sInstanceName, false);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
				return null;
			}
		}

		/// <summary>Copies every file of the source folder (and its subfolders) into the target folder, replacing older copies;
		/// false when there is no source folder or target.</summary>
		public static bool CopyFilesToTargetDirectory(string sSourceDir, string sTargetDir)
		{
			if (String.IsNullOrEmpty(sSourceDir) || !Directory.Exists(sSourceDir) || String.IsNullOrEmpty(sTargetDir))
				return false;
			foreach (string sFile in Directory.GetFiles(sSourceDir, "*", SearchOption.AllDirectories))
			{
				string sTarget = Path.Combine(sTargetDir, sFile.Substring(sSourceDir.Length).TrimStart(Path.DirectorySeparatorChar, '/', '\\'));
				Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
				File.Copy(sFile, sTarget, true);
			}
			return true;
		}
	}
}
