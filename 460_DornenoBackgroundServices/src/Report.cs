/*
 * Runs one stored report for a background process and decides when it should next run. Execute
 * loads the report object by key and runs one of two paths. One starts an external generator
 * executable and watches its status file. The other renders in-process by layout type through
 * CreateReport. Either way the result goes into the parent process's OutputAction and Output,
 * which tell the caller how to open it. NextGen, GetNextGenDate and UpdateNextGenDate work out and
 * store the next run date from the date columns, a fixed interval or a recurrence schedule.
 * Progress from either path is passed on through the StatusChanged event.
 */
#region Imports
using System;
using Dorneno.DornenoApp;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using Dorneno.EvdaBex;
using System.Linq;
using System.Data;
using Dorneno.DornenoRpt;
#endregion

namespace Dorneno.BackgroundServices
{
  /// <summary>
  /// Owns the report object in m_drReport and releases it in Dispose. Parent must be assigned
  /// before Execute or any generation method, because those read Parent without checking it.
  /// </summary>
  public class Report : IDisposable
  {
    #region Private declarations
    private DornenoApp.App m_App;
    private string m_sReportKey,  m_sTempReportRoot;
    /// <summary>
    /// These fields are static, so every Report instance shares one report root and one management
    /// schedule. Whichever constructor ran last decides the report root for all instances.
    /// </summary>
    private static string m_sReportRoot = string.Empty, m_sMgmtSchedDays = string.Empty, m_sMgmtSchedTime = string.Empty;
    private DornenoRptLayout.DornenoLayoutType m_dltReportType;
    private bool m_bOverviewPreview;
    private DornenoBackgroundProcess m_dbpParent;
    private bool m_bShowCheckboxes;
    private Dorneno.DornenoRpt.DornenoRpt m_drReport;
    private string m_sMgmtQuery = string.Empty, m_sReportName = string.Empty, m_sUser = string.Empty;
    /// <summary>
    /// Hours added to the last start time when the next run is found by interval.
    /// </summary>
    private int m_iInterval = -1;
    /// <summary>
    /// DATE4 and DATE5 as loaded from the item row. MinValue means not set, and the NextGen getter
    /// reads MinValue as "not yet computed".
    /// </summary>
    private DateTime m_dtNextGenDate4 = DateTime.MinValue, m_dtNextGenDate5 = DateTime.MinValue,
      m_dtNextGen = DateTime.MinValue, m_dtLastStart = DateTime.MinValue;
    private NextGenSources m_ngsNextGenSource = NextGenSources.None;
    private bool m_bEmailMgmtOverview, m_bForceHtmlOverview, m_bDisposalListExport, m_bDoNotEmailReport;

    #endregion

    #region Constructors
    /// <summary>
    /// Builds a report from a key and a layout type. The next-generation source stays None, so
    /// GetNextGenDate returns MaxValue for it.
    /// </summary>
    public Report(DornenoApp.App app, string sReportkey, DornenoRptLayout.DornenoLayoutType dltReportType, string sTempReportRoot)
    {
      m_App = app;
      m_sReportKey = sReportkey;
      m_dltReportType = dltReportType;
      m_sReportRoot = app.Config.ReportRoot;
      m_sTempReportRoot = sTempReportRoot;
      // ToString is called here before a report name is known, so the profiler line shows an empty
      // name.
      DornenoBackgroundProcess.WriteToProfiler("Loaded report " + ReportKey + " " + ToString(), "Report");
    }

    /// <summary>
    /// Builds a report from an ITEM row. TEXT1 holds the name, NUM2 the layout type as an integer,
    /// NUM3 the interval in hours, DATE3 the last start, and DATE4 and DATE5 the stored next dates.
    /// </summary>
    public Report(DornenoApp.App app, DataRow drItem)
    {
      m_App = app;
      m_sReportKey = EvdaBex.DornenoGlobal.ConvertNullAndTrim(drItem["ITEM_KEY"]);
      m_sReportName = EvdaBex.DornenoGlobal.ConvertNullAndTrim(drItem["TEXT1"]);
      int ilLayoutInt = EvdaBex.DornenoGlobal.ConvertNullToInt32(drItem["NUM2"]);
      m_dltReportType = (DornenoRptLayout.DornenoLayoutType)ilLayoutInt;
      m_iInterval = EvdaBex.DornenoGlobal.ConvertNullToInt32(drItem["NUM3"]);
      m_dtLastStart = EvdaBex.DornenoGlobal.ConvertNullToDate(drItem["DATE3"]);
      m_dtNextGenDate4 = EvdaBex.DornenoGlobal.ConvertNullToDate(drItem["DATE4"]);
      m_dtNextGenDate5 = EvdaBex.DornenoGlobal.ConvertNullToDate(drItem["DATE5"]);
      // The schedule strings are static, so after the first row with both values present, later
      // rows skip this config read.
      if ((m_sMgmtSchedDays.Length == 0) || (m_sMgmtSchedTime.Length == 0))
      {
        m_sMgmtSchedDays = m_App.Config.ManagementOverviewScheduledDays;
        m_sMgmtSchedTime = m_App.Config.ManagementOverviewGenerationTime;

        if (m_dltReportType == DornenoRptLayout.DornenoLayoutType.ManagementHtmlOverview)
        {
          DornenoBackgroundProcess.WriteToProfiler("Management Overview schedule: " + m_sMgmtSchedDays + " " + m_sMgmtSchedTime, "Report");
        }
      }

      m_sReportRoot = m_App.Config.ReportRoot;

      // The layout type decides how the next run is found. Management overviews use the recurrence
      // schedule, disposal lists and email notifications use the stored DATE4, and every other
      // layout uses the last start plus the interval.
      switch (m_dltReportType)
      {
        case DornenoRptLayout.DornenoLayoutType.ManagementHtmlOverview:
          m_ngsNextGenSource = NextGenSources.BySchedule;
          break;
        case DornenoRptLayout.DornenoLayoutType.DisposalList:
        case DornenoRptLayout.DornenoLayoutType.EmailNotification:
          m_ngsNextGenSource = NextGenSources.ByDate;
          break;
        default:
          m_ngsNextGenSource = NextGenSources.ByInterval;
          break;
      }
      DornenoBackgroundProcess.WriteToProfiler("Loaded report by item " + ReportKey + ": " + ToString(), "Report");
    }
    #endregion

