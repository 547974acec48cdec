/*
 * Shows a log file from the application's temp folder in a popup. OnPreInit sets the popup master
 * page and Page_Init writes the standard header tags. On the first request Page_Load joins the
 * LogFile query value to the temp path and refuses any path that resolves outside that folder. It
 * then reads the whole file and writes it HTML-encoded inside a pre block.
 */
using System;
using System.Text;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using Dorneno.GaltaNia;
using System.IO;

namespace QuanoBex
{
  public partial class LogFile : DornenoBasePage
  {
    protected override void OnPreInit(EventArgs e)
    {
      Common.SetWaplMasterPage(Page, typeof(DornenoPopupMaster));
      base.OnPreInit(e);
    }

    protected void Page_Init(object sender, EventArgs e)
    {
      Common.WriteStandardHtmlHeaderTags();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
      try
      {
        // The file is read only on the first request, not on postbacks.
        if (!IsPostBack)
        {
          string sLogFileName = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["LogFile"]);
          string sTempPath = Common.DornenoApp.Config.TempPath;
          sLogFileName = DornenoGlobal.AssemblePath(sTempPath, sLogFileName);

          // A rejected path is only traced as a warning, and the page renders with an empty
          // literal.
          if (!IsInsideFolder(sTempPath, sLogFileName))
          {
            System.Diagnostics.Trace.WriteLine(string.Format("Invalid log file: {0}", sLogFileName), "WARNING");
            return;
          }

          // Show LogFile
          string sLogFileContents = ReadLogfile(sLogFileName);

          // A missing, unreadable or empty file leaves the literal unset.
          if (!String.IsNullOrEmpty(sLogFileContents))
          {
            ltrlLogFile.Text = "<pre>" + Server.HtmlEncode(sLogFileContents) + "</pre>";
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Compares full resolved paths, so relative parts are removed first. For base "C:\Temp",
    /// "C:\Temp\..\x.log" resolves to "C:\x.log" and fails the check. The added trailing separator
    /// keeps "C:\TempOther\a.log" from matching. An empty base means the current directory, and the
    /// comparison ignores case.
    /// </summary>
    private static bool IsInsideFolder(string sBaseFolder, string sPath)
    {
      string sBase = Path.GetFullPath(string.IsNullOrEmpty(sBaseFolder) ? "." : sBaseFolder);
      if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
      {
        sBase += Path.DirectorySeparatorChar;
      }
      string sFull = Path.GetFullPath(sPath);
      return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Reads the whole file as bytes and decodes them with Encoding.Default. It returns an empty
    /// string when the file does not exist or reading fails, with the exception traced.
    /// </summary>
    private string ReadLogfile(string sLogFilePath)
    {
      string sLogFile = string.Empty;
      try
      {
        if (System.IO.File.Exists(sLogFilePath))
        {
          using (FileStream fs = new FileStream(sLogFilePath, FileMode.Open, FileAccess.Read))
          {
            using (BinaryReader br = new BinaryReader(fs))
            {
              byte[] bytes = br.ReadBytes((Int32)fs.Length);
              sLogFile = System.Text.Encoding.Default.GetString(bytes);
              br.Close();
            }
            fs.Close();
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
      return sLogFile;
    }
  }
}
