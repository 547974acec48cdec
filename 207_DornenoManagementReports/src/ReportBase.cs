/*
 * Base of every management report. The constructor picks the user's report folder and lets the
 * subclass register its parts, and Generate drives the whole run. Generate fills a new
 * ReportDataCollector using keys from the subclass's collectData, and each part reads that data
 * and renders into the lazily loaded Telerik report. It then sets the title and date parameters,
 * translates text boxes and renders PDF, MHTML or HTML into the user's folder. Progress goes to a
 * .txt status file beside the output, rewritten at 10, 30, 50 and 80 percent and set to 0 on
 * failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Resources;
using Dorneno.DornenoApp;
using Telerik.Reporting.Processing;
using Telerik.Reporting.XmlSerialization;
using Telerik.Reporting.Drawing;
using Telerik.Reporting;
using System.Diagnostics;
using System.IO;
using Dorneno.GaltaNia;
using System.Web.Caching;
using Dorneno.EvdaBex;

namespace Dorneno.ManagementReports
{
    public abstract class ReportBase
    {
        #region CaseReportTypeConstants

        public enum CaseReportType : int
        {
            NotSet = 0,
            OverallReport = 1,
            SpecificReport = 2,
            DepartmentReport = 3
        }
        #endregion
        #region declares

        private Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Replaced by a new collector at the start of each Generate call and null before the first
        /// one, so parts may only read it while Generate runs.
        /// </summary>
        private ReportDataCollector m_rdcCollector;
        private Telerik.Reporting.Report m_telerikReport;
        /// <summary>
        /// Incremented once for each part that finished collecting, in both loops of Generate, and
        /// not reset between calls.
        /// </summary>
        private int m_IProcessCount = 0;
        private List<ReportPart> m_ReportParts = new List<ReportPart>();
        /// <summary>
        /// User-specific folder chosen in the constructor; the status file, the rendered output and
        /// any HTML images are all written here.
        /// </summary>
        private string m_Root;
        #endregion
        #region methods
        /// <summary>
        /// Called from the base constructor, so an override runs before the subclass constructor
        /// body and can rely only on what the base has already set.
        /// </summary>
        public abstract void InitReportParts();
        /// <summary>
        /// Receives the caller's key and returns the text placed in the SQL IN list. The case-type
        /// report quotes the key; the overall and department reports ignore it.
        /// </summary>
        public abstract string collectData(string keys);
        #endregion
        #region properties

        public abstract string ReportFileName { get; }
        public abstract CaseReportType ReportType { get; }

        /// <summary>
        /// Telerik Report object. The object is initialized when the class gets deserialized.
        /// This report object contains all information about the report. All the graphs,Tables 
        /// fields etc are available as properties in this object.
        /// If any customization is needed in the report then this is the object you would want
        /// to modify.
        /// </summary>
        public Telerik.Reporting.Report TelerikReport
        {
            get
            {
                if (m_telerikReport == null)
                {
                    // The layout is read from the assembly resource named after ReportFileName.
                    // The deserialised report is kept, so the parts and Generate work on the same
                    // instance and whatever the parts set on it is what gets rendered.
                    using (Stream reportDefinition = GetType().Assembly.GetManifestResourceStream("Dorneno.ManagementReports.Reports." + ReportFileName))
                    {
                        ReportXmlSerializer reportSerializer = new ReportXmlSerializer();
                        m_telerikReport = reportSerializer.Deserialize(reportDefinition) as Telerik.Reporting.Report;
                    }
                }
                return m_telerikReport;
            }

        }
        /// <summary>
        /// Both default to the widest DateTime range. EndDate must be set below DateTime.MaxValue
        /// before Generate, because the collector adds one day to it.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Department { get; set; }

        public Dorneno.DornenoApp.App App
        {
            get { return m_App; }
            set { m_App = value; }
        }
        /// <summary>
        /// Each report consist of various report parts for e.g. A Case Type report contains parts
        /// such as Number of Cases, Open Cases, Subjects, Closed Cases, Champion By Cases and some more.        
        /// Each of this part becomes a report part in our system. The object of those parts are stored 
        /// in this collection
        /// </summary>
        public List<ReportPart> Parts
        {
            get { return m_ReportParts; }
        }
        /// <summary>
        /// ReportDataCollector class contains the methods to collect the raw data from
        /// Dorneno Repository. Read the documentation of this class to know more about this
        /// </summary>
        public ReportDataCollector DataCollector
        {
            get { return m_rdcCollector; }
        }
        /// <summary>
        /// PDF File is generated at the location pointed to by this class.
        /// </summary>
        public string Generate(string title, string key, string sFileNameWithoutExtension)
        {
            // The connection's original timeout is kept so the finally block can restore it on
            // every way out of Generate.
            int iDBTimeOut = m_App.DataConn.CommandTimeout;
            try
            {
                m_App.DataConn.CommandTimeout = 600; // this means if any query to database runs for more than 10 minutes the processing is aborted.
                // The status file takes the output's base name with a .txt extension, so the
                // progress for a given output sits beside it in the same folder.
                string sFilePath = Path.ChangeExtension(DornenoGlobal.AssemblePath(m_Root, sFileNameWithoutExtension), ".txt");
                string sStatusMessage = m_App.LoadString("RPTGENERATESTARTED");
                int istatusPercent = 10;

                WriteTxtFile(sStatusMessage, istatusPercent, sFilePath);

                InstanceReportSource instance = new InstanceReportSource();
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(App.User.Language.ToLower());
                ResourceManager oRm = new ResourceManager("Dorneno.ManagementReports.App_GlobalResources." + ReportFileName, GetType().Assembly);
                // DateRange is built as start - end, each date formatted in the user's language.
                instance.Parameters.Add("DateRange", new DornenoDate(StartDate).ToString(App.User.Language) + " - " + new DornenoDate(EndDate).ToString(App.User.Language));
                // Every instance of report contains a data collector which collects data from the
                // database. Collect the data.
                m_rdcCollector = new ReportDataCollector();
                m_rdcCollector.Report = this;
                // The returned keys, not the caller's key, go into the SQL; the caller's key is
                // still passed to CollectDepartmentData as the department name.
                string sQueryKey = collectData(key);
                istatusPercent = 30;//30% done
                sStatusMessage = m_App.LoadString("RPTPROCESSSDATA");
                WriteTxtFile(sStatusMessage, istatusPercent, sFilePath);

                // Only the department report filters by department; on this path the collector
                // fills DepartmentData and RawData stays null.
                if (ReportFileName == "DepartmentReport.trdx")
                {
                    m_rdcCollector.CollectDepartmentData(sQueryKey, key);
                    foreach (ReportPart rpPart in Parts)
                    {
                        try
                        {
                            // A part that throws while collecting stops the whole run: the status
                            // is set to 0 with the mismatch message, and the string 0 is returned
                            // instead of a file name.
                            rpPart.CollectData();
                        }
                        catch (Exception ex)
                        {
                            istatusPercent = 0;
                            sStatusMessage = m_App.LoadString("MISMATCH_IN_NAMERANGE");
                            WriteTxtFile(sStatusMessage, istatusPercent, sFilePath);
                            Trace.Write(ex);
                            return istatusPercent.ToString();
                        }
                        try
                        {
                            // Rendering failures are only traced, so the remaining parts still
                            // collect and render.
                            rpPart.RenderOutput();
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                        }
                        m_IProcessCount++;
                    }

                }
                else
                {

                    // The result is not checked; if the query fails, parts find RawData empty or
                    // null and their own CollectData handles it.
                    m_rdcCollector.CollectData(sQueryKey);
                    // Ask the report parts to use this data and render
                    // themselves.
                    foreach (ReportPart rppart in Parts)
                    {
                        try
                        {
                            rppart.CollectData();
                        }
                        catch (Exception ex)
                        {
                            istatusPercent = 0;
                            sStatusMessage = m_App.LoadString("MISMATCH_IN_NAMERANGE");
                            WriteTxtFile(sStatusMessage, istatusPercent, sFilePath);
                            Trace.Write(ex);
                            return istatusPercent.ToString();
                        }
                        try
                        {
                            rppart.RenderOutput();
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                        }
                        m_IProcessCount++;
                    }
                }
                istatusPercent = 50;//50% done
                sStatusMessage =m_App.LoadString("RPTLOADING");
                WriteTxtFile(sStatusMessage, istatusPercent, sFilePath);
                // Only the case-type and department reports get a Title parameter, made of a
                // translated prefix followed by the caller's title.
                if (ReportFileName == "CaseTypeReport.trdx")
                {
                    instance.Parameters.Add("Title", oRm.GetString("sTitle.Text") + title);
                }
                if (ReportFileName == "DepartmentReport.trdx")
                {
                    instance.Parameters.Add("Title", oRm.GetString("sDepartmentTitle.Text") + title);
                }
                ReportProcessor processor = new ReportProcessor();
                // The cached TelerikReport, already filled by the parts, becomes the document to
                // render.
                instance.ReportDocument = TelerikReport;
                istatusPercent = 80;//80% done
                sStatusMessage = m_App.LoadString("RPTTRANSLATING");
                WriteTxtFile(sStatusMessage, istatusPercent, sFilePath);
                // Translation runs after the parts have rendered, so a text box that has a
                // resource entry ends with the translated text even if a part set its value.
                TranslateResources(instance);
                string sFileName = string.Empty;
                // Unknown matches no case, so Generate returns an empty file name without
                // rendering anything.
                switch (OutputFormat)
                {
                    // By default processor.RenderReport function renders everything
                    // into one file, so if you are serving the multiple graphs via
                    // the same report file then all the graphs will be rendered into
                    // one file.
                    case ManagementReportOutputFormat.MHtml:
                    case ManagementReportOutputFormat.Pdf:

                        // The enum name in upper case, PDF or MHTML, is passed as the Telerik
                        // rendering format name.
                        RenderingResult result = processor.RenderReport(OutputFormat.ToString().ToUpper(), instance, new Hashtable());
                        sFileName = WriteOutputToDisk(result, sFileNameWithoutExtension);
                        break;
                    case ManagementReportOutputFormat.Html:
                        var htmlStream = new HtmlStreams();
                        string extension;
                        // HTML5 output arrives as several streams through the callback, with
                        // images separate from the page, so it needs the stream-based writer.
                        processor.RenderReport("HTML5", instance, new Hashtable(), htmlStream.CreateStreamCallback, out extension);
                        sFileName = WriteOutputToDisk(sFileNameWithoutExtension, htmlStream);
                        break;
                }
                return sFileName;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                try
                {
                    // The status path is rebuilt here because the one built in the try block is
                    // out of scope; a failure to write it is only traced.
                    WriteTxtFile(m_App.LoadString("MISMATCH_IN_NAMERANGE"), 0, Path.ChangeExtension(DornenoGlobal.AssemblePath(m_Root, sFileNameWithoutExtension), ".txt"));
                }
                catch (Exception exStatus)
                {
                    Trace.Write(exStatus);
                }
            }
            finally
            {
                m_App.DataConn.CommandTimeout = iDBTimeOut;
            }
            return string.Empty;
        }
        public void WriteTxtFile(string sStatusMessage, int sStatusPercent, string sStatusdFilePath)
        {
            // The status line has the form STATUSMESSAGE=text|STATUSPERCENTAGE=number, for example
            // STATUSMESSAGE=x|STATUSPERCENTAGE=30, and each call replaces the whole file.
            string sWriteText = "STATUSMESSAGE=" + sStatusMessage + "|STATUSPERCENTAGE=" + sStatusPercent;
            DornenoGlobal.FileSystem.File.WriteAllText(sStatusdFilePath, sWriteText);
        }
        private string WriteOutputToDisk(RenderingResult result, string sFileNameWithoutExtension)
        {
            try
            {
                string sExtension = string.Empty;
                // For MHtml the extension comes from the rendering result rather than from a fixed
                // value.
                if (OutputFormat == ManagementReportOutputFormat.Html)
                {
                    sExtension = ".html";
                }
                else if (OutputFormat == ManagementReportOutputFormat.MHtml)
                {
                    sExtension = "." + result.Extension;
                }
                else
                {
                    sExtension = ".pdf";
                }
                string[] split = ReportFileName.Split('.');
                // Only PDF and MHtml take this path; each gets its own rendered extension.
                string fileName = Path.ChangeExtension(DornenoGlobal.AssemblePath(m_Root, sFileNameWithoutExtension), sExtension);
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                DornenoGlobal.FileSystem.File.WriteAllBytes(fileName, result.DocumentBytes);
                return fileName;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // An empty string signals failure, and Generate returns it unchanged to its caller.
            return string.Empty;
        }
        private string WriteOutputToDisk(string sFileNameWithoutExtension, HtmlStreams htmlStream)
        {
            try
            {
                string sExtension = string.Empty;
                if (OutputFormat == ManagementReportOutputFormat.Html)
                {
                    sExtension = ".html";
                }
                else
                {
                    sExtension = ".pdf";
                }
                string[] split = ReportFileName.Split('.');
                string fileName = Path.ChangeExtension(DornenoGlobal.AssemblePath(m_Root, sFileNameWithoutExtension), sExtension);
                // Deleting first matters here because HtmlStreams appends to this file instead of
                // overwriting it.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                // Images are written into m_Root beside the HTML file, and the HTML is then
                // patched to reference them with their extensions.
                htmlStream.Write(m_Root, fileName);
                return fileName;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // As in the other overload, an empty string means the output was not written.
            return string.Empty;
        }

        #region WriteDochandling
        private string WriteOutputToCache(RenderingResult result)
        {
            try
            {
                // The key joins a fixed prefix, the user name and a 32-hex-digit GUID, so each
                // call gets its own key even for the same user.
                string sName = "MgmntReportOutput_" + m_App.User.UserName + "_" + Guid.NewGuid().ToString("N");
                // Sliding expiry of five minutes with no absolute expiry: the bytes stay cached as
                // long as they are read at least every five minutes.
                m_App.Cache.ExpiringCache.Add(sName, result.DocumentBytes, null, Cache.NoAbsoluteExpiration, new TimeSpan(0, 5, 0), CacheItemPriority.Normal, null);
                return sName;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }
        #endregion WriteDochandling

        private void TranslateResources(InstanceReportSource instance)
        {
            try
            {
                // The culture is set again because the resource lookups below use the thread's UI
                // culture.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(m_App.User.Language.ToLower());
                ResourceManager oRm = new ResourceManager("Dorneno.ManagementReports.App_GlobalResources." + ReportFileName, GetType().Assembly);

                foreach (Telerik.Reporting.Report rep in instance.ReportDocument.Reports)
                {
                    TranslateResourceItems(rep.Items, oRm);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

        }

        private void TranslateResourceItems(Telerik.Reporting.ReportItemBase.ItemCollection items, ResourceManager rm)
        {
            foreach (var item in items)
            {
                if (item is Telerik.Reporting.TextBox)
                {
                    Telerik.Reporting.TextBox textBox = item as Telerik.Reporting.TextBox;

                    string sName = textBox.Name;
                    try
                    {
                        if (!string.IsNullOrEmpty(sName))
                        {
                            // The resource key is the text box name plus .Text, for example
                            // txtTitle.Text; a missing or empty translation leaves the designed
                            // value in place.
                            string translated = rm.GetString(sName + ".Text", Thread.CurrentThread.CurrentUICulture);
                            if (!string.IsNullOrEmpty(translated))
                            {
                                textBox.Value = translated;
                            }
                            // These checks run after translation, so in PDF output the generated
                            // date replaces any translated value of this box.
                            if (sName == "txtPdfTimeStamp" && OutputFormat == ManagementReportOutputFormat.Pdf)//if the mentioned label is present then this block for html will be executed too and timestamp will not brought in html.
                            {
                                // The date reads day-month-year: the day is unpadded, the month is
                                // abbreviated in the user's language and the year has all four
                                // digits.
                                textBox.Value = DateTime.Today.Day.ToString() + "-"
                                    + DateTime.Today.ToString("MMM", new CultureInfo(m_App.User.Language.ToLower())) + "-" + DateTime.Today.Year.ToString();
                            }
                            if (sName == "txtPDFGenerateDate" && OutputFormat == ManagementReportOutputFormat.Html)//this block will remove the duplicate html created on particular date
                            {
                                textBox.Value = "";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.Write(ex);
                    }
                }
                // Recursion reaches nested items at any depth, including children of a text box.
                if (item.Items != null && item.Items.Count > 0)
                {
                    TranslateResourceItems(item.Items, rm);
                }

            }
        }

        /// <summary>
        /// Must be set before Generate; the default is MHtml, the first enum member.
        /// </summary>
        public ManagementReportOutputFormat OutputFormat { get; set; }
        public enum ManagementReportOutputFormat { MHtml, Pdf, Html, Unknown }
        #endregion

        public ReportBase(Dorneno.DornenoApp.App app)
        {
            m_App = app;
            // A user with an empty name gets the shared EMAILSERVICE report folder.
            if (App.User.UserName != "")
            {
                m_Root = App.CreateUserReportRoot(App.User.UserName);
            }
            else
            {
                m_Root = app.CreateUserReportRoot("EMAILSERVICE");
            }
            // The defaults span the whole DateTime range; EndDate in particular must be narrowed
            // before Generate.
            StartDate = DateTime.MinValue;
            EndDate = DateTime.MaxValue;
            Department = null;
            InitReportParts();
        }
    }
}
