/*
 * Runs an executable with arguments in a hidden window without the shell and waits for it to exit.
 * Success means nothing was written to standard error; the exit code is not read. Standard output
 * is only logged, and any exception gives false.
 */
using log4net;
using System;
using System.Diagnostics;

namespace Dorneno.Integrations.Admin.InstallerLib
{
  public static class ProcessUtil
  {
    private static ILog logger = LogManager.GetLogger(typeof(ProcessUtil));

    public static bool Execute(string executableFile, string args)
    {
      bool Result = false;
      try
      {
        logger.DebugFormat("Executing process... [ExecutableFile='{0}' Arguments='{1}'", executableFile, args);
        using (Process process = new Process())
        {
        process.StartInfo = new ProcessStartInfo(executableFile)
        {
          Arguments = args,
          UseShellExecute = false,
          RedirectStandardOutput = true,
          RedirectStandardError = true,
          CreateNoWindow = true
        };
        // Start throws when the executable cannot be found, and the catch turns that into false.
        process.Start();
        // Both streams are drained while the child runs, so a full pipe buffer cannot block it.
        var errorTask = process.StandardError.ReadToEndAsync();
        string end = process.StandardOutput.ReadToEnd();
        // Waits without a timeout, so a child that never exits blocks the caller.
        process.WaitForExit();
        string end1 = errorTask.Result;
        logger.DebugFormat("Process output {0}", end);
        // Example: exit code 1 with empty stderr returns true; exit code 0 with a warning on
        // stderr returns false.
        if (string.IsNullOrWhiteSpace(end1))
        {
          logger.Debug("Request exceuted successfully.");
          Result = true;
        }
        else
        {
          logger.DebugFormat("Failed to execute request, details are as follows {0}{1}", Environment.NewLine, end1);
        }
        }
      }
      catch (Exception ex)
      {
        logger.Error(ex);
      }

      return Result;
    }
  }
}