    #region Public methods


    /// <summary>
    /// Returns true only when a report was loaded and its generation finished without an exception.
    /// When bOnlyGenerateOnValidInterval is set, a report whose interval is not due is skipped and
    /// is not treated as generated.
    /// </summary>
    public bool Execute(bool bOnlyGenerateOnValidInterval)
    {
      bool bRetVal = false;
      try
      {
      bool bUseDDocRptGen = m_App.Config.UseDDocRptGen;
      // The user's data and report folder are prepared before the report object is built, so
      // output paths resolve under that user.
      m_App.User.LoadUserData(Parent.User);
      m_App.CreateUserReportRoot(Parent.User);
        // Assigning through the property setter applies the checkbox and Excel-view options before
        // FromKey loads the report.
        DornenoRptObject = new Dorneno.DornenoRpt.DornenoRpt(m_App);
      if (DornenoRptObject.FromKey(ReportKey))
      {
        if ((!bOnlyGenerateOnValidInterval) || (DornenoRptObject.HasValidInterval()))
        {
          // The layout's language is applied before rendering so that dates and numbers are
          // formatted for it.
          m_App.SetFormatLanguage(DornenoRptObject.Layout.Language);
          bool bGenerated = false;
          try
          {
          if (bUseDDocRptGen)
          {
            GenerateWithDDocRptGen();
          }
          else
          {
            GenerateReport();
          }
          bGenerated = true;
          }
          catch (Exception ex) { Trace.WriteLine(ex); }

          // Only scheduled, interval-checked runs stamp the generation date. On-demand runs leave
          // it alone.
          if (bGenerated && bOnlyGenerateOnValidInterval == true)
          {
            DornenoRptObject.UpdateGenerationDate();
          }
          bRetVal = bGenerated;
        }
        else
        {
          // MaxValue is never earlier than today, so the NextGen getter keeps returning it and
          // does not recompute for this instance.
          m_dtNextGen = DateTime.MaxValue;
        }
      }

      // The name check is case-insensitive. Every process except the continuous generator service
      // is marked finished after one report.
      if (string.Compare(Parent.GetName(), "CONTINUOUSBACKGROUNDSERVICE_RPTGEN", true) != 0)
      {
        Parent.Done = true;
      }

      }
      catch (Exception e) { Trace.WriteLine(e); }
      return(bRetVal);
    }

    public void Dispose()
    {
      try
      {
      if (m_drReport != null)
      {
          m_drReport.Dispose();
        m_drReport = null;
      }

        m_App = null;
        m_dbpParent = null;
        m_drReport = null;

        // Forces a collection once the report object is released.
        DornenoApp.App.GCCollect(0, true, true, false);
      }
      catch (Exception e) { Trace.Write(e); }
    }
    #endregion

    #region Private methods

    /// <summary>
    /// Runs the external generator and waits for it to exit. Its status file is watched while it
    /// runs so that progress reaches StatusChanged. Exceptions are traced and then rethrown to
    /// Execute.
    /// </summary>
    private void GenerateWithDDocRptGen()
    {
      try
      {
      // The output name is the key plus a day-and-time stamp. For example, key R1 on day 05 at
      // 14:03:22 gives "R1-05140322", and a preview gives "R1-05140322-preview".
      string sOutputFile = m_sReportKey + "-" + DateTime.Now.ToString("ddHHmmss");
      if (m_bOverviewPreview == true)
      {
        sOutputFile += "-preview";
      }
       string sIniFile = DornenoRptObject.GetIniFileForDDocRptGen(sOutputFile, ManagementQuery);
      // sOutputFile is passed by ref because InitDDocRptGenProcess places it under the parent
      // user's folder when a user is set.
      Process pProcess = InitDDocRptGenProcess(sIniFile, ref sOutputFile);
      // The generator writes its progress next to the output, as the output name with ".txt" added
      // under the report root.
      string sStatusFile = EvdaBex.DornenoGlobal.AssemblePath(m_sReportRoot, sOutputFile) + ".txt";
      // The watcher is created before Start so that early status writes are not missed. Events are
      // turned off once the process has exited.
      using (pProcess)
      using (FileSystemWatcher fsWatcher = WatchStatusFile(sStatusFile))
      {
        pProcess.Start();
        pProcess.WaitForExit();
        if (fsWatcher != null) fsWatcher.EnableRaisingEvents = false;
      }
      // Turns the relative name into the full output path for HTML layouts and fills
      // Parent.Output. When the resulting file is not on disk, OutputAction is cleared so the
      // caller has nothing to open.
      SetShowReportOutput(ref sOutputFile);
      if (sOutputFile.Length > 0)
      {
        sOutputFile = sOutputFile.Replace("/", "\\");
        if (DornenoFSO.FileExists(sOutputFile) == false)
        {
          Parent.OutputAction = string.Empty;
        }
      }
      DornenoBackgroundProcess.WriteToProfiler("Parent Output Action: " + Parent.OutputAction, "GenerateWithDDocRptGen");
      DornenoBackgroundProcess.WriteToProfiler("Parent Output: " + Parent.Output, "GenerateWithDDocRptGen");
      }
      catch (Exception e) { Trace.WriteLine(e); throw; }
    }

