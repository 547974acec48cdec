/*
 * Manages a disposal list item, from its stored report definition through generation, approval,
 * confirmation, export and destruction. Wrapper properties read list fields lazily from columns of
 * the item data row and write changes back. GenerateList turns the definition held in the item
 * memo into an overview XML of matching items and a layout XML. FillTableFromXml flattens the
 * overview into the shared m_dtXml table, one row per item tagged with its nesting LEVEL, and the
 * PDF (iTextSharp), tab-separated-to-xlsx and export writers walk that table recursively. The long
 * jobs store a background request key and progress data so they can resume and stop on abort. They
 * bracket their work with ForceImmediateSearchUpdates(true) and
 * ForceImmediateSearchUpdates(false).
 */
namespace Dorneno.GaltaNias
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using Dorneno.DornenoRpt;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using Index = Dorneno.DornenoApp.Db.Index;
    using Font = iTextSharp.text.Font;

    public class OGaltaNiaDestructionList : OGaltaNia, IGaltaNiaDestructionList, IGaltaNia
    {
        #region "Variables"
        /// <summary>
        /// Cached list fields. A null string, a -1 enum value or DateTime.MinValue means the field
        /// has not yet been read from the item data row; Reset returns them to these values.
        /// </summary>
        private string m_sName;
        private string m_sSelectionType;
        /// <summary>
        /// The -1 sentinel makes the Status getter read NUM1 on first access. A row that really
        /// stores -1 is therefore read again on every access.
        /// </summary>
        private ListStatus m_lsStatus = (ListStatus)(-1);
        private ApprovalMethod m_lsApprovalMethod = (ApprovalMethod)(-1);
        private string m_sApprovalNames;
        private DateTime m_dtDestruction = DateTime.MinValue;
        private DornenoRpt m_Report;
        private string m_sDestructionListRoot;
        /// <summary>
        /// Nullable so the configuration is read only once per instance; Reset does not clear it.
        /// </summary>
        private bool? m_bGenerateExcelDisposalList;
        /// <summary>
        /// Layout document loaded lazily by LayoutXmlDom. Reset clears it so the next list reads
        /// its own layout file.
        /// </summary>
        private XmlDocument m_xdLayout;
        /// <summary>
        /// Flattened overview rows built by FillTableFromXml and read by the PDF, Excel, confirm
        /// and export walkers. Columns 0 and 1 are LEVEL and ITEM_KEY. Column 2 is either ITEMTYPE
        /// or the first field column, depending on how the table was filled.
        /// </summary>
        private DataTable m_dtXml;
        /// <summary>
        /// Set only through SetBgRequestKeyAndProgressData. ShouldAbort and
        /// UpdateBgRequestProgressData depend on it, so that call must come first in every
        /// resumable loop.
        /// </summary>
        private string m_sBgRequestKey;
        private DisposalProgressData m_ProgressData;
        /// <summary>
        /// -1 means no configuration value has been saved yet. ForceImmediateSearchUpdates(false)
        /// restores the settings only when this is zero or more.
        /// </summary>
        private int m_iSearchPostponeIndexDeletionMinutes = -1;
        private bool m_bMessageQueuingEnabled;
        /// <summary>
        /// Per-item-type totals text built by GetLinkedItems and appended to each progress message
        /// in PerformDestruction.
        /// </summary>
        private string m_sTotalsByItemType;
        /// <summary>
        /// Folder keys selected or retained in the current run. ProcessLinkedDocument uses the
        /// selected set to decide whether a document's folders are all going away.
        /// </summary>
        private HashSet<string> lstSelectedFolders = new HashSet<string>();
        /// <summary>
        /// Documents linked to processed folders through FOLDERDOC1. Being a set, each document is
        /// handled once even if several folders contain it.
        /// </summary>
        private readonly HashSet<string> lstDocumentsLinkedWithFolder = new HashSet<string>();
        private readonly HashSet<string> lstRetainedFolders = new HashSet<string>();
        private string m_sSavedDestructionList;
        private string m_sSavedRetainList;
        /// <summary>
        /// Total and format string for the linked-document phase, set by ProcessLinkedDocument
        /// before it reports any progress.
        /// </summary>
        private int ProcessLinkedDocumentTotal;
        private string ProcessLinkedDocumentFormat;
        /// <summary>
        /// Serves both as the scale target and as the lower bound for PDF column widths in
        /// DataTableToPdf.
        /// </summary>
        private const int FIELD_MINWIDTH = 100;
        /// <summary>
        /// Resource identifiers passed to Application.LoadString for the titles and the empty-list
        /// messages.
        /// </summary>
        private const string DISPOSAL_TITLE = "DISPOSAL_TITLE";
        private const string RETAIN_TITLE = "RETAIN_TITLE";
        private const string DISPOSAL_EMPTY = "DISPOSAL_EMPTY";
        private const string RETAIN_EMPTY = "RETAIN_EMPTY";
        /// <summary>
        /// Selector values for GetLinkedItems. Any value other than SELECTED or RETAINED, including
        /// ALL, selects both relation types.
        /// </summary>
        private const int ALL = 0;
        private const int SELECTED = 1;
        private const int RETAINED = 2;
        /// <summary>
        /// Matches tab, line feed and carriage return. The Excel output uses tabs between cells and
        /// line feeds between rows, so these characters are replaced with spaces in cell values.
        /// </summary>
        private static readonly Regex regxContainsCSVSpecialChars = new Regex("\\t|\\n|\\r", RegexOptions.Compiled);
        /// <summary>
        /// Static cache shared by all instances: -1 means not yet computed, 0 means ADFS is off and
        /// 1 means it is on.
        /// </summary>
        private static int m_iUseAdfs = -1;

        /// <summary>
        /// Raised with a percentage and a message. It is invoked without a null check in most
        /// places, so a handler must be attached before GenerateList, ConfirmListItems or
        /// PerformDestruction runs.
        /// </summary>
        public event DestructionListProgressChange onDestructionListProgressChange;
        #endregion
        #region "Public methods and properties"
        #region "Constructors"
        /// <summary>
        /// Creates an instance with no key and no application, for later setup.
        /// </summary>
        public OGaltaNiaDestructionList() { }

        /// <summary>
        /// Chains to the two-argument constructor with no application.
        /// </summary>
        public OGaltaNiaDestructionList(string sItemKey) : this(sItemKey, null) { }

        /// <summary>
        /// Key and application are handled by the base class constructor.
        /// </summary>
        public OGaltaNiaDestructionList(string sItemKey, Dorneno.DornenoApp.App app) : base(sItemKey, app) { }

        #endregion
        #region "Wrapper properties"

        /// <summary>
        /// List name stored in TEXT1. The getter reads it once, only if the column exists; the
        /// setter writes through whenever a row is present.
        /// </summary>
        public string ListName
        {
            get
            {
                if (m_sName == null && CheckDataRow("TEXT1"))
                {
                    m_sName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]);
                }
                return m_sName;
            }
            set
            {
                m_sName = value;
                if (ItemDataRow != null)
                {
                    ItemDataRow["TEXT1"] = m_sName;
                }
            }
        }

        /// <summary>
        /// Selection type stored in ITEMTYPE_KEY2. FillTableFromXml uses it as the item type of
        /// level 0 when looking up column widths and labels in the layout.
        /// </summary>
        public string SelectionType
        {
            get
            {
                if (m_sSelectionType == null && CheckDataRow("ITEMTYPE_KEY2"))
                {
                    m_sSelectionType = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMTYPE_KEY2"]);
                }
                return m_sSelectionType;
            }
            set
            {
                m_sSelectionType = value;
                if (ItemDataRow != null)
                {
                    ItemDataRow["ITEMTYPE_KEY2"] = m_sSelectionType;
                }
            }
        }

        /// <summary>
        /// List status stored as an integer in NUM1. GenerateList, the retain paths and the
        /// saved-file properties compare it by order against the enum values.
        /// </summary>
        public ListStatus Status
        {
            get
            {
                if (m_lsStatus == (ListStatus)(-1) && CheckDataRow("NUM1"))
                {
                    int iStatus = DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM1"]);
                    try
                    {
                        // Casting an integer to an enum accepts any value, so undefined numbers
                        // are kept as they are.
                        m_lsStatus = (ListStatus)iStatus;
                    }
                    catch (InvalidCastException ce)
                    {
                        Trace.Write(ce);
                    }
                }
                return m_lsStatus;
            }
            set
            {
                m_lsStatus = value;
                // The value is written only when the NUM1 column exists; otherwise it lives only
                // in the cached field.
                if (CheckDataRow("NUM1"))
                {
                    ItemDataRow["NUM1"] = (int)m_lsStatus;
                }
            }
        }

        /// <summary>
        /// Approvers in TEXT2. For signature methods this is a pipe-separated list of names;
        /// LinkScans sets it to a link to the scan blob. IsListAuthenticated decides approval from
        /// it.
        /// </summary>
        public string ApprovedBy
        {
            get
            {
                if (m_sApprovalNames == null && CheckDataRow("TEXT2"))
                {
                    m_sApprovalNames = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT2"]);
                }
                return m_sApprovalNames;
            }
            set
            {
                m_sApprovalNames = value;
                if (CheckDataRow("TEXT2"))
                {
                    ItemDataRow["TEXT2"] = m_sApprovalNames;
                }
            }
        }

        /// <summary>
        /// Destruction date in DATE1. PerformDestruction sets it to the current time before
        /// processing.
        /// </summary>
        public DateTime DestructionDate
        {
            get
            {
                if (m_dtDestruction == DateTime.MinValue && CheckDataRow("DATE1"))
                {
                    m_dtDestruction = DornenoGlobal.ConvertNullToDate(ItemDataRow["DATE1"]);
                }
                return m_dtDestruction;
            }
            set
            {
                m_dtDestruction = value;
                if (CheckDataRow("DATE1"))
                {
                    ItemDataRow["DATE1"] = m_dtDestruction;
                }
            }
        }

        /// <summary>
        /// Approval method stored as an integer in NUM2. AuthenticateList clears the approvers when
        /// a different method is used.
        /// </summary>
        public ApprovalMethod ApproveMethod
        {
            get
            {
                if (m_lsApprovalMethod == (ApprovalMethod)(-1) && CheckDataRow("NUM2"))
                {
                    int iCMethod = DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM2"]);
                    try
                    {
                        m_lsApprovalMethod = (ApprovalMethod)iCMethod;
                    }
                    catch (InvalidCastException ce)
                    {
                        Trace.Write(ce);
                    }
                }
                return m_lsApprovalMethod;
            }
            set
            {
                m_lsApprovalMethod = value;
                if (CheckDataRow("NUM2"))
                {
                    ItemDataRow["NUM2"] = (int)m_lsApprovalMethod;
                }
            }
        }

        /// <summary>
        /// Report object created on demand for the current application. ToXml serialises its Layout
        /// and Query into the item memo.
        /// </summary>
        public DornenoRpt Report
        {
            get
            {
                if (m_Report == null)
                {
                    m_Report = new DornenoRpt(Application);
                }
                return m_Report;
            }
            set
            {
                m_Report = value;
            }
        }
        #endregion
        #region "Disposal list file paths"

        /// <summary>
        /// Reports whether all relations of this list share one relation type and returns that
        /// type. For example, only SELECTED rows give true and "SELECTED"; SELECTED and RETAINED
        /// rows together give false. Below Generated status, or when no rows come back, the result
        /// is true with "SELECTED".
        /// </summary>
        private bool IsHomogenous(out string sRecordStatus)
        {
            bool bReturn = true;
            sRecordStatus = "SELECTED";
            if (Status >= ListStatus.Generated)
            {
                // Each row returned by the GROUP BY is one distinct relation type, so the row
                // count equals the number of types in use.
                string strSql = "SELECT RELTYPE_KEY, COUNT(*) FROM ITEMREL WHERE PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " GROUP BY RELTYPE_KEY";
                DataSet dsResult = new DataSet();
                Application.DataConn.SqlQuery(strSql, dsResult, "ITEM", Index.IX_ITEMREL_PARENT_CHILD_RELTYPE);
                if (dsResult.Tables.Count > 0)
                {
                    // More than one type means the items are mixed, so both lists have to be
                    // filtered by key.
                    if (dsResult.Tables[0].Rows.Count > 1)
                    {
                        bReturn = false;
                    }
                    else if (dsResult.Tables[0].Rows.Count == 1)
                    {
                        // The single type found is passed out so callers can tell an all-retained
                        // list from an all-selected one.
                        sRecordStatus = DornenoGlobal.ConvertNullAndTrim(dsResult.Tables[0].Rows[0]["RELTYPE_KEY"]);
                    }
                    else
                    {
                        bReturn = true;
                    }
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Root folder for all list files, cached after the first read. Without an application it
        /// falls back to an empty string.
        /// </summary>
        private string DestructionListRoot
        {
            get
            {
                if (m_sDestructionListRoot == null)
                {
                    if (Application != null)
                    {
                        m_sDestructionListRoot = Application.Config.DestructionListRoot;
                    }
                    else
                    {
                        m_sDestructionListRoot = string.Empty;
                    }
                }
                return m_sDestructionListRoot;
            }
        }

        /// <summary>
        /// The PDF is always named after the item key, whatever the status.
        /// </summary>
        public string DestructionListPdf
        {
            get
            {
                return DornenoGlobal.AssemblePath(DestructionListRoot, ItemKey + ".pdf");
            }
        }
        /// <summary>
        /// Empty below Generated status. CreateEmptyListPdfFile returns false for an empty name, so
        /// no empty retain PDF is written at that stage.
        /// </summary>
        public string RetainListPdf
        {
            get
            {
                if (Status >= ListStatus.Generated)
                {
                    return DornenoGlobal.AssemblePath(DestructionListRoot, ItemKey + "-retain.pdf");
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Excel counterpart of DestructionListPdf, with the same key-based name.
        /// </summary>
        public string DestructionListExcel
        {
            get
            {
                return DornenoGlobal.AssemblePath(DestructionListRoot, ItemKey + ".xlsx");
            }
        }

        /// <summary>
        /// Same status rule as RetainListPdf, for the xlsx file.
        /// </summary>
        public string RetainListExcel
        {
            get
            {
                if (Status >= ListStatus.Generated)
                {
                    return DornenoGlobal.AssemblePath(DestructionListRoot, ItemKey + "-retain.xlsx");
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Only set after approval. The xlsx file is preferred over the PDF when both exist. The
        /// result is cached once a file is found; while none exists it stays null and the disk is
        /// checked again on the next access.
        /// </summary>
        public string SavedDestructionList
        {
            get
            {
                if (Status > ListStatus.Approved)
                {
                    if (m_sSavedDestructionList == null)
                    {
                        if (File.Exists(DestructionListExcel))
                        {
                            m_sSavedDestructionList = DestructionListExcel;
                        }
                        else if (File.Exists(DestructionListPdf))
                        {
                            m_sSavedDestructionList = DestructionListPdf;
                        }
                    }
                    return m_sSavedDestructionList;
                }
                return null;
            }
        }

        /// <summary>
        /// Same rules as SavedDestructionList, applied to the retain files.
        /// </summary>
        public string SavedRetainList
        {
            get
            {
                if (Status > ListStatus.Approved)
                {
                    if (m_sSavedRetainList == null)
                    {
                        if (File.Exists(RetainListExcel))
                        {
                            m_sSavedRetainList = RetainListExcel;
                        }
                        else if (File.Exists(RetainListPdf))
                        {
                            m_sSavedRetainList = RetainListPdf;
                        }
                    }
                    return m_sSavedRetainList;
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the configuration on every call, unlike the cached GenerateExcelDisposalList, and
        /// needs a non-null Application.
        /// </summary>
        public string DestructionListPath
        {
            get
            {
                if (!Application.Config.GenerateExcelDisposalList)
                {
                    return DestructionListPdf;
                }
                return DestructionListExcel;
            }
        }

        public string RetainListPath
        {
            get
            {
                if (!Application.Config.GenerateExcelDisposalList)
                {
                    return RetainListPdf;
                }
                return RetainListExcel;
            }
        }

        /// <summary>
        /// True only when the overview XML exists together with the list file for the current
        /// output format. A PDF left over while Excel output is active does not count.
        /// </summary>
        public bool ListIsGenerated()
        {
            return File.Exists(OverviewItemsXml) && ((!GenerateExcelDisposalList && File.Exists(DestructionListPdf)) || (GenerateExcelDisposalList && File.Exists(DestructionListExcel)));
        }

        /// <summary>
        /// Output format switch, read from the configuration once. Without an application it
        /// defaults to Excel.
        /// </summary>
        private bool GenerateExcelDisposalList
        {
            get
            {
                if (!m_bGenerateExcelDisposalList.HasValue)
                {
                    if (this.Application != null)
                    {
                        m_bGenerateExcelDisposalList = this.Application.Config.GenerateExcelDisposalList;
                    }
                    else
                    {
                        m_bGenerateExcelDisposalList = true;
                    }
                }
                return m_bGenerateExcelDisposalList.Value;
            }
        }

        /// <summary>
        /// Overview of matched items, written by GenerateXml and read by FillTableFromXml. It is
        /// deleted again when generation finds nothing.
        /// </summary>
        private string OverviewItemsXml
        {
            get
            {
                return DornenoGlobal.AssemblePath(DestructionListRoot, ItemKey + ".xml");
            }
        }

        /// <summary>
        /// Export folder: the Exported subfolder of the root, then a folder named after the item
        /// key.
        /// </summary>
        public string ExportPath
        {
            get
            {
                return DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(DestructionListRoot, "Exported"), ItemKey);
            }
        }

        /// <summary>
        /// Layout written by SaveOverviewQuery. It holds per-level widths, labels and fonts that
        /// AddLevel and GetFontStyle look up with XPath.
        /// </summary>
        private string LayoutXml
        {
            get
            {
                return DornenoGlobal.AssemblePath(DestructionListRoot, ItemKey + "-layout.xml");
            }
        }

        /// <summary>
        /// Loads the layout once. A new document is assigned before Load, so if loading fails the
        /// exception is traced and an empty document stays cached; lookups then return null and the
        /// defaults apply.
        /// </summary>
        public XmlDocument LayoutXmlDom
        {
            get
            {
                if (m_xdLayout == null)
                {
                    try
                    {
                        m_xdLayout = new XmlDocument();
                        m_xdLayout.Load(LayoutXml);
                    }
                    catch (Exception e)
                    {
                        Trace.Write(e);
                    }
                }
                return m_xdLayout;
            }
        }

        /// <summary>
        /// Scan file path under the configured scan root rather than the list root.
        /// </summary>
        public string DestructionListScan
        {
            get
            {
                return DornenoGlobal.AssemblePath(Application.Config.ScanRoot, "DESTRUCTIONLISTS.DSC");
            }
        }

        /// <summary>
        /// Fixed temporary TIFF path that LinkScans reuses for each scan, deleting it after every
        /// store.
        /// </summary>
        public string DestructionListTiff
        {
            get
            {
                return DornenoGlobal.AssemblePath(DestructionListRoot, "TempTiff.tiff");
            }
        }

        #endregion
        /// <summary>
        /// Builds the list and returns 0 on success or a negative code: -1 definition not parsed,
        /// -2 no items found, -3 XML generation failed, -4 no key, -5 no application, -6 layout not
        /// saved, -7 list files not created, -8 empty definition. Each step runs only if the
        /// previous steps left the code at 0. From Generated status on, only the list files are
        /// rebuilt from the existing overview, and their result is ignored.
        /// </summary>
        public int GenerateList()
        {
            Stopwatch stpw = new Stopwatch();
            stpw.Start();
            if (ItemKey.Length == 0)
            {
                return -4;
            }
            if (Application == null)
            {
                return -5;
            }
            // Set before the report runs so values are formatted in the default language rather
            // than the current user's.
            Application.SetFormatLanguage(Application.Config.DefaultLanguage);
            bool bEmpty = true;
            int iReturn = 0;
            if (Status < ListStatus.Generated)
            {
                DornenoRpt rpt = new DornenoRpt(Application);
                rpt.Key = ItemKey;
                // The report's progress is rescaled and relayed to onDestructionListProgressChange
                // by Rpt_onCreateReportProgressChange.
                rpt.onCreateReportProgressChange += new DornenoRpt.CreateReportProgressChange(Rpt_onCreateReportProgressChange);
                // The memo holds the report definition XML, the same document ToXml produces and
                // SaveOverviewQuery searches for shown queries.
                string sXmlDef = Application.Item.GetItemMemo(this.ItemKey);
                XmlDocument xd = new XmlDocument();
                if (sXmlDef.Length > 0)
                {
                    xd.LoadXml(sXmlDef);
                    if (rpt.FromXml(xd.DocumentElement))
                    {
                        if (!GenerateXml(ref bEmpty, rpt))
                        {
                            iReturn = -3;
                        }
                        // Write layout XML here
                        if (iReturn == 0 && !SaveOverviewQuery(xd))
                        {
                            iReturn = -6;
                        }
                        if (iReturn == 0 && !GenerateDisposalFiles())
                        {
                            iReturn = -7;
                        }
                    }
                    else
                    {
                        iReturn = -1;
                    }
                }
                else
                {
                    iReturn = -8;
                }
            }
            else
            {
                // Marking the list as not empty keeps the existing overview XML from being deleted
                // below.
                bEmpty = false;
                GenerateDisposalFiles();
            }
            // -2 replaces only a successful result, so an earlier failure code is kept.
            if (iReturn == 0 && bEmpty)
            {
                iReturn = -2;
            }
            if (bEmpty)
            {
                // Removing the overview of an empty result makes ListIsGenerated report false.
                DornenoFso.DeleteFile(OverviewItemsXml);
            }
            stpw.Stop();
            Trace.WriteLine(string.Format("Generated disposal list \"{0}\" [{1}] in {2:N0} ms {3}using search. Return value: {4}",
                ListName, ItemKey, stpw.ElapsedMilliseconds, Application.Config.UseSearchToCollectDisposalData ? string.Empty : "not ", iReturn));
            return iReturn;
        }

        /// <summary>
        /// Relays report progress. A status such as "ID|...|value" becomes the loaded text for ID,
        /// a space and the last part, so "X|3" yields the text for X followed by " 3". Text without
        /// a pipe is passed through unchanged.
        /// </summary>
        private void Rpt_onCreateReportProgressChange(int iProgress, string status)
        {
            string[] strTemp = status.Split('|');
            if (strTemp.Length > 1)
            {
                status = Application.LoadString(strTemp[0]) + " " + strTemp[strTemp.Length - 1];
            }
            if (Status > ListStatus.New)
            {
                iProgress = (iProgress * 7) / 10; // 70% of the progress bar are used for generation.
            }
            this.onDestructionListProgressChange(iProgress, status);
        }
        /// <summary>
        /// Builds the layout document: a QUERIES root with one ITEM per Query whose Show is 1,
        /// carrying ITEMTYPE and LEVEL, the two font elements, and one element per shown field with
        /// WIDTH, FORMAT and LABEL. It returns false for a null definition and true when no query
        /// is shown, in which case no file is written.
        /// </summary>
        private bool SaveOverviewQuery(XmlDocument xd)
        {
            // Find for Query
            bool bResult = true;
            if (xd == null)
            {
                bResult = false;
                return bResult;
            }
            // Only queries marked Show='1' reach the layout, and within them only fields marked
            // Show='1'.
            XmlNodeList xnlShow = xd.SelectNodes("//Query[@Show='1']");
            XmlDocument xdResult = new XmlDocument();
            xdResult.AppendChild(xdResult.CreateElement("QUERIES"));
            foreach (XmlNode xn in xnlShow)
            {
                try
                {
                    XmlNode xnItem = xdResult.CreateElement("ITEM");
                    // Add ItemType attribute
                    XmlAttribute xattItemType = xdResult.CreateAttribute("ITEMTYPE");
                    // A missing attribute throws a NullReferenceException here, which the catch
                    // below turns into a false result.
                    xattItemType.Value = xn.Attributes["ItemType"].Value;
                    xnItem.Attributes.Append(xattItemType);
                    // Add Level attribute
                    XmlAttribute xattLevel = xdResult.CreateAttribute("LEVEL");
                    xattLevel.Value = xn.Attributes["Level"].Value;
                    xnItem.Attributes.Append(xattLevel);
                    // Add HeaderFont and BodyFont
                    XmlElement xeHeaderFont = CreateFontXmlElement(xn, xdResult, "HeaderFont");
                    // The result of CreateFontXmlElement is appended without a check, so a null
                    // element ends up in the catch below.
                    xnItem.AppendChild(xeHeaderFont);
                    XmlElement xeBodyFont = CreateFontXmlElement(xn, xdResult, "BodyFont");
                    xnItem.AppendChild(xeBodyFont);

                    foreach (XmlNode xnField in xn.SelectNodes("Fields/Field[@Show='1']"))
                    {
                        string sFieldName = xnField.Attributes["Name"].Value;
                        string sDisplayWidth = xnField.Attributes["DisplayWidth"].Value;
                        string sDisplayFormat = xnField.Attributes["Format"].Value;
                        string sDisplayLabel = xnField.Attributes["Label"].Value;
                        // The element is named by the upper-cased field name. AddLevel looks it up
                        // with the upper-cased overview element name, so names must agree apart
                        // from case.
                        XmlElement xeField = xdResult.CreateElement(sFieldName.ToUpper());
                        XmlAttribute xattWidth = xdResult.CreateAttribute("WIDTH");
                        xattWidth.Value = sDisplayWidth;
                        xeField.Attributes.Append(xattWidth);
                        XmlAttribute xattFormat = xdResult.CreateAttribute("FORMAT");
                        xattFormat.Value = sDisplayFormat;
                        xeField.Attributes.Append(xattFormat);
                        XmlAttribute xattLabel = xdResult.CreateAttribute("LABEL");
                        xattLabel.Value = sDisplayLabel;
                        xeField.Attributes.Append(xattLabel);
                        xnItem.AppendChild(xeField);
                    }
                    xdResult.DocumentElement.AppendChild(xnItem);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("XML generation");
                    Trace.WriteLine(ex);
                    bResult = false;
                }
                // The file is rewritten after each successful query, so the last write holds all
                // queries appended so far. After any failure no further writes happen.
                if (bResult)
                {
                    try
                    {
                        DornenoFSO.WriteText(LayoutXml, xdResult.OuterXml, false);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("File Writing");
                        Trace.WriteLine(ex);
                        bResult = false;
                    }
                }
            }

            return bResult;
        }
        /// <summary>
        /// Build XmlElement with font attributes
        /// </summary>
        private XmlElement CreateFontXmlElement(XmlNode xn, XmlDocument xdResult, string sFontType)
        {
            // Copies Size, Name, Italic and Bold from the named font child into upper-case
            // attributes. It returns null when an input is null or sFontType is empty. If the font
            // node or an attribute is missing, the exception is traced and the element is returned
            // with only the attributes added so far.
            XmlElement xeReturn = null;
            try
            {
                if (xn != null && xdResult != null && sFontType.Length > 0)
                {
                    XmlNode xnFont = xn.SelectSingleNode(sFontType);
                    xeReturn = xdResult.CreateElement(sFontType.ToUpper());
                    XmlAttribute xattSize = xdResult.CreateAttribute("SIZE");
                    xattSize.Value = xnFont.Attributes["Size"].Value;
                    xeReturn.Attributes.Append(xattSize);
                    XmlAttribute xattName = xdResult.CreateAttribute("NAME");
                    xattName.Value = xnFont.Attributes["Name"].Value;
                    xeReturn.Attributes.Append(xattName);
                    XmlAttribute xattItalic = xdResult.CreateAttribute("ITALIC");
                    xattItalic.Value = xnFont.Attributes["Italic"].Value;
                    xeReturn.Attributes.Append(xattItalic);
                    XmlAttribute xattBold = xdResult.CreateAttribute("BOLD");
                    xattBold.Value = xnFont.Attributes["Bold"].Value;
                    xeReturn.Attributes.Append(xattBold);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return xeReturn;
        }
        /// <summary>
        /// Runs the report and merges every result item into one overview document, then writes it
        /// to OverviewItemsXml. Key generation reports 0–30% and each level's query 30–90%. It
        /// returns false on abort, when nothing was found, when the old files could not be cleared,
        /// or on any exception.
        /// </summary>
        private bool GenerateXml(ref bool bEmpty, DornenoRpt rpt)
        {
            bool bResult = false;
            try
            {
                XmlDocument xdKeys = rpt.GenerateKeysWithProgress(0, 30);
                XmlDocument xdResult = rpt.ReportXmlDocument();
                rpt.SetDornenoRptQueryForXMLResult();
                // Restricts the query to folders before the per-level XML results are fetched.
                rpt.Query.ShowOnlyFolders = true;
                foreach (XmlNode xnLevel in xdKeys.DocumentElement.ChildNodes)
                {
                    rpt.Status = "REPORT_GENERATING_XML";
                    XmlDocument xdItems = rpt.Query.XmlResult(xnLevel, 30, 90);
                    foreach (XmlNode xnResultItem in xdItems.SelectNodes("//DornenoResult/ITEM"))
                    {
                        // Any single result item marks the list as not empty for GenerateList.
                        bEmpty = false;
                        xdResult.DocumentElement.AppendChild(xdResult.ImportNode(xnResultItem, true));
                    }
                }
                // Checked once after all levels, so an aborted run leaves no new overview file.
                if (ShouldAbort)
                {
                    return false;
                }
                if (!bEmpty)
                {
                    if (!DornenoFSO.DirectoryExists(DestructionListRoot))
                    {
                        DornenoFSO.CreateDirectory(DestructionListRoot);
                    }
                    string sOverview = OverviewItemsXml;
                    string sDestructionListPdf = DestructionListPdf;
                    string sDestructionListExcel = DestructionListExcel;
                    bool bPdfRemoved = true, bExcelRemoved = true;
                    // Old list files are deleted before the new overview is written so that
                    // ListIsGenerated cannot pair a fresh overview with a stale list.
                    if (DornenoFSO.FileExists(sDestructionListPdf))
                    {
                        bPdfRemoved = DornenoFSO.DeleteFile(sDestructionListPdf);
                    }
                    if (DornenoFSO.FileExists(sDestructionListExcel))
                    {
                        bExcelRemoved = DornenoFSO.DeleteFile(sDestructionListExcel);
                    }
                    // The overview is written only when deleting the old one reports success and
                    // at least one list file is gone or was never there.
                    if (DornenoFSO.DeleteFile(sOverview) && (bPdfRemoved || bExcelRemoved))
                    {
                        using (XmlTextWriter xw = new XmlTextWriter(sOverview, Encoding.UTF8))
                        {
                            // Written unindented, so no whitespace nodes are added between
                            // elements.
                            xw.Formatting = Formatting.None;
                            xdResult.Save(xw);
                        }
                        bResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return bResult;
        }
        /// <summary>
        /// True only when a data row is loaded and its table has the named column; the property
        /// setters use this before writing.
        /// </summary>
        private bool CheckDataRow(string sField)
        {
            bool bReturn = false;
            if (ItemDataRow != null)
            {
                bReturn = ItemDataRow.Table.Columns.Contains(sField);
            }
            return bReturn;
        }

        /// <summary>
        /// Fills m_dtXml with field columns, then writes the files. If every relation is RETAINED,
        /// it writes a full retain list and an empty disposal list. Otherwise, if the relations are
        /// all of one type, it writes a full disposal list and an empty retain list. Mixed
        /// relations produce both lists filtered by key. Progress runs from 90 to 95.
        /// </summary>
        private bool GenerateDisposalFiles()
        {
            bool bResult = false;
            string sGeneratingDisposalMessage = Application.LoadString("GENERATING_DISPOSAL");
            this.onDestructionListProgressChange(90, sGeneratingDisposalMessage);
            // FillTableFromXml returns -2 when the overview file is missing; any other value is
            // the column count, zero or more.
            if (FillTableFromXml(OverviewItemsXml, true) < 0)
            {
                return false;
            }

            string sRecordStatus;
            bool bHomogenous = IsHomogenous(out sRecordStatus);
            onDestructionListProgressChange(93, sGeneratingDisposalMessage);
            bool bCreated = true;
            try
            {
                if (bHomogenous)
                {
                    // With a single relation type, no key tables are needed: null filters make the
                    // writers include every row.
                    if (string.Compare(sRecordStatus, "RETAINED") == 0) // RETAINED - all selected to be retained.
                    {
                        if (GenerateExcelDisposalList)
                        {
                            bCreated = CreateExcel(RetainListExcel, RETAIN_TITLE, null, null);
                            onDestructionListProgressChange(95, sGeneratingDisposalMessage);
                            // The empty disposal list also decides the result here, unlike the
                            // empty retain list in the branch below.
                            bCreated = CreateEmptyListExcelFile(DestructionListExcel, DISPOSAL_TITLE, DISPOSAL_EMPTY) && bCreated;
                        }
                        else
                        {
                            bCreated = CreatePdf(RetainListPdf, RETAIN_TITLE, null, null);
                            this.onDestructionListProgressChange(95, sGeneratingDisposalMessage);
                            bCreated = CreateEmptyListPdfFile(DestructionListPdf, DISPOSAL_TITLE, DISPOSAL_EMPTY) && bCreated;
                        }
                    }
                    else
                    {
                        if (GenerateExcelDisposalList)
                        {
                            bCreated = CreateExcel(DestructionListExcel, DISPOSAL_TITLE, null, null);
                            onDestructionListProgressChange(95, sGeneratingDisposalMessage);
                            CreateEmptyListExcelFile(RetainListExcel, RETAIN_TITLE, RETAIN_EMPTY);
                        }
                        else
                        {
                            bCreated = CreatePdf(DestructionListPdf, DISPOSAL_TITLE, null, null);
                            onDestructionListProgressChange(95, sGeneratingDisposalMessage);
                            CreateEmptyListPdfFile(RetainListPdf, RETAIN_TITLE, RETAIN_EMPTY);
                        }
                    }
                }
                else
                {
                    // Keys are split by relation type into two tables named RETAIN and DISPOSE in
                    // one DataSet. Each list is then filtered by its own table, with the other
                    // table as exclusions.
                    string sqlRetainedKeys = string.Format("SELECT CHILD_KEY AS ITEM_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND RELTYPE_KEY = {1}", Application.DataConn.SqlEncode(ItemKey), "'RETAINED'");
                    string sqlSelectedKeys = string.Format("SELECT CHILD_KEY AS ITEM_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND RELTYPE_KEY = {1}", Application.DataConn.SqlEncode(ItemKey), "'SELECTED'");
                    DataSet dsKeys = new DataSet();
                    onDestructionListProgressChange(90, sGeneratingDisposalMessage);
                    Application.DataConn.SqlQuery(sqlRetainedKeys, dsKeys, "RETAIN", Index.IX_ITEMREL_PARENT_CHILD_RELTYPE);
                    onDestructionListProgressChange(92, sGeneratingDisposalMessage);
                    Application.DataConn.SqlQuery(sqlSelectedKeys, dsKeys, "DISPOSE", Index.IX_ITEMREL_PARENT_CHILD_RELTYPE);
                    if (dsKeys.Tables.Count > 0)
                    {
                        if (GenerateExcelDisposalList)
                        {
                            bCreated = CreateExcel(RetainListExcel, RETAIN_TITLE, dsKeys.Tables["RETAIN"], dsKeys.Tables["DISPOSE"]);
                            onDestructionListProgressChange(93, sGeneratingDisposalMessage);
                            bCreated = CreateExcel(DestructionListExcel, DISPOSAL_TITLE, dsKeys.Tables["DISPOSE"], dsKeys.Tables["RETAIN"]) && bCreated;
                            onDestructionListProgressChange(95, sGeneratingDisposalMessage);
                        }
                        else
                        {
                            bCreated = CreatePdf(RetainListPdf, RETAIN_TITLE, dsKeys.Tables["RETAIN"], dsKeys.Tables["DISPOSE"]);
                            onDestructionListProgressChange(93, sGeneratingDisposalMessage);
                            bCreated = CreatePdf(DestructionListPdf, DISPOSAL_TITLE, dsKeys.Tables["DISPOSE"], dsKeys.Tables["RETAIN"]) && bCreated;
                            onDestructionListProgressChange(95, sGeneratingDisposalMessage);
                        }
                    }
                }
                // The return value is true only when the writers counted above succeeded and no
                // exception occurred.
                bResult = bCreated;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bResult;
        }

        #region "Confirming"
        /// <summary>
        /// Confirms all items of the destruction list. Returns the number of processed items.
        /// </summary>
        public int ConfirmListItems(string sBgRequestKey)
        {
            // Archives each listed item and links it to this list as SELECTED, resuming at the row
            // stored in the progress data. It counts every row whose item could be loaded and was
            // not skipped by type. After an exception the count is negated, so 40 rows done and
            // then a failure give -40. Confirm runs it on the confirmed clone.
            int iReturn = 0;
            try
            {
                ForceImmediateSearchUpdates(true);
                // read items from XML
                FillTableFromXml(OverviewItemsXml, false);
                // The table is filled without field columns: LEVEL, ITEM_KEY and ITEMTYPE only. A
                // missing overview leaves it empty or null and nothing is done.
                if (m_dtXml != null && m_dtXml.Rows.Count > 0)
                {
                    int iCount = 0, iTotal = m_dtXml.Rows.Count;
                    string strAssetName = Application.LoadString("PROCESSING_DISPOSAL");
                    SetBgRequestKeyAndProgressData(sBgRequestKey);
                    // A fresh request records the total. A resumed one starts at the stored row,
                    // so 500 rows with 120 done earlier restart at row 120.
                    if (m_ProgressData.IsEmpty)
                    {
                        m_ProgressData.TotalRows = iTotal;
                    }
                    else
                    {
                        iCount = m_ProgressData.CurrentRow;
                    }
                    for (int i = iCount; i < iTotal && !ShouldAbort; i++)
                    {
                        DataRow dr = m_dtXml.Rows[i];
                        // The stored position advances before the row is processed and is saved
                        // after it, so a restart does not repeat a row that has already been
                        // handled.
                        m_ProgressData.CurrentRow++;
                        iCount++;
                        onDestructionListProgressChange((iCount * 100) / iTotal, string.Format(strAssetName, iCount, iTotal));
                        IGaltaNia diCurDI = GaltaNia.GetIGaltaNiaFromExpiringCache(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), Application);
                        // The item is loaded through GaltaNia's expiring cache; a null result is
                        // neither counted nor processed.
                        if (diCurDI != null)
                        {
                            // Don't proccess disposal list item if its item type is not Address/Contact/Folder/Document
                            if ("ADDRESS|CONTACT|DOCUMENT|FOLDER".IndexOf(diCurDI.ItemType) == -1)
                            {
                                // Item types not found in the pipe-joined string of the four types
                                // are skipped.
                                continue;
                            }
                            // First archive then link with disposal items.
                            if (diCurDI.Archive(true))
                            {
                                // Linking happens only after archiving succeeds. A row whose
                                // archiving fails is still counted below.
                                diCurDI.LinkItemByKey(ItemKey, "SELECTED", true, false);
                                if (Application.Config.AuditEnabled(Dorneno.DornenoApp.App.AuditType.Logical))
                                {
                                    Application.AuditRecord("ITEM", diCurDI.ItemKey, Dorneno.DornenoApp.App.AuditType.Logical, string.Empty, Index.IX_AUDIT_TYPE_KEY_USERSYSDATETIME, "<LinkedWithDisposalList>" + this.ListName + "</LinkedWithDisposalList>\r\n<ListKey>" + this.ItemKey + "</ListKey>", true);
                                }
                                // Committed before the folder's documents are collected, so the
                                // archive flag and the link are stored first.
                                diCurDI.Commit();
                                if (string.Compare(diCurDI.ItemType, "FOLDER", true) == 0)
                                {
                                    lstSelectedFolders.Add(diCurDI.ItemKey);
                                    // Add all linked documents to the folder into lstDocumentsLinkedWithFolder.
                                    string[] keys = diCurDI.GetRelItemKeys("DOCUMENT", "FOLDERDOC1", true);
                                    // Documents linked to selected folders are handled afterwards
                                    // by ProcessLinkedDocument(true).
                                    if (keys != null && keys.Length > 0)
                                    {
                                        foreach (string key in keys)
                                        {
                                            if (!lstDocumentsLinkedWithFolder.Contains(key))
                                            {
                                                lstDocumentsLinkedWithFolder.Add(key);
                                            }
                                        }
                                    }
                                }
                            }
                            iReturn++;
                        }
                        UpdateBgRequestProgressData();
                    }
                    // Archive the documents linked with the folder which are going to destruct
                    ProcessLinkedDocument(/*bArchive*/true);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                iReturn *= -1;
            }
            finally
            {
                // Runs in finally so the search and queuing settings are restored even after an
                // exception.
                ForceImmediateSearchUpdates(false);
            }
            return iReturn;
        }

        /// <summary>
        /// Reports the progress of processing the documents linked with the folders.
        /// </summary>
        private void ProcessLinkedDocumentProgressChange(int iProcessedCount)
        {
            // Converts a processed count to a percentage, clamping it to 0 through the total
            // first; 30 of 120 gives 25. Nothing is reported when the total is zero, which also
            // avoids dividing by zero.
            try
            {
                if (ProcessLinkedDocumentTotal > 0)
                {
                    if (iProcessedCount < 0)
                    {
                        iProcessedCount = 0;
                    }
                    if (iProcessedCount > ProcessLinkedDocumentTotal)
                    {
                        iProcessedCount = ProcessLinkedDocumentTotal;
                    }
                    int iPercent = (iProcessedCount * 100) / ProcessLinkedDocumentTotal;
                    onDestructionListProgressChange(iPercent, string.Format(ProcessLinkedDocumentFormat, iProcessedCount, ProcessLinkedDocumentTotal));
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// This is a very slow process. It is used to process documents which are not found in the destruction list but are linked with a folder in the destruction list.
        /// If the folder is going to be destructed, this document has to be destructed along with the folder
        /// If the folder is going to be retained, this document has to be retained as well.
        /// </summary>
        /// <param name="bArchiveItem">The flag to determine whether the documents will be archived or retained</param>
        private void ProcessLinkedDocument(bool bArchiveItem)
        {
            // Acts only when the list's ItemType2 is FOLDER. A collected document whose archive
            // state differs from the target is processed when it has exactly one folder that was
            // selected, or, when retaining, whenever it has folders. When archiving, every one of
            // its folders must be selected or already archived; a document in selected folder A
            // and unarchived folder B is left alone.
            try
            {
                // Search the folders which are linked to this documents. If all linked folders are to be destruct, then this document is to be destruct as well.
                // Otherwise we have to retain it.
                bool bIsTypeFolder = string.Compare(ItemType2, "FOLDER", true) == 0;
                // For other list types the collected documents are ignored.
                if (!bIsTypeFolder)
                {
                    return;
                }
                ProcessLinkedDocumentTotal = lstDocumentsLinkedWithFolder.Count;
                ProcessLinkedDocumentFormat = Application.LoadString("DISPOSAL_FINISHING");
                int iProcessedCount = 0;
                IGaltaNia diDocument = null, diFolder = null;
                // The relation type written for each processed document matches the direction of
                // the run.
                string strOperationInFolder = bArchiveItem ? "SELECTED" : "RETAINED";
                foreach (string docKey in lstDocumentsLinkedWithFolder)
                {
                    ProcessLinkedDocumentProgressChange(iProcessedCount);
                    bool bFolderFound = false;
                    diDocument = GaltaNia.GetIGaltaNiaFromKey(docKey, Application, "DOCUMENT");
                    // Documents already in the target state are skipped, and so are documents that
                    // cannot be loaded.
                    if (diDocument != null && diDocument.IsArchived != bArchiveItem)
                    {
                        if (bIsTypeFolder)
                        {
                            string[] folderKeys = diDocument.GetRelItemKeys("FOLDER", "FOLDERDOC1", false);
                            if (folderKeys != null && folderKeys.Length > 0)
                            {
                                // A single folder that is in the selected set is enough on its
                                // own, whichever direction the run goes.
                                if (folderKeys.Length == 1 && lstSelectedFolders.Contains(folderKeys[0]))
                                {
                                    bFolderFound = true;
                                }
                                else
                                {
                                    if (!bArchiveItem)
                                    {
                                        bFolderFound = true;
                                    }
                                    else
                                    {
                                        bFolderFound = true;
                                        foreach (string fdKey in folderKeys)
                                        {
                                            // Abort is checked for each folder. Returning here
                                            // still runs the finally block, which reports the
                                            // phase as complete.
                                            if (ShouldAbort)
                                            {
                                                return;
                                            }
                                            diFolder = GaltaNia.GetIGaltaNiaFromKey(fdKey, Application, "FOLDER");
                                            if (diFolder != null)
                                            {
                                                if (!lstSelectedFolders.Contains(fdKey))
                                                {
                                                    // A folder outside the selected set blocks archiving
                                                    // unless it was archived in an earlier job.
                                                    if (!bArchiveItem || !diFolder.IsArchived) // Archiving document links to a folder which might have been archived in a previous archiving job.
                                                    {
                                                        bFolderFound = false;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                if (bFolderFound)
                                {
                                    string strNotificationInHistory = "<LinkedWithDisposalList>" + ListName + "</LinkedWithDisposalList>\r\n<ListKey>" + ItemKey + "</ListKey>";
                                    // The history message names this list and its key for the
                                    // audit record written in ProcessItem.
                                    ProcessItem(diDocument, bArchiveItem, strOperationInFolder, strNotificationInHistory);
                                }
                            }
                        }
                    }
                    // Counted for skipped documents too, so the progress reaches the total.
                    iProcessedCount++;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                // Reports the full total at the end, even after an abort or exception, so the
                // progress reaches 100%.
                ProcessLinkedDocumentProgressChange(ProcessLinkedDocumentTotal);
                GC.Collect();
            }
        }

        /// <summary>
        /// Archives the document and creates a link between it and the disposal list item.
        /// </summary>
        private void ProcessItem(IGaltaNia di, bool bArchive, string sOperation, string sHistoryMsg)
        {
            // Archives or unarchives the item. Only if that succeeds does it link the item as
            // sOperation (when archiving) or change its existing relation type (when retaining),
            // write the audit record and commit. Exceptions are traced so the caller's loop goes
            // on.
            try
            {
                if (di.Archive(bArchive))
                {
                    if (bArchive)
                    {
                        di.LinkItemByKey(ItemKey, sOperation, true, false);
                    }
                    else
                    {
                        di.UpdateRelType(ItemKey, sOperation, true);
                    }
                    if (Application.Config.AuditEnabled(Dorneno.DornenoApp.App.AuditType.Logical))
                    {
                        Application.AuditRecord("ITEM", di.ItemKey, Dorneno.DornenoApp.App.AuditType.Logical, string.Empty, Index.IX_AUDIT_TYPE_KEY_USERSYSDATETIME, sHistoryMsg, true);
                    }
                    di.Commit();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        #endregion
        #region "Pdf creation"
        /// <summary>
        /// Create destruction list or retain list depending on the status.
        /// </summary>
        private bool CreatePdf(string sOutputPath, string sTitleID, DataTable dtFilterKeys, DataTable dtOtherKeys)
        {
            // Writes a titled PDF of the whole m_dtXml table, starting at row 0 and level 0 with
            // the parent counted as included. Null key tables include every row. The document is
            // closed in finally so the file is finished even when rendering fails, and the result
            // is then false.
            bool bReturn = false;
            Document document = null;
            try
            {
                OpenPdf(sOutputPath, sTitleID, out document);
                int iRow = 0;
                PdfPTable pdfTable = DataTableToPdf(m_dtXml, 0, ref iRow, ref dtFilterKeys, ref dtOtherKeys, true);
                document.Add(pdfTable);
                bReturn = true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            finally
            {
                if (document != null && document.IsOpen())
                {
                    document.Close();
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Writes a PDF with the title and one bold 10-point message line. It returns false at once
        /// for a null or empty file name, for example a retain path before Generated status.
        /// </summary>
        private bool CreateEmptyListPdfFile(string sFileName, string sTitleID, string sMessageId)
        {
            bool bReturn = false;
            if (sFileName == null || sFileName.Length == 0)
            {
                return false;
            }
            Document document = null;
            try
            {
                OpenPdf(sFileName, sTitleID, out document);
                // add a message for no items to disposal
                string sText = Application.LoadString(sMessageId);
                Font normfont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 10);
                document.Add(new Paragraph(sText, normfont));
                bReturn = true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            finally
            {
                if (document != null && document.IsOpen())
                {
                    document.Close();
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Creates or overwrites the file, binds a PDF writer to it, sets metadata and A4
        /// landscape, and opens the document. Open is needed before Add, which the callers rely on.
        /// The title is the loaded text, with " - " and the list name appended when a name is set.
        /// </summary>
        private void OpenPdf(string sFileName, string sTitleID, out Document doc)
        {
            doc = new Document();
            PdfWriter.GetInstance(doc, new FileStream(sFileName, FileMode.Create));
            string sTitle = Application.LoadString(sTitleID);
            if (ListName.Length > 0)
            {
                sTitle = sTitle + " - " + ListName;
            }
            doc.AddTitle(sTitle);
            doc.AddAuthor("Dorneno Document");
            doc.SetPageSize(PageSize.A4.Rotate());
            doc.Open();
            Font f = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 20);
            doc.Add(new Phrase(sTitle, f));
        }

        /// <summary>
        /// Rebuilds m_dtXml from an overview file and returns the highest column count reached, or
        /// -2 when the file does not exist. With bAddItemFields each row gets LEVEL, ITEM_KEY and
        /// encoded field values; without it, LEVEL, ITEM_KEY and ITEMTYPE only. An existing table
        /// is cleared rather than replaced.
        /// </summary>
        private int FillTableFromXml(string sXmlFile, bool bAddItemFields)
        {
            if (!DornenoFso.FileExists(sXmlFile))
            {
                return -2;
            }

            if (m_dtXml != null)
            {
                m_dtXml.Rows.Clear();
                m_dtXml.Columns.Clear();
            }
            else
            {
                m_dtXml = new DataTable();
            }
            int iMaxCols = 0;
            m_dtXml.Columns.Add("LEVEL");
            m_dtXml.Columns.Add("ITEM_KEY");
            if (!bAddItemFields)
            {
                m_dtXml.Columns.Add("ITEMTYPE");
            }
            XmlReaderSettings xrsSettings = new XmlReaderSettings();
            xrsSettings.IgnoreWhitespace = true;
            using (StreamReader sr = DornenoGlobal.OpenStreamReaderWithEncoding(sXmlFile))
            {
                using (XmlReader xr = XmlReader.Create(sr, xrsSettings))
                {
                    // Positions the reader on the first ITEM element, where AddLevel starts
                    // reading level 0.
                    xr.ReadToDescendant("ITEM");
                    string sType = this.SelectionType;
                    // This selection type is stored under DOCUMENT in the layout, so lookups for
                    // level 0 use that type.
                    if (string.Compare("EXCLUSIVEDOCUMENTOVERVIEW", this.SelectionType, true) == 0)
                    {
                        sType = "DOCUMENT";
                    }
                    AddLevel(0, sType, ref iMaxCols, xr, bAddItemFields);
                    xr.Close();
                }
            }
            return iMaxCols;
        }
        /// <summary>
        /// Streams one nesting level of items into m_dtXml and recurses for each nested ITEMS
        /// element, passing its TYPE attribute and the next level number. A parent row is added
        /// when its ITEMS child begins, so the parent always comes before its children in the
        /// table. iCurMax tracks the column of the current field: 2 after ITEM, 3 for the first
        /// field, and so on.
        /// </summary>
        private void AddLevel(int iLevel, string sType, ref int iMaxCols, XmlReader xr, bool bAddItemFields)
        {
            int iCurMax = 0;
            int iColWidth = -1;
            string sColumnLabel = string.Empty;

            DataRow dr = null;
            bool bNotAddedDataRow = false;
            // Tracks whether the current field element produced text, so an empty field still gets
            // its label written at its end tag.
            bool bFieldContentAdded = false; // For tricky tables
            while (!xr.EOF)
            {
                switch (xr.NodeType)
                {
                    case XmlNodeType.Element:
                        bFieldContentAdded = false;
                        if (xr.LocalName == "ITEMS")
                        {
                            // Adding the parent here, before its children, keeps the table in
                            // document order; the flag stops the ITEM end tag from adding it a
                            // second time.
                            m_dtXml.Rows.Add(dr);
                            bNotAddedDataRow = true;
                        }
                        if (xr.LocalName == "ITEM_KEY" || xr.LocalName == "PARENT_KEY")
                        {
                            // Keys are taken from the KEY attribute of ITEM, so these elements are
                            // skipped and take up no column.
                            xr.Skip();
                        }
                        else if (xr.IsEmptyElement)
                        {
                            if (xr.LocalName != "ITEMS")
                            {
                                // An empty field element still takes a column, so the fields after
                                // it keep their positions.
                                iCurMax++;
                            }
                            xr.Skip();
                        }
                        else
                        {
                            if (xr.LocalName == "ITEMS")
                            {
                                string sNewType = "";
                                if (xr.MoveToAttribute("TYPE"))
                                {
                                    sNewType = xr.Value;
                                }
                                xr.ReadStartElement();

                                AddLevel(iLevel + 1, sNewType, ref iMaxCols, xr, bAddItemFields);
                            }
                            else
                            {
                                if (xr.LocalName != "ITEM")
                                {
                                    iColWidth = -1;
                                    sColumnLabel = string.Empty;
                                    try
                                    {
                                        // Width and label come from the layout entry with the same
                                        // item type and level, using the upper-cased element name.
                                        // A failed lookup or parse leaves -1 and an empty label.
                                        XmlNode xn = LayoutXmlDom.SelectSingleNode(string.Format("/QUERIES/ITEM[@ITEMTYPE='{0}' and @LEVEL='{1}']/{2}/@WIDTH", sType, iLevel, xr.LocalName.ToUpper()));
                                        if (xn != null)
                                        {
                                            iColWidth = int.Parse(xn.Value);
                                        }
                                        XmlNode xn2 = LayoutXmlDom.SelectSingleNode(string.Format("/QUERIES/ITEM[@ITEMTYPE='{0}' and @LEVEL='{1}']/{2}/@LABEL", sType, iLevel, xr.LocalName.ToUpper()));
                                        if (xn2 != null)
                                        {
                                            sColumnLabel = xn2.Value;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Trace.WriteLine(ex);
                                    }
                                    iCurMax++;
                                }
                                else
                                {
                                    // Starts a new row for the item. Its level goes to column 0
                                    // and its KEY attribute to column 1; without field columns the
                                    // item type goes to column 2.
                                    dr = m_dtXml.NewRow();
                                    dr[0] = iLevel;
                                    if (xr.MoveToAttribute("KEY"))
                                    {
                                        dr[1] = xr.Value;
                                    }
                                    if (!bAddItemFields)
                                    {
                                        dr[2] = sType;
                                    }
                                    iCurMax = 2;
                                }
                                xr.ReadStartElement();
                            }
                        }
                        break;
                    case XmlNodeType.Text:
                        if (bAddItemFields)
                        {
                            // Text is stored only when field columns are wanted; otherwise it is
                            // skipped.
                            AddValueToDataRow(xr.Value, iCurMax, iColWidth, sColumnLabel, dr);
                            bFieldContentAdded = true;
                        }
                        xr.Skip();
                        break;
                    case XmlNodeType.EndElement:
                        if (xr.LocalName == "ITEM")
                        {
                            if (bAddItemFields)
                            {
                                // Columns are added as soon as a longer row appears, so every row
                                // fits the widest item seen so far, across all levels.
                                if (iCurMax > iMaxCols)
                                {
                                    iMaxCols = iCurMax;
                                    while (m_dtXml.Columns.Count < iMaxCols)
                                    {
                                        m_dtXml.Columns.Add();
                                    }
                                }
                            }
                            iCurMax = 0;
                            if (!bNotAddedDataRow)
                            {
                                m_dtXml.Rows.Add(dr);
                            }
                            bNotAddedDataRow = false;
                            // Moves on to the next sibling ITEM. When there is none, the reader
                            // stops at the parent's end tag, which the ITEMS branch below uses to
                            // return.
                            xr.ReadToNextSibling("ITEM");
                        }
                        else if (xr.LocalName == "ITEMS")
                        {
                            // Consumes the end of ITEMS and returns to the parent level's loop.
                            xr.ReadEndElement();
                            return;
                        }
                        else
                        {
                            // A field with no text but a layout label still writes an empty value,
                            // so the header row can show the label.
                            if (!bFieldContentAdded && iCurMax > 0 && !string.IsNullOrEmpty(sColumnLabel))
                            {
                                AddValueToDataRow(string.Empty, iCurMax, iColWidth, sColumnLabel, dr);
                            }
                            xr.ReadEndElement();
                        }
                        break;
                    default:
                        xr.Skip();
                        break;
                }
            }
        }
        private void AddValueToDataRow(string sValue, int iCurMax, int iColWidth, string sColumnLabel, DataRow dr)
        {
            while (m_dtXml.Columns.Count < iCurMax)
            {
                m_dtXml.Columns.Add();
            }
            if (iColWidth != -1)
            {
                sValue = sValue + '\u0002' + iColWidth.ToString();
            }
            sValue = sValue + '\u0002' + sColumnLabel; // Always output the column label.
            dr[iCurMax - 1] = sValue;
        }
        /// <summary>
        /// Renders one level as a PDF table without the LEVEL and ITEM_KEY columns, taking widths
        /// and headers from row iRow. When key tables are given, each row at this level is included
        /// if its key is in dtFilterKeys, excluded if it is in dtOtherKeys, and otherwise follows
        /// bParentIncluded. A deeper row starts a nested table that inherits the decision made for
        /// the last row at this level.
        /// </summary>
        private PdfPTable DataTableToPdf(DataTable dtData, int iLevel, ref int iRow, ref DataTable dtFilterKeys, ref DataTable dtOtherKeys, bool bParentIncluded)
        {
            Font normfont = GetFontStyle(iLevel, "BODYFONT");
            PdfPTable pdfTable = new PdfPTable(dtData.Columns.Count - 2);
            pdfTable.DefaultCell.Border = 0;
            pdfTable.SplitLate = false; // allow large entries to drop to next page in case they don't fit on one page
            int[] iCellWidths = new int[dtData.Columns.Count - 2];
            int iTotalWidth = 0;
            int iColumn;
            bool bIncludeRecord = bParentIncluded;
            for (iColumn = 2; iColumn < dtData.Columns.Count; iColumn++)
            {
                try
                {
                    // Reads part 1 of the first row's values as the column width. When no width
                    // was stored, part 1 is the label, the parse fails, and the column keeps width
                    // 0.
                    string strDisplayHeader = DornenoGlobal.ConvertNullAndTrim(dtData.Rows[iRow][iColumn]);
                    if (strDisplayHeader.IndexOf('\u0002') != -1)
                    {
                        string[] arValueLabel = strDisplayHeader.Split('\u0002');
                        iCellWidths[iColumn - 2] = int.Parse(arValueLabel[1]);
                        iTotalWidth += iCellWidths[iColumn - 2];
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
            }
            if (iTotalWidth > 0)
            {
                for (iColumn = 0; iColumn < iCellWidths.Length; iColumn++)
                {
                    if (iCellWidths[iColumn] > 0)
                    {
                        // Widths are scaled against the total and then raised to the minimum. With
                        // widths 200 and 300 (total 500), 200 becomes 40 and 300 becomes 60, and
                        // both are raised to 100.
                        iCellWidths[iColumn] = (iCellWidths[iColumn] * FIELD_MINWIDTH) / iTotalWidth;
                        if (iCellWidths[iColumn] < FIELD_MINWIDTH)
                        {
                            iCellWidths[iColumn] = FIELD_MINWIDTH;
                        }
                    }
                }
                pdfTable.SetWidths(iCellWidths);
            }
            WriteColumnHeaderRow(dtData, iLevel, iRow, pdfTable);
            for (iRow = iRow; iRow < dtData.Rows.Count; iRow++)
            {
                int iNewLevel = DornenoGlobal.ConvertNullToInt32(dtData.Rows[iRow]["LEVEL"]);
                // A shallower level belongs to an ancestor, so this call ends and the caller
                // handles the row.
                if (iNewLevel < iLevel)
                {
                    break;
                }
                bool IsSelectedRecord = false;
                if (dtFilterKeys != null && iNewLevel == iLevel)
                {
                    string sCurKey = DornenoGlobal.ConvertNullAndTrim(dtData.Rows[iRow]["ITEM_KEY"]);
                    if (dtFilterKeys.Select("ITEM_KEY = " + Application.DataConn.SqlEncode(sCurKey)).Length > 0)
                    {
                        IsSelectedRecord = true; // Selected to destruct
                    }
                    else if (dtOtherKeys.Select("ITEM_KEY = " + Application.DataConn.SqlEncode(sCurKey)).Length > 0)
                    {
                        IsSelectedRecord = false; // Selected to retain
                    }
                    else
                    {
                        IsSelectedRecord = bParentIncluded;
                    }
                    // Remembered so the nested table for this row's children inherits whether the
                    // row itself was included.
                    bIncludeRecord = IsSelectedRecord;
                }
                else
                {
                    // Rows deeper than this level, and all rows when there are no key tables, pass
                    // here; the nested call filters its own level.
                    IsSelectedRecord = true;
                }
                if (IsSelectedRecord)
                {
                    if (iNewLevel > iLevel)
                    {
                        // A blank first cell followed by a nested table spanning the remaining
                        // columns indents the children under their parent row.
                        pdfTable.AddCell(pdfTable.DefaultCell); // add blank cell that is same as the first
                        pdfTable.DefaultCell.Colspan = pdfTable.NumberOfColumns - 1;
                        // The nested call moves iRow past every row of the deeper level and
                        // returns it on the last row it used.
                        PdfPTable subTable = DataTableToPdf(dtData, iNewLevel, ref iRow, ref dtFilterKeys, ref dtOtherKeys, bIncludeRecord);
                        pdfTable.AddCell(subTable);
                        pdfTable.DefaultCell.Colspan = 1;
                    }
                    else
                    {
                        for (iColumn = 2; iColumn < dtData.Columns.Count; iColumn++)
                        {
                            string strDisplayValue = DornenoGlobal.ConvertNullAndTrim(dtData.Rows[iRow][iColumn]);
                            ExtractValue(ref strDisplayValue);
                            pdfTable.AddCell(new Phrase(strDisplayValue, normfont));
                        }
                    }
                }
            }
            // Steps back one row because the caller's loop increments iRow after this call
            // returns.
            iRow = iRow - 1;
            return pdfTable;
        }

        /// <summary>
        /// Produces tab-separated text by the same level walk and the same include rules as
        /// DataTableToPdf. Each deeper level is indented by two more tabs. iColumn holds the row
        /// index here. The line feed and indent are written before the level and filter checks, so
        /// skipped rows, and the row that ends a level, still leave an indented empty line.
        /// </summary>
        private StringBuilder DataTableToExcel(DataTable dtData, int iLevel, ref int iRow, ref DataTable dtFilterKeys, ref DataTable dtOtherKeys, bool bParentIncluded, string sTabPrefix = "")
        {
            StringBuilder sbCsvExcelData = new StringBuilder();
            int iColumn = 0;
            bool bIncludeRecord = bParentIncluded;
            string colHeaders = WriteHeaderToExcel(dtData, iRow);
            sbCsvExcelData.Append(sTabPrefix);
            sbCsvExcelData.Append(colHeaders);

            for (iColumn = iRow; iColumn < dtData.Rows.Count; iColumn++)
            {
                sbCsvExcelData.Append("\n" + sTabPrefix);
                int iNewLevel = DornenoGlobal.ConvertNullToInt32(dtData.Rows[iColumn]["LEVEL"]);
                if (iNewLevel < iLevel)
                {
                    break;
                }
                bool IsSelectedRecord = false;
                if (dtFilterKeys != null && iNewLevel == iLevel)
                {
                    string sCurKey = DornenoGlobal.ConvertNullAndTrim(dtData.Rows[iColumn]["ITEM_KEY"]);
                    if (dtFilterKeys.Select("ITEM_KEY = " + Application.DataConn.SqlEncode(sCurKey)).Length > 0)
                    {
                        IsSelectedRecord = true; // Selected to destruct
                    }
                    else if (dtOtherKeys.Select("ITEM_KEY = " + Application.DataConn.SqlEncode(sCurKey)).Length > 0)
                    {
                        IsSelectedRecord = false; // Selected to retain
                    }
                    else
                    {
                        IsSelectedRecord = bParentIncluded;
                    }
                    bIncludeRecord = IsSelectedRecord;
                }
                else
                {
                    IsSelectedRecord = true;
                }
                if (IsSelectedRecord)
                {
                    if (iNewLevel > iLevel)
                    {
                        // The nested call consumes the rows of the deeper level and leaves iColumn
                        // on the last one, so the loop continues after them.
                        StringBuilder sbSubRows = DataTableToExcel(dtData, iNewLevel, ref iColumn, ref dtFilterKeys, ref dtOtherKeys, bIncludeRecord, sTabPrefix + "\t\t");
                        sbCsvExcelData.Append(sbSubRows);

                    }
                    else
                    {
                        for (int i = 2; i < dtData.Columns.Count; i++)
                        {
                            string strDisplayValue = DornenoGlobal.ConvertNullAndTrim(dtData.Rows[iColumn][i]);
                            ExtractValue(ref strDisplayValue);
                            // Each value ends with a tab, so every data line has a trailing tab.
                            sbCsvExcelData.Append(strDisplayValue + "\t");
                        }
                    }
                }
            }
            // Steps back one row for the same reason as in DataTableToPdf.
            iRow = iColumn - 1;
            return sbCsvExcelData;
        }
        /// <summary>
        /// Writes the title line and the tab-separated data to a file with the .CSV extension
        /// beside the target, moves it onto the target path, then converts it in place to xlsx. It
        /// returns false without writing anything when m_dtXml is null or empty. Null key tables
        /// include every row.
        /// </summary>
        private bool CreateExcel(string sOutputPath, string sTitleID, DataTable dtFilterKeys, DataTable dtOtherKeys)
        {
            bool bReturn = false;
            try
            {
                string tempCsvFile;
                // Built by replacing the extension text in the full path, giving for example
                // "key.CSV" next to "key.xlsx".
                tempCsvFile = sOutputPath.Replace(Path.GetExtension(sOutputPath), ".CSV");
                if (m_dtXml != null && m_dtXml.Rows.Count > 0)
                {
                    int iRow = 0;
                    StringBuilder CsvExcelData = DataTableToExcel(m_dtXml, 0, ref iRow, ref dtFilterKeys, ref dtOtherKeys, true);
                    if (!string.IsNullOrEmpty(CsvExcelData.ToString()))
                    {
                        string sTitle = Application.LoadString(sTitleID);
                        if (ListName.Length > 0)
                        {
                            sTitle = sTitle + " - " + ListName;
                        }
                        using (StreamWriter sw = new StreamWriter(tempCsvFile, false, Encoding.UTF8))
                        {
                            sw.Write(sTitle + "\n");
                            sw.Write(CsvExcelData.ToString());
                            sw.Close();
                        }

                        DornenoFso.MoveFile(tempCsvFile, sOutputPath);
                        Trace.WriteLine("Converting CSV to xlsx...");
                        // Conversion is given the user's language and the configured US-locale
                        // setting, which can affect how values are read.
                        DornenoRpt.CreateXlsxFromCsv(sOutputPath, Application.User.Language, Application.Config.USLocale, null);
                        bReturn = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return bReturn;
        }

        /// <summary>
        /// Writes a two-line tab-separated file with the title and the localized message, then
        /// converts it to xlsx in the same way as CreateExcel. It returns false at once for a null
        /// or empty file name.
        /// </summary>
        private bool CreateEmptyListExcelFile(string sFileName, string sTitleID, string sMessageId)
        {
            bool bReturn = false;
            if (sFileName == null || sFileName.Length == 0)
            {
                return false;
            }
            try
            {
                string strCsvData = Application.LoadString(sMessageId);
                string tempCsvFile = sFileName.Replace(Path.GetExtension(sFileName), ".CSV");
                string sTitle = Application.LoadString(sTitleID);
                if (ListName.Length > 0)
                {
                    sTitle = sTitle + " - " + ListName;
                }
                strCsvData = sTitle + "\n" + strCsvData;
                using (StreamWriter sw = new StreamWriter(tempCsvFile, false, Encoding.UTF8))
                {
                    sw.Write(strCsvData);
                    sw.Close();
                }
                bReturn = true;
                DornenoFso.MoveFile(tempCsvFile, sFileName);
                Trace.WriteLine("Converting CSV to xlsx...");
                DornenoRpt.CreateXlsxFromCsv(sFileName, Application.User.Language, Application.Config.USLocale, null);
                bReturn = true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return bReturn;
        }

        /// <summary>
        /// Starts from Helvetica 9 and overrides family, size, bold and italic from the first
        /// layout ITEM with the given level, whatever its item type. If there is no match the
        /// defaults are kept. A missing attribute or an unparsable size stops the overrides at that
        /// point, and the font is returned as far as it was set.
        /// </summary>
        private Font GetFontStyle(int iLevel, string sFontType)
        {
            Font normfont = FontFactory.GetFont(FontFactory.HELVETICA, 9);
            try
            {
                XmlNode xn = LayoutXmlDom.SelectSingleNode(string.Format("/QUERIES/ITEM[@LEVEL='{0}']/{1}", iLevel, sFontType));
                string fontName = "Helvetica";
                string fontSize = "9";
                bool fontBold = false;
                bool fontItalic = false;
                if (xn != null)
                {
                    fontName = xn.Attributes["NAME"].Value;
                    fontSize = xn.Attributes["SIZE"].Value;
                    fontBold = DornenoGlobal.ConvertNullToBool(xn.Attributes["BOLD"].Value);
                    fontItalic = DornenoGlobal.ConvertNullToBool(xn.Attributes["ITALIC"].Value);
                }
                normfont.SetFamily(fontName);
                // float.Parse uses the current culture, so a size written with a different decimal
                // separator fails and leaves the default size.
                normfont.Size = float.Parse(fontSize);
                if (fontBold)
                {
                    // SetStyle replaces the style, so the italic call sets both flags when both are set.
                    normfont.SetStyle(Font.BOLD);
                }
                if (fontItalic)
                {
                    normfont.SetStyle(fontBold ? Font.BOLDITALIC : Font.ITALIC);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return normfont;
        }

        /// <summary>
        /// Adds one header cell per data column, using the label part of each value in row iRow and
        /// the level's header font. An exception stops the loop, leaving the header row short.
        /// </summary>
        private void WriteColumnHeaderRow(DataTable dtData, int iLevel, int iRow, PdfPTable pdfTable)
        {
            try
            {
                Font headerFont = GetFontStyle(iLevel, "HEADERFONT");
                for (int i = 2; i < dtData.Columns.Count; i++)
                {
                    string strDisplayHeader = DornenoGlobal.ConvertNullAndTrim(dtData.Rows[iRow][i]);
                    ExtractColumnLabel(ref strDisplayHeader);
                    pdfTable.AddCell(new Phrase(strDisplayHeader, headerFont));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Returns the labels from row iRow, each wrapped in double quotes and followed by a tab,
        /// or the part built so far if an exception occurs.
        /// </summary>
        private string WriteHeaderToExcel(DataTable dtData, int iRow)
        {
            string csvHeaders = string.Empty;
            try
            {
                for (int i = 2; i < dtData.Columns.Count; i++)
                {
                    string strDisplayHeader = DornenoGlobal.ConvertNullAndTrim(dtData.Rows[iRow][i]);
                    ExtractColumnLabel(ref strDisplayHeader);
                    csvHeaders = csvHeaders + "\"" + strDisplayHeader + "\"\t";
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return csvHeaders;
        }

        private void ExtractColumnLabel(ref string sValue)
        {
            try
            {
                if (sValue.IndexOf('\u0002') != -1)
                {
                    string[] arValueLabel = sValue.Split('\u0002');
                    sValue = arValueLabel[arValueLabel.Length - 1];
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Keeps the text before the first separator. In Excel mode it then replaces tabs and line
        /// breaks with spaces, so "a\tb" becomes "a b" and cannot split a cell or a row.
        /// </summary>
        private void ExtractValue(ref string sValue)
        {
            try
            {
                if (sValue.IndexOf('\u0002') != -1)
                {
                    sValue = sValue.Split('\u0002')[0];
                }
                if (GenerateExcelDisposalList && regxContainsCSVSpecialChars.IsMatch(sValue))
                {
                    sValue = regxContainsCSVSpecialChars.Replace(sValue, " ");
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }
        #endregion

        #region "Save to item and XML"
        /// <summary>
        /// Copies the list properties back into their columns. Each getter first loads its value
        /// from the row if not yet cached, so unchanged fields are written back as they were. A
        /// missing column throws, and the columns after it are then not written.
        /// </summary>
        private void SaveToItemDataRow()
        {
            try
            {
                ItemDataRow["TEXT1"] = ListName;
                ItemDataRow["ITEMTYPE_KEY2"] = SelectionType;
                ItemDataRow["NUM1"] = (int)Status;
                ItemDataRow["NUM2"] = (int)ApproveMethod;
                ItemDataRow["TEXT2"] = ApprovedBy;
                ItemDataRow["DATE1"] = DestructionDate;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Stores the fields in the row and the serialised definition in the memo, then commits. It
        /// returns false if any step throws.
        /// </summary>
        public bool SaveToItem()
        {
            try
            {
                SaveToItemDataRow();
                XmlDocument xd = ToXml();
                Memo = xd.OuterXml;
                Commit();
                return true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Builds the definition kept in the memo: a root element whose attributes hold the list
        /// fields, followed by the report's layout and query children, the document GenerateList
        /// parses back.
        /// </summary>
        private XmlDocument ToXml()
        {
            XmlDocument xdResult = new XmlDocument();
            XmlNode xnReport = xdResult.CreateElement("DornenoReport");
            xnReport.Attributes.Append(DornenoGlobal.CreateAttribute(ref xdResult, "ListName", ListName));
            xnReport.Attributes.Append(DornenoGlobal.CreateAttribute(ref xdResult, "SelectionType", SelectionType));
            xnReport.Attributes.Append(DornenoGlobal.CreateAttribute(ref xdResult, "Status", Status));
            xnReport.Attributes.Append(DornenoGlobal.CreateAttribute(ref xdResult, "ApproveMethod", ApproveMethod));
            xnReport.Attributes.Append(DornenoGlobal.CreateAttribute(ref xdResult, "ApprovedBy", ApprovedBy));
            xnReport.Attributes.Append(DornenoGlobal.CreateAttribute(ref xdResult, "DestructionDate", DestructionDate));
            Report.Layout.ToXml(ref xdResult, ref xnReport);
            Report.Query.ToXml(ref xdResult, ref xnReport);
            xdResult.AppendChild(xnReport);
            return xdResult;
        }
        #endregion

        #region "Approving"
        /// <summary>
        /// Goes through the Status setter, so the cache is updated and NUM1 is written when the
        /// column exists.
        /// </summary>
        public void SetStatus(int iValue)
        {
            Status = (ListStatus)iValue;
        }
        /// <summary>
        /// Checks if the list is authenticated according to the approval method.
        /// </summary>
        public bool IsListAuthenticated()
        {
            // Dual signature methods need at least two pipe-separated approvers, so "A|B" passes
            // and "A" does not. A scanned form needs any non-empty value. Every other method
            // returns false. A null approver text under a dual method throws, is traced, and gives
            // false.
            bool bResult = false;
            switch (ApproveMethod)
            {
                case ApprovalMethod.DualSignature:
                case ApprovalMethod.DualPortalSignature:
                    {
                        try
                        {
                            if (ApprovedBy.Split('|').Length >= 2)
                            {
                                bResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                        }
                        break;
                    }
                case ApprovalMethod.ScannedForm:
                    {
                        bResult = !string.IsNullOrEmpty(ApprovedBy);
                        break;
                    }
                default:
                    {
                        bResult = false;
                        break;
                    }
            }
            return bResult;
        }

        /// <summary>
        /// Sets the user name(s) of the approving portal user(s). 
        /// </summary>
        /// <returns>-1: Error, 0: Already authenticated, 1: Newly authenticated</returns>
        public int AuthenticateList(string sUserName, ApprovalMethod currentApprovalMethod)
        {
            // Adds one approver and returns 1 when the name is new, 0 when it is already listed
            // and -1 for an empty name or an error. The list is saved and set to Approved once
            // IsListAuthenticated is satisfied. For example, approvers "A" plus user "B" become
            // "A|B", and under a dual method the list becomes Approved.
            string sAuthUsers = string.Empty;
            bool bChanged = false;
            int iResult = -1;
            try
            {
                // A change of method discards earlier approvers, because names gathered under one
                // method do not count for another.
                if (currentApprovalMethod != ApproveMethod)
                {
                    ApprovedBy = string.Empty;
                    ApproveMethod = currentApprovalMethod;
                }
                sAuthUsers = ApprovedBy;
                sUserName = DornenoGlobal.ConvertNullAndTrim(sUserName);
                if (currentApprovalMethod == ApprovalMethod.DualPortalSignature)
                {
                    DornenoUser du = Application.User;
                    if (du == null || du.UserName != sUserName)
                    {
                        // Under the portal signature method the full name is recorded. The current
                        // user is used when the name matches; otherwise the named user is loaded.
                        du = new DornenoUser(Application, sUserName);
                    }
                    sUserName = du.FullName;
                }
                if (sUserName.Length > 0)
                {
                    if (sAuthUsers.Length <= 0)
                    {
                        ApprovedBy = sUserName;
                        bChanged = true;
                    }
                    else
                    {
                        // Wrapping both sides in pipes and upper-casing them compares whole names
                        // without regard to case, so "ann" matches "Ann" but not "Anna".
                        sAuthUsers = "|" + sAuthUsers.ToUpper() + "|";
                        if (sAuthUsers.IndexOf("|" + sUserName.ToUpper() + "|") < 0)
                        {
                            ApprovedBy = ApprovedBy + "|" + sUserName;
                            bChanged = true;
                        }
                        else
                        {
                            iResult = 0;
                        }
                    }
                    if (bChanged)
                    {
                        // Status changes only once, when the approvers first satisfy the method,
                        // and the new values are committed right away.
                        if (Status != ListStatus.Approved && IsListAuthenticated())
                        {
                            SetStatus((int)ListStatus.Approved);
                        }
                        SaveToItemDataRow();
                        Commit();
                        return iResult = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return iResult;
        }
        #endregion
        #region "Copy"
        /// <summary>
        /// Makes a copy of the destruction list.
        /// </summary>
        public string CopyDestructionList()
        {
            // Creates an unconfirmed copy of the definition without files, gives it a numbered
            // copy name and returns its key, or an empty string on failure. The copy's URL column
            // holds this list's key, which RemoveDestructionListCopies matches on.
            string returnKey = string.Empty;
            try
            {
                OGaltaNiaDestructionList diClone = this.Clone(false);
                diClone.Application = this.Application;
                diClone.ItemDataRow["TEXT1"] = GetDestructionListName();
                diClone.Commit();
                returnKey = diClone.ItemKey;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return returnKey;
        }

        /// <summary>
        /// Removes copies which are created after the indicated time.
        /// </summary>
        /// <param name="dtCreatedOnOrAfter">UTC time</param>
        public int RemoveDestructionListCopies(DateTime dtCreatedOnOrAfter)
        {
            // Deletes copies of this list, found by URL equal to this key, that were created at or
            // after the given time. It returns how many item rows were removed, or -1 on error.
            // The container relations are deleted first, because their subquery still needs the
            // item rows.
            try
            {
                string fromWhere = " FROM ITEM WHERE IT_PARENT_KEY='DESTRUCTIONLISTS' AND ITEMTYPE_KEY='DESTRUCTIONLIST'" +
                        "AND URL=" + this.Application.DataConn.SqlEncode(ItemKey) + " AND ITEM_CREATED >= " + this.Application.DataConn.DateToSqlRaw(dtCreatedOnOrAfter, /*enclose with single-quotations*/true, Application.DataConn.DbType);

                // Only relations under the DESTRUCTIONLISTS container are removed here, before the
                // items themselves are deleted.
                string sql = "DELETE FROM ITEMREL WHERE PARENT_KEY='DESTRUCTIONLISTS' AND PARENT_TYPE='CONTAINER' AND CHILD_KEY IN (SELECT ITEM_KEY" + fromWhere + ")";
                this.Application.DataConn.SqlExec(sql, Index.IX_ITEMREL_CHILD_PARENT_RELTYPE);
                sql = "DELETE" + fromWhere;
                int deletedItemCount = this.Application.DataConn.SqlExec(sql, Index.IX_ITEM_IT_PARENT_KEY_ITEMTYPE_KEY);
                if (deletedItemCount > 0)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("{0} copies of destruction list {1} created after {2:F} were removed.", deletedItemCount, this.ItemKey, dtCreatedOnOrAfter));
                }
                return deletedItemCount;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return -1;
        }

        public bool RemoveCopiesOnAbort(string sBgRequestKey)
        {
            // Acts when this instance's own request was aborted or when the given request, or the
            // stored one if none was given, is aborted. It returns true only when at least one
            // copy was removed.
            try
            {
                if (((sBgRequestKey == m_sBgRequestKey) && ShouldAbort) || BgRequest.IsAborted(Application, sBgRequestKey ?? m_sBgRequestKey))
                {
                    var req = BgRequest.FromKey(Application, sBgRequestKey ?? m_sBgRequestKey);
                    if (req != null)
                    {
                        // The request's submission time, converted from UTC to local time, is the
                        // cut-off, so copies made while this request ran are deleted, including a
                        // clone from Confirm.
                        if (RemoveDestructionListCopies(Dorneno.EvdaBex.DornenoGlobal.TimestampToDateUTC(req.TimeSubmitted).ToLocalTime()) > 0)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return false;
        }

        private string GetDestructionListName()
        {
            // Returns the base name, with " (COPY text) nn" appended when lists with NUM1 = 0
            // already start with that base. Three such lists give the suffix with count 03. The
            // LIKE pattern also matches longer names that merely begin with the base.
            int iCount = 0;
            string sListName = GetDestructionListNameToBeCopied();
            try
            {
                string strSql = "SELECT COUNT(ITEM_KEY) AS COPIED FROM ITEM WHERE IT_PARENT_KEY ='DESTRUCTIONLISTS' AND ITEMTYPE_KEY='DESTRUCTIONLIST' AND NUM1=0 AND TEXT1 LIKE " + Application.DataConn.SqlEncode(sListName + "%");
                iCount = Application.DataConn.SqlFirstNum(strSql, Index.IX_ITEM_IT_PARENT_KEY_ITEMTYPE_KEY);
                if (iCount > 0)
                {
                    sListName = sListName + " (" + Application.LoadString("COPY") + ") " + iCount.ToString("00");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sListName;
        }

        private string GetDestructionListNameToBeCopied()
        {
            // Removes a trailing copy suffix so copies of copies get numbered from the original
            // name. If the COPY text were "Copy", the suffix " (Copy)" has 7 characters plus 3 for
            // " nn"; "Plan (Copy) 02" ends with those 10 characters and becomes "Plan".
            string sListName = string.Empty;
            try
            {
                sListName = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["TEXT1"]);
                string sCopy = " (" + Application.LoadString("COPY") + ")";
                int iCopyLength = sCopy.Length + 3; // Length of the copy suffix, assuming the copy number is " nn", e.g. " 11"
                if (sListName.Length > iCopyLength)
                {
                    string sSuffix = sListName.Substring(sListName.Length - iCopyLength);
                    if (sSuffix.IndexOf(sCopy) > -1) // The destruction list is a copy.
                    {
                        sListName = sListName.Substring(0, sListName.Length - iCopyLength);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sListName;
        }

        private bool ShouldAbort
        {
            // Asks the background request store every time it is read, so loops see an abort at
            // their next row.
            get
            {
                return BgRequest.IsAborted(Application, m_sBgRequestKey);
            }
        }

        private OGaltaNiaDestructionList Clone(bool bIncludeFiles)
        {
            // Creates a new list item in the same container and copies fields, selection type and
            // memo, putting this key into URL. With bIncludeFiles each existing list file is
            // copied to the clone's own key-based path. It returns null if creation fails.
            OGaltaNiaDestructionList diClonedList = null;
            try
            {
                diClonedList = (OGaltaNiaDestructionList)Application.Item.CreateItem("DESTRUCTIONLISTS", "DESTRUCTIONLIST");
                diClonedList.CopyFieldsFromSource(this);
                diClonedList.ItemDataRow["ITEMTYPE_KEY2"] = ItemType2;
                diClonedList.ItemDataRow["URL"] = ItemKey;
                diClonedList.Memo = this.Memo;
                if (bIncludeFiles)
                {
                    if (DornenoFSO.FileExists(DestructionListPdf))
                    {
                        DornenoFSO.CopyFile(DestructionListPdf, diClonedList.DestructionListPdf);
                    }
                    if (DornenoFSO.FileExists(OverviewItemsXml))
                    {
                        DornenoFSO.CopyFile(OverviewItemsXml, diClonedList.OverviewItemsXml);
                    }
                    // Retain paths are empty below Generated status, so retain files are copied
                    // only after generation.
                    if (DornenoFSO.FileExists(RetainListPdf))
                    {
                        DornenoFSO.CopyFile(RetainListPdf, diClonedList.RetainListPdf);
                    }
                    if (DornenoFSO.FileExists(LayoutXml))
                    {
                        DornenoFSO.CopyFile(LayoutXml, diClonedList.LayoutXml);
                    }
                    if (DornenoFSO.FileExists(DestructionListExcel))
                    {
                        DornenoFSO.CopyFile(DestructionListExcel, diClonedList.DestructionListExcel);
                    }
                    if (DornenoFSO.FileExists(RetainListExcel))
                    {
                        DornenoFSO.CopyFile(RetainListExcel, diClonedList.RetainListExcel);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return diClonedList;
        }

        #endregion

        #region "Confirming"
        /// <summary>
        /// Clones with all files and saves to disk the destruction list then confirms it.
        /// Confirming is a long running process. It can be aborted at any time.
        /// Returns the key of the confirmed list.
        /// </summary>
        public string Confirm(string sBgRequestKey)
        {
            // Copies the list with its files, marks the copy Confirmed and confirms its items,
            // then deletes this list's files. It returns the copy's key, or an empty string on
            // error or abort. A resumed request reuses the copy recorded in the progress data. On
            // abort, RemoveCopiesOnAbort deletes the copy.
            string sConfirmedKey = string.Empty;
            try
            {
                SetBgRequestKeyAndProgressData(sBgRequestKey);

                OGaltaNiaDestructionList diConfirmed = null;
                // Check if the confirmed record already exists and it is reported in the progress data
                if (!string.IsNullOrEmpty(this.m_ProgressData.ConfirmedItemKey))
                {
                    // A copy created by an earlier attempt of the same request is reloaded, so a
                    // restart does not create a second one.
                    diConfirmed = GaltaNia.GetIGaltaNiaFromKey(this.m_ProgressData.ConfirmedItemKey, Application, "DESTRUCTIONLIST") as OGaltaNiaDestructionList;
                }
                if (diConfirmed == null)
                {
                    // First Make a copy
                    diConfirmed = this.Clone(/*Include files*/true);
                    // Set the status to be "Confirmed"
                    diConfirmed.ItemDataRow["NUM1"] = (int)ListStatus.Confirmed;
                    // The new copy gets a fresh timestamp and a confirmed name before its first
                    // commit.
                    diConfirmed.ItemDataRow["ITEM_TIMESTAMP"] = Dorneno.EvdaBex.DornenoGlobal.TimestampString();
                    diConfirmed.ItemDataRow["TEXT1"] = GetConfirmListName();
                    diConfirmed.Commit();
                    // The copy's key is saved to the request straight away, so a restart after
                    // this point finds the same copy.
                    m_ProgressData.ConfirmedItemKey = diConfirmed.ItemKey;
                    UpdateBgRequestProgressData();
                }
                // The copy's progress is forwarded, so listeners of this instance see the item
                // processing.
                diConfirmed.onDestructionListProgressChange += OnCloneProgress;
                // Confirm the records
                diConfirmed.ConfirmListItems(sBgRequestKey);
                // The copy reads its own overview file, which Clone copied from this list.
                sConfirmedKey = diConfirmed.ItemKey;

                // Skipped when the request was aborted, so the original files survive for a retry.
                RemoveDestructionListFiles();
            }
            catch (Exception ex)
            {
                sConfirmedKey = string.Empty;
                Trace.WriteLine(ex);
            }
            finally
            {
                // Runs even after an exception; any removed copy means no confirmed key is
                // returned.
                if (RemoveCopiesOnAbort(sBgRequestKey))
                {
                    sConfirmedKey = string.Empty;
                }
            }
            return sConfirmedKey;
        }

        /// <summary>
        /// Forwards the copy's progress unchanged to this instance's listeners.
        /// </summary>
        private void OnCloneProgress(int iProgress, string sStatus)
        {
            this.onDestructionListProgressChange(iProgress, sStatus);
        }

        private string GetConfirmListName()
        {
            // Appends " - CONFIRMED text date" and keeps the total within 250 characters. With a
            // 20-character suffix, a 240-character name is cut to 226 characters, trailing spaces
            // are trimmed and " ..." is added, giving at most 250.
            string sShortListName = string.Empty;
            try
            {
                sShortListName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]);
                string sShortConfirmed = string.Format(" - {0} {1}", Application.LoadString("CONFIRMED"), EvdaBex.DornenoDate.CustomDateFormat(DateTime.Today, Application.User.Language));
                int iTextbox8 = 250; // Disposal list title length
                if ((sShortListName.Length + sShortConfirmed.Length) > iTextbox8)
                {
                    sShortListName = sShortListName.Substring(0, iTextbox8 - sShortConfirmed.Length - " ...".Length).TrimEnd() + " ...";
                }
                sShortListName = sShortListName + sShortConfirmed;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sShortListName;
        }
        #endregion

        public bool Approve()
        {
            // Writes Approved to NUM1 and refreshes the timestamp, then commits. The cached Status
            // field is not updated, so the getter keeps an earlier cached value until Reset. It
            // returns false without NUM1.
            bool bResult = false;
            try
            {
                if (CheckDataRow("NUM1"))
                {
                    ItemDataRow["NUM1"] = (int)ListStatus.Approved;
                    ItemDataRow["ITEM_TIMESTAMP"] = Dorneno.EvdaBex.DornenoGlobal.TimestampString();
                    Commit();
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bResult;
        }

        public void UpdateDestructionList(string sItemKeys, string sNewStatus)
        {
            // Sets the relation type of each pipe-separated key to sNewStatus, archiving items for
            // SELECTED and unarchiving them otherwise. Each item is audited, committed and
            // recorded in the folder sets along with its FOLDERDOC1 documents. Afterwards the
            // linked documents are processed, the saved filter state is cleared and the list
            // timestamp is updated.
            IGaltaNia diCurDI = null;
            string sItemType = string.Empty;
            string[] sItemKey = null;
            bool bArchiveItem = false;
            string sOperationInFolder = string.Empty;
            // The sets are cleared so keys from an earlier run do not affect
            // ProcessLinkedDocument.
            lstSelectedFolders.Clear();
            lstDocumentsLinkedWithFolder.Clear();
            lstRetainedFolders.Clear();
            try
            {
                ForceImmediateSearchUpdates(true);
                if (sItemKeys.Length > 0)
                {
                    bArchiveItem = string.Compare(sNewStatus, "SELECTED", true) == 0;
                    if (bArchiveItem)
                    {
                        sOperationInFolder = "<LinkedWithDisposalList>" + this.ListName + "</LinkedWithDisposalList>\r\n<ListKey>" + this.ItemKey + "</ListKey>";
                    }
                    else
                    {
                        sOperationInFolder = "<UnLinkedWithDisposalList>" + this.ListName + "</UnLinkedWithDisposalList>\r\n<ListKey>" + this.ItemKey + "</ListKey>";
                    }

                    // Leading and trailing pipes are trimmed, so "|a|b|" yields a and b; empty
                    // parts are skipped below.
                    sItemKey = sItemKeys.Trim('|').Split('|');
                    if (sItemKey.Length > 0)
                    {
                        foreach (string skey in sItemKey)
                        {
                            if (skey.Length > 0)
                            {
                                string sCurType = Application.Item.GetItemType(skey);
                                // One item object is reused while consecutive keys share a type; a
                                // new one is created only when the type changes.
                                if (string.Compare(sCurType, sItemType, true) != 0)
                                {
                                    // Don't proccess disposal list item if its item type is not Address/Contact/Folder/Document
                                    if ("ADDRESS|CONTACT|DOCUMENT|FOLDER".IndexOf(sCurType) == -1)
                                    {
                                        continue;
                                    }
                                    diCurDI = Application.GetItemOfType(sCurType);
                                    sItemType = sCurType;
                                }
                                if (diCurDI != null)
                                {
                                    diCurDI.ItemKey = skey;
                                    // The archive state and the relation type are both set before
                                    // the single commit below.
                                    diCurDI.Archive(bArchiveItem);
                                    diCurDI.UpdateRelType(ItemKey, sNewStatus, true);
                                    if (Application.Config.AuditEnabled(Dorneno.DornenoApp.App.AuditType.Logical))
                                    {
                                        Application.AuditRecord("ITEM", diCurDI.ItemKey, Dorneno.DornenoApp.App.AuditType.Logical, string.Empty, Index.IX_AUDIT_TYPE_KEY_USERSYSDATETIME, sOperationInFolder, true);
                                    }
                                    diCurDI.Commit();
                                    if (bArchiveItem)
                                    {
                                        // Every processed key enters a set here, not only folders.
                                        lstSelectedFolders.Add(diCurDI.ItemKey);
                                    }
                                    else
                                    {
                                        lstRetainedFolders.Add(diCurDI.ItemKey);
                                    }
                                    // Add all linked documents to the folder into lstDocumentsLinkedWithFolder.
                                    string[] keys = diCurDI.GetRelItemKeys("DOCUMENT", "FOLDERDOC1", true);
                                    if (keys != null && keys.Length > 0)
                                    {
                                        foreach (string key in keys)
                                        {
                                            if (!lstDocumentsLinkedWithFolder.Contains(key))
                                            {
                                                lstDocumentsLinkedWithFolder.Add(key);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Documents that belong only to processed folders follow the folders' new
                        // state; this only takes effect for folder lists.
                        ProcessLinkedDocument(bArchiveItem);
                    }
                    // Runs even when all keys were skipped, as long as the input string was not
                    // empty.
                    UpdateDestructionListFilter();
                    base.SetTimestamp();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                // Runs even after an exception, so the search and queuing settings are always
                // restored.
                GC.Collect(); // For clearing dictionaries.
                ForceImmediateSearchUpdates(false);
            }
        }

        private void UpdateDestructionListFilter()
        {
            // Deletes the current user's stored filter fields and values for this list, so later
            // views do not reuse filters from before the change.
            try
            {
                Application.User.DeleteAppStatus(ItemKey, 0, "ASPNET_FILTERFIELDS", string.Empty);
                Application.User.DeleteAppStatus(ItemKey, 0, "ASPNET_FILTERVALUES", string.Empty);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        // Here are 2 common functions shared by both confirming and performing the destruction
        public void SetBgRequestKeyAndProgressData(string sBgRequestKey)
        {
            // Stores the request key and loads its progress data. This must happen before
            // ShouldAbort, UpdateBgRequestProgressData or any use of m_ProgressData.
            m_sBgRequestKey = sBgRequestKey;
            m_ProgressData = DisposalProgressData.FromBgRequestKey(Application, sBgRequestKey);
        }

        /// <summary>
        /// Parses the input data with formatted string to fill the progress data of the current disposal list.
        /// </summary>
        private void SetBgRequestKeyAndProgressData(string sBgRequestKey, DataTable dt, out int iTotal, out int iCurrent, out int iKeyColumn)
        {
            // Prepares a resumable loop over a key table. On a fresh request it records the table
            // size and starts at 0. On a resumed one the start row is found by key in the table,
            // using the progress data that the destruction and cancel loops keep updated.
            iTotal = dt.Rows.Count;
            iCurrent = 0;

            SetBgRequestKeyAndProgressData(sBgRequestKey);
            // ITEM_KEY gives the column index that the loops use to record the next item's key.
            iKeyColumn = dt.Columns.IndexOf("ITEM_KEY");
            if (m_ProgressData.IsEmpty)
            {
                m_ProgressData.TotalRows = iTotal;
            }
            else
            {
                iCurrent = m_ProgressData.FindCurrentRowByKey(dt, iKeyColumn);
            }
        }

        private void UpdateBgRequestProgressData()
        {
            // Collects garbage and then stores the serialised progress after each row, so a
            // restart resumes from the last saved row.
            GC.Collect();
            BgRequest.SetProgressData(Application, m_sBgRequestKey, m_ProgressData.ToString());
        }
        #endregion
        #region "Export"
        /// <summary>
        /// If the list is authenticated, stores the list of selected items to xml.
        /// </summary>
        /// <returns>-1: Not authenticated, 1: processed</returns>
        public int PerformExport(string sBgRequestKey)
        {
            // Returns -1 for a list that is not authenticated and 1 once processing has been
            // attempted, even if it failed. Homogeneous SELECTED lists export every row;
            // homogeneous RETAINED lists export nothing; mixed lists are filtered by the DISPOSE
            // and RETAIN key tables.
            if (!IsListAuthenticated())
            {
                return -1;
            }
            string tempPathName = DornenoGlobal.AssemblePath(this.ExportPath, this.ItemKey + ".xml");
            // Filled without field columns so that ExportData can read ITEMTYPE from each row.
            FillTableFromXml(OverviewItemsXml, false);
            SetBgRequestKeyAndProgressData(sBgRequestKey);

            string sRecordStatus;
            bool bHomogenous = IsHomogenous(out sRecordStatus);
            try
            {
                if (bHomogenous)
                {
                    if (string.Compare(sRecordStatus, "SELECTED") == 0)
                    {
                        ExportList(tempPathName, null, null);
                    }
                    // Likewise no need to export any record if RETAINED
                }
                else
                {
                    string sqlRetainedKeys = string.Format("SELECT CHILD_KEY AS ITEM_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND RELTYPE_KEY = {1}", Application.DataConn.SqlEncode(ItemKey), "'RETAINED'");
                    string sqlSelectedKeys = string.Format("SELECT CHILD_KEY AS ITEM_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND RELTYPE_KEY = {1}", Application.DataConn.SqlEncode(ItemKey), "'SELECTED'");
                    DataSet dsKeys = new DataSet();
                    Application.DataConn.SqlQuery(sqlRetainedKeys, dsKeys, "RETAIN", Index.IX_ITEMREL_PARENT_CHILD_RELTYPE);
                    Application.DataConn.SqlQuery(sqlSelectedKeys, dsKeys, "DISPOSE", Index.IX_ITEMREL_PARENT_CHILD_RELTYPE);
                    if (dsKeys.Tables.Count > 0)
                    {
                        ExportList(tempPathName, dsKeys.Tables["DISPOSE"], dsKeys.Tables["RETAIN"]);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                System.GC.Collect(); // For clearing dictionaries.
            }
            return 1;
        }

        /// <summary>
        /// Processes the selected items for the export.
        /// </summary>
        private void ExportList(string sExportPath, DataTable dtFilterKeys, DataTable dtOtherKeys)
        {
            // Creates an ITEMS element and walks m_dtXml from row 0 at level 0 through ExportData.
            int iRow = 0;
            XmlDocument xd = new XmlDocument();
            XmlNode xnParent = xd.CreateNode(XmlNodeType.Element, "ITEMS", "");
            ExportData(m_dtXml, 0, ref iRow, ref dtFilterKeys, ref dtOtherKeys, true, ref xnParent);
            xd.AppendChild(xnParent);
        }

        private bool ExportData(DataTable dtData, int iLevel, ref int iRow, ref DataTable dtFilterKeys, ref DataTable dtOtherKeys, bool bParentIncluded, ref XmlNode xnOutput)
        {
            // Walks one level of m_dtXml with the same include rules as the PDF walker and loads
            // each included row's item by key and ITEMTYPE. The progress data is saved after every
            // row, and an abort ends the loop.
            int iCurrent = 0;
            bool bResult = false;
            try
            {
                int iTotal = m_dtXml.Rows.Count;

                // Update the administrative data.
                if (m_ProgressData.IsEmpty)
                {
                    m_ProgressData.TotalRows = iTotal;
                }
                else
                {
                    // Resumes at the row offset by any change in the table size. With 100 rows
                    // stored, 40 done and 100 rows now, it restarts at 40; if the table has grown
                    // to 110 rows, it restarts at 50.
                    iRow = iTotal - m_ProgressData.TotalRows + m_ProgressData.CurrentRow;
                }
                iCurrent = iRow;
                for (iCurrent = iRow; iCurrent < iTotal && !ShouldAbort; iCurrent++)
                {

                    int iNewLevel = DornenoGlobal.ConvertNullToInt32(m_dtXml.Rows[iCurrent]["LEVEL"]);
                    if (iNewLevel < iLevel)
                    {
                        break;
                    }
                    bool IsSelectedRecord = false;
                    if (dtFilterKeys != null && iNewLevel == iLevel)
                    {
                        string sCurKey = DornenoGlobal.ConvertNullAndTrim(m_dtXml.Rows[iCurrent]["ITEM_KEY"]);
                        if (dtFilterKeys.Select("ITEM_KEY = " + Application.DataConn.SqlEncode(sCurKey)).Length > 0)
                        {
                            IsSelectedRecord = true; // Selected to destruct
                        }
                        else if (dtOtherKeys.Select("ITEM_KEY = " + Application.DataConn.SqlEncode(sCurKey)).Length > 0)
                        {
                            IsSelectedRecord = false; // Selected to retain
                        }
                        else
                        {
                            IsSelectedRecord = bParentIncluded;
                        }
                    }
                    else
                    {
                        IsSelectedRecord = true;
                    }
                    if (IsSelectedRecord)
                    {
                        // Rows below this level are not loaded here; only rows at the current
                        // level are.
                        if (iNewLevel <= iLevel)
                        {
                            GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(m_dtXml.Rows[iCurrent]["ITEM_KEY"]), Application, DornenoGlobal.ConvertNullAndTrim(m_dtXml.Rows[iCurrent]["ITEMTYPE"]));
                        }
                    }
                    // Update the progress data while success or failure.
                    UpdateBgRequestProgressData();
                }
                iRow = iCurrent - 1;
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Exception while exporting Disposal list {0}", ListName));
                bResult = false;
            }


            return bResult && !ShouldAbort;
        }

        #endregion
        #region "Destruction"
        /// <summary>
        /// Destroys the archived items which are selected in the authenticated destruction list.
        /// </summary>
        public int PerformDestruction(string sBgRequestKey)
        {
            // Destroys every item linked as SELECTED that can be loaded and is still archived,
            // resuming from the stored progress. It returns -1 when the list is not authenticated
            // or the request was aborted, and 0 otherwise. Only a complete run sets Destroyed
            // status, moves the list into the _NOT_CATEGORIZED admin container and commits.
            if (!IsListAuthenticated())
            {
                return -1;
            }
            int iReturn = 0;
            try
            {
                ForceImmediateSearchUpdates(true);

                // Set in memory now; it is stored with the Commit at the end of a complete run.
                DestructionDate = System.DateTime.Now;
                lstSelectedFolders.Clear();
                lstDocumentsLinkedWithFolder.Clear();
                string strAssetName = Application.LoadString("PROCESSING_DISPOSAL");
                DataTable dt = GetLinkedItems(SELECTED);
                if (dt != null)
                {
                    IGaltaNia diCurDI = null;

                    int iTotal, iCurrent, iKeyColumn;
                    SetBgRequestKeyAndProgressData(sBgRequestKey, dt, out iTotal, out iCurrent, out iKeyColumn);
                    for (int i = iCurrent; i < iTotal && !ShouldAbort; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        m_ProgressData.CurrentRow++;
                        iCurrent++;
                        if (iCurrent < iTotal)
                        {
                            // The next row's key is saved with the progress, so a restart can find
                            // where to continue by key.
                            m_ProgressData.NextItemKey = DornenoGlobal.ConvertNullAndTrim(dt.Rows[iCurrent][iKeyColumn]);
                        }
                        else
                        {
                            m_ProgressData.NextItemKey = null;
                        }
                        // Progress is counted against the first run's total. If 200 rows were
                        // stored and the rerun query returns 150, the first row gives 1 + 200 -
                        // 150 = 51, which is 25%.
                        int iCurrentPercent = (iCurrent + m_ProgressData.TotalRows - iTotal);
                        this.onDestructionListProgressChange((iCurrentPercent * 100) / m_ProgressData.TotalRows, string.Format(strAssetName, iCurrentPercent, m_ProgressData.TotalRows) + m_sTotalsByItemType);

                        string itemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        string itemType = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE"]);
                        // Destroy the item.
                        diCurDI = GaltaNia.GetIGaltaNiaFromKey(itemKey, Application, itemType);
                        // Items that are missing or no longer archived are skipped and their
                        // reason is traced, so only items archived by confirmation are destroyed.
                        if (diCurDI != null && diCurDI.ExistsOrDeleted && diCurDI.IsArchived) // item not deleted or destroyed
                        {
                            try
                            {
                                // A failed destroy is traced and the loop continues with the next
                                // item.
                                diCurDI.DestroyItem();
                            }
                            catch (Exception ex)
                            {
                                Trace.Write(ex);
                            }
                        }
                        else
                        {
                            string reason = (diCurDI == null || !diCurDI.ExistsOrDeleted) ? " is not found or cannot be loaded." : " was not archived.";
                            System.Diagnostics.Trace.WriteLine(string.Format("Item {0} is not destroyed {1} because it{2}", itemKey, itemType, reason));
                        }
                        UpdateBgRequestProgressData();
                    }
                }

                // An abort leaves the status unchanged, so the job can be run again later.
                if (this.ShouldAbort)
                {
                    return -1;
                }
                this.Status = ListStatus.Destroyed;
                IGaltaNiaAdminContainer nic = GaltaNia.GetIGaltaNiaFromKey("_NOT_CATEGORIZED", Application, "ADMINCONTAINER") as IGaltaNiaAdminContainer;
                nic.AddNonItemToContainer(this.ItemKey, "ITEM");
                Commit();
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            finally
            {
                ForceImmediateSearchUpdates(false);
            }
            return iReturn;
        }
        /// <summary>
        /// Disables postponed search index deletion and message queuing while processing, and restores them afterwards.
        /// </summary>
        private void ForceImmediateSearchUpdates(bool bSet)
        {
            // With true, saves the search index deletion delay and the message queuing flag, then
            // sets them to 0 and false so changes reach the index at once. With false, restores
            // them, but only once a value has been saved. Callers pair the two calls in try and
            // finally.
            try
            {
                if (bSet)
                {
                    m_iSearchPostponeIndexDeletionMinutes = Application.Config.SearchPostponeIndexDeletionMinutes;
                    m_bMessageQueuingEnabled = Application.Config.MessageQueuingEnabled;
                    Application.Config.SearchPostponeIndexDeletionMinutes = 0;
                    Application.Config.MessageQueuingEnabled = false;
                }
                else
                {
                    if (m_iSearchPostponeIndexDeletionMinutes >= 0)
                    {
                        Application.Config.SearchPostponeIndexDeletionMinutes = m_iSearchPostponeIndexDeletionMinutes;
                        Application.Config.MessageQueuingEnabled = m_bMessageQueuingEnabled;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Cancels the list first, which unlinks its items and unarchives the selected ones, before
        /// the base delete removes the list item.
        /// </summary>
        public override void DeleteItem()
        {
            Cancel(null);
            base.DeleteItem();
        }

        /// <summary>
        /// Same cancel-then-delete order as the other overload.
        /// </summary>
        [Obsolete("DeleteItem with a string parameter is obsolete, use the overload with a DateTime parameter instead")]
        public override void DeleteItem(string sTimeStamp)
        {
            Cancel(null);
            base.DeleteItem(sTimeStamp);
        }

        /// <summary>
        /// Unlinks every SELECTED and RETAINED item from the list, unarchives the SELECTED ones and
        /// audits each item, saving progress per row. Unlike the other loops it does not check
        /// ShouldAbort. A null key is passed when it is called from DeleteItem.
        /// </summary>
        public void Cancel(string sBgRequestKey)
        {
            // Unlink the items from the disposal list and unarchive the selected ones.
            try
            {
                ForceImmediateSearchUpdates(true);
                DataTable dt = GetLinkedItems(ALL);
                if (dt != null)
                {
                    string sItemType = string.Empty;
                    IGaltaNia di = null;
                    int iTotal, iCurrent, iKeyColumn;
                    SetBgRequestKeyAndProgressData(sBgRequestKey, dt, out iTotal, out iCurrent, out iKeyColumn);
                    for (int i = iCurrent; i < iTotal; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        if (iCurrent < iTotal)
                        {
                            m_ProgressData.NextItemKey = DornenoGlobal.ConvertNullAndTrim(dt.Rows[iCurrent][iKeyColumn]);
                        }
                        else
                        {
                            m_ProgressData.NextItemKey = null;
                        }
                        string itemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        string relType = DornenoGlobal.ConvertNullAndTrim(dr["RELTYPE_KEY"]);
                        string itemType = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE"]);
                        // The relation is removed first; the item is then unarchived only if it
                        // had been selected for disposal.
                        UnlinkItemByKey(itemKey, relType, false);
                        if (string.Compare(relType, "SELECTED") == 0)
                        {
                            // As in UpdateDestructionList, one item object is reused while
                            // consecutive rows share a type.
                            if (string.Compare(itemType, sItemType) != 0)
                            {
                                di = this.Application.GetItemOfType(itemType);
                                sItemType = itemType;
                            }
                            di.ItemKey = itemKey;
                            di.Archive(false);
                            di.Commit();
                        }
                        if (Application.Config.AuditEnabled(Dorneno.DornenoApp.App.AuditType.Logical))
                        {
                            Application.AuditRecord("ITEM", itemKey, Dorneno.DornenoApp.App.AuditType.Logical, string.Empty, Index.IX_AUDIT_TYPE_KEY_USERSYSDATETIME, "<DisposalListCanceled>" + this.ListName + "</DisposalListCanceled>\r\n<ListKey>" + this.ItemKey + "</ListKey>", true);
                        }
                        UpdateBgRequestProgressData();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            finally
            {
                ForceImmediateSearchUpdates(false);
            }
        }
        private DataTable GetLinkedItems(int iSelectionType)
        {
            // Get the query of destruction list records
            int prevTimeout = Application.DataConn.CommandTimeout;
            // Returns the distinct linked items with their relation type and item type, or null on
            // failure. The command timeout is raised to 600 for these queries and restored in
            // finally. The FROM and WHERE part is built once and reused for the totals, so both
            // count the same rows.
            DataTable dt = null;
            try
            {
                Application.DataConn.CommandTimeout = 600;
                string sql = " FROM ITEMREL WHERE PARENT_KEY = {0} AND RELTYPE_KEY {1}";
                string strParentKey = Application.DataConn.SqlEncode(ItemKey);
                string strRelTypeKey;
                switch (iSelectionType)
                {
                    case RETAINED:
                        strRelTypeKey = "= 'RETAINED'";
                        break;
                    case SELECTED:
                        strRelTypeKey = "= 'SELECTED'";
                        break;
                    default:
                        // ALL and any other unknown selector choose both relation types.
                        strRelTypeKey = "IN ('SELECTED', 'RETAINED')";
                        break;
                }
                sql = string.Format(sql, strParentKey, strRelTypeKey);
                // The totals are computed from the same filter before the SELECT list is
                // prepended.
                m_sTotalsByItemType = GetTotalsByItemType(sql);
                sql = "SELECT DISTINCT CHILD_KEY AS ITEM_KEY, RELTYPE_KEY, CHILD_TYPE AS ITEMTYPE" + sql;
                DataSet ds = new DataSet();
                Application.DataConn.SqlQuery(sql, ds, "ITEMREL", Index.IX_ITEMREL_PARENT_CHILD_RELTYPE);
                if (ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            finally
            {
                Application.DataConn.CommandTimeout = prevTimeout;
            }
            return dt;
        }

        private string GetTotalsByItemType(string sSqlFromItemrelWhere)
        {
            // Counts the distinct children of each child type and joins the counts with singular
            // or plural labels, sorted by type, for example " TOTAL text 3 label, 1 label".
            // Ampersands are removed and labels are lower-cased except when the user language is
            // DE. It returns an empty string when there are no rows or on error.
            try
            {
                string sql = "SELECT DISTINCT CHILD_TYPE" + sSqlFromItemrelWhere + " ORDER BY CHILD_TYPE";
                DataSet ds = new DataSet();
                Application.DataConn.SqlQuery(sql, ds, "ITEMREL", Index.IX_ITEMREL_PARENT_CHILD_RELTYPE);
                if (ds.Tables.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        string sItemType = DornenoGlobal.ConvertNullAndTrim(dr[0]);
                        sql = "SELECT COUNT(DISTINCT(CHILD_KEY))" + sSqlFromItemrelWhere + " AND CHILD_TYPE=" + Application.DataConn.SqlEncode(sItemType);
                        int iCount = Application.DataConn.SqlFirstNum(sql, Index.IX_ITEMREL_PARENT_CHILD_RELTYPE);
                        string sLabel = Application.GetDornenoStringFromTable("ITEMTYPE", sItemType, iCount == 1 ? "SINGULAR" : "PLURAL");
                        sLabel = sLabel.Replace("&", string.Empty);
                        if (Application.User.Language != "DE")
                        {
                            sLabel = sLabel.ToLower();
                        }
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        // The n0 format adds group separators in the current culture, for example
                        // 1,234.
                        sb.Append(string.Format("{0:n0} {1}", iCount, sLabel));
                    }
                    if (sb.Length > 0)
                    {
                        return " " + Application.LoadString("DISPOSAL_TOTAL") + " " + sb.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return string.Empty;
        }
        #endregion

        #region "Reset/clean up XML/Table objects to destroy references"
        public override void Reset()
        {
            // Clears the cached fields so that the next access reads them again from the item data
            // row. The Excel flag, the background request state and the folder sets are kept.
            m_sName = null;
            m_sSelectionType = null;
            m_lsStatus = (ListStatus)(-1);
            m_lsApprovalMethod = (ApprovalMethod)(-1);
            m_sApprovalNames = null;
            m_dtDestruction = DateTime.MinValue;
            m_Report = null;
            m_sDestructionListRoot = null;
            // We need to re-read the layout for each item.
            m_xdLayout = null;
            m_dtXml = null;
            base.Reset();
        }
        #endregion
        #region "Bulk item processing for scanned content"

        public void LinkScans(string sScanKeys)
        {
            // Stores each pipe-separated scan in the list's DESTRUCTIONLISTTIFF blob, creating the
            // blob under this item when none exists. It then records the blob as the approval
            // under ScannedForm and commits. Since the approver text is then non-empty,
            // IsListAuthenticated returns true.
            try
            {
                if (sScanKeys.Length > 0)
                {
                    IGaltaNiaBlob diScanBlob = DornenoObjectManager.InstantiatePluggableObject(typeof(IGaltaNiaBlob)) as IGaltaNiaBlob;
                    diScanBlob.Application = Application;
                    string[] arBlob = GetRelItemKeys("BLOB", "DESTRUCTIONLISTTIFF", true);
                    if (arBlob != null && arBlob.Length > 0)
                    {
                        diScanBlob.ItemKey = arBlob[0];
                    }
                    else
                    {
                        diScanBlob.NewItem(ItemKey, "BLOB");
                    }
                    string[] scans = sScanKeys.Split('|');
                    foreach (string sKey in scans)
                    {
                        if (sKey.Length > 0)
                        {
                            // Each scan goes through the same temporary TIFF, which is stored and
                            // then deleted before the next scan is extracted.
                            new OGaltaNiaScan(sKey, Application).ExtractTiff(DestructionListTiff);
                            diScanBlob.StoreScan(DestructionListTiff, "DESTRUCTIONLIST");
                            DornenoFSO.DeleteFile(DestructionListTiff);
                        }
                    }
                    ApprovedBy = "dorneno://I=" + diScanBlob.ItemKey;
                    ApproveMethod = ApprovalMethod.ScannedForm;
                    Commit();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        public bool ResetApprovals()
        {
            // Unlinks scanned approval blobs when the method is ScannedForm, then clears the
            // method and the approvers and commits. It returns false only when an exception
            // occurs.
            bool bReturn = false;
            try
            {
                if (ApproveMethod == ApprovalMethod.ScannedForm)
                {
                    string[] docs = GetRelItemKeys("BLOB", "DESTRUCTIONLISTTIFF", true);
                    foreach (string doc in docs)
                    {
                        if (doc.Length > 0)
                        {
                            UnlinkItemByKey(doc, "DESTRUCTIONLISTTIFF", false);
                        }
                    }
                }
                ApproveMethod = 0;
                ApprovedBy = string.Empty;
                Commit();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bReturn;
        }

        public int ProcessDigitalSignatures(string[] sSigners)
        {
            // Runs AuthenticateList under DualSignature for each non-empty signer and returns the
            // last result, or -1 when there was none. Two new signers give 1 and 1, and the list
            // becomes Approved after the second.
            int iResult = -1;
            try
            {
                foreach (string signer in sSigners)
                {
                    if (signer.Length > 0)
                    {
                        iResult = AuthenticateList(signer, ApprovalMethod.DualSignature);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return iResult;
        }
        #endregion
        private void RemoveDestructionListFiles()
        {
            // Unless the request was aborted, deletes the disposal list PDF, the overview XML, the
            // layout XML and the Excel file. The XML paths are derived by replacing ".pdf" in the
            // PDF path. Retain list files are not deleted here.
            try
            {
                if (!this.ShouldAbort)
                {
                    if (DornenoFso.FileExists(DestructionListPdf))
                    {
                        DornenoFso.DeleteFile(DestructionListPdf);
                    }
                    DornenoFso.DeleteFile(DestructionListPdf.Replace(".pdf", ".xml"));
                    DornenoFso.DeleteFile(DestructionListPdf.Replace(".pdf", "-layout.xml"));
                    if (DornenoFso.FileExists(DestructionListExcel))
                    {
                        DornenoFso.DeleteFile(DestructionListExcel);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        #region "Authentication Helpers"
        public string ApprovalAuthUrl(DornenoUser du, string sAdditionalQueryParameters, bool bFullAdminUrl = false)
        {
            // Builds a relative Approval.aspx address carrying the auth token, its t value and the
            // item key, and appends any extra parameters as given, so they must start with an
            // ampersand. Only users that CommonWeb treats as AD users get a result; everyone else,
            // and any error, gets an empty string.
            try
            {
                string t;
                string auth = CommonWeb.AdfsAuthToken(du.UserName, out t);

                string url = string.Format("Approval.aspx?auth={0}&t={1}&ITEM_KEY={2}", auth, t, ItemKey);
                if (!string.IsNullOrEmpty(sAdditionalQueryParameters))
                {
                    url = url + sAdditionalQueryParameters;
                }
                if (CommonWeb.IsADUser(du))
                {
                    return CommonWeb.ApprovalAuthUrlForAD(du.Application, url, false, du.EmailAddress);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return string.Empty;
        }
        public static bool UseAdfs(Dorneno.DornenoApp.App app)
        {
            // Computed once per process, from the first non-null application: the USEADFS app
            // setting, the configuration flag and a valid ADFS configuration must all hold. Later
            // calls return the cached answer whatever application they pass. A null application
            // before the first computation gives false.
            try
            {
                if (m_iUseAdfs < 0 && app != null)
                {
                    m_iUseAdfs = (DornenoGlobal.ConvertNullToBool(ConfigurationSettings.AppSettings["USEADFS"])
                        && app.Config.UseAdfs
                        && app.Config.Adfs.Valid) ? 1 : 0;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return m_iUseAdfs > 0;
        }

        public static bool UseOidc(Dorneno.DornenoApp.App app)
        {
            // Evaluated on every call from the given application's configuration. Both the OIDC
            // switch and a valid OIDC configuration are required.
            return app.Config.UseOidc && app.Config.OidcValidConfiguration;
        }
        #endregion
    }
}