    /// <summary>
    /// Sets Parent.OutputAction and Parent.Output for the layout type and passes the resolved path
    /// back through sOutputFile. Layouts not listed here leave both the path and the parent
    /// untouched.
    /// </summary>
    private void SetShowReportOutput(ref string sOutputFile)
    {
      string sOutputFilePath = sOutputFile;
      try
      {
      switch (m_dltReportType)
      {
        case DornenoRptLayout.DornenoLayoutType.HtmlOverview:
        case DornenoRptLayout.DornenoLayoutType.MobileLabelPreview:
          sOutputFilePath = DornenoGlobal.AssemblePath(m_sReportRoot, sOutputFile + ".htm");
          Parent.OutputAction = "OPENURL";
          Parent.Output = Path.GetFileName(sOutputFilePath);
          break;
        case DornenoRptLayout.DornenoLayoutType.Mailmerge:
          // Client-side merge is used when the template allows it or is external. The DDC link
          // then merges against the report key rather than opening a generated .doc file.
          bool bUseClientMerge = DornenoRptObject.Layout.TemplateItem.CanUseClientMerge() || DornenoRptObject.Layout.TemplateItem.IsExternalTemplate();
          Parent.OutputAction = "OPENURLWITHDDC";
          if (bUseClientMerge)
          {
            string sTemplateFile = DornenoRptObject.Layout.TemplateFile;
            m_App.Config.ToShortDornenoPath(ref sTemplateFile);
            Parent.Output = "DornenoDc.ddc?DDCACTION=merge&TemplatePath=" + DornenoGlobal.UrlEncode(sTemplateFile) + "&DataSource=" + ReportKey + "&tick=" + DateTime.Now.Ticks.ToString();
            // The access token is built from the same path and key pair that the link carries.
            Parent.Output += "&AccessToken=" + Parent.GetAccessToken(sTemplateFile + ReportKey);
          }
          else
          {
            sOutputFilePath = DornenoGlobal.AssemblePath(m_App.Config.ReportRoot, sOutputFile + ".doc");
            string sMergedOutputFile = Path.GetFileName(sOutputFile) + ".doc";
            string sUserRootDir = DornenoGlobal.AssemblePath(m_App.Config.ReportRoot, Parent.User);
            m_App.Config.ToShortDornenoPath(ref sUserRootDir);
            Parent.Output = "DornenoDC.ddc?DDCAction=open&FilePath=" + DornenoGlobal.UrlEncode(sUserRootDir) + "&FileName=" + DornenoGlobal.UrlEncode(sMergedOutputFile) + "&tick=" + DateTime.Now.Ticks.ToString();
            Parent.Output += "&AccessToken=" + Parent.GetAccessToken(DornenoGlobal.AssemblePath(sUserRootDir,sMergedOutputFile));
          }
          break;
        case DornenoRptLayout.DornenoLayoutType.ManagementHtmlOverview:
          sOutputFilePath = DornenoGlobal.AssemblePath(m_sReportRoot, sOutputFile + ".htm");
          Parent.OutputAction = "OPENURL";
          Parent.Output = Path.GetFileName(sOutputFilePath);

          break;
      }
      }
      catch (Exception e) { Trace.WriteLine(e); }
      sOutputFile = sOutputFilePath;
    }

    /// <summary>
    /// Builds but does not start the generator process. Its arguments are the ini file, the
    /// connection string (empty when there is no data connection), a literal 0, and the output
    /// name, each quoted except the 0.
    /// </summary>
    private Process InitDDocRptGenProcess(string sIniFile, ref string sOutputFile)
    {
      try
      {
      string sConnectionString = string.Empty;
      if (m_App.DataConn != null) sConnectionString = m_App.DataConn.ConnectionStringQuanoBexIni;
      if (Parent.User.Length > 0)
      {
        sOutputFile = DornenoGlobal.AssemblePath(Parent.User, sOutputFile);
      }
      string sDDocRptGen = GetDDocRptGenPath();
      string sArguments = string.Format("\"{0}\" \"{1}\" 0 \"{2}\"", sIniFile, sConnectionString, sOutputFile);
      DornenoBackgroundProcess.WriteToProfiler("Using " + sDDocRptGen + " " + sArguments, "InitDDocRptGenProcess");
      return new Process { StartInfo = { FileName = sDDocRptGen, Arguments = sArguments } };
      }
      catch (Exception e) { Trace.WriteLine(e); }
      return null;
    }

    /// <summary>
    /// Looks for ddocrptgen.exe in the parent of the system directory; for example,
    /// C:\Windows\System32 leads to C:\Windows\ddocrptgen.exe. Returns an empty string when the
    /// file is missing or the lookup fails.
    /// </summary>
    private string GetDDocRptGenPath()
    {
      try
      {
      string sDdocrptgenPath = DornenoGlobal.AssemblePath(Directory.GetParent(Environment.SystemDirectory).FullName, "ddocrptgen.exe");
      if (File.Exists(sDdocrptgenPath) == true)
      {
        return sDdocrptgenPath;
      }
      else
      {
        return string.Empty;
      }
      }
      catch (Exception e) { Trace.WriteLine(e); }
      return string.Empty;
    }

    /// <summary>
    /// Watches only last-write changes to the one status file. Returns null when the watcher cannot
    /// be created, and the caller checks for that.
    /// </summary>
    private FileSystemWatcher WatchStatusFile(string sFile)
    {
      try
      { 
      FileSystemWatcher fsWatcher = new FileSystemWatcher {
        Path = Path.GetDirectoryName(sFile),
        NotifyFilter = NotifyFilters.LastWrite,
        Filter = Path.GetFileName(sFile)
      };
      fsWatcher.Changed += this.StatusFileChanged;
      fsWatcher.EnableRaisingEvents = true;
      return fsWatcher;
      }
      catch (Exception e) { Trace.WriteLine(e); }
      return null;
    }

    /// <summary>
    /// Reads the status file and raises StatusChanged. The file is opened with FileShare.ReadWrite
    /// because the generator may still be writing to it.
    /// </summary>
    private void StatusFileChanged(object sender, FileSystemEventArgs e)
    {
      try
      {
      string sFile = e.FullPath;
      if (File.Exists(sFile))
      {
        if (StatusChanged != null)
        {
          string sContent = string.Empty;
          using (FileStream fs = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
          {
            using (StreamReader sr = new StreamReader(fs))
            {
              sContent = sr.ReadToEnd();
              sr.Close();
            }
          }

          if (sContent != null && sContent.Length > 0)
          {
            // The content is "status|progress". For example, "Rendering|42" raises progress 42
            // with status "Rendering". Content with no '|' is ignored.
            string[] arrLines = sContent.Split(new char[] { '|' });
            if (arrLines.Length > 1)
            {
              string sStatus = DornenoGlobal.ConvertNullAndTrim(arrLines[0]);
              int iProgress = (int)DornenoGlobal.ConvertStrToNum(arrLines[1]);
              StatusChanged(iProgress, sStatus);
            }
          }
        }
      }
      }
      catch (Exception ex) { Trace.WriteLine(ex); }
    }

    public delegate void StatusChangedEventHandler(int iProgress, string sStatus);
    /// <summary>
    /// Raised for both generation paths: by the status-file watcher and by the in-process report's
    /// progress callback.
    /// </summary>
    public event StatusChangedEventHandler StatusChanged;

    /// <summary>
    /// Writes the settings file for the external generator, one key=value line each under
    /// [QuanoBex].
    /// </summary>
    private void WriteIniFile(string sIniFile, string sOutputFile)
    {
      try
      {
      using (StreamWriter sw = new StreamWriter(sIniFile)) 
      {
        sw.WriteLine("[QuanoBex]");
        sw.WriteLine("ItemKey=" + m_sReportKey);
        sw.WriteLine("UserName=" + Parent.User);
        sw.WriteLine("DocRoot=" + m_App.Config.DocRoot);
        sw.WriteLine("DotRoot=" + m_App.Config.DotRoot);
        sw.WriteLine("ScanRoot=" + m_App.Config.ScanRoot);
        sw.WriteLine("ScanSource=" + m_App.Config.ScanSource);
        sw.WriteLine("UncScanRoot=" + m_App.Config.UncScanRoot);
        sw.WriteLine("UncDocRoot=" + m_App.Config.UncDocRoot);
        sw.WriteLine("ReportRoot=" + m_sReportRoot);
        sw.WriteLine("ReportMaxRecords=" + DornenoGlobal.ConvertNumToStr(m_App.Config.ReportMaxRecords));
        // The keys below with constant values are written the same way on every call. Only the
        // item, user, path, query, output name, license and client values vary.
        sw.WriteLine("FTSOverviewQuery=");
        sw.WriteLine("UsePNG=false");
        sw.WriteLine("GeneratedKeys=0");
        sw.WriteLine("FTSOverviewLayoutType=0");
        sw.WriteLine("FTSOverviewTemplate=");
        sw.WriteLine("SelectedQueries=" + m_sMgmtQuery);
        sw.WriteLine("ReportRootHtml=" + m_App.Config.ReportRootHtml);
        // The generator gets the HTML output name with ".html" appended to the name passed in.
        sw.WriteLine("HtmlOutputFileName=" + sOutputFile + ".html");
        sw.WriteLine("ThumbnailNAImagePath=");
        sw.WriteLine("LicenseOptions=" + DornenoGlobal.ConvertNumToStr(m_App.Config.License.LicenseOptions));
        sw.WriteLine("NumUsers=" + DornenoGlobal.ConvertNumToStr(m_App.Config.License.Users));
        sw.WriteLine("NumViewClients=" + DornenoGlobal.ConvertNumToStr(m_App.Config.License.ViewClients));
        sw.WriteLine("NumInputStClients=" + DornenoGlobal.ConvertNumToStr(m_App.Config.License.WorkstationUsers));
        sw.WriteLine("NumDDUsers=" + DornenoGlobal.ConvertNumToStr(m_App.Config.License.DornenoDirectUsers));
        sw.WriteLine("NumDDSPUsers=" + DornenoGlobal.ConvertNumToStr(m_App.Config.License.DSPUsers));
        sw.WriteLine("CompanyName=" + m_App.Config.License.CompanyName);
        sw.WriteLine("LicenseKey=" + m_App.Config.License.LicenseKey);
        sw.WriteLine("ThumbnailView=0");
        sw.WriteLine("CalledFromAdminNet=1");
        sw.WriteLine("HtmlEncodeStatusText=1");
        sw.WriteLine("ClientIP=" + m_App.Config.ClientIP);
        sw.WriteLine("ClientTimeOffset=" + m_App.Config.ClientTimeOffset.ToString());
        sw.Close();
      }
      }
      catch (Exception e) { Trace.WriteLine(e); }
    }

    /// <summary>
    /// The in-process path. It relays progress, prepares the working report root, reloads the
    /// report by key, and passes it to CreateReport.
    /// </summary>
    private void GenerateReport()
    {
      try
      {
        DornenoRptObject.onCreateReportProgressChange += new Dorneno.DornenoRpt.DornenoRpt.CreateReportProgressChange(m_drReport_onCreateReportProgressChange);
      // A temp root that differs from the report root (compared case-insensitively) gets a copy of
      // the report-root files. Otherwise the temp root falls back to the report root, which
      // ToMgmtExport then builds on.
      if ((m_sTempReportRoot != null) && (m_sTempReportRoot.Length > 0) && (string.Compare(m_sTempReportRoot, m_sReportRoot, true) != 0))
      {
        CopyFilesToTempReportRoot();
      }
      else
        m_sTempReportRoot = m_sReportRoot;

      DornenoBackgroundProcess.WriteToProfiler("Loading DornenoRpt from key " + ReportKey, "GenerateReport");
      // m_drReport was already created in Execute through DornenoRptObject, so this reloads the
      // same object.
      if (m_drReport.FromKey(ReportKey))
      {
        Parent.ActionDetail = m_drReport.ReportName;
          // A disposal list export replaces the stored layout type so that CreateReport takes the
          // XML-export branch.
          if (DisposalListExport)
          {
            m_drReport.Layout.LayoutType = DornenoRptLayout.DornenoLayoutType.DisposalList;
            m_drReport.Query.bExportActive = true;
          }
          CreateReport(m_drReport);
      }
      }
      catch (Exception e) { Trace.WriteLine(e); throw; }
    }

    public override string ToString()
    {
      return m_sReportName + " (" + m_dltReportType.ToString() + ", " + m_ngsNextGenSource.ToString() + ")";
    }

    /// <summary>
    /// Chooses the output by the loaded report's layout type, not by the type given at
    /// construction. The parameter hides the m_drReport field of the same name.
    /// </summary>
    private void CreateReport(Dorneno.DornenoRpt.DornenoRpt m_drReport)
    {
      try
      {
      switch (m_drReport.Layout.LayoutType)
      {
        case DornenoRptLayout.DornenoLayoutType.HtmlOverview:
        case DornenoRptLayout.DornenoLayoutType.MobileLabelPreview:
            GenerateHTMLOverview();
          break;
          case DornenoRptLayout.DornenoLayoutType.Mailmerge:
            ToMailMerge(m_drReport);
          break;
          case DornenoRptLayout.DornenoLayoutType.DisposalList:
          Parent.OutputAction = "REPORT_GENERATED";
          m_drReport.ToXmlExport();
          break;
          case DornenoRptLayout.DornenoLayoutType.AccessExport:
          m_drReport.ToDBExport();
          break;
        case DornenoRptLayout.DornenoLayoutType.EmailNotification:
            if (this.ForceHtmlOverview)
            {
            GenerateHTMLOverview();
            }
            else
            {
              // A recurrence type of "HOURS" (any case) marks the email as a repeating report.
              var bIsRepeatingReport = string.Compare(DornenoRptObject.Layout.RecurInfo.RecurType, "HOURS", true) == 0;
            m_drReport.ToEmail(bIsRepeatingReport);
            }
          break;
        case DornenoRptLayout.DornenoLayoutType.ManagementHtmlOverview:
            // A management layout that was requested as a plain HTML overview is switched to
            // HtmlOverview and rendered that way.
            if (ReportType == DornenoRptLayout.DornenoLayoutType.HtmlOverview)
            {
              m_drReport.Layout.LayoutType = DornenoRptLayout.DornenoLayoutType.HtmlOverview;
              GenerateHTMLOverview();
            }
            else
            {
              if (this.ForceHtmlOverview == true) DornenoRptObject.Layout.IsScheduled = false;

              // When run as the configured management report user or as a preview, the overview is
              // emailed only if it is neither forced to HTML nor a preview. Otherwise it is marked
              // unscheduled and EmailManagementOverview keeps whatever was set. For any other
              // user, it is emailed unless HTML is forced.
              if ((Parent != null && string.Compare(Parent.User, this.m_App.Config.WebPart_ManagementReportUser, true) == 0) || m_bOverviewPreview)
              {
                if ((this.ForceHtmlOverview == false) && (m_bOverviewPreview == false))
                {
                  this.EmailManagementOverview = this.ForceHtmlOverview == false;
                }
                else
                  m_drReport.Layout.IsScheduled = false;
              }
              else
                this.EmailManagementOverview = this.ForceHtmlOverview == false;

                ToMgmtExport(m_drReport);
            }
          break;
        default: break;
      }
        DornenoBackgroundProcess.WriteToProfiler("Parent Output Action: " + Parent.OutputAction, "CreateReport");
        DornenoBackgroundProcess.WriteToProfiler("Parent Output: " + Parent.Output, "CreateReport");
      }
      catch (Exception e) { Trace.WriteLine(e); throw; }
    }

    /// <summary>
    /// Renders the report to HTML and points the parent at the result by stream. Errors are only
    /// traced, so the parent's output may already be set when rendering fails.
    /// </summary>
    private void GenerateHTMLOverview()
    {
      try
      {
      Parent.OutputAction = "OPENURLBYSTREAM";
      // Clears earlier .html output for this report key from the user's report folder before
      // writing the new file.
      m_App.CleanUpDir(DornenoGlobal.AssemblePath(m_App.Config.ReportRoot, Parent.User), ".html", true, DornenoRptObject.Key, 1);
        string sOutputFile = DornenoRptObject.OutputFileName;
      // The URL runs from the first place the user name appears in the output path. For example,
      // "D:\Reports\USER\R1.html" gives "USER\R1.html". If the name does not appear, IndexOf
      // returns -1, Substring throws, and the catch below traces it.
      string sRelativeUrl = sOutputFile.Substring(sOutputFile.IndexOf(Parent.User));
      Parent.Output = "REPORTROOT|" + sRelativeUrl;
        DornenoRptObject.ToHtml(sOutputFile, this.MaxHtmlListRecords);
        MoveOutputFileToStorage(sOutputFile);
      }
      catch (Exception ex) { Trace.WriteLine(ex); }
    }

    /// <summary>
    /// With database file storage on, uploads the file to the "reports" store as user_filename,
    /// waits for the upload to finish, then deletes the local copy. With storage off, the file
    /// stays on disk.
    /// </summary>
    private void MoveOutputFileToStorage(string sOutputFileName)
    {
      if (m_App.Config.DatabaseFileStorageEnabled)
      {
        using (Stream fileStream = DornenoGlobal.FileSystem.File.Open(sOutputFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
          var task = m_App.BinaryObjectStore.Upload("reports", Parent.User + "_" + Path.GetFileName(sOutputFileName), fileStream);
          task.Wait();
        }
        DornenoGlobal.FileSystem.File.Delete(sOutputFileName);
      }
    }

    /// <summary>
    /// Writes the merge data file, then builds the DDC link. An exception marks the report status
    /// "ERROR" instead of propagating.
    /// </summary>
    private void ToMailMerge(Dorneno.DornenoRpt.DornenoRpt m_drReport)
    {
      try
      {
        DornenoRptObject.ToMergeFile(DornenoRptObject.OutputFileName);
        Parent.StatusAdditionalInfo = DornenoRptObject.StatusAdditionalInfo;
        Parent.OutputAction = "OPENURLWITHDDC";
        bool bUseClientMerge = DornenoRptObject.Layout.TemplateItem.CanUseClientMerge() || DornenoRptObject.Layout.TemplateItem.IsExternalTemplate();
        string sDocument = string.Empty, sTemplate = string.Empty;

        // A client merge passes the template and only the data file's name. A server merge passes
        // the full output path and an empty template.
        if (bUseClientMerge)
        {
          sTemplate = DornenoRptObject.Layout.TemplateFile;
          sDocument = Path.GetFileName(DornenoRptObject.OutputFileName);
        }
        else
        {
          sDocument = DornenoRptObject.OutputFileName;
          sTemplate = string.Empty;
        }
        MoveOutputFileToStorage(DornenoRptObject.OutputFileName);
        m_App.Config.ToShortDornenoPath(ref sTemplate);
        Parent.Output = string.Format("DornenoDc.ddc?DDCACTION=merge&TemplatePath={0}&DataSource={1}&tick={2}&AccessToken={3}&TemplateKey={4}",
          DornenoGlobal.UrlEncode(sTemplate), DornenoGlobal.UrlEncode(sDocument), DateTime.Now.Ticks.ToString(), Parent.GetAccessToken(sTemplate + sDocument), DornenoGlobal.UrlEncode(m_drReport.Layout.TemplateKey));
      }
      catch (Exception e)
      {
        DornenoRptObject.Status = "ERROR";
        Trace.WriteLine(e);
      }
    }

    /// <summary>
    /// Exports the management overview into the working report root under the parent user's folder.
    /// It either points the parent at the HTML result or emails it.
    /// </summary>
    private void ToMgmtExport(Dorneno.DornenoRpt.DornenoRpt m_drReport)
    {
      try
      {
        // An empty user, or an overview that is to be emailed, runs as the configured management
        // report user.
        if (string.IsNullOrEmpty(Parent.User) || EmailManagementOverview)
        {
          Parent.User = this.m_App.Config.WebPart_ManagementReportUser;
        }
        string sNotebookRoot = DornenoGlobal.AssemblePath(m_sTempReportRoot, Parent.User);
      if (DornenoFSO.DirectoryExists(sNotebookRoot) == false)
      {
          DornenoFSO.CreateDirectory(sNotebookRoot);
        }
        string sPreview = string.Empty;
      if (m_bOverviewPreview == true)
      {
        sPreview = "_preview";
      }
      // For example, key R1 as a preview gives the item file R1_preview in the user's folder, and
      // the URL USER\R1_preview.html.
      string sItemFile = DornenoGlobal.AssemblePath(sNotebookRoot, m_drReport.Key + sPreview);
      if (EmailManagementOverview == true)
      {
        m_drReport.EmailUnscheduledReport = true;
      }
      // The parent's parameters are passed on as a list split on '|'.
      m_drReport.ToMgmtExport(sItemFile, m_dbpParent.Parameters.Split('|'));
        Parent.StatusText = m_drReport.Status;
        string sUrl = DornenoGlobal.AssemblePath(Parent.User, m_drReport.Key + sPreview + ".html");
        if (string.Compare(m_drReport.Status, "ERROR", true) == 0)
        {
          Trace.WriteLine("Report generation failed for " + m_drReport.ReportName);
        }
      // The parent is pointed at the result even after an error, but OPENURLBYSTREAM is set only
      // on success. An emailed overview is sent from the report root, not from the temp root.
      if (EmailManagementOverview == false)
      {
        if (string.Compare(m_drReport.Status, "ERROR", true) != 0)
        {
          Parent.OutputAction = "OPENURLBYSTREAM";
        }
        Parent.Output = "REPORTROOT|" + sUrl;
      }
      else if (DoNotEmailReport == false)
        m_drReport.ToEmailMgmtOverview(DornenoGlobal.AssemblePath(this.m_App.Config.ReportRoot, sUrl));

      }
      catch (Exception e) 
      {
        DornenoRptObject.Status = "ERROR";
        Trace.WriteLine(e);
      }
    }

    /// <summary>
    /// Copies each file that GetFiles returns for the report root into the temp root, but only
    /// where no file of that name exists yet, so existing temp copies are kept. A failure on one
    /// file is traced and the loop continues.
    /// </summary>
    private void CopyFilesToTempReportRoot()
    {
      try
      {
      if ((m_sTempReportRoot == null) || (m_sTempReportRoot.Length == 0))
      {
        throw new Exception("TempReportRoot is not specified");
      }
      if (DornenoFSO.DirectoryExists(m_sTempReportRoot) == false)
      {
        DornenoFSO.CreateDirectory(m_sTempReportRoot);
      }
      if (DornenoFSO.DirectoryExists(m_sReportRoot) == true)
      {
        DornenoBackgroundProcess.WriteToProfiler("Copying files to temp report root " + m_sTempReportRoot, "CopyFilesToTempReportRoot");
        string[] arrFiles = DornenoFSO.GetFiles(m_sReportRoot);
        foreach (string sFile in arrFiles)
        {
          try
          {
            string sTempRootFile = DornenoGlobal.AssemblePath(m_sTempReportRoot, Path.GetFileName(sFile));
            if (DornenoFSO.FileExists(sTempRootFile) == false)
            {
              DornenoFSO.CopyFile(sFile, sTempRootFile);
            }
          }
          catch (Exception e) { Trace.WriteLine(e); }
        }
      }
      }
      catch (Exception e) { Trace.WriteLine(e); }
    }

    /// <summary>
    /// Passes the in-process report's progress on to StatusChanged subscribers.
    /// </summary>
    void m_drReport_onCreateReportProgressChange(int iProgress, string status)
    {
      try
      {
      if (StatusChanged != null)
      {
          StatusChanged(iProgress, status);
      }
      }
      catch (Exception e) { Trace.WriteLine(e); }
    }

    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    private static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);
    #endregion

    #region Public properties

      /// <summary>
      /// Created on first read: the report object is built, given the checkbox and Excel-view
      /// options, and loaded from ReportKey. The setter applies the same options to an object
      /// supplied from outside.
      /// </summary>
      public Dorneno.DornenoRpt.DornenoRpt DornenoRptObject
      {
        get
        {
          if (m_drReport == null)
          {
            DornenoBackgroundProcess.WriteToProfiler("Loading DornenoRpt from key " + ReportKey, "DornenoRptObject");
            m_drReport = new Dorneno.DornenoRpt.DornenoRpt(m_App);
            m_drReport.ShowCheckboxes = this.ShowCheckboxes;
            if (Parent != null && Parent.CanShowExcelInteractiveView == false)
            {
              m_drReport.ShowExcelInteractiveView = false;
            }
            m_drReport.FromKey(ReportKey);
          }
          return m_drReport;
        }
        set
        {
          m_drReport = value;
          m_drReport.ShowCheckboxes = ShowCheckboxes;
          if (Parent != null && Parent.CanShowExcelInteractiveView == false)
          {
            m_drReport.ShowExcelInteractiveView = false;
          }
        }
      }
    public string ReportKey
    {
      get { return m_sReportKey; }
      set { m_sReportKey = value;}
    }

    public DornenoRptLayout.DornenoLayoutType ReportType
    {
      get
      {
        // Zero counts as unset, and the type is then taken from the loaded layout and cached.
        if (m_dltReportType == 0)
        {
          m_dltReportType = DornenoRptObject.Layout.LayoutType;
        };
        return m_dltReportType;
      }
      set
      {
        m_dltReportType = value;
      }
    }

    public NextGenSources NextGenDateType
    {
      get { return m_ngsNextGenSource; }
      set { m_ngsNextGenSource = value; }
    }

    public bool EmailManagementOverview
    {
      get { return m_bEmailMgmtOverview; }
      set { m_bEmailMgmtOverview = value; }
    }

    public bool DoNotEmailReport
    {
      get { return m_bDoNotEmailReport; }
      set { m_bDoNotEmailReport = value; }
    }

    public bool ForceHtmlOverview
    {
      get { return m_bForceHtmlOverview; }
      set { m_bForceHtmlOverview = value; }
    }

    public DornenoBackgroundProcess Parent
    {
      get { return m_dbpParent; }
      set { m_dbpParent = value; }
    }

    public bool OverviewPreview
    {
      get { return m_bOverviewPreview; }
      set { m_bOverviewPreview = value; }
    }

    public string ManagementQuery
    {
      get { return m_sMgmtQuery; }
      set { m_sMgmtQuery = value; }
    }

    public bool ShowCheckboxes
    {
      // Checkboxes are never shown in the tablet app. This getter reads Parent without a null
      // check.
      get { return m_bShowCheckboxes && (!Parent.IsTabletApp); }
      set { m_bShowCheckboxes = value; }
    }
    public bool DisposalListExport
    {
      get { return m_bDisposalListExport; }
      set { m_bDisposalListExport = value;  }
    }

    /// <summary>
    /// Passed to ToHtml as the record limit for HTML overviews.
    /// </summary>
    public int MaxHtmlListRecords = 0;

    #endregion

    /// <summary>
    /// Recomputes only when the cached date is before today. The MinValue it starts with forces the
    /// first computation, and a past date is refreshed on the next read.
    /// </summary>
    public DateTime NextGen
    {
      get
      {
        if (m_dtNextGen < DateTime.Today)
        {
          m_dtNextGen = GetNextGenDate();
        }
        return m_dtNextGen;
      }
    }

    /// <summary>
    /// Writes the date to DATE4 for date-driven reports or to DATE5 for schedule-driven ones. A
    /// MinValue date, or any other source, runs no SQL.
    /// </summary>
    public void UpdateNextGenDate(DateTime dtValue)
    {
      try
      {
      string sSQL = "UPDATE ITEM SET @DATE = " + m_App.DataConn.DateToSql(dtValue, true) + " WHERE ITEM_KEY = " + m_App.DataConn.SqlEncode(m_sReportKey);
      bool bContinue = false;
      if ((m_ngsNextGenSource == Report.NextGenSources.ByDate) && (DateTime.Compare(DateTime.MinValue, dtValue) != 0))
      {
        sSQL = sSQL.Replace("@DATE", "DATE4");
        bContinue = true;
      }
      else if (NextGenDateType == Report.NextGenSources.BySchedule && dtValue != DateTime.MinValue) 
      {
        sSQL = sSQL.Replace("@DATE", "DATE5");
        bContinue = true;
      }
      if (bContinue == true)
      {
        DornenoBackgroundProcess.WriteToProfiler("Executing SQL " + sSQL, "UpdateNextGenDate");
        m_App.DataConn.SqlExec(sSQL);
      }
      }
      catch (Exception e) { Trace.WriteLine(e); }
    }

    /// <summary>
    /// Returns MaxValue for None, ByLayout, or when an exception occurs.
    /// </summary>
    private DateTime GetNextGenDate()
    {
      DateTime dtReturnValue = DateTime.MaxValue;
      try
      {
        switch (m_ngsNextGenSource)
        {
          case NextGenSources.ByDate:
          // A stored DATE4 earlier than today is replaced by the recurrence's next date after now
          // and written back.
          if (m_dtNextGenDate4 < DateTime.Today)
            {
              m_dtNextGenDate4 = DornenoRptObject.Layout.RecurInfo.NextGenerationDate(System.DateTime.Now);
            UpdateNextGenDate(m_dtNextGenDate4);
          }
            dtReturnValue = m_dtNextGenDate4;
            break;  
          case NextGenSources.ByInterval:
            // For example, a last start of 08:00 with a 6-hour interval gives 14:00.
            dtReturnValue = m_dtLastStart.AddHours(m_iInterval);
            break;
          case NextGenSources.BySchedule:
            // An unset DATE5 is first seeded from DATE4 and stored. The in-memory value is then
            // always replaced by the schedule's next date, and that new date is not stored here.
            if (m_dtNextGenDate5 == DateTime.MinValue)
          {
            m_dtNextGenDate5 = m_dtNextGenDate4;
            UpdateNextGenDate(m_dtNextGenDate5);
          }
            m_dtNextGenDate5 = GetNextScheduledDate();
            dtReturnValue = m_dtNextGenDate5;
            break;
        default: break;
        }
      }
      catch (Exception e) { Trace.WriteLine(e); }
      return dtReturnValue;
    }

    /// <summary>
    /// Returns MinValue when the recurrence cannot be read.
    /// </summary>
    internal DateTime GetNextScheduledDate()
    {
      DateTime dtReturnValue = DateTime.MinValue;
      try
      {
        dtReturnValue = DornenoRptObject.Layout.RecurInfo.NextGenerationDate(System.DateTime.Now);
      }
      catch (Exception e) { Trace.WriteLine(e); }
      return dtReturnValue;
    }

    /// <summary>
    /// Exports the given items and fields to a file in the user's report folder, named by key and a
    /// ddMMyyyyHHmmss timestamp. The extension is .CSV or .XLSX depending on config.
    /// </summary>
    internal void ExportToExcel(string sItems, string sFields, bool bHasDDC)
    {
      string sOutputFile = string.Empty;
      try
      {
        DornenoRptObject.onCreateReportProgressChange += new Dorneno.DornenoRpt.DornenoRpt.CreateReportProgressChange(m_drReport_onCreateReportProgressChange);
        var sExportExtension = m_App.Config.ExportOverviewAsCSV ? ".CSV" : ".XLSX";
        sOutputFile = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(m_App.Config.ReportRoot, Parent.User),
          DornenoRptObject.Key + "-" + string.Format("{0:ddMMyyyyHHmmss}", DateTime.Now) + sExportExtension);

        Parent.OutputAction = "OPENURLWITHDDC";
        DornenoRptObject.ToExcel(sItems, sFields, sOutputFile);
        // The full path is kept for opening and uploading, because sOutputFile is shortened for
        // the DDC link on the next line.
        var sExcelPath = sOutputFile;
        m_App.Config.ToShortDornenoPath(ref sOutputFile);
        // Only when the parent does not open the file directly is it uploaded (if storage is on)
        // and offered through a DDC link. The upload name uses the current app user, not
        // Parent.User.
        if (Parent.OpenOutputFileWithoutDDC(sExcelPath, bHasDDC) == false)
        {
          if (m_App.Config.DatabaseFileStorageEnabled)
          {
            using (Stream fileStream = DornenoGlobal.FileSystem.File.Open(sExcelPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
              EvdaBex.AsyncHelper.RunSync(() => m_App.BinaryObjectStore.Upload("reports", m_App.User.UserName + "_" + Path.GetFileName(sOutputFile), fileStream));
            }
          }

          Parent.Output = "DornenoDC.ddc?DDCAction=open&FilePath=" + DornenoGlobal.UrlEncode(Path.GetDirectoryName(sOutputFile)) + "&FileName=" + DornenoGlobal.UrlEncode(Path.GetFileName(sOutputFile)) + "&tick=" + DateTime.Now.Ticks.ToString();
          Parent.Output += "&AccessToken=" + Parent.GetAccessToken(sOutputFile);
        }

      }
      catch (Exception e) { Trace.WriteLine(e); }
    }

    /// <summary>
    /// Merges the given items into the template with that key. It switches the layout to Mailmerge
    /// before reading OutputFileName, so the name follows the merge layout. An exception marks the
    /// status "ERROR".
    /// </summary>
    internal void MergeWithTemplate(string sItems, string sTemplateKey)
    {
      try
      {
      m_App.User.LoadUserData(Parent.User);
        m_App.SetFormatLanguage(DornenoRptObject.Layout.Language);
        DornenoRptObject.onCreateReportProgressChange += new Dorneno.DornenoRpt.DornenoRpt.CreateReportProgressChange(m_drReport_onCreateReportProgressChange);
        DornenoRptObject.Layout.TemplateKey = sTemplateKey;
        DornenoRptObject.Layout.LayoutType = DornenoRptLayout.DornenoLayoutType.Mailmerge;
        string sOutputFilePath = DornenoRptObject.OutputFileName;
        Parent.OutputAction = "OPENURLWITHDDC";
        bool bUseClientMerge = DornenoRptObject.Layout.TemplateItem.CanUseClientMerge();
        string sParameters = string.Empty;
        // A server-side merge is offered read-only through DDC unless the parent opens the file
        // directly. The shortening below also changes the path that ToMergeFile later writes to.
        if (bUseClientMerge == false)
        {
          if (Parent.OpenOutputFileWithoutDDC(sOutputFilePath, true) == false)
          {
        m_App.Config.ToShortDornenoPath(ref sOutputFilePath);
            Parent.Output = "DornenoDC.ddc?DDCAction=open&FilePath=" + DornenoGlobal.UrlEncode(Path.GetDirectoryName(sOutputFilePath)) +
              "&FileName=" + DornenoGlobal.UrlEncode(Path.GetFileName(sOutputFilePath)) + "&tick=" + DateTime.Now.Ticks.ToString() + "&ReadOnly=1";
            Parent.Output += "&AccessToken=" + Parent.GetAccessToken(sOutputFilePath);
          }
        }
        else
        {
          // A client merge with a template that is not external swaps the template's output
          // extension for ".doc" in the data file's path.
          if (DornenoRptObject.Layout.TemplateItem.IsExternalTemplate() == false)
          {
        sOutputFilePath = sOutputFilePath.Replace(DornenoRptObject.Layout.TemplateItem.OutputFileExtension, ".doc");
          }
        string sMergedOutputFile = Path.GetFileName(sOutputFilePath);
        sParameters = DornenoRptObject.Layout.TemplateItem.TemplateFilePath;
        m_App.Config.ToShortDornenoPath(ref sParameters);
          Parent.Output = "DornenoDc.ddc?DDCACTION=merge&TemplatePath=" + DornenoGlobal.UrlEncode(sParameters) + "&DataSource=" + DornenoGlobal.UrlEncode(sMergedOutputFile) + "&tick=" + DateTime.Now.Ticks.ToString();
          Parent.Output += "&AccessToken=" + Parent.GetAccessToken(sParameters + sMergedOutputFile);
      }
        // Writes the merge data after the link is built, to the path as changed by the branch
        // above.
        DornenoRptObject.ToMergeFile(sItems, sTemplateKey, sOutputFilePath);

        Parent.StatusAdditionalInfo = DornenoRptObject.StatusAdditionalInfo;
      }
      catch (Exception e)
      {
        DornenoRptObject.Status = "ERROR";
        Trace.WriteLine(e);
      }
    }

    /// <summary>
    /// Only ByDate, ByInterval and BySchedule are assigned by the row constructor. None is the
    /// field's default.
    /// </summary>
    public enum NextGenSources
    {
      ByDate,
      ByInterval,
      BySchedule,
      None,
      ByLayout
    }
  }
}
