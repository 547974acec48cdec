/*
 * Serves the overview (report) editor as an ASMX script service. Each public web method first
 * passes the caller's token to InitAndAuthorizeApp, which fills m_App, then loads a DornenoRpt by
 * key and returns XML strings or object arrays, mostly built through
 * QuanoBexGlobal.DataTableToXml. SaveReportData is the write path: it walks the client's change
 * XML and hands the MAIN, BOOKS, QUERYDEFINITION and LAYOUT sections to private Save helpers,
 * which all edit the shared m_Report (with m_EmailInfo and m_sLayoutLanguage) before a single
 * SaveToItem inside an audit transaction. GetReportBooks and its helpers build the book and
 * catchword trees for the picker, adding display columns and using the ASP.NET cache to remember
 * each report's selected books so their paths can auto-expand. Query edits address nested queries
 * by pipe-separated key paths resolved through GetQuery. Most methods catch and trace exceptions
 * and return an empty string, null, false or a partly filled array instead of failing.
 */
namespace Dorneno.QuanoBex.WebServices
{
  using Dorneno.DornenoApp;
  using Dorneno.EvdaBex;
  using Dorneno.GaltaNia;
  using GaltaNiaAdminLevel = Dorneno.GaltaNias.OGaltaNiaAdminLevel;
  using Dorneno.DornenoRpt;
  using Dorneno.TorraDex;
  using MideTec.Authentication;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.Odbc;
  using System.Diagnostics;
  using System.IO;
  using System.Linq;
  using System.Text;
  using System.Web;
  using System.Web.Script.Services;
  using System.Web.Services;
  using System.Xml;
  using System.Xml.XPath;

  /// <summary>
  /// Summary description for OverviewFormService
  /// </summary>
  [WebService(Namespace = "http://services.example/QuanoBex/WebServices")]
  [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
  [ScriptService]
  public class OverviewFormService : WebService
  {
    #region Fields ...

    /// <summary>
    /// Application context for the current call. InitAndAuthorizeApp may replace it through its ref
    /// argument, and every data access below reads it, so it must be set before any helper runs.
    /// </summary>
    private App m_App = null;
    /// <summary>
    /// The report being edited. SaveReportData and GetListLayoutInfo load it, and the Save helpers,
    /// GetQuery and ParseIntervalValue all assume it is already loaded.
    /// </summary>
    private DornenoRpt m_Report = null;
    /// <summary>
    /// The report's item object. SaveReportData and GetReportGeneralInfo set it, and ResolveBookKey
    /// reads its ItemType2 to decide whether catchword keys must be cut.
    /// </summary>
    private IGaltaNia m_diReport = null;
    /// <summary>
    /// Working copy of the layout's recurrence settings. Only SaveEmailLayoutInfo loads it from
    /// m_Report.Layout.RecurInfo and writes it back; UpdateLayoutValue and ParseIntervalValue
    /// change it in between. Outside that path it is null, so the email cases of UpdateLayoutValue
    /// throw and are traced.
    /// </summary>
    private DornenoRptLayout.EmailOverviewInfo m_EmailInfo = null;
    /// <summary>
    /// True only when the service is built through the App constructor; it lets InitAndAuthorizeApp
    /// accept a null token for that in-process use.
    /// </summary>
    private bool m_bSkipInitAndAuthorize = false;
    /// <summary>
    /// Holds the new layout language when a list or XML layout save changes it. SaveReportData
    /// passes it to SetOverviewLanguage after saving; empty means no change.
    /// </summary>
    string m_sLayoutLanguage = string.Empty;

    #endregion Fields ...

    #region Constructor ...

    /// <summary>
    /// Initializes a new instance of the <see cref="OverviewFormService"/> class.
    /// </summary>
    public OverviewFormService()
    { /* Add Nothing Here */ }

    /// <summary>
    /// Initializes a new instance of the <see cref="OverviewFormService"/> class.
    /// </summary>
    /// <param name="app">App object which will send basic methods to the webservice.</param>
    public OverviewFormService(App app)
    {
      // Used when the caller already holds an App. The service reuses it and, with the flag below,
      // skips token checks for calls that pass a null token.
      m_App = app;
      m_bSkipInitAndAuthorize = true;
    }

    #endregion Constructor ...

    #region WebMethods ...

    /// <summary>
    /// Web Method To Get Token.
    /// </summary>
    /// <returns>Token value.</returns>
    [WebMethod]
    public string GetToken()
    {
      // Derives the token from the caller's remote IP; clients pass it back as sToken to the other
      // methods.
      return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
    }

    /// <summary>
    /// Function Will Return Item Profile Fields In An Array.
    /// </summary>
    /// <returns>Returns an array with Item profile fields.</returns>
    private string[] GetItemFields()
    {
      // Filters the field list of the current m_App.Item; the overload below holds the rules.
      return GetItemFields(m_App.Item.ItemFields);
    }

    /// <summary>
    /// Function Will Return Item Profile Fields In An Array.
    /// </summary>
    /// <param name="sItemFieldList">The s item field list.</param>
    /// <returns>Returns an array with Item profile fields.</returns>
    private string[] GetItemFields(string sItemFieldList)
    {
      // Splits a comma list, trims each entry, and keeps only fields that do not start with IT or
      // BOL (ordinal, case-sensitive), do not contain DATE, and are not exactly MEMO, PROCESSED or
      // STRING_KEY. Example: "TEXT1, IT_PARENT, END_DATE, MEMO, TEXT2" gives "TEXT1,TEXT2",
      // returned as {"TEXT1","TEXT2"}. If nothing survives, splitting the empty string returns a
      // one-element array holding "". A null list throws inside the try and the method returns
      // null.
      string sItemFields = string.Empty;
      string sField = string.Empty;
      string[] sFields;

      try
      {
        sFields = sItemFieldList.Split(",".ToCharArray());
        for (int i = 0; i < sFields.Length; i++)
        {
          sField = sFields[i].Trim();
          // Wrapping the name in pipes makes the lookup an exact match, so MEMO is dropped but
          // MEMO2 is kept.
          if (sField.Length > 0 &&
              !sField.StartsWith("IT", StringComparison.Ordinal) &&
              !sField.StartsWith("BOL", StringComparison.Ordinal) &&
              sField.IndexOf("DATE") == -1 &&
              "|MEMO|PROCESSED|STRING_KEY|".IndexOf("|" + sField + "|") == -1)
          {
            // Builds a comma list instead of an array; it is split again below to form the result.
            sItemFields = sItemFields + (sItemFields.Length > 0 ? "," : "") + sField;
          }
        }

        sFields = sItemFields.Split(",".ToCharArray());
        return sFields;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return null;
    }

    /// <summary>
    /// Intializes and Authorizes app objects.
    /// This Function Will Check For Authorized Client And
    /// Creates A  New App Object Based On The Client Address;
    /// If Client is Authorized To Access QuanoBex PManagement
    ///   * Creates And Intializes A New Connection To The Database
    ///       Specified In The Configuration xml file.
    ///   * Creates a New User Object Setting Its UserID to Admin ID.
    ///   * Creates A New Item Object  To Update The User Object.
    ///   * Populates Admin rights in the Users Object.
    /// </summary>
    /// <param name="sToken">The s token.</param>
    /// <returns>
    /// Returns True If App Object is Intialized Successfully Else Returns False.
    /// </returns>
    private bool InitAndAuthorizeApp(string sToken)
    {
      // Short-cut for the App constructor: with an App already given and no token, authorization
      // is not repeated. Any non-null token, even on that path, goes through the global check.
      if (m_bSkipInitAndAuthorize && m_App != null && sToken == null)
      {
        return true;
      }

      // The global call may create or replace m_App through ref, and its result decides whether a
      // web method does any work.
      return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
    }

    /// <summary>
    /// Web Method To Get General Report Information.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sReportItemKey">Report item key value.</param>
    /// <returns>Array containing report general information details.</returns>
    [WebMethod]
    public Object[] GetReportGeneralInfo(string sToken, string sReportItemKey)
    {
      // Seven slots: 0 and 3 hold the report item's data table as XML (the same table twice), 1
      // the overview types as "key:name" pairs joined by '|', 2 the layout types as XML, 4 the
      // filtered item fields, 5 the report XML, and 6 whether a portal URL is set. On failed
      // authorization or an exception, slots not yet filled stay null.
      Object[] arrReturn = new Object[7];

      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          // Runs before the report is loaded, so FromKey below reads the report after this update.
          ConfigDornenoOnline.UpdateXmlReport(m_App, sReportItemKey);
          // This local has the same name as the field, so the field m_Report is not set here;
          // m_diReport is set from the local.
          DornenoRpt m_Report = new DornenoRpt(m_App);
          m_Report.FromKey(sReportItemKey);
          m_diReport = m_Report.ReportItem;
          DataTable dataTable = m_diReport.ItemDataRow.Table;

          arrReturn[0] = QuanoBexGlobal.DataTableToXml(dataTable);
          //
          // Get Report Types
          //
          StringBuilder reportTypes = new StringBuilder();
          foreach (DataRow dr in QuanoBexGlobal.GetOverviewTypesAsTable().Rows)
          {
            if (reportTypes.Length > 0) { reportTypes.Append('|'); }
            // Each type row becomes "first column:second column". Rows (A, x) and (B, y) give
            // "A:x|B:y".
            reportTypes.Append(dr[0] + ":" + dr[1]);
          }

          arrReturn[1] = reportTypes.ToString();
          arrReturn[2] = QuanoBexGlobal.DataTableToXml(QuanoBexGlobal.GetOverviewLayoutTypesAsTable());

          arrReturn[3] = QuanoBexGlobal.DataTableToXml(m_diReport.ItemDataRow.Table);
          // get Item Profile Fields
          arrReturn[4] = GetItemFields();

          arrReturn[5] = m_Report.ToXml().OuterXml;

          // flag if portal is available
          arrReturn[6] = m_App.Config.PortalUrl.Length > 0;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return arrReturn;
    }

    /// <summary>
    /// Web Method To Get Profile Fields.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sItemType">Item type field value.</param>
    /// <returns>Item profile fields.</returns>
    [WebMethod]
    public string[] GetProfileFields(string sToken, string sItemType)
    {
      // Collects the default profile's FIELD values for the type, upper-cased and without MEMO, as
      // a ", " list. It then reuses GetItemFields to apply the same exclusions, whose trimming
      // removes the spaces added here.
      string sItemProfileFields = string.Empty;

      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          // GetDefaultProfileByType picks the profile key from the item type alone, and the Fields
          // profile type loads its field rows.
          DornenoProfile objItemProfle = new DornenoProfile(m_App, DornenoProfile.GetDefaultProfileByType(sItemType), DornenoProfile.ProfileType.Fields);
          foreach (DataRow dr in objItemProfle.ProfileDataTable.Rows)
          {
            string sField = DornenoGlobal.ConvertNullAndTrim(dr["FIELD"]).ToUpper();
            if (string.Compare(sField, "MEMO", true) != 0)
            {
              if (sItemProfileFields.Length > 0)
              {
                sItemProfileFields = sItemProfileFields + ", " + sField;
              }
              else
              {
                sItemProfileFields += sField;
              }
            }
          }

          return GetItemFields(sItemProfileFields);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      // Returns null when authorization fails or on an error, so callers must handle a null array.
      return null;
    }

    /// <summary>
    /// Web Method To Get Overview Data Row.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sItemKey">Item key value.</param>
    /// <returns>Data rows for overview object.</returns>
    [WebMethod]
    public string GetOverviewDataRow(string sToken, string sItemKey)
    {
      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return null;
        }

        // Loads the item by key only to return its data row's table as XML. Returns null when
        // authorization fails or the key cannot be read.
        GaltaNiaGeneral objGaltaNiaReport = new GaltaNiaGeneral();
        objGaltaNiaReport.Application = m_App;
        objGaltaNiaReport.ItemKey = sItemKey;
        return QuanoBexGlobal.DataTableToXml(objGaltaNiaReport.ItemDataRow.Table);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        return null;
      }
    }

    /// <summary>
    /// This method retreives the books to produce the Overview for.
    /// and also selects the books which were selected previously.
    /// </summary>
    /// <param name="sParentKey">The parent key.</param>
    /// <param name="sChildType">Type of the child.</param>
    /// <param name="sSortField">The sort field.</param>
    /// <param name="sReportKey">The report key.</param>
    /// <returns></returns>
    private DataTable GetBooks(string sParentKey, string sChildType, string sSortField, string sReportKey)
    {
      // Builds the child book list for one tree node. Each row gets EXCLUSIVEDOCUMENT,
      // HASCHILDREN, AUTOEXPANDED, IMAGE and PARENT columns for the client tree.
      try
      {
        // Exclusive-document deduplication applies only when the report is an exclusive document
        // overview and sParentKey's own parent is the configured root book, that is, sParentKey
        // sits directly under the root.
        bool bExclusiveDocument = QuanoBexGlobal.ExclusiveDocumentOverview(sReportKey);
        bool isRootContainer = m_App.Item.GetItemParent(sParentKey) == m_App.Config.ZtcRootBookKey;

        var listProvider = DornenoListProvider.CreateListProvider("BOOKS", m_App);
        listProvider.ParentKey = sParentKey;
        listProvider.SortField = sSortField;

        if ((bExclusiveDocument & isRootContainer))
        {
          // Asks the provider for the exclusive document books under this parent instead of its
          // plain children.
          listProvider.SetParameter(sParentKey + "|EXCLDOCBOOKS");
        }

        DataTable dtBooks = listProvider.GetData();

        if (dtBooks != null)
        {
          // Adding the column gives existing rows DBNull. A DefaultValue set afterwards only fills
          // rows created later, which is why rows are given the value one by one below.
          dtBooks.Columns.Add("EXCLUSIVEDOCUMENT", typeof(bool));
          bool hasChildren;

          if (bExclusiveDocument & isRootContainer)
          {
            dtBooks.Columns["EXCLUSIVEDOCUMENT"].DefaultValue = true;
            var typeContainers = new Dictionary<string, DataRow>();

            // Walks backwards, so removing the current row, or a later row already visited, never
            // shifts the rows still to be visited.
            for (int iRow = dtBooks.Rows.Count - 1; iRow >= 0; iRow--)
            {
              DataRow dataRow = dtBooks.Rows[iRow];
              string type = DornenoGlobal.ConvertNullAndTrim(dataRow["TEXT1"]).ToUpper();

              // Rows without a document type in TEXT1 are dropped from the exclusive list.
              if (string.IsNullOrEmpty(type))
              {
                dtBooks.Rows.Remove(dataRow);
                continue;
              }

              // Keeps one row per upper-cased TEXT1 type: the one whose ITEM_TIMESTAMP string
              // sorts last. Example: with type A rows at t2 (visited first) and t1 < t2, t1 is
              // removed. If t1 is visited first and t2 later, t1 is removed and t2 takes its place
              // in the dictionary. On equal strings, the row being visited wins.
              DataRow previousFound;
              if (typeContainers.TryGetValue(type, out previousFound))
              {
                // The duplicate is traced with both item keys and the parent's book name before
                // one of the two rows is removed.
                Trace.WriteLine(string.Format("Duplicate document type '{0}' found [{1},{2}] \r\n for case type '{3}' [{4}]",
                  DornenoGlobal.ConvertNullAndTrim(dataRow["TEXT1"]),
                  DornenoGlobal.ConvertNullAndTrim(dataRow["ITEM_KEY"]),
                  DornenoGlobal.ConvertNullAndTrim(previousFound["ITEM_KEY"]),
                  m_App.Item.BookName(sParentKey),
                  sParentKey));

                string timestamp = DornenoGlobal.ConvertNullAndTrim(dataRow["ITEM_TIMESTAMP"]);
                string prevTimestamp = DornenoGlobal.ConvertNullAndTrim(previousFound["ITEM_TIMESTAMP"]);
                // string.Compare works on the raw timestamp text, so the result follows string
                // order, not parsed time.
                if (string.Compare(timestamp, prevTimestamp) < 0)
                {
                  // item we inspect is the oldest, remove it
                  dtBooks.Rows.Remove(dataRow);
                  continue;
                }

                // oldest item is previous, remove that
                dtBooks.Rows.Remove(previousFound);
                dataRow["EXCLUSIVEDOCUMENT"] = true;
                typeContainers[type] = dataRow;
              }
              else
              {
                dataRow["EXCLUSIVEDOCUMENT"] = true;
                typeContainers.Add(type, dataRow);
              }
            }

            // Commits the removals so the deleted rows leave the table before serialization.
            dtBooks.AcceptChanges();
          }
          else
          {
            // Rows already loaded keep DBNull in this column; the false default applies only to
            // rows created afterwards.
            dtBooks.Columns["EXCLUSIVEDOCUMENT"].DefaultValue = false;
            if (bExclusiveDocument)
            {
              // Passed by ref because the helper may replace dtBooks with a newly sorted copy.
              UpdateDatasetWithExcluDocBooks(ref dtBooks, sParentKey, sSortField);
            }
          }

          // These columns are added after the rows exist, so existing rows start as DBNull and get
          // values in the loop. Rows under ONDERHOUDMENU only receive IMAGE and PARENT, so their
          // HASCHILDREN and AUTOEXPANDED stay DBNull.
          dtBooks.Columns.Add("HASCHILDREN", typeof(bool));
          dtBooks.Columns["HASCHILDREN"].DefaultValue = false;
          dtBooks.Columns.Add("AUTOEXPANDED", typeof(bool));
          dtBooks.Columns["AUTOEXPANDED"].DefaultValue = false;
          dtBooks.Columns.Add("IMAGE", typeof(string));
          dtBooks.Columns["IMAGE"].DefaultValue = null;
          dtBooks.Columns.Add("PARENT", typeof(string));
          dtBooks.Columns["PARENT"].DefaultValue = sParentKey;
          // The menu root is matched case-insensitively, and its rows skip the child lookup.
          bool isRootMenu = string.Compare(sParentKey, "ONDERHOUDMENU", true) == 0;

          foreach (DataRow dr in dtBooks.Rows)
          {
            dr["PARENT"] = sParentKey;
            if (isRootMenu)
            {
              dr["IMAGE"] = null;
            }
            else
            {
              if (bExclusiveDocument)
              {
                // For exclusive document overviews, only rows whose ITEMTYPE_KEY2 equals FOLDER
                // (any case) can be expanded, so no per-row query is needed.
                hasChildren = (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]), "FOLDER", true) == 0);
              }
              else
              {
                // Otherwise each row costs one HasChildContainers lookup by its ITEM_KEY.
                hasChildren = m_App.Item.HasChildContainers(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
              }

              dr["HASCHILDREN"] = hasChildren;
              dr["IMAGE"] = null;

              if (hasChildren)
              {
                // Reads the OVERVIEWBOOKPATHCACHE that GetReportBooks fills from the report's
                // selected books, so branches leading to a selected book open automatically.
                dr["AUTOEXPANDED"] = QuanoBexGlobal.IsAutoExpanded(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), sReportKey, "OVERVIEWBOOKPATHCACHE");
              }
            }
          }

          // Marks all edits as accepted so the table is serialized as unchanged rows.
          dtBooks.AcceptChanges();
          return dtBooks;
        }

      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      // Returns null when the provider gives no table or any step throws.
      return null;
    }

    /// <summary>
    /// Gets all "books" in a catchword tree. At the first call sKeyPath will look like "CATCHWORD"
    /// and the first level of the catch word will be fetched. Subsequent calls to this function will have
    /// a key path of "xx-xxx-xxx-xxx|CATCHWORD|2" in which "xx-.." specifies the key of the catch word
    /// of which the children must be fetched (1) and the final '2' specifies the next level of children
    /// to fetch (1+2=3) so all catch words at level 3 that are the children of parent "xx-xxx-xxx-xxx". 
    /// </summary>
    /// <param name="sCatchwordKey">The s catchword key.</param>
    /// <returns></returns>
    private DataTable GetCatchwordBooks(string sCatchwordKey)
    {
      // Resolves one level of the catchword tree. A plain "CATCHWORD" key returns the first level
      // from the CATCHWORD list provider. A packed key needs at least three pipe parts: the second
      // is used as the list type (for a term, its key) and the third as the current level,
      // converted by ConvertNullToInt32. So "CATCHWORD|T|2" loads the terms under T at level 3. A
      // key with exactly two parts throws here, outside any try, into GetReportBooks' catch.
      DataTable objDataTable = new DataTable();
      int iCatchwordLevel = 0;
      string sDornenoListType = "";
      string[] sOrg = sCatchwordKey.Split("|".ToCharArray());
      if (sOrg.Length > 1)
      {
        // we have packed level into key, handle next call, return next level catchword keys
        sDornenoListType = sOrg[1];

        // safeguard against non-numeric data in the 3rd slot after the | separator
        iCatchwordLevel = DornenoGlobal.ConvertNullToInt32(sOrg[2]);
      }
      else
      {
        // An unpacked key is itself the list type, and the level stays 0.
        sDornenoListType = sCatchwordKey;
      }

      if (string.Compare(sDornenoListType, "CATCHWORD", true) == 0)
      {
        // Top-level catchwords come from the list provider; iCatchwordLevel is 0 or the packed
        // level.
        objDataTable = DornenoListProvider.CreateListProvider("CATCHWORD", m_App).GetData();
      }
      else
      {
        // Asks for the level one deeper than the packed level.
        var term = new DornenoCatchwordTerm(m_App, sDornenoListType, iCatchwordLevel + 1);
        objDataTable = term.CatchwordDatatable;
      }

      if (objDataTable != null && objDataTable.Rows.Count > 0)
      {
        ////this do not give results in Hebrew text, so instead of "CTW_DESC" column name, "TEXT1" is taken
        if (objDataTable.Columns.Contains("CTW_DESC"))
        {
          // Renamed so the client reads catchword labels from the same TEXT1 column as book rows.
          objDataTable.Columns["CTW_DESC"].ColumnName = "TEXT1";
        }

        //// This doesn't to happen with Oracle database
        if (!objDataTable.Columns.Contains("CTW_LEVEL"))
        {
          // Added as an untyped (string) column so the loop below can fill it when the source has
          // no level.
          objDataTable.Columns.Add("CTW_LEVEL");
        }

        // Every catchword row is offered as expandable without a child lookup; expanding a leaf
        // simply returns no rows.
        objDataTable.Columns.Add("HASCHILDREN", typeof(bool));
        foreach (DataRow dr in objDataTable.Rows)
        {
          bool bHasChildren = true;
          dr["HASCHILDREN"] = bHasChildren;
          if (dr["CTW_LEVEL"] == System.DBNull.Value)
          {
            // Rows without a level get the level taken from the key, not the deeper level that was
            // requested.
            dr["CTW_LEVEL"] = iCatchwordLevel;
          }

          // ITEM_KEY becomes 'key|level'
          dr["ITEM_KEY"] = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]) + "|" + DornenoGlobal.ConvertNullAndTrim(dr["CTW_LEVEL"]);
        }

        // Each ITEM_KEY now carries its level, so key T at level 2 becomes "T|2" and the next
        // expand call can recover it. ResolveBookKey cuts this suffix again when books are saved
        // for a catchword report.
        objDataTable.AcceptChanges();
      }

      return objDataTable;
    }

    /// <summary>
    /// One cache entry per report, e.g. "arrSelectedBooks.R1". SaveReportBookInfo removes it
    /// whenever the report's book selection changes.
    /// </summary>
    private static string SelectedBooksCacheKey(string sReportKey)
    {
      return "arrSelectedBooks." + sReportKey;
    }

    /// <summary>
    /// Web Method To Get Report Books.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sParentKey">Parent key value.</param>
    /// <param name="sReportKey">Report key value.</param>
    /// <returns>Data rows for books.</returns>
    [WebMethod]
    public string GetReportBooks(string sToken, string sParentKey, string sReportKey)
    {
      // Returns the child nodes of one picker tree node as XML. The source is chosen by the parent
      // key's shape, and an empty CHECKED column is added for the client.
      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return null;
        }

        DataTable objDataTable;

        if (sParentKey.StartsWith("AB_"))
        {
          // Any key starting with AB_ maps to the current user's own root, "AB_ROOT_" plus the
          // user name. This is the same key NewReport builds for AB_ROOT reports.
          objDataTable = GetBooks("AB_ROOT_" + m_App.User.UserName, "CONTAINER", "TEXT1", sReportKey);
        }
        else if (sParentKey.StartsWith("CATCHWORD"))
        {
          objDataTable = GetCatchwordBooks(sParentKey);
        }
        else
        {
          // For root containers or exclusive document overviews, the report's selected book keys
          // are taken from the cache or, on a miss, from the saved report's query and then cached.
          // Their full paths are then cached so GetBooks can mark branches as auto-expanded.
          if (QuanoBexGlobal.IsRootContainer(sParentKey) || QuanoBexGlobal.ExclusiveDocumentOverview(sReportKey))
          {
            var queryKeys = QuanoBexGlobal.ASPNETCache[SelectedBooksCacheKey(sReportKey)] as List<string>;
            if (queryKeys == null)
            {
              var report = new DornenoRpt(m_App);
              report.FromKey(sReportKey);
              queryKeys = report.Query.ItemKeys;
              QuanoBexGlobal.ASPNETCache.Insert(SelectedBooksCacheKey(sReportKey), queryKeys);
            }

            QuanoBexGlobal.CacheSelectedBooksWithFullPath(queryKeys, sReportKey, "OVERVIEWBOOKPATHCACHE");
          }

          // These fixed root keys list their own children; CONTACT and EXCLUSIVEDOCUMENTOVERVIEW
          // are handled separately below.
          if (sParentKey == "DOCUMENT" ||
            sParentKey == "FOLDER" ||
            sParentKey == "ADDRESS" ||
            sParentKey == "ONDERHOUDMENU")
          {
            objDataTable = GetBooks(sParentKey, "CONTAINER", "TEXT1", sReportKey);
          }
          else if (sParentKey == "CONTACTMAILINGCODE")
          {
            // Mailing codes come from their own list provider and carry no expansion data.
            objDataTable = GetMailingCodes("CONTACTMAILINGCODE", "TEXT1");
          }
          else if (sParentKey == "CONTACT")
          {
            // Contact books and address books are merged into one table. Each address row is
            // copied using the contact table's column names, so both tables must share those
            // names, or the copy throws into the catch below.
            objDataTable = GetBooks("CONTACT", "CONTAINER", "TEXT1", sReportKey);
            DataTable objAddTable = GetBooks("ADDRESS", "CONTAINER", "TEXT1", sReportKey);
            if (objAddTable != null)
            {
              foreach (DataRow dr in objAddTable.Rows)
              {
                DataRow newrow = objDataTable.NewRow();
                foreach (DataColumn column in objDataTable.Columns)
                {
                  newrow[column.ColumnName] = dr[column.ColumnName];
                }
                objDataTable.Rows.Add(newrow);
              }

              objDataTable.AcceptChanges();
            }
          }
          else if (sParentKey == "EXCLUSIVEDOCUMENTOVERVIEW")
          {
            // The exclusive document overview lists folder books; GetBooks then adds the exclusive
            // document rows.
            objDataTable = GetBooks("FOLDER", "CONTAINER", "TEXT1", sReportKey);
          }
          else
          {
            objDataTable = GetBooks(sParentKey, "CONTAINER", "TEXT1", sReportKey);
          }
        }

        // CHECKED is added empty, so every row holds DBNull. If no table was built, this line
        // throws and the method returns an empty string.
        objDataTable.Columns.Add("CHECKED", typeof(bool));
        return QuanoBexGlobal.DataTableToXml(objDataTable);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      // An empty string marks an error here, while failed authorization returns null.
      return string.Empty;
    }

    /// <summary>
    /// Function Will Return Layout Detail For Report Item.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sItemKey">Item key value.</param>
    /// <returns>Report layout information.</returns>
    [WebMethod(Description = "Function Will Return Layout Detail For Report Item.")]
    public string GetListLayoutInfo(string sToken, string sItemKey)
    {
      // Returns one row of list layout settings as XML. Each column is added just before its value
      // is set, which works because the row was already added to the table.
      DataTable dtReportType = new DataTable("Layout");
      DataRow drLayout = null;

      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          m_Report = new DornenoRpt(m_App);
          m_Report.FromKey(sItemKey);

          drLayout = dtReportType.NewRow();
          dtReportType.Rows.Add(drLayout);

          dtReportType.Columns.Add("LANGUAGE");
          drLayout["LANGUAGE"] = m_Report.Layout.Language;

          dtReportType.Columns.Add("RECORD_SEPERATOR");
          // Separators are enums sent as their integer values; SaveListLayoutInfo casts the same
          // integers back.
          drLayout["RECORD_SEPERATOR"] = (int)m_Report.Layout.RecordSeparator;

          dtReportType.Columns.Add("GROUP_SEPERATOR");
          drLayout["GROUP_SEPERATOR"] = (int)m_Report.Layout.GroupSeparator;

          dtReportType.Columns.Add("LINES_PER_PAGE");
          drLayout["LINES_PER_PAGE"] = m_Report.Layout.LinesPerPage;

          dtReportType.Columns.Add("HEADER");
          drLayout["HEADER"] = m_Report.Layout.Header;

          dtReportType.Columns.Add("HEADER_FONT");
          // Fonts travel as strings through FontToString; SaveListLayoutInfo converts them back
          // with StringToFont.
          drLayout["HEADER_FONT"] = QuanoBexGlobal.FontToString(m_Report.Layout.HeaderFont);

          dtReportType.Columns.Add("FOOTER");
          drLayout["FOOTER"] = m_Report.Layout.Footer;

          dtReportType.Columns.Add("FOOTER_FONT");
          drLayout["FOOTER_FONT"] = QuanoBexGlobal.FontToString(m_Report.Layout.FooterFont);

          dtReportType.Columns.Add("TITLE");
          drLayout["TITLE"] = m_Report.Layout.Title;

          dtReportType.Columns.Add("TITLE_FONT");
          drLayout["TITLE_FONT"] = QuanoBexGlobal.FontToString(m_Report.Layout.TitleFont);
          dtReportType.Columns.Add("MAIN_LABEL_FONT");
          drLayout["MAIN_LABEL_FONT"] = QuanoBexGlobal.FontToString(m_Report.Query.HeaderFont);
          dtReportType.Columns.Add("SUB_LABEL_FONT");
          // Sub-query fonts come from the first sub-query; with no sub-queries, the main query's
          // fonts are reported instead.
          drLayout["SUB_LABEL_FONT"] = QuanoBexGlobal.FontToString(m_Report.Query.Queries.Count == 0 ? m_Report.Query.HeaderFont : m_Report.Query.Queries[0].HeaderFont);
          dtReportType.Columns.Add("MAIN_DATA_FONT");
          drLayout["MAIN_DATA_FONT"] = QuanoBexGlobal.FontToString(m_Report.Query.HeaderFont);
          dtReportType.Columns.Add("SUB_DATA_FONT");
          drLayout["SUB_DATA_FONT"] = QuanoBexGlobal.FontToString(m_Report.Query.Queries.Count == 0 ? m_Report.Query.BodyFont : m_Report.Query.Queries[0].BodyFont);
          return QuanoBexGlobal.DataTableToXml(dtReportType);
        }

        // Returns an empty string both on failed authorization and on errors.
        return string.Empty;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        return string.Empty;
      }
    }

    /// <summary>
    /// Web Method To Test Database Connection.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sDBType">Database type value.</param>
    /// <param name="sServer">Server name.</param>
    /// <param name="sUser">User name value.</param>
    /// <param name="sPassword">Password value.</param>
    /// <param name="sDatabaseOrSourceOrDSN">Source, database or DSN value.</param>
    /// <returns>Returns empty or error message.</returns>
    [WebMethod]
    public string TestDatabaseConnection(string sToken, string sDBType, string sServer, string sUser, string sPassword, string sDatabaseOrSourceOrDSN)
    {
      // Tries to open and close a connection built from the given parts and returns "SUCCESS" or
      // the driver's error text. Failed authorization and an unknown database type both return an
      // empty string.
      if (!InitAndAuthorizeApp(sToken))
      {
        return "";
      }
      string sMessage = "";
      try
      {

        // The type is matched case-insensitively; only MYSQL, SQLSERVER, ORACLE and DSN are
        // handled.
        switch (sDBType.ToUpper())
        {

          case "MYSQL":
            var mySqlBuilder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder();
            mySqlBuilder.Server = sServer;
            mySqlBuilder.UserID = sUser;
            mySqlBuilder.Password = sPassword;
            mySqlBuilder.Database = sDatabaseOrSourceOrDSN;
            // Opening the connection is the whole test, and it is closed straight away.
            var cnn = new MySql.Data.MySqlClient.MySqlConnection(mySqlBuilder.ConnectionString);
            cnn.Open();
            cnn.Close();
            sMessage = "SUCCESS";

            break;

          case "SQLSERVER":
            var sqlBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
            sqlBuilder.DataSource = sServer;
            sqlBuilder.UserID = sUser;
            sqlBuilder.Password = sPassword;
            sqlBuilder.InitialCatalog = sDatabaseOrSourceOrDSN;
            var sqlCnn = new System.Data.SqlClient.SqlConnection(sqlBuilder.ConnectionString);
            sqlCnn.Open();
            sqlCnn.Close();
            sMessage = "SUCCESS";

            break;

          case "ORACLE":
            // Oracle uses only the source argument as DataSource; sServer is not part of this
            // connection string.
            var oraBuilder = new System.Data.OracleClient.OracleConnectionStringBuilder();
            oraBuilder.DataSource = sDatabaseOrSourceOrDSN;
            oraBuilder.UserID = sUser;
            oraBuilder.Password = sPassword;
            var oraCnn = new System.Data.OracleClient.OracleConnection(oraBuilder.ConnectionString);
            oraCnn.Open();
            oraCnn.Close();
            sMessage = "SUCCESS";

            break;

          case "DSN":
            // DSN mode builds an ODBC string from the DSN name alone; user and password are not
            // added.
            var dsnBuilder = new OdbcConnectionStringBuilder();
            dsnBuilder.Dsn = sDatabaseOrSourceOrDSN;
            var dsnCnn = new OdbcConnection(dsnBuilder.ConnectionString);
            dsnCnn.Open();
            dsnCnn.Close();
            sMessage = "SUCCESS";

            break;
        }
      }
      catch (Exception ex)
      {
        // Any open failure, such as bad credentials or an unreachable server, is returned as the
        // exception message.
        sMessage = ex.Message;
      }
      return sMessage;
    }

    /// <summary>
    /// Web Method To Get Report Item Profiles.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sItemType">Item type value.</param>
    /// <param name="sItemProfileKey">Item profile key value.</param>
    /// <param name="sReportKey">Reort key value.</param>
    /// <param name="sBookKeys">Book key values.</param>
    /// <returns>Item profiles for report item.</returns>
    [WebMethod]
    public string GetItemProfiles(string sToken, string sItemType, string sItemProfileKey, string sReportKey, string[] sBookKeys)
    {

      // Returns the item type's profiles the user may pick. The list is always headed by a DEFAULT
      // row pointing at the type's default profile.
      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          // The list type carries the item type after a pipe, e.g. "ITEMPROFILES|DOCUMENT", and
          // rows are sorted by profile name.
          DornenoListProvider listProvider = DornenoListProvider.CreateListProvider("ITEMPROFILES|" + sItemType, m_App);
          listProvider.SortField = "PROFILE_NAME";
          DataTable dtItemProfiles = listProvider.GetData();

          IGaltaNia diReport = null;
          diReport = GaltaNia.GetItemFromType("REPORT");
          diReport.Application = m_App;
          diReport.ItemKey = sReportKey;

          string sItemProfileKeys = string.Empty;
          string sKeys = string.Empty;
          DataRow drItemProfile;
          // Book keys from the client take precedence. Otherwise the keys saved in the report memo
          // are used, and with neither the key list stays empty.
          if (sBookKeys != null && sBookKeys.Length > 0)
          {
            for (int i = 0; i < sBookKeys.Length; i++)
            {
              if (sKeys.Length > 0)
              {
                sKeys += "|";
              }

              sKeys += sBookKeys[i];
            }
          }
          else if (sReportKey.Length > 0)
          {
            // Reads the saved selection from the report's memo XML; see GetPipeSeparatedValues.
            sKeys = GetPipeSeparatedValues(diReport.Memo);
          }

          // Returns the profile keys used by the selected books, as a pipe list that is matched
          // below with pipe-wrapped lookups.
          sItemProfileKeys = m_App.Item.GetItemProfilesByBookKeys(sKeys);

          //// to prevent that the item profile chosen for this particular report is not shown
          //// in the item profile dropdown
          if (("|" + sItemProfileKeys + "|").IndexOf("|" + sItemProfileKey + "|") < 0)
          {
            // Pipe-wrapping both sides makes the test above an exact key match. Example: "P1|P2"
            // without the current "P3" becomes "P1|P2|P3"; an empty list becomes "|P3", which
            // still matches later.
            sItemProfileKeys += "|" + sItemProfileKey;
          }

          if (dtItemProfiles != null && dtItemProfiles.Rows.Count > 0)
          {
            // Drops profiles the user may neither reuse nor administer; the result keeps the same
            // columns.
            dtItemProfiles = MayControlAdminLevel(dtItemProfiles, sItemProfileKeys, sItemType);
          }

          // The default row is inserted after filtering, so it is never filtered out. A null
          // profile table throws here and the method returns an empty string.
          drItemProfile = dtItemProfiles.NewRow();
          drItemProfile["ITEM_KEY"] = DornenoProfile.GetDefaultProfileByType(sItemType);
          drItemProfile["PROFILE_NAME"] = Resources.LoadString("DEFAULT");
          dtItemProfiles.Rows.InsertAt(drItemProfile, 0);

          return QuanoBexGlobal.DataTableToXml(dtItemProfiles);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return string.Empty;
    }

    /// <summary>
    /// Joins the Key attribute of every child of DornenoReport/Query/Items with '|', so children
    /// with Key A and Key B give "A|B". On invalid XML, a missing path or a child without Key, the
    /// keys gathered so far are returned.
    /// </summary>
    private string GetPipeSeparatedValues(string sXml)
    {
      string sValue = string.Empty;

      try
      {
        var xd = new XmlDocument();
        xd.LoadXml(sXml);

        var xnl = xd.SelectSingleNode("DornenoReport/Query/Items").ChildNodes;
        foreach (XmlNode xn in xnl)
        {
          if (sValue.Length > 0)
          {
            sValue += "|";
          }

          sValue += xn.Attributes["Key"].Value;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sValue;
    }

    private DataTable MayControlAdminLevel(DataTable dtItemProfiles, string sItemProfileKey, string sItemProfileType)
    {
      DataTable newDt = new DataTable();
      // Clone copies only the schema; rows are imported one by one below.
      newDt = dtItemProfiles.Clone();
      try
      {
        bool mayChange = false;
        GaltaNiaAdminLevel lvl = new GaltaNiaAdminLevel(m_App.User.AdminLevel, m_App);
        // The admin node type is the profile type plus PROFILE, except that WORKFLOWLINKINSTANCE
        // profiles sit under WORKFLOWPROFILE.
        string sItemProfileNodeType = sItemProfileType + "PROFILE";
        if (string.Compare(sItemProfileType, "WORKFLOWLINKINSTANCE", true) == 0)
        {
          sItemProfileNodeType = "WORKFLOWPROFILE";
        }

        foreach (DataRow drItemProfile in dtItemProfiles.Rows)
        {
          mayChange = false;
          // A profile whose key is already in the pipe list of used keys is kept without a rights
          // check, so a report never loses its current profile.
          string sItemCheckKey = DornenoGlobal.ConvertNullAndTrim(drItemProfile["ITEM_KEY"]);
          //// check if profile is already used by any overview.
          if (("|" + sItemProfileKey + "|").IndexOf("|" + sItemCheckKey + "|") >= 0)
          {
            mayChange = true;
          }

          if (!mayChange)
          {
            // Otherwise the user must be allowed to control the profile under the admin path
            // ADMINROOTNODE|APPMGMT|_ITEMPROFILES|<type>PROFILE.
            mayChange = m_App.User.MayControlAdminNode(sItemCheckKey, "ADMINROOTNODE" + "|" + "APPMGMT" + "|" + "_ITEMPROFILES" + "|" + sItemProfileNodeType);
          }

          if (mayChange)
          {
            // ImportRow copies the row and its values into the new table.
            newDt.ImportRow(drItemProfile);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      // If an exception occurs, the rows imported before it are still returned.
      return newDt;
    }

    /// <summary>
    /// Get Item Profile Xml web method based on Item profile Key.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sItemType">Item type value.</param>
    /// <param name="sItemProfileKey">Item profile key value.</param>
    /// <param name="sLanguage">Language value.</param>
    /// <param name="sSelectedNodeXML">Selected node XML value.</param>
    /// <param name="bCopyFilters">The b copy filters.</param>
    /// <param name="sOverviewItemType">Overview item type value.</param>
    /// <returns>Item profile XML.</returns>
    [WebMethod]
    public string[] GetItemProfileXml(string sToken, string sItemType, string sItemProfileKey, string sLanguage, string sSelectedNodeXML, bool bCopyFilters, string sOverviewItemType)
    {
      // Builds the <Fields> XML the query editor shows for an item profile. When filters are
      // copied, it also lists the labels of filtered fields the new profile lacks; element 0 is
      // the XML and element 1 that list. iDisplayOrder starts at -1 so the first pre-incremented
      // field gets 0, and iMemoLevel records where MEMO sits in the sorted field table.
      int iDisplayOrder = -1;
      int iMemoLevel = -1;
      int iIndex = -1;
      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return new string[2] { "", "" };
        }
        XmlDocument xdSelectedNode = null;
        if (bCopyFilters)
        {
          // create xml document with all the selected Filtered condition intact
          xdSelectedNode = DornenoGlobal.CreateXmlDocument(sSelectedNodeXML, true, true);
        }

        XmlDocument xdItemProfile = new XmlDocument();
        xdItemProfile.LoadXml("<Fields />");
        // An empty key falls back to the type's default profile.
        if (sItemProfileKey.Length == 0)
        {
          sItemProfileKey = m_App.Item.DefaultProfile(sItemType, "DUMMY");
        }

        // The field list type packs the profile key and the language, as
        // "ITEMFIELDS|<profile>|<language>".
        DataTable dtItemProfileFields = DornenoListProvider.CreateListProvider(
          "ITEMFIELDS" + "|" + sItemProfileKey + "|" + sLanguage, m_App).GetData();

        if (dtItemProfileFields != null)
        {
          // Sorting by FORM_SEQUENCE fixes the order. Both later ToTable calls produce the same
          // sorted order, so iMemoLevel indexes the same row in each.
          dtItemProfileFields.DefaultView.Sort = "FORM_SEQUENCE";
        }

        // Synthetic fields are added first for each item type and take the first display orders.
        // Example for ADDRESS inside a FOLDER overview: ADDRESSROLE 0, START_DATE 1 and END_DATE 2
        // (all hidden), PATH 3, BOOKNAME 4, then profile fields from 5.
        bool bSkipBookName = false;
        // add prefix book path and insert before bookname
        switch (sItemType)
        {
          case "DOCUMENT":
          case "ADDRESS":
          case "FOLDER":
          case "DSPITEM":
            if (!string.IsNullOrEmpty(sOverviewItemType) && string.Compare(sItemType, "ADDRESS", true) == 0 &&
              "|FOLDER|DOCUMENT|EXCLUSIVEDOCUMENTOVERVIEW|".IndexOf("|" + sOverviewItemType + "|") >= 0)
            {
              xdItemProfile.DocumentElement.AppendChild(this.AddDefaultXmlRow(ref xdItemProfile, "ADDRESSROLE", Resources.LoadString("QUERYDEF_ADDRESSROLE"), ++iDisplayOrder, 50, xdSelectedNode));
              xdItemProfile.DocumentElement.AppendChild(this.AddDefaultXmlRow(ref xdItemProfile, "START_DATE", Resources.LoadString("QUERYDEF_STARTDATE"), ++iDisplayOrder, 50, xdSelectedNode));
              xdItemProfile.DocumentElement.AppendChild(this.AddDefaultXmlRow(ref xdItemProfile, "END_DATE", Resources.LoadString("QUERYDEF_ENDDATE"), ++iDisplayOrder, 50, xdSelectedNode));
            }

            xdItemProfile.DocumentElement.AppendChild(this.AddDefaultXmlRow(ref xdItemProfile, "PATH", Resources.LoadString("QUERYDEF_PATH"), ++iDisplayOrder, 50, xdSelectedNode));
            xdItemProfile.DocumentElement.AppendChild(this.AddDefaultXmlRow(ref xdItemProfile, "BOOKNAME", Resources.LoadString("QUERYDEF_BOOKNAME"), ++iDisplayOrder, 50, xdSelectedNode));
            // The profile's own BOOKNAME is skipped later, because a synthetic one has been added.
            bSkipBookName = true;
            break;
          case "CONTAINER":
            xdItemProfile.DocumentElement.AppendChild(this.AddDefaultXmlRow(ref xdItemProfile, "PATH", Resources.LoadString("QUERYDEF_PATH"), ++iDisplayOrder, 50, xdSelectedNode));
            break;
          case "CDECISION":
            // Decision items reuse the BOOKNAME field name with a decision-type label.
            xdItemProfile.DocumentElement.AppendChild(this.AddDefaultXmlRow(ref xdItemProfile, "BOOKNAME", Resources.LoadString("QUERYDEF_DECISIONTYPE"), ++iDisplayOrder, 50, xdSelectedNode));
            bSkipBookName = true;
            break;
          case "AUDIT":
            xdItemProfile.DocumentElement.AppendChild(this.AddDefaultXmlRow(ref xdItemProfile, "CODE", Resources.LoadString("QUERYDEF_CODE"), ++iDisplayOrder, 30, xdSelectedNode));
            break;
          case "CONTACT":
            xdItemProfile.DocumentElement.AppendChild(this.AddDefaultXmlRow(ref xdItemProfile, "COMPANY", Resources.LoadString("QUERYDEF_COMPANY"), ++iDisplayOrder, 50, xdSelectedNode));
            break;
        }

        if (dtItemProfileFields != null)
        {
          foreach (DataRow dr in dtItemProfileFields.DefaultView.ToTable().Rows)
          {
            // Counts every row of the sorted table, including skipped ones, so the counter stays a
            // valid row index.
            iIndex++;
            if (DornenoGlobal.ConvertNullAndTrim(dr["FIELD"]) == "MEMO")
            {
              // MEMO is held back so it can be appended after all other fields.
              iMemoLevel = iIndex;
              continue;
            }

            if (DornenoGlobal.ConvertNullAndTrim(dr["FIELD"]) == "BOOKNAME" && bSkipBookName)
            {
              continue;
            }

            // Only fields flagged to show in the form are added, and their display orders follow
            // the synthetic ones without gaps.
            if (DornenoGlobal.ConvertNullAndTrim(dr["SHOW_IN_FORM"]) == "1")
            {
              xdItemProfile.DocumentElement.AppendChild(this.CreateXmlRow(ref xdItemProfile, dr, ++iDisplayOrder, xdSelectedNode));
            }
          }
        }

        if (iMemoLevel != -1)
        {
          // MEMO is added last whatever its SHOW_IN_FORM flag, and CreateXmlRow sets its Show to
          // 0. With several MEMO rows, only the last one is added.
          xdItemProfile.DocumentElement.AppendChild(this.CreateXmlRow(ref xdItemProfile, dtItemProfileFields.DefaultView.ToTable().Rows[iMemoLevel], ++iDisplayOrder, xdSelectedNode));
        }

        string sUncopiedFilters = string.Empty;
        if (bCopyFilters)
        {
          // Filled only when filters were copied; see GetUncopiedFilterFields.
          sUncopiedFilters = GetUncopiedFilterFields(xdSelectedNode, xdItemProfile);
        }

        return new string[2] { xdItemProfile.OuterXml, sUncopiedFilters };
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      // Two empty strings are returned on failed authorization or errors, so callers can always
      // index both elements.
      return new string[2] { "", "" };
    }

    /// <summary>
    /// Compares the all node and new node.
    /// </summary>
    /// <param name="xdSelectedNode">The xd selected node.</param>
    /// <param name="xdChangedItemProfile">The xd changed item profile.</param>
    /// <returns></returns>
    private string GetUncopiedFilterFields(XmlDocument xdSelectedNode, XmlDocument xdChangedItemProfile)
    {
      // Lists, comma-separated, the labels of previously selected fields that carry any query
      // condition but have no same-named Field in the new profile. Example: a selected field with
      // Name "X", Label "Client" and QueryCond1 "A", absent from the new XML, yields "Client".
      // Fields missing the Name or any of the three condition attributes are ignored.
      string sFilterFields = string.Empty;
      try
      {
        // check fields with filter condition which are missing in the new field node
        if (xdSelectedNode != null && xdChangedItemProfile != null)
        {
          foreach (XmlNode xnSelectedField in xdSelectedNode.DocumentElement.ChildNodes)
          {
            XmlAttribute xaName = xnSelectedField.Attributes["Name"];
            XmlAttribute xaCond1 = xnSelectedField.Attributes["QueryCond1"];
            XmlAttribute xaCond2 = xnSelectedField.Attributes["QueryCond2"];
            XmlAttribute xaCond3 = xnSelectedField.Attributes["QueryCond3"];

            if (xaName != null && xaCond1  != null && xaCond2  != null && xaCond3  != null)
            {
              // check for all field with query condition. Add previously selected field name in collection if its missing in new profile
              if (xaCond1.Value.Length > 0 || xaCond2.Value.Length > 0 || xaCond3.Value.Length > 0)
              {
                //if field exist in the new profile continue else add Document field name "Label" which is missing in the new field node
                if (xdChangedItemProfile.DocumentElement.SelectSingleNode("//Field[@Name='" + DornenoGlobal.ConvertNullAndTrim(xaName.Value) + "']") == null)
                {
                  XmlAttribute xaLabel = xnSelectedField.Attributes["Label"];
                  if (xaLabel != null)
                  {
                    DornenoGlobal.AddStringToList(ref sFilterFields, DornenoGlobal.ConvertNullAndTrim(xaLabel.Value), ", ");
                  }
                }
              }
            }
          }
        }
      }
      catch (Exception exc)
      {
        // On an error, the labels gathered so far are returned.
        Trace.Write(exc);
      }

      return sFilterFields;
    }

    /// <summary>
    /// Copies the include listed filter value to new node.
    /// </summary>
    /// <param name="xnChangedField">The xn changed field.</param>
    /// <param name="xdSelectedNode">The xd selected node.</param>
    private void CopyFilterToNewItemProfile(ref XmlNode xnChangedField, XmlDocument xdSelectedNode)
    {
      // Copies QueryCond1 to QueryCond3 and Format from the same-named field of the previous
      // selection into the new node. Only non-empty old values overwrite, so empty ones keep the
      // new node's defaults. Nothing happens when filters are not copied (null document) or no
      // field matches.
      try
      {
        if (xnChangedField != null && xdSelectedNode != null)
        {
          XmlNode xnSelectedField = null;
          XmlAttribute xaName = xnChangedField.Attributes["Name"];
          if (xaName != null)
          {
            string sName = DornenoGlobal.ConvertNullAndTrim(xaName.Value);
            // The path starts with //, so the whole selected document is searched and the first
            // Field with that Name at any depth is used.
            xnSelectedField = xdSelectedNode.DocumentElement.SelectSingleNode("//Field[@Name='" + sName + "']");
          }

          if (xnSelectedField != null)
          {
            XmlAttribute xaCond1 = xnChangedField.Attributes["QueryCond1"];
            XmlAttribute xaCond2 = xnChangedField.Attributes["QueryCond2"];
            XmlAttribute xaCond3 = xnChangedField.Attributes["QueryCond3"];
            XmlAttribute xaFormat = xnChangedField.Attributes["Format"];

            XmlAttribute xaCondSel1 = xnSelectedField.Attributes["QueryCond1"];
            XmlAttribute xaCondSel2 = xnSelectedField.Attributes["QueryCond2"];
            XmlAttribute xaCondSel3 = xnSelectedField.Attributes["QueryCond3"];
            XmlAttribute xaFormatSel = xnSelectedField.Attributes["Format"];

            if (xaCondSel1 != null && xaCondSel1.Value.Length > 0 && xaCond1 != null)
            {
              xaCond1.Value = xaCondSel1.Value;
            }

            if (xaCondSel2 != null && xaCondSel2.Value.Length > 0 && xaCond2 != null)
            {
              xaCond2.Value = xaCondSel2.Value;
            }

            if (xaCondSel3 != null && xaCondSel3.Value.Length > 0 && xaCond3 != null)
            {
              xaCond3.Value = xaCondSel3.Value;
            }

            if (xaFormatSel != null && xaFormatSel.Value.Length > 0 && xaFormat != null)
            {
              xaFormat.Value = xaFormatSel.Value;
            }
          }
        }
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
    }

    /// <summary>
    /// Create a xml field node From Item.
    /// </summary>
    /// <param name="xd">The XML document.</param>
    /// <param name="drField">The dr field.</param>
    /// <param name="iDisplayOrder">The i display order.</param>
    /// <param name="xdSelectedNode">The xd selected node.</param>
    /// <returns>Xml node of items.</returns>
    private XmlNode CreateXmlRow(ref XmlDocument xd, DataRow drField, int iDisplayOrder, XmlDocument xdSelectedNode)
    {
      // Creates a Field element for one profile field row. The label is copied into OriginalLabel,
      // sort and filter attributes start as 0 or empty, and Show is 1 except for MEMO; any
      // previous filters are then copied in.
      XmlNode xnRow = xd.CreateElement("Field");
      XmlAttribute xaField = xd.CreateAttribute("Name");
      XmlAttribute xaDescription = xd.CreateAttribute("Label");
      XmlAttribute xaOriginalDescription = xd.CreateAttribute("OriginalLabel");
      XmlAttribute xaDisplayOrder = xd.CreateAttribute("DisplayOrder");
      XmlAttribute xaDisplayWidth = xd.CreateAttribute("DisplayWidth");
      XmlAttribute xaOriginalDisplasyWidth = xd.CreateAttribute("OriginalWidth");
      XmlAttribute xaSortOrder = xd.CreateAttribute("SortOrder");
      XmlAttribute xaSortDescending = xd.CreateAttribute("SortDescending");
      XmlAttribute xaFormat = xd.CreateAttribute("Format");
      XmlAttribute xaCond1 = xd.CreateAttribute("QueryCond1");
      XmlAttribute xaCond2 = xd.CreateAttribute("QueryCond2");
      XmlAttribute xaCond3 = xd.CreateAttribute("QueryCond3");
      XmlAttribute xaShow = xd.CreateAttribute("Show");

      xaField.Value = DornenoGlobal.ConvertNullAndTrim(drField["FIELD"]);
      xaDescription.Value = DornenoGlobal.ConvertNullAndTrim(drField["DESCRIPTION"]);
      xaOriginalDescription.Value = xaDescription.Value;
      // The order normally comes from the caller, and every call in this class passes an already
      // incremented value of 0 or more. Otherwise FORM_SEQUENCE plus 1 is used, so sequence 4
      // becomes "5".
      if (iDisplayOrder != -1)
      {
        xaDisplayOrder.Value = iDisplayOrder.ToString();
      }
      else
      {
        // increment by 1 to express forms location in GUI
        xaDisplayOrder.Value = (DornenoGlobal.ConvertNullToInt32(drField["FORM_SEQUENCE"])+1).ToString();
      }

      xaDisplayWidth.Value = DornenoGlobal.ConvertNullToInt32(drField["DISPLAY_WIDTH_FORM"]).ToString();
      xaOriginalDisplasyWidth.Value = xaDisplayWidth.Value;
      xaSortOrder.Value = "0";
      xaSortDescending.Value = "0";
      xaFormat.Value = "";
      xaCond1.Value = "";
      xaCond2.Value = "";
      xaCond3.Value = "";
      // MEMO fields start hidden even though GetItemProfileXml always adds them.
      if (DornenoGlobal.ConvertNullAndTrim(drField["FIELD"]) == "MEMO")
      {
        xaShow.Value = "0";
      }
      else
      {
        xaShow.Value = "1";
      }

      xnRow.Attributes.Append(xaField);
      xnRow.Attributes.Append(xaDescription);
      xnRow.Attributes.Append(xaOriginalDescription);
      xnRow.Attributes.Append(xaDisplayOrder);
      xnRow.Attributes.Append(xaDisplayWidth);
      xnRow.Attributes.Append(xaSortOrder);
      xnRow.Attributes.Append(xaSortDescending);
      xnRow.Attributes.Append(xaFormat);
      xnRow.Attributes.Append(xaCond1);
      xnRow.Attributes.Append(xaCond2);
      xnRow.Attributes.Append(xaCond3);
      xnRow.Attributes.Append(xaShow);
      // Copying runs after the defaults are set, so old filter values replace the empty ones.
      CopyFilterToNewItemProfile(ref xnRow, xdSelectedNode);
      return xnRow;
    }

    private XmlNode AddDefaultXmlRow(ref XmlDocument xd, string sName, string sLabel, int iDisplayOrder, int iDisplayWidth, XmlDocument xdSelectedNode)
    {
      // Uses the same attribute layout as CreateXmlRow, but for fields not in the profile, with a
      // width given by the caller (50, or 30 for CODE).
      XmlNode xnRow = xd.CreateElement("Field");
      XmlAttribute xaField = xd.CreateAttribute("Name");
      XmlAttribute xaDescription = xd.CreateAttribute("Label");
      XmlAttribute xaOriginalDescription = xd.CreateAttribute("OriginalLabel");
      XmlAttribute xaDisplayOrder = xd.CreateAttribute("DisplayOrder");
      XmlAttribute xaDisplayWidth = xd.CreateAttribute("DisplayWidth");
      XmlAttribute xaOriginalDisplasyWidth = xd.CreateAttribute("OriginalWidth");
      XmlAttribute xaSortOrder = xd.CreateAttribute("SortOrder");
      XmlAttribute xaSortDescending = xd.CreateAttribute("SortDescending");
      XmlAttribute xaFormat = xd.CreateAttribute("Format");
      XmlAttribute xaCond1 = xd.CreateAttribute("QueryCond1");
      XmlAttribute xaCond2 = xd.CreateAttribute("QueryCond2");
      XmlAttribute xaCond3 = xd.CreateAttribute("QueryCond3");
      XmlAttribute xaShow = xd.CreateAttribute("Show");

      xaField.Value = sName;
      xaDescription.Value = sLabel;
      xaOriginalDescription.Value = xaDescription.Value;
      xaDisplayOrder.Value = iDisplayOrder.ToString();
      xaDisplayWidth.Value = iDisplayWidth.ToString();
      xaOriginalDisplasyWidth.Value = xaDisplayWidth.Value;
      xaSortOrder.Value = "0";
      xaSortDescending.Value = "0";
      xaFormat.Value = "";
      xaCond1.Value = "";
      xaCond2.Value = "";
      xaCond3.Value = "";
      // The address role and period fields are added hidden; PATH, BOOKNAME, CODE and COMPANY
      // start visible.
      if ("|ADDRESSROLE|START_DATE|END_DATE|".IndexOf("|" + sName + "|") >= 0)
      {
        xaShow.Value = "0";
      }
      else
      {
        xaShow.Value = "1";
      }

      xnRow.Attributes.Append(xaField);
      xnRow.Attributes.Append(xaDescription);
      xnRow.Attributes.Append(xaOriginalDescription);
      xnRow.Attributes.Append(xaDisplayOrder);
      xnRow.Attributes.Append(xaDisplayWidth);
      xnRow.Attributes.Append(xaSortOrder);
      xnRow.Attributes.Append(xaSortDescending);
      xnRow.Attributes.Append(xaFormat);
      xnRow.Attributes.Append(xaCond1);
      xnRow.Attributes.Append(xaCond2);
      xnRow.Attributes.Append(xaCond3);
      xnRow.Attributes.Append(xaShow);
      CopyFilterToNewItemProfile(ref xnRow, xdSelectedNode);
      return xnRow;
    }

    /// <summary>
    /// This Web Method Will return The Complete Report Xml.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sItemKey">The s item key.</param>
    /// <returns>The complete report xml.</returns>
    [WebMethod]
    public string GetReportXML(string sToken, string sItemKey)
    {
      // Returns the saved report as XML text, or null when authorization fails, loading fails or
      // ToXml gives null.
      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          DornenoRpt objReport = new DornenoRpt(m_App);
          objReport.FromKey(sItemKey);
          XmlDocument xd = objReport.ToXml();
          if (xd != null)
          {
            return xd.InnerXml;
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return null;
    }

    /// <summary>
    /// Saves the report data.
    /// </summary>
    /// <param name="sToken">The s token.</param>
    /// <param name="sItemKey">The s item key.</param>
    /// <param name="sXML">The s XML.</param>
    /// <returns>Array of objects.</returns>
    [WebMethod]
    public Object[] SaveReportData(string sToken, string sItemKey, string sXML)
    {
      // Result: [0] the SaveToItem result, [1] the SetOverviewLanguage result when the language
      // changed, [2] the updated report memo. It stays {false, null, null} after failed
      // authorization, when nothing changed or after an error; unparsable XML returns null
      // instead.
      Object[] arrReturn = new Object[3] { false, null, null };
      try
      {
        bool bChange = false;
        if (!InitAndAuthorizeApp(sToken))
        {
          return arrReturn;
        }

        XmlDocument xdReportChangedData = DornenoGlobal.CreateXmlDocument(sXML, true, true);

        if (xdReportChangedData == null)
        {
          Trace.WriteLine("SaveReportData:XML is null.");
          return null;
        }

        // The report item and the report are both loaded and linked before any section is applied,
        // because the helpers read m_Report and m_diReport.
        m_diReport = GaltaNia.GetIGaltaNiaFromType("REPORT");
        m_diReport.Application = m_App;
        m_diReport.ItemKey = sItemKey;

        m_Report = new DornenoRpt(m_App);
        m_Report.FromKey(sItemKey);
        m_Report.ReportItem = m_diReport;

        // Sections are applied in document order, so a later section sees earlier edits on the
        // same m_Report.
        foreach (XmlNode xnReportNode in xdReportChangedData.ChildNodes[0].ChildNodes)
        {
          switch (xnReportNode.Name.ToUpper())
          {
            // The helper is called before the OR so it always runs; writing "bChange || Save(...)"
            // would skip later sections once one had reported a change.
            case "MAIN": bChange = SaveReportGeneralInfo(xnReportNode) || bChange; break;
            case "BOOKS": bChange = SaveReportBookInfo(xnReportNode) || bChange; break;
            case "QUERYDEFINITION": bChange = SaveReportQueryInfo(xnReportNode) || bChange; break;
            case "LAYOUT":
              {
                // A LAYOUT section needs a TYPE attribute. DB and PUB share one handler, and
                // unknown types are ignored.
                switch (xnReportNode.Attributes["TYPE"].Value.ToUpper())
                {
                  case "LIST": bChange = SaveListLayoutInfo(xnReportNode) || bChange; break;
                  case "DB":
                  case "PUB": bChange = SaveDBLayoutInfo(xnReportNode) || bChange; break;
                  case "XML": bChange = SaveXMLLayoutInfo(xnReportNode) || bChange; break;
                  case "MERGE": bChange = SaveMergeLayoutInfo(xnReportNode) || bChange; break;
                  case "EMAIL": bChange = SaveEmailLayoutInfo(xnReportNode) || bChange; break;
                  // Management sequence updates commit each query straight away inside that call,
                  // independent of the report save below.
                  case "MANAGEMENT": bChange = UpdateManagementQueriesSequence(xnReportNode, sItemKey) || bChange; break;
                }
                break;
              }
          }
        }

        // Saves only when a section reported a change. SaveReportQueryInfo and SaveDBLayoutInfo
        // always report one, and SaveReportBookInfo and SaveEmailLayoutInfo do unless they throw,
        // so sending any of those sections leads to a save.
        if (bChange)
        {
          m_App.Audit.Data.StartAuditTransaction(sItemKey, "ITEM");

          // For XML publication layouts only item profile fields may be visible, so the others are
          // hidden before saving.
          if (m_Report.Layout.LayoutType == DornenoRptLayout.DornenoLayoutType.XmlFilePub)
          {
            // we are never allowed to use anything but Item Profile Fields
            HideNonItemProfileFields();
          }

          // The save, the language update and the memo read all happen inside the audit
          // transaction opened above, which is committed last.
          arrReturn[0] = m_Report.SaveToItem();
          if (m_sLayoutLanguage.Length > 0)
          {
            arrReturn[1] = m_Report.SetOverviewLanguage(m_sLayoutLanguage);
          }

          arrReturn[2] = m_Report.ReportItem.Memo;
          m_App.Audit.Data.CommitAuditTransaction(null);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return arrReturn;

    }

    private void HideNonItemProfileFields()
    {
      // Hides query fields, but never removes them, when they are item fields, currently shown and
      // missing from the report's item profile. Non-item fields and already hidden fields stay as
      // they are, and nothing happens without an item profile.
      if (m_Report.ItemProfile != null)
      {
        for (var i = m_Report.Query.Fields.Count - 1; i >= 0; --i)
        {
          var field = m_Report.Query.Fields[i];
          if (m_App.Item.IsItemField(field.Name) 
            && (field.Show > 0)
            && m_Report.ItemProfile.FindField(field.Name) == null)
          {
            field.Show = 0;
          }
        }
      }
    }

    /// <summary>
    /// Saves the email layout info.
    /// </summary>
    /// <param name="LayoutNode">The layout node.</param>
    /// <returns></returns>
    private bool SaveEmailLayoutInfo(XmlNode LayoutNode)
    {
      // Loads the recurrence settings into m_EmailInfo, applies each CHANGE child (FIELD name,
      // VALUE text) through UpdateLayoutValue, and writes the settings back. Returns true even
      // with no CHANGE children, and false only on an error.
      bool bReturn = true;

      try
      {
        // Get Default Recur information
        m_EmailInfo = m_Report.Layout.RecurInfo;

        foreach (XmlNode xnChildNode in LayoutNode.ChildNodes)
        {
          if (xnChildNode.Name.ToUpper() == "CHANGE")
          {
            string sField = xnChildNode.SelectSingleNode("FIELD").InnerText;
            // UpdateLayoutValue writes the email cases into m_EmailInfo, so it must be loaded
            // before the loop and written back after it.
            UpdateLayoutValue(sField, xnChildNode.SelectSingleNode("VALUE").InnerText);
          }
        }

        m_Report.Layout.RecurInfo = m_EmailInfo;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        bReturn = false;
      }

      return bReturn;
    }

    /// <summary>
    /// Saves the merge layout info.
    /// </summary>
    /// <param name="LayoutNode">The layout node.</param>
    /// <returns></returns>
    private bool SaveMergeLayoutInfo(XmlNode LayoutNode)
    {
      // Only a section with changed="1" sets the template key and reports a change; a missing
      // attribute throws and gives false.
      bool bReturn = false;

      try
      {
        if (LayoutNode.Attributes["changed"].Value == "1")
        {
          // The path starts with //, so the search covers the whole document from its root, not
          // only this node; the first LAYOUT/TEMPLATEKEY in the request is used.
          XPathNavigator xn = LayoutNode.CreateNavigator().SelectSingleNode("//LAYOUT/TEMPLATEKEY");
          m_Report.Layout.TemplateKey = xn.Value;
          bReturn = true;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return bReturn;
    }

    /// <summary>
    /// Saves the XML layout info.
    /// </summary>
    /// <param name="LayoutNode">The layout node.</param>
    /// <returns></returns>
    private bool SaveXMLLayoutInfo(XmlNode LayoutNode)
    {
      var bReturn = false;
      try
      {
        // A missing changed attribute throws and the method returns false.
        bReturn = LayoutNode.Attributes["changed"].Value == "1";

        var xn = LayoutNode.CreateNavigator();
        // handle special case for DOS online 
        if (ConfigDornenoOnline.IsDornenoOnlineServer &&
          string.IsNullOrEmpty(xn.SelectSingleNode("//LAYOUT/XMLTARGET").Value))
        {
          // When ConfigDornenoOnline.IsDornenoOnlineServer is true, an empty XML target forces
          // these settings to be written even if the section is not marked changed.
          bReturn = true;
        }

        if (bReturn)
        {
          // All the following elements are expected. If one is missing, the exception is traced
          // after the earlier settings were applied, and the method still returns true.
          var xnField = xn.SelectSingleNode("//LAYOUT/XMLTARGET");
          m_Report.Layout.PublicationXml.XmlTarget = xnField.Value;

          xnField = xn.SelectSingleNode("//LAYOUT/XSLFILE");
          m_Report.Layout.PublicationXml.XSLTarget = xnField.Value;

          xnField = xn.SelectSingleNode("//LAYOUT/EXPORTOCRTEXT");
          m_Report.Layout.PublicationXml.ExportOcrText = xnField.ValueAsBoolean;

          xnField = xn.SelectSingleNode("//LAYOUT/PUBDOCTOPDF");
          m_Report.Layout.PublicationXml.ConvertToPdf = xnField.ValueAsBoolean;

          xnField = xn.SelectSingleNode("//LAYOUT/SECUREPDF");
          m_Report.Layout.PublicationXml.SecureFiles = xnField.ValueAsBoolean;

          xnField = xn.SelectSingleNode("//LAYOUT/SEPARATEXMLFILES");
          m_Report.Layout.PublicationXml.SeparateXMLFiles = xnField.ValueAsBoolean;

          xnField = xn.SelectSingleNode("//LAYOUT/CLEANDESTINATIONDIRECTORY");
          m_Report.Layout.PublicationXml.CleanDestinationDirectory = xnField.ValueAsBoolean;

          xnField = xn.SelectSingleNode("//LAYOUT/ADDLABELATTRIBUTE");
          m_Report.Layout.PublicationXml.AddLabelAttribute = xnField.ValueAsBoolean;

          xnField = xn.SelectSingleNode("//LAYOUT/LANGUAGE");
          // A language change is recorded so SaveReportData can call SetOverviewLanguage after
          // saving.
          if (string.Compare(m_Report.Layout.Language, xnField.Value, true) != 0)
          {
            m_Report.Layout.Language = xnField.Value;
            m_sLayoutLanguage = m_Report.Layout.Language;
          }

          xnField = xn.SelectSingleNode("//LAYOUT/XMLEXPORTBLOBNAME");
          m_Report.Layout.PublicationXml.DocumentFieldInFileName = xnField.Value;

          // filenametype
          xnField = xn.SelectSingleNode("//LAYOUT/XMLEXPORTFILENAMETYPE");
          // The integer is cast directly to ExportFileNameTypes.
          m_Report.Layout.PublicationXml.ExportFileNameType = (DornenoRptPub.ExportFileNameTypes)xnField.ValueAsInt;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return bReturn;
    }
    /// <summary>
    /// New Report web method to create a new report item of given type.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sReportType">Report type value.</param>
    /// <param name="sReportName">Report name value.</param>
    /// <param name="iReportLayoutType">Report layout type value.</param>
    /// <returns>Item key of new report.</returns>
    [WebMethod]
    public string NewReport(string sToken, string sReportType, string sReportName, int iReportLayoutType)
    {
      // Creates a report item inside an audit transaction and returns its key, or an empty string
      // on failed authorization or an error.
      string sItemKey = string.Empty;
      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          if (string.IsNullOrEmpty(sReportName))
          {
            // A missing name falls back to the localized default name.
            sReportName = Resources.LoadString("OVERVIEW_NEW_REPORT");
          }

          // The transaction opens under a placeholder key because the new item key is not yet
          // known; SetTransactionItemKey puts the real key on it after NewReport.
          m_App.Audit.Data.StartAuditTransaction("NEWREPORT", "ITEM");

          DornenoRpt report = new DornenoRpt(m_App);
          // New reports start with their main query shown.
          report.Query.Show = 1;

          if (string.Compare(sReportType, "AB_ROOT") == 0)
          {
            // Only the exact, case-sensitive "AB_ROOT" is made user-specific as "AB_ROOT_" plus
            // the user name. This matches the root GetReportBooks opens for AB_ keys.
            sReportType = sReportType + "_" + m_App.User.UserName;
          }

          // The integer from the client is cast directly to the layout type enum.
          sItemKey = report.NewReport(sReportType, sReportName, (DornenoRptLayout.DornenoLayoutType)iReportLayoutType);

          m_App.Audit.Data.SetTransactionItemKey(sItemKey);
          m_App.Audit.Data.CommitAuditTransaction(null);
          // Default admin rights are set after the audit commit, outside the transaction.
          m_App.ItemAdminLevel.SetDefaultAdminLevelRights(sItemKey);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return sItemKey;
    }

    /// <summary>
    /// Deletes the specified report_ item_ key.
    /// </summary>
    /// <param name="sToken">The report item key.</param>
    /// <param name="sReportKey">The s report key.</param>
    /// <returns>Boolean value.</returns>
    [WebMethod]
    public bool DeleteReport(string sToken, string sReportKey)
    {
      // Deletes the report item inside an audit transaction; returns false on failed authorization
      // or any error.
      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          m_App.Audit.Data.StartAuditTransaction(sReportKey, "ITEM");

          GaltaNiaGeneral objItem = new GaltaNiaGeneral(sReportKey);
          objItem.Application = m_App;
          objItem.DeleteItem();

          m_App.Audit.Data.CommitAuditTransaction(null);
          return true;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return false;
    }

    /// <summary>
    /// Retrieves the query.
    /// </summary>
    /// <param name="sItemKey">The s item key.</param>
    /// <returns></returns>
    private DornenoRptQuery GetQuery(string sItemKey)
    {
      // Key paths are read as pairs of pipe-separated parts. A two-part key such as "a|b" returns
      // the head query. Each further pair's second part is looked up with FindQuery in the query
      // found so far, so "a|b|c|d" returns m_Report.Query.FindQuery("d"). A one-part key throws in
      // GetSubQueries.
      if (!HasSubQueries(sItemKey))
      {
        return m_Report.Query;
      }

      return FindQuery(m_Report.Query, GetSubQueries(sItemKey));
    }

    /// <summary>
    /// Updates the query value.
    /// </summary>
    /// <param name="sItemKey">The s item key.</param>
    /// <param name="sProperty">The s property.</param>
    /// <param name="sNewValue">The s new value.</param>
    private void UpdateQueryValue(string sItemKey, string sProperty, string sNewValue)
    {
      // The query is resolved before the try, so a bad key path throws up to SaveReportQueryInfo,
      // which then skips its remaining operations.
      DornenoRptQuery objQuery = GetQuery(sItemKey);

      // The key's last part is used as the mandatory item type when PRIMARYCONDITION is set.
      string[] sOrg = sItemKey.Split('|');
      try
      {
        switch (sProperty.ToUpper())
        {
          case "ITEMPROFILEKEY": objQuery.ItemProfileKey = sNewValue; break;
          case "SHOW": objQuery.Show = DornenoGlobal.ConvertNullToInt32(sNewValue); break;
          case "INDENT": objQuery.Indent = DornenoGlobal.ConvertNullToInt32(sNewValue); break;
          case "SHOWHEADER": objQuery.ShowHeader = DornenoGlobal.ConvertNullToInt32(sNewValue); break;
          case "NOTINCLUDED": objQuery.NotIncluded = DornenoGlobal.ConvertNullToInt32(sNewValue); break;
          case "PRIMARYCONDITION":
            if (DornenoGlobal.ConvertNullToBool(sNewValue))
            {
              // The condition is set on the parent query: key "a|b|c|d" with a true value sets the
              // parent's MandatoryItemType to "d", and false clears it. For the head query the
              // parent may be missing, and the error is traced.
              objQuery.Parent.MandatoryItemType = sOrg[sOrg.Length - 1];
            }
            else
            {
              objQuery.Parent.MandatoryItemType = string.Empty;
            }

            break;
          case "XSDSCHEMA": objQuery.XsdSchema = sNewValue; break;
          case "XMLDATAFILTER": objQuery.XmlDataFilter = sNewValue; break;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Saves the report book info.
    /// </summary>
    /// <param name="ReportNode">The report node.</param>
    /// <returns></returns>
    private bool SaveReportBookInfo(XmlNode ReportNode)
    {
      // Applies a changed book selection. It clears the report's selected-books cache entry,
      // stores resolved book keys and the keys flagged to include all child books, adjusts the
      // query item type for work and activity roots, and prunes the path cache. Also returns true
      // when the section is not marked changed; a missing changed attribute throws and gives
      // false.
      try
      {
        if (ReportNode.Attributes["changed"].Value == "1")
        {
          // Dropping the cache entry makes the next GetReportBooks read the new selection from the
          // saved report.
          QuanoBexGlobal.ASPNETCache.Remove(SelectedBooksCacheKey(m_Report.Key));
          XmlNodeList xnlBooks = ReportNode.SelectNodes("BOOK");
          List<string> keys = new List<string>(xnlBooks.Count);
          List<string> keysWithChildBooks = new List<string>();
          foreach (XmlNode xnBook in xnlBooks)
          {
            if (!string.IsNullOrEmpty(xnBook.InnerText))
            {
              if (xnBook.Attributes["IncludeAllChildBooks"] != null && xnBook.Attributes["IncludeAllChildBooks"].Value == "1")
              {
                // These keys are stored as sent, without ResolveBookKey.
                keysWithChildBooks.Add(xnBook.InnerText);
              }

              // Client element prefixes are stripped so only book keys are stored.
              keys.Add(ResolveBookKey(xnBook.InnerText));
              if (m_Report.Query.BookType.StartsWith("AB_ROOT"))
              {
                // Books under the user's AB_ROOT select workflow link instances when workflow is
                // enabled, and activities otherwise.
                m_Report.Query.ItemType = m_App.Config.UseWorkflow ? "WORKFLOWLINKINSTANCE" : "ACTIVITY";
              }

              // Work document and work folder books set their own item type and drop all
              // sub-queries; GetReportChangedXML applies the same rule.
              if (xnBook.InnerText.StartsWith("AB_WKDOCUMENT"))
              {
                m_Report.Query.ItemType = "WKDOCUMENT";
                m_Report.Query.Queries.Clear();
              }
              else if (xnBook.InnerText.StartsWith("AB_WKFOLDER"))
              {
                m_Report.Query.ItemType = "WKFOLDER";
                m_Report.Query.Queries.Clear();
              }
            }
          }

          m_Report.Query.ItemKeys = keys;
          m_Report.Query.BookKeysWithChildBooksSelected = keysWithChildBooks;

          // The query may still use the default profile, named item type plus DEF and compared
          // case-insensitively (DOCUMENT gives DOCUMENTDEF). If so, the profile of the first
          // selected book replaces it.
          if (keys.Count > 0 && string.Compare(m_Report.Query.ItemProfileKey, m_Report.ItemProfile.ItemType + "DEF", true) == 0)
          {
            // if default profile is to be processed, we'll serve the first book/catchword key in stead.
            // this way the system will use the ItemProfileKey from a document in stead of a foldertype.
            m_Report.Query.ItemProfileKey = m_App.Item.GetItemProfile2(keys[0]);
          }

          // clean up cache
          var cache = (Hashtable)QuanoBexGlobal.ASPNETCache[m_Report.Key + "-OVERVIEWBOOKPATHCACHE"];
          // Keys no longer selected are collected first and removed afterwards, so the cache's key
          // collection is not changed while it is enumerated.
          var newlyRemovedBookKeys = new List<string>();
          if (cache != null)
          {
            foreach (string key in cache.Keys)
            {
              if (keys.IndexOf(key) == -1)
              {
                newlyRemovedBookKeys.Add(key);
              }
            }
          }

          if (newlyRemovedBookKeys.Count > 0)
          {
            QuanoBexGlobal.RemoveCachedBooksWithFullPath(newlyRemovedBookKeys, m_Report.Key, "OVERVIEWBOOKPATHCACHE");
          }

          XmlNode xnGroupResults = ReportNode.SelectSingleNode("GROUPRESULTS");
          if (xnGroupResults != null)
          {
            // GROUPRESULTS and ALLCODES are optional; when present, their text is stored as an
            // integer.
            m_Report.Query.GroupByItem = DornenoGlobal.ConvertNullToInt32(xnGroupResults.InnerText);
          }

          XmlNode xnAllCodes = ReportNode.SelectSingleNode("ALLCODES");
          if (xnAllCodes != null)
          {
            m_Report.Query.AllCodes = DornenoGlobal.ConvertNullToInt32(xnAllCodes.InnerText);
          }
        }

        return true;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return false;
    }

    private string ResolveBookKey(string sKey)
    {
      try
      {
        // Strips client element prefixes anywhere in the key: "IMG_LINK_K1" loses IMG_ and then
        // LINK_, giving "K1".
        sKey = sKey.Replace("LI_", string.Empty);
        sKey = sKey.Replace("NOBR_", string.Empty);
        sKey = sKey.Replace("PLUSMINUS_", string.Empty);
        sKey = sKey.Replace("DRAG_", string.Empty);
        sKey = sKey.Replace("IMG_", string.Empty);
        sKey = sKey.Replace("LINK_", string.Empty);

        if (string.Compare(m_diReport.ItemType2, "CATCHWORD", true) == 0)
        {
          // Catchword keys carry "|level" from GetCatchwordBooks, so for catchword reports only
          // the part before the first pipe is kept and "T|2" becomes "T". This needs m_diReport to
          // be loaded; otherwise the error is traced and the prefix-stripped key is returned.
          sKey = sKey.Split('|')[0];
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sKey;
    }

    /// <summary>
    /// Finds the query.
    /// </summary>
    /// <param name="qryQuery">The qry query.</param>
    /// <param name="sKeyPath">The s key path.</param>
    /// <returns></returns>
    private DornenoRptQuery FindQuery(DornenoRptQuery qryQuery, string sKeyPath)
    {
      // Looks up the second part in the given query, then recurses on the remaining pairs. A path
      // with a single part throws on the index.
      string[] sKeys = sKeyPath.Split('|');
      DornenoRptQuery qry = qryQuery.FindQuery(sKeys[1]);
      if (HasSubQueries(sKeyPath))
      {
        return FindQuery(qry, GetSubQueries(sKeyPath));
      }
      return qry;
    }

    /// <summary>
    /// Gets the sub queries.
    /// </summary>
    /// <param name="sKey">The s key.</param>
    /// <returns></returns>
    private string GetSubQueries(string sKey)
    {
      // Removes every occurrence of the first two parts, then the leading pipe: "a|b|c|d" gives
      // "c|d" and "a|b" gives "". A one-part key has no second part and throws.
      string[] sKeys = sKey.Split('|');
      sKey = sKey.Replace(sKeys[0] + "|" + sKeys[1], "");
      if (sKey.Length > 0)
      {
        sKey = sKey.Substring(1);
      }
      return sKey;
    }

    /// <summary>
    /// Updates the query field value.
    /// </summary>
    /// <param name="sKey">The s key.</param>
    /// <param name="sField">The s field.</param>
    /// <param name="sProperty">The s property.</param>
    /// <param name="sNewVal">The s new val.</param>
    private void UpdateQueryFieldValue(string sKey, string sField, string sProperty, string sNewVal)
    {
      // The query is resolved outside the try, so a bad key path stops the remaining operations in
      // SaveReportQueryInfo.
      DornenoRptQuery qry = GetQuery(sKey);
      DornenoRptField fld = FindField(qry, sField);

      try
      {
        if (fld == null)
        {
          // A field missing from the query is created with just its name and added, so a property
          // change on an unknown field still takes effect.
          fld = new DornenoRptField();
          fld.Name = sField;
          qry.Fields.Add(fld);
        }

        if (fld != null)
        {
          switch (sProperty.ToUpper())
          {
            // FIELDNAME sets the shown label, not the field's name.
            case "FIELDNAME": fld.Label = sNewVal; break;
            case "SORT": fld.SortOrder = DornenoGlobal.ConvertNullToInt32(sNewVal); break;
            case "SORTDESC": fld.SortDescending = DornenoGlobal.ConvertNullToInt32(sNewVal); break;
            case "FORMAT": fld.Format = sNewVal; break;
            case "DISPLAYORDER": fld.DisplayOrder = DornenoGlobal.ConvertNullToInt32(sNewVal); break;
            case "FILTERCOND1": fld.QueryCond1 = sNewVal; break;
            case "FILTERCOND2": fld.QueryCond2 = sNewVal; break;
            case "FILTERCOND3": fld.QueryCond3 = sNewVal; break;
            case "SHOW": fld.Show = DornenoGlobal.ConvertNullToInt32(sNewVal); break;
            case "DISPLAYWIDTH": fld.DisplayWidth = DornenoGlobal.ConvertNullToInt32(sNewVal); break;
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Finds the field.
    /// </summary>
    /// <param name="qry">The qry.</param>
    /// <param name="sFieldName">Name of the s field.</param>
    /// <returns></returns>
    private DornenoRptField FindField(DornenoRptQuery qry, string sFieldName)
    {
      try
      {
        foreach (DornenoRptField fld in qry.Fields)
        {
          // Names are compared upper-cased and trimmed, so " text1 " matches "TEXT1"; the first
          // match wins.
          if (fld.Name.ToUpper().Trim() == sFieldName.ToUpper().Trim())
          {
            return fld;
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return null;
    }

    /// <summary>
    /// Checks if the specified key has sub queries.
    /// </summary>
    /// <param name="sKey">The s key.</param>
    /// <returns></returns>
    private bool HasSubQueries(string sKey)
    {
      // True when the key has parts beyond its first pair.
      return ((GetSubQueries(sKey).Length > 0) ? true : false);
    }

    /// <summary>
    /// Saves the report query info.
    /// </summary>
    /// <param name="xn">The xn.</param>
    /// <returns></returns>
    private bool SaveReportQueryInfo(XmlNode xn)
    {
      try
      {
        // Runs the client's operations in order. RESETCONDITIONS clears every filter,
        // RESETQUERYDEFINITION drops all sub-queries, and CHG, FIELDRESET and FIELDVALUE each
        // target the query named by itemKey. Queries whose display order changed are re-sorted
        // once after all operations. Always returns true; an error stops the remaining operations.
        List<string> reorderQueries = new List<string>();

        foreach (XmlNode xnOp in xn.ChildNodes)
        {
          if (xnOp.Name.ToUpper() == "RESETCONDITIONS")
          {
            RemoveAllQueries();
          }
          else if (xnOp.Name.ToUpper() == "RESETQUERYDEFINITION")
          {
            m_Report.Query.Queries.Clear();
          }
          else
          {
            string sField;
            string sProperty;
            string sNewVal;
            string sItemKey = xnOp.SelectSingleNode("itemKey").InnerText;
            switch (xnOp.Name.ToUpper())
            {
              case "CHG":
                sProperty = xnOp.SelectSingleNode("property").InnerText;
                UpdateQueryValue(sItemKey, sProperty, xnOp.SelectSingleNode("val").InnerText);
                break;

              case "FIELDRESET":
                string sXml = xnOp.SelectSingleNode("newxml").InnerText;
                UpdateQueryFieldXml(sItemKey, sXml);
                break;

              case "FIELDVALUE":
                sField = xnOp.SelectSingleNode("field").InnerText;
                sProperty = xnOp.SelectSingleNode("property").InnerText;
                sNewVal = xnOp.SelectSingleNode("val").InnerText;

                if (string.Compare(sProperty, "DISPLAYORDER", true) == 0
                  && !reorderQueries.Contains(sItemKey))
                {
                  // Each query is recorded once, so several DISPLAYORDER changes on it are all
                  // applied before a single sort.
                  reorderQueries.Add(sItemKey);
                }

                UpdateQueryFieldValue(sItemKey, sField, sProperty, sNewVal);
                break;
            }
          }
        }

        if (reorderQueries.Count > 0)
        {
          foreach (var itemKey in reorderQueries)
          {
            // apply sorting by DisplayOrder for head query and all sub queries 
            GetQuery(itemKey).Fields.ApplySortingOnDisplayOrder();
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return true;
    }

    /// <summary>
    /// Saves the data BASE layout info.
    /// </summary>
    /// <param name="xn">The xn.</param>
    /// <returns></returns>
    private bool SaveDBLayoutInfo(XmlNode xn)
    {
      // Applies every CHG child (fld and val) through UpdateLayoutValue and always returns true.
      try
      {
        foreach (XmlNode xnOp in xn.ChildNodes)
        {
          if (xnOp.Name.ToUpper() == "CHG")
          {
            string sField = xnOp.SelectSingleNode("fld").InnerText;
            UpdateLayoutValue(sField, xnOp.SelectSingleNode("val").InnerText);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return true;
    }

    /// <summary>
    /// Updates the layout value.
    /// </summary>
    /// <param name="sProperty">The s property.</param>
    /// <param name="sValue">The s value.</param>
    /// <returns></returns>
    private bool UpdateLayoutValue(string sProperty, string sValue)
    {
      try
      {
        // Property names are matched upper-cased, unknown names are ignored, and the result is
        // always true. The email cases write to m_EmailInfo, which only SaveEmailLayoutInfo loads.
        switch (sProperty.ToUpper())
        {
          case "TARGETDB": m_Report.Layout.PublicationDb.DbTarget = sValue; break;
          case "EXPORTFILETODB": m_Report.Layout.PublicationDb.ExportFilesToDatabase = DornenoGlobal.ConvertNullToBool(sValue); break;
          case "CONVERTFILES": m_Report.Layout.PublicationDb.ConvertToPdf = DornenoGlobal.ConvertNullToBool(sValue); break;
          case "SECUREFILES": m_Report.Layout.PublicationDb.SecureFiles = DornenoGlobal.ConvertNullToBool(sValue); break;
          case "PERIODICAL": m_Report.Layout.IsScheduled = DornenoGlobal.ConvertNullToBool(sValue); break;
          // Period values below 1 become 1 and switch scheduling off; see ParseIntervalValue.
          case "EXPORTPERIOD": m_Report.Layout.SchedulePeriod = ParseIntervalValue(sValue); break;
          case "USEDOCFIELD": m_Report.Layout.PublicationDb.DocumentFieldInFileName = sValue; break;
          case "DBFILETARGET": m_Report.Layout.PublicationDb.DbFileTarget = sValue; break;
          case "LANGUAGE": m_Report.Layout.Language = sValue; break;
          case "PUBSOURCE": m_Report.Layout.PublicationDb.PubSource = sValue; break;
          case "PUBTARGET": m_Report.Layout.PublicationDb.PubTarget = sValue; break;
          case "TEMPLATES": m_Report.Layout.TemplateKey = sValue; break;
          // Email
          case "RECIPIENTS": m_EmailInfo.Recipients = sValue; break;
          case "EMAILTEXT": m_EmailInfo.DefaultText = sValue; break;
          case "EMAILIMAGEURL": m_EmailInfo.EmailImageURL = sValue; break;
          case "SENDLINKSINOVERVIEW": m_EmailInfo.SendLinksInOverview = DornenoGlobal.ConvertNullToBool(sValue); break;
          // Sets the flag on both the layout and the email settings. Order matters within one
          // request: a later interval value below 1 switches both off again, and a later
          // ISSCHEDULED of true switches them back on.
          case "ISSCHEDULED":
            m_Report.Layout.IsScheduled = DornenoGlobal.ConvertNullToBool(sValue);
            m_EmailInfo.IsScheduled = DornenoGlobal.ConvertNullToBool(sValue);
            break;
          case "RECURTYPE": m_EmailInfo.RecurType = sValue; break;
          case "RUNLAPSED": m_EmailInfo.RunLapsed = DornenoGlobal.ConvertNullToBool(sValue); break;
          case "DONOTSENDEMPTYREPORT": m_EmailInfo.DoNotSendEmptyReport = DornenoGlobal.ConvertNullToBool(sValue); break;
          case "HOURINTERVAL": m_EmailInfo.HourInterval = ParseIntervalValue(sValue); break;
          case "DAYINTERVAL": m_EmailInfo.DayInterval = ParseIntervalValue(sValue); break;
          case "WEEKINTERVAL": m_EmailInfo.WeekInterval = ParseIntervalValue(sValue); break;
          case "MONTHINTERVAL": m_EmailInfo.MonthInterval = ParseIntervalValue(sValue); break;
          case "DAYNUMBER": m_EmailInfo.DayNumber = ParseIntervalValue(sValue); break;
          case "WEEKNUMBER": m_EmailInfo.WeekNumber = DornenoGlobal.ConvertNullToInt32(sValue); break;
          case "MONTHNUMBER": m_EmailInfo.MonthNumber = DornenoGlobal.ConvertNullToInt32(sValue); break;
          case "DAYOFWEEK": m_EmailInfo.DayofWeek = DornenoGlobal.ConvertNullToInt32(sValue); break;
          case "EVERYWEEKDAY": m_EmailInfo.EveryWeekDay = DornenoGlobal.ConvertNullToBool(sValue); break;
          case "DAYS": m_EmailInfo.Days = sValue; break;
          // "1" stores Week; any other value stores Day.
          case "DAYORWEEK": m_EmailInfo.DayOrWeek = sValue == "1" ? "Week" : "Day"; break;
          case "SENDTIME": m_EmailInfo.SendTime = sValue; break;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return true;
    }

    /// <summary>
    /// Parses the interval value.
    /// </summary>
    /// <param name="sValue">The s value.</param>
    /// <returns></returns>
    private int ParseIntervalValue(string sValue)
    {
      // Returns the value when it is 1 or more. Otherwise it returns 1 and switches scheduling off
      // on the layout and email settings: "4" gives 4, while "0" or "-3" give 1 and unschedule.
      // When m_EmailInfo is not loaded, the layout flag is already cleared before the error is
      // traced, and 1 is still returned.
      int iReturn = 1;
      try
      {
        iReturn = DornenoGlobal.ConvertNullToInt32(sValue);
        if (iReturn < 1)
        {
          iReturn = 1;
          m_Report.Layout.IsScheduled = false;
          m_EmailInfo.IsScheduled = false;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return iReturn;
    }

    /// <summary>
    /// Removes the all queries.
    /// </summary>
    private void RemoveAllQueries()
    {
      // Starts the recursive condition reset at the head query.
      RemoveAllQueries(m_Report.Query);
    }

    /// <summary>
    /// Removes the all queries.
    /// </summary>
    /// <param name="qry">The qry.</param>
    private void RemoveAllQueries(DornenoRptQuery qry)
    {
      try
      {
        // Clears all three conditions on every field of this query and, recursively, of every
        // sub-query; formats, sort and display settings are kept.
        foreach (DornenoRptField fld in qry.Fields)
        {
          fld.QueryCond1 = "";
          fld.QueryCond2 = "";
          fld.QueryCond3 = "";
        }

        foreach (DornenoRptQuery subQry in qry.Queries)
        {
          RemoveAllQueries(subQry);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Updates the query field XML.
    /// </summary>
    /// <param name="sKey">The s key.</param>
    /// <param name="sXml">The s XML.</param>
    private void UpdateQueryFieldXml(string sKey, string sXml)
    {
      // Replaces the fields of the addressed query with those in the XML. Invalid XML or a bad key
      // throws up to SaveReportQueryInfo.
      DornenoRptQuery query = GetQuery(sKey);
      XmlDocument xdFields = new XmlDocument();
      xdFields.LoadXml(sXml);
      query.Fields.FromXml(xdFields.DocumentElement);
      xdFields = null;
    }

    /// <summary>
    /// Saves the report general info.
    /// </summary>
    /// <param name="ReportNode">The report node.</param>
    /// <returns></returns>
    private bool SaveReportGeneralInfo(XmlNode ReportNode)
    {
      try
      {
        // Applies the MAIN section only when changed="1". Element names are matched
        // case-sensitively here, unlike the upper-cased matching elsewhere, and unknown elements
        // are ignored.
        if (ReportNode.Attributes["changed"].Value == "1")
        {
          foreach (XmlNode xnReport in ReportNode.ChildNodes)
          {
            switch (xnReport.Name)
            {
              case "REPORTNAME":
                m_Report.ReportName = xnReport.InnerText;
                break;
              case "REPORTTYPE":
                int iReportType = DornenoGlobal.ConvertNullToInt32(xnReport.InnerText);
                // The integer is cast directly to the layout type, and SaveReportData later checks
                // this value for XML publication layouts.
                m_Report.Layout.LayoutType = (DornenoRptLayout.DornenoLayoutType)iReportType;
                break;
              case "REPORTITEMTYPE":
                m_Report.ReportItem.ItemDataRow["ITEMTYPE_KEY2"] = xnReport.InnerText;
                break;
              case "AVAILABLE_IN_REPORTSAPI":
                // Stored as 1 only when the reports API is licensed and the client asked for it;
                // otherwise 0.
                m_Report.ReportItem.ItemDataRow["BOL1"] = (m_App.Config.ReportsApiIsLicensed
                                                           && DornenoGlobal.ConvertNullToBool(xnReport.InnerText))
                  ? 1
                  : 0;
                break;
            }
          }

          // True only for a section marked changed; a missing attribute throws and gives false.
          return true;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return false;

    }

    /// <summary>
    /// Saves the list layout info.
    /// </summary>
    /// <param name="LayoutNode">The layout node.</param>
    /// <returns></returns>
    private bool SaveListLayoutInfo(XmlNode LayoutNode)
    {
      bool bReturn = false;

      try
      {
        // Reads every list layout element from the request. A missing element throws after the
        // earlier settings were applied, and false is returned.
        if (LayoutNode.Attributes["changed"].Value == "1")
        {
          XPathNavigator xn = LayoutNode.CreateNavigator();
          XPathNavigator xnField = xn.SelectSingleNode("//LAYOUT/LANGUAGE");
          // A language change, compared case-insensitively, is recorded for SetOverviewLanguage
          // after saving.
          if (string.Compare(m_Report.Layout.Language, xnField.Value, true) != 0)
          {
            m_Report.Layout.Language = xnField.Value;
            m_sLayoutLanguage = m_Report.Layout.Language;
          }

          xnField = xn.SelectSingleNode("//LAYOUT/RECORD_SEPARATOR");
          m_Report.Layout.RecordSeparator = (DornenoRptLayout.DornenoSeparator)xnField.ValueAsInt;

          xnField = xn.SelectSingleNode("//LAYOUT/GROUP_SEPARATOR");
          m_Report.Layout.GroupSeparator = (DornenoRptLayout.DornenoSeparator)xnField.ValueAsInt;

          xnField = xn.SelectSingleNode("//LAYOUT/LINES_PER_PAGE");
          m_Report.Layout.LinesPerPage = DornenoGlobal.ConvertNullToInt32(xnField.Value);

          xnField = xn.SelectSingleNode("//LAYOUT/HEADER");
          m_Report.Layout.Header = DornenoGlobal.ConvertNullAndTrim(xnField.Value);

          xnField = xn.SelectSingleNode("//LAYOUT/HEADER_FONT");
          m_Report.Layout.HeaderFont = QuanoBexGlobal.StringToFont(xnField.Value);

          xnField = xn.SelectSingleNode("//LAYOUT/FOOTER");
          m_Report.Layout.Footer = DornenoGlobal.ConvertNullAndTrim(xnField.Value);

          xnField = xn.SelectSingleNode("//LAYOUT/FOOTER_FONT");
          m_Report.Layout.FooterFont = QuanoBexGlobal.StringToFont(xnField.Value);

          xnField = xn.SelectSingleNode("//LAYOUT/TITLE");
          m_Report.Layout.Title = DornenoGlobal.ConvertNullAndTrim(xnField.Value);

          xnField = xn.SelectSingleNode("//LAYOUT/TITLE_FONT");
          m_Report.Layout.TitleFont = QuanoBexGlobal.StringToFont(xnField.Value);

          xnField = xn.SelectSingleNode("//LAYOUT/MAIN_LABEL_FONT");
          m_Report.Query.HeaderFont = QuanoBexGlobal.StringToFont(xnField.Value);

          xnField = xn.SelectSingleNode("//LAYOUT/MAIN_DATA_FONT");
          m_Report.Query.BodyFont = QuanoBexGlobal.StringToFont(xnField.Value);

          // Sub-query fonts go only to the first sub-query, the same one GetListLayoutInfo reads.
          if (m_Report.Query.Queries != null && m_Report.Query.Queries.Count > 0)
          {
            xnField = xn.SelectSingleNode("//LAYOUT/SUB_LABEL_FONT");
            m_Report.Query.Queries[0].HeaderFont = QuanoBexGlobal.StringToFont(xnField.Value);

            xnField = xn.SelectSingleNode("//LAYOUT/SUB_DATA_FONT");
            m_Report.Query.Queries[0].BodyFont = QuanoBexGlobal.StringToFont(xnField.Value);

          }

          bReturn = true;
        }

      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return bReturn;
    }

    /// <summary>
    /// Web Method To Get Template Data.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <returns>Data row with templates.</returns>
    [WebMethod]
    public string GetTemplates(string sToken)
    {
      if (InitAndAuthorizeApp(sToken))
      {
        // Lists templates with the .MSG extension. Unlike most methods here there is no try, so
        // errors reach the caller.
        return QuanoBexGlobal.DataTableToXml(QuanoBexGlobal.GetTemplatesByExtension(m_App, string.Empty, ".MSG"));
      }

      return string.Empty;
    }

    /// <summary>
    /// Web Method To Fetch XSD Schema Templates.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <returns>Returns templates in xml format.</returns>
    [WebMethod(Description = "Method to fetch XSD Schema templates.")]
    public string GetXSDSchemaTemplates(string sToken)
    {
      string sXMLDoc = string.Empty;
      try
      {
        DataTable dt = null;
        if (InitAndAuthorizeApp(sToken))
        {
          // Loads the XSD schema templates sorted by TEXT1. An empty two-column table is built
          // when the list returns null, so the NONE row can always be added.
          dt = QuanoBexGlobal.GetListDataAsTable(m_App, "XSDSCHEMATEMPLATE", "TEXT1");
          if (dt == null)
          {
            dt = new DataTable("ITEM");
            dt.Columns.Add(new DataColumn("ITEM_KEY", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("TEXT1", System.Type.GetType("System.String")));
          }

          DataRow drNewRow = dt.NewRow();
          // A NONE choice is always first in the list.
          drNewRow["ITEM_KEY"] = "NONE";
          drNewRow["TEXT1"] = Resources.LoadString("STR_NONE");
          dt.Rows.InsertAt(drNewRow, 0);
          sXMLDoc = QuanoBexGlobal.DataTableToXml(dt);
        }

      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sXMLDoc;
    }

    /// <summary>
    /// Web method to retrive Email Overview Data.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="bFetchTemplateList">Is template list value.</param>
    /// <returns>Email overview details.</returns>
    [WebMethod(Description = "Web method to retrive Email Overview Data")]
    public string[] GetLayoutEmailInfo(string sToken, bool bFetchTemplateList)
    {
      // [0] is the .rtf template list with an HTML choice first, filled only when requested; [1]
      // lists recipient suggestions. Slots that are not filled stay null.
      string[] sDataArray = new string[2];
      DataTable dtEmailRcpt = new DataTable();

      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          if (bFetchTemplateList)
          {
            DataTable dt = QuanoBexGlobal.GetTemplatesByExtension(m_App, ".rtf");
            DataRow drHtml = dt.NewRow();
            drHtml["ITEM_KEY"] = "HTML";
            drHtml["TEXT1"] = "HTML";
            dt.Rows.InsertAt(drHtml, 0);
            sDataArray[0] = QuanoBexGlobal.DataTableToXml(dt);
          }

          dtEmailRcpt.Columns.Add("TEXT1", typeof(string));
          // First asks the autocomplete service for up to 10 addresses with an empty prefix.
          string[] rcptList = new AutoCompleteService().GetEmailList(string.Empty, 10, string.Empty);
          if (rcptList.Length == 0)
          {
            List<string> items = new List<string>();
            try
            {
              DataSet ds = new DataSet();
              // Fallback: the distinct EMAIL1 values of non-deleted user info items, keeping only
              // addresses that pass ValidEmailAddress.
              m_App.DataConn.SqlQuery(
                "SELECT DISTINCT EMAIL1 FROM ITEM WHERE IT_PARENT_KEY='USERMENU' AND ITEMTYPE_KEY='USRINFO' AND ITEM_DELETED IS NULL ORDER BY EMAIL1",
                ds, "EMAIL", DornenoApp.Db.Index.ItemEmailFields);
              foreach (DataRow dr in ds.Tables[0].Rows)
              {
                string sEmailAdr = DornenoGlobal.ConvertNullAndTrim(dr[0]);
                if (Dorneno.DornenoApp.Email.AppEmail.ValidEmailAddress(sEmailAdr))
                {
                  items.Add(sEmailAdr);
                }
              }

              ds.Dispose();
            }
            catch (Exception exc)
            {
              Trace.Write(exc);
            }

            if (items.Count == 0)
            {
              // If no address is found, a bracketed localized notice becomes the only entry, so
              // the list is never empty.
              items.Add(string.Format("[ {0} ]", Resources.LoadString("NOEMAILADDRESSES")));
            }

            rcptList = items.ToArray();
          }

          if (rcptList.Length > 0)
          {
            foreach (string sEmail in rcptList)
            {
              // Empty strings are skipped.
              if (sEmail.Length > 0)
              {
                DataRow dr = dtEmailRcpt.NewRow();
                dr["TEXT1"] = sEmail;
                dtEmailRcpt.Rows.Add(dr);
              }
            }
          }

          sDataArray[1] = QuanoBexGlobal.DataTableToXml(dtEmailRcpt);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sDataArray;
    }

    /// <summary>
    /// Web method to retrive Linked Query for Management Overview.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sReportItemKey">Report item key value.</param>
    /// <returns>Management queries for report.</returns>
    [WebMethod(Description = "Web method to retrive Linked Query for Management Overview")]
    public string GetLinkedManagementQueries(string sToken, string sReportItemKey)
    {
      // Returns the linked management queries as XML (see GetManagementQueries); empty on failed
      // authorization or an error.
      string sManagementQueries = string.Empty;

      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          sManagementQueries = GetManagementQueries(sReportItemKey);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sManagementQueries;
    }

    /// <summary>
    /// Web method to retrive Tree xml for Query Template.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sLang">Lang value.</param>
    /// <param name="sItemKey">Item key value.</param>
    /// <returns>Management query template values.</returns>
    [WebMethod(Description = "Web method to retrive Tree xml for Query Template")]
    public string[] GetManagementQueryXml(string sToken, string sLang, string sItemKey)
    {
      // Seven strings, all empty until filled: [0] the template tree as flat Row elements; [1] to
      // [5] the strings, templates, colors, degrees and fieldqueries sections as raw XML with a
      // declaration in front; [6] the report's linked management queries. When the file is
      // missing, only [6] is filled.
      string[] sReturnValues = new string[7];
      sReturnValues[0] = string.Empty;
      sReturnValues[1] = string.Empty;
      sReturnValues[2] = string.Empty;
      sReturnValues[3] = string.Empty;
      sReturnValues[4] = string.Empty;
      sReturnValues[5] = string.Empty;
      sReturnValues[6] = string.Empty;

      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return sReturnValues;
        }

        string sReturnValueTemp = "";
        XmlDocument xd = new XmlDocument();
        // The template file is located relative to the request path and read as code page 1252
        // text.
        string sFileName = Server.MapPath("..//Include//MgmtQries.xml");

        if (File.Exists(sFileName))
        {
          Encoding enc = Encoding.GetEncoding(1252);
          string sTemp = File.ReadAllText(sFileName, enc);
          xd.LoadXml(sTemp);
          XmlNode xnTemplates = xd.SelectSingleNode("root/templatetree");
          XmlNode xnTemplate = xd.SelectSingleNode("root/templates");
          XmlNode xnStrings = xd.SelectSingleNode("root/strings");
          XmlNode xnColors = xd.SelectSingleNode("root/colors");
          XmlNode xnDegrees = xd.SelectSingleNode("root/degrees");
          XmlNode xnFlds = xd.SelectSingleNode("root/fieldqueries");

          sReturnValueTemp += "<?xml version='1.0' encoding='utf-8'?>";
          sReturnValueTemp += "<QueryTemplateTree>";
          int iLevel = 0;
          //
          //  Process
          //
          foreach (XmlNode xnNode in xnTemplates)
          {
            // Each top-level element becomes a level 0 Row with IT_PARENT_KEY 0; HASCHILDREN is 1
            // when the element has any child nodes.
            if (xnNode.NodeType == XmlNodeType.Element)
            {
              iLevel = 0;
              int iHasChildren = 0;
              if (xnNode.HasChildNodes)
              {
                iHasChildren = 1;
              }

              string sName = "";
              string sValue = "";

              // A key may not exist in the string table
              XmlNode xnString = xnStrings.SelectSingleNode("S" + xnNode.Attributes["name"].Value);
              // Labels are looked up as the element "S" plus the node name under strings, then its
              // child named after sLang; if either is missing, the label is empty.
              if (xnString != null && xnString.SelectSingleNode(sLang) != null)
              {
                sValue = xnString.SelectSingleNode(sLang).InnerText;
              }

              sReturnValueTemp = sReturnValueTemp +
                  "<Row TEXT1='" + System.Security.SecurityElement.Escape(sValue) + "' LEVEL='" + iLevel +
                  "' ITEM_KEY ='" + xnNode.Attributes["name"].Value +
                  "' IT_PARENT_KEY ='0' HASCHILDREN ='" + iHasChildren + "'></Row>";

              // The element's descendants follow directly after its row, so the list is in
              // depth-first order.
              sReturnValueTemp += GetSubNodeXml(xnNode, xnNode.Attributes["name"].Value, iLevel, xnStrings, sLang);
            }
          }

          sReturnValueTemp += "</QueryTemplateTree>";
          sReturnValues[0] = sReturnValueTemp;

          if (xnStrings != null)
          {
            sReturnValues[1] = "<?xml version='1.0' encoding='UTF-8'?>" + xnStrings.OuterXml;
          }

          if (xnTemplate != null)
          {
            sReturnValues[2] = "<?xml version='1.0' encoding='UTF-8'?>" + xnTemplate.OuterXml;
          }

          if (xnColors != null)
          {
            sReturnValues[3] = "<?xml version='1.0' encoding='UTF-8'?>" + xnColors.OuterXml;
          }

          if (xnDegrees != null)
          {
            sReturnValues[4] = "<?xml version='1.0' encoding='UTF-8'?>" + xnDegrees.OuterXml;
          }

          if (xnFlds != null)
          {
            sReturnValues[5] = "<?xml version='1.0' encoding='UTF-8'?>" + xnFlds.OuterXml;
          }
        }

        sReturnValues[6] = GetManagementQueries(sItemKey);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sReturnValues;
    }

    /// <summary>
    /// Gets the sub node XML.
    /// </summary>
    /// <param name="xNode">The x node.</param>
    /// <param name="sParentKey">The s parent key.</param>
    /// <param name="iParentLevel">The i parent level.</param>
    /// <param name="xNodeStrings">The x node strings.</param>
    /// <param name="sLang">The s lang.</param>
    /// <returns></returns>
    private string GetSubNodeXml(XmlNode xNode, string sParentKey, int iParentLevel, XmlNode xNodeStrings, string sLang)
    {
      // Emits one Row per element child, one level below the parent, with its icon and either a
      // folder flag or the key of its templateref. Example: under top node A, a child B with
      // templateref key T gives a Row with LEVEL 1, ITEM_KEY B, IT_PARENT_KEY A, HASCHILDREN 0 and
      // TEMPLATEREFKEY T.
      string sReturnValueTemp = "";
      string sImageVal = string.Empty;
      try
      {
        foreach (XmlNode xnNode in xNode)
        {
          if (xnNode.NodeType == XmlNodeType.Element)
          {
            int iLevel = iParentLevel + 1;
            int iHasChildren = 0;
            string sQryKey = "";
            string sValue = "";
            string sName = xnNode.Attributes["name"].Value;

            // A key may not exist in the string table
            XmlNode xnString = xNodeStrings.SelectSingleNode("S" + xnNode.Attributes["name"].Value);
            if (xnString != null && xnString.SelectSingleNode(sLang) != null)
            {
              sValue = xnString.SelectSingleNode(sLang).InnerText;
            }

            sImageVal = string.Empty;
            if (xnNode.Attributes["icon"] != null)
            {
              sImageVal = xnNode.Attributes["icon"].Value.Trim();
            }

            // A folder child marks the element as expandable, and its element children are then
            // emitted one level deeper.
            if (xnNode.SelectSingleNode("folder") != null)
            {
              iHasChildren = 1;
              XmlNode xnChildNode = xnNode.SelectSingleNode("folder");
            }
            else
            {
              iHasChildren = 0;
              // Only elements without a folder child carry a template key.
              XmlNode xnTemplateRef = xnNode.SelectSingleNode("templateref");
              if (xnTemplateRef != null)
              {
                if (xnTemplateRef.Attributes["key"] != null)
                {
                  sQryKey = xnTemplateRef.Attributes["key"].Value;
                }
              }
            }

            sReturnValueTemp = sReturnValueTemp + "<Row TEXT1='" + System.Security.SecurityElement.Escape(sValue) + "' IMAGE= '" + sImageVal + "' LEVEL='" + iLevel +
                "' ITEM_KEY ='" + sName +
                "' IT_PARENT_KEY ='" + sParentKey + "' HASCHILDREN ='" + iHasChildren +
                "' TEMPLATEREFKEY = '" + sQryKey + "'></Row>";

            if (iHasChildren == 1)
            {
              sReturnValueTemp += GetSubNodeXml(xnNode, sName, iLevel, xNodeStrings, sLang);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // On an error, the rows built so far are returned.
        Trace.WriteLine(ex);
      }

      return sReturnValueTemp;
    }

    /// <summary>
    /// Web method to Add OR Update Management Query.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sParentKey">Parent key value.</param>
    /// <param name="sEditItemKey">Edit item key.</param>
    /// <param name="sTitle">Title value.</param>
    /// <param name="sSubTitle">Sub title value.</param>
    /// <param name="sXml">Xml value.</param>
    /// <returns>Returns empty or error string.</returns>
    [WebMethod(Description = "Web method to Add OR Update Management Query")]
    public string AddOrUpdateManagementQuery(string sToken, string sParentKey, string sEditItemKey, string sTitle, string sSubTitle, string sXml)
    {
      // Creates or updates a management query under report sParentKey, with the title, the
      // subtitle and the LAYOUT/root part of the XML as memo, inside an audit transaction. Returns
      // the query's key, or an empty string on failed authorization or an error.
      string sResult = string.Empty;

      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return sResult;
        }

        string sMemo = "";

        XmlDocument xd = DornenoGlobal.CreateXmlDocument(sXml, true, true);
        // The audit transaction opens before any change and records the key being edited.
        m_App.Audit.Data.StartAuditTransaction(sParentKey, "ITEM");
        m_App.Audit.Data.AddAuditData("AddManagementQuery", sEditItemKey);
        if (xd != null)
        {
          XmlNode xnData = xd.SelectSingleNode("LAYOUT/root");

          if (xnData != null)
          {
            sMemo = xnData.OuterXml;
            // The stored memo is the root element's outer XML after XmlDecode. An unparsable
            // request or a missing LAYOUT/root stores an empty memo.
            sMemo = DornenoGlobal.XmlDecode(sMemo);
          }
        }

        GaltaNiaManagementReportQuery objMgmtQuery = new GaltaNiaManagementReportQuery(m_App);
        objMgmtQuery.ReportKey = sParentKey;
        objMgmtQuery.ItemKey = sEditItemKey;
        objMgmtQuery.Title = sTitle;
        objMgmtQuery.SubTitle = sSubTitle;
        // Commit runs before the memo is assigned, and the key is read back afterwards.
        objMgmtQuery.Commit();
        objMgmtQuery.Memo = sMemo;
        sResult = objMgmtQuery.ItemKey;
        m_App.Audit.Data.CommitAuditTransaction();
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sResult;
    }

    /// <summary>
    /// Web method to Update Management Queries Sequence.
    /// </summary>
    /// <param name="LayoutNode">The layout node.</param>
    /// <param name="sParentKey">Parent key value.</param>
    /// <returns>True/false based on update execution.</returns>
    [WebMethod(Description = "Web method to Update Management Queries Sequence")]
    public bool UpdateManagementQueriesSequence(XmlNode LayoutNode, string sParentKey)
    {
      // Also called from SaveReportData for MANAGEMENT layouts. It needs m_App from an earlier
      // InitAndAuthorizeApp on this instance or from the App constructor; without it, it returns
      // false.
      bool bResult = false;

      if (m_App == null)
      {
        return bResult;
      }

      try
      {
        // Each child of the first child node supplies ITEM_KEY, NEW_IT_SEQUENCE, TITLE and
        // SUB_TITLE, the shape GetManagementQueries produces. Each query is committed on its own,
        // so an error leaves the earlier ones saved and returns false.
        foreach (XmlNode xnChildNode in LayoutNode.ChildNodes[0].ChildNodes)
        {
          string sItemKey = xnChildNode.SelectSingleNode("ITEM_KEY").InnerText;
          string sSequence = xnChildNode.SelectSingleNode("NEW_IT_SEQUENCE").InnerText;
          string sTitle = xnChildNode.SelectSingleNode("TITLE").InnerText;
          string sSubTitle = xnChildNode.SelectSingleNode("SUB_TITLE").InnerText;
          GaltaNiaManagementReportQuery objMgmtQuery = new GaltaNiaManagementReportQuery(m_App);
          objMgmtQuery.ReportKey = sParentKey;
          objMgmtQuery.ItemKey = sItemKey;
          objMgmtQuery.Title = sTitle;
          objMgmtQuery.SubTitle = sSubTitle;
          objMgmtQuery.Sequence = DornenoGlobal.ConvertNullToInt32(sSequence);
          objMgmtQuery.Commit();
        }

        bResult = true;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        bResult = false;
      }

      return bResult;
    }

    /// <summary>
    /// Web method to Delete Management Query.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sItemKey">Item key value.</param>
    /// <returns>True/false based on delete management query executed or not.</returns>
    [WebMethod(Description = "Web method to Delete Management Query")]
    public bool DeleteManagementQuery(string sToken, string sItemKey)
    {
      bool bResult = false;

      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return bResult;
        }

        // Deletes inside an audit transaction; returns false on failed authorization or any error.
        m_App.Audit.Data.StartAuditTransaction(sItemKey, "ITEM");
        GaltaNiaManagementReportQuery objMgmtQuery = new GaltaNiaManagementReportQuery(sItemKey, m_App);
        objMgmtQuery.DeleteItem();
        bResult = true;
        m_App.Audit.Data.CommitAuditTransaction();
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return bResult;
    }

    /// <summary>
    /// Manages the query exists.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sItemKey">Item key value.</param>
    /// <returns>True/false based on management query exists or not.</returns>
    [WebMethod]
    public bool ManagementQueryExists(string sToken, string sItemKey)
    {
      bool bResult = false;

      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return bResult;
        }

        GaltaNiaManagementReportQuery objMgmtQuery = new GaltaNiaManagementReportQuery(sItemKey, m_App);
        // The answer comes from HasChildren called with these two fixed type arguments.
        bResult = objMgmtQuery.HasChildren("MANAGEMENTQUERY", "BMGMTQRY");
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return bResult;
    }

    /// <summary>
    /// Gets the management queries.
    /// </summary>
    /// <param name="sItemKey">The s item key.</param>
    /// <returns></returns>
    private string GetManagementQueries(string sItemKey)
    {
      // Builds <Queries> from the layout's management query strings, each split on '|' into key,
      // title, subtitle and sequence. "K1|Title|Sub|3" gives ITEM_KEY K1, TEXT1 Title, TEXT2 Sub
      // and 3 in both sequence elements. Only the titles are escaped.
      string sXmlResult = "";

      sXmlResult += "<?xml version='1.0' encoding='utf-8'?>";
      sXmlResult += "<Queries>";
      try
      {
        DornenoRpt objReport = new DornenoRpt(m_App);
        objReport.Key = sItemKey;

        string[] arrQueries = objReport.Layout.ManagementReport.GetManagementQueries();
        for (int i = 0; i < arrQueries.Length; i++)
        {
          string[] arrVal = new string[2];
          arrVal = arrQueries[i].Split('|');

          sXmlResult += "<Query>";
          sXmlResult = sXmlResult + "<ITEM_KEY>" + arrVal[0] + "</ITEM_KEY>";
          sXmlResult = sXmlResult + "<TEXT1>" + System.Security.SecurityElement.Escape(arrVal[1]) + "</TEXT1>";
          sXmlResult = sXmlResult + "<TEXT2>" + System.Security.SecurityElement.Escape(arrVal[2]) + "</TEXT2>";
          sXmlResult = sXmlResult + "<IT_SEQUENCE>" + arrVal[3] + "</IT_SEQUENCE>";
          // NEW_IT_SEQUENCE starts equal to IT_SEQUENCE; UpdateManagementQueriesSequence reads
          // NEW_IT_SEQUENCE back after the client reorders.
          sXmlResult = sXmlResult + "<NEW_IT_SEQUENCE>" + arrVal[3] + "</NEW_IT_SEQUENCE>";
          sXmlResult += "</Query>";
        }

        sXmlResult += "</Queries>";
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sXmlResult;
    }

    /// <summary>
    /// Web method to Management Query Details.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sItemKey">Item key value.</param>
    /// <returns>Returns empty or error string.</returns>
    [WebMethod(Description = "Web method to Management Query Details")]
    public string GetMamagementQueryDetails(string sToken, string sItemKey)
    {
      // Returns the query's key, parent, title, subtitle, sequence and memo as child elements of
      // <QueryDetails>, each value trimmed and inserted as text.
      string sXmlResult = "";

      sXmlResult += "<?xml version='1.0' encoding='utf-8'?>";
      sXmlResult += "<QueryDetails>";
      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return sXmlResult;
        }

        DataSet ds = new DataSet();
        GaltaNiaManagementReportQuery objMgmtQuery = new GaltaNiaManagementReportQuery(sItemKey, m_App);

        // The details come from the first row of the query item's data set; with no rows, only the
        // wrapper is returned.
        ds = objMgmtQuery.ItemDataRow.Table.DataSet;
        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
          if (ds.Tables[0].Rows[0]["ITEM_KEY"] != null)
          {
            sXmlResult = sXmlResult + "<ITEM_KEY>" + DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["ITEM_KEY"]) + "</ITEM_KEY>";
          }

          if (ds.Tables[0].Rows[0]["IT_PARENT_KEY"] != null)
          {
            sXmlResult = sXmlResult + "<IT_PARENT_KEY>" + DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["IT_PARENT_KEY"]) + "</IT_PARENT_KEY>";
          }

          if (ds.Tables[0].Rows[0]["TEXT1"] != null)
          {
            sXmlResult = sXmlResult + "<QUERY_TITLE>" + DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["TEXT1"]) + "</QUERY_TITLE>";
          }

          if (ds.Tables[0].Rows[0]["TEXT2"] != null)
          {
            sXmlResult = sXmlResult + "<QUERY_SUB_TITLE>" + DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["TEXT2"]) + "</QUERY_SUB_TITLE>";
          }

          if (ds.Tables[0].Rows[0]["IT_SEQUENCE"] != null)
          {
            sXmlResult = sXmlResult + "<QUERY_SEQUENCE>" + DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["IT_SEQUENCE"]) + "</QUERY_SEQUENCE>";
          }

          if (objMgmtQuery.Memo != null)
          {
            sXmlResult = sXmlResult + "<MEMO>" + DornenoGlobal.ConvertNullAndTrim(objMgmtQuery.Memo) + "</MEMO>";
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      sXmlResult += "</QueryDetails>";
      return sXmlResult;
    }

    /// <summary>
    /// Returns the item profile key from the specified key.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sItemKey">Item key value.</param>
    /// <returns>Item profile key from the specified key.</returns>
    [WebMethod(Description = "Returns the item profile key from the specified key")]
    public string GetItemProfileKey(string sToken, string sItemKey)
    {
      // Keys starting with AB_WK use the default profile of the type that follows the prefix, so
      // "AB_WKDOCUMENT_X" gives type DOCUMENT. Other keys use the item's own profile.
      string sItemProfileKey = string.Empty;
      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          if (sItemKey.StartsWith("AB_WK"))
          {
            string[] sValues = sItemKey.Replace("AB_WK", string.Empty).Split('_');
            sItemProfileKey = m_App.Item.DefaultProfile(sValues[0], "AB_WK");
          }
          else
          {
            sItemProfileKey = m_App.Item.GetItemProfile2(sItemKey);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return sItemProfileKey;
    }

    /// <summary>
    /// Web service call to get email url.
    /// </summary>
    /// <param name="prefixText">The prefix text.</param>
    /// <param name="count">The count.</param>
    /// <param name="contextKey">The context key.</param>
    /// <returns></returns>
    [WebMethod]
    public string[] GetEMailURL(string prefixText, int count, string contextKey)
    {
      // Collects distinct URLs for the email image field. contextKey is XML holding TOKEN_KEY and
      // EMAIL_IMAGE_URL. The given image URL comes first, then the configured report root, then
      // the second pipe-separated part of each SENDMAILURL% global variable. Returns null only
      // when contextKey is not XML; otherwise an array, which is empty after failed authorization.
      string sImageURLVal = string.Empty;
      string sSendMailURLVal = string.Empty;
      string sValue = string.Empty;
      List<string> urlItems = new List<string>();

      XmlDocument xd = null;
      XmlNode xnToken = null;
      try
      {
        xd = DornenoGlobal.CreateXmlDocument(contextKey, true, true);

        if (xd == null)
        {
          Trace.WriteLine("GetEMailURL:XML is null.");
          return null;
        }

        xnToken = xd.DocumentElement.SelectSingleNode("TOKEN_KEY");
        if (xnToken != null && InitAndAuthorizeApp(xnToken.InnerText))
        {
          if ((xnToken = xd.DocumentElement.SelectSingleNode("EMAIL_IMAGE_URL")) != null)
          {
            sImageURLVal = xnToken.InnerText.Trim();
          }

          if (sImageURLVal.Length > 0)
          {
            urlItems.Add(sImageURLVal);
          }

          sSendMailURLVal = m_App.Config.ReportRootHtml;
          if (sSendMailURLVal.Length > 0 && !urlItems.Contains(sSendMailURLVal))
          {
            urlItems.Add(sSendMailURLVal);
          }
          
          string[] sUrlArray = null;
          DataSet ds = new DataSet();
          string sSQL = "SELECT SESSION_VALUE FROM GLOBAL_VAR WHERE SESSION_VARIABLE LIKE 'SENDMAILURL%'";
          m_App.DataConn.SqlQuery(sSQL, ds, "MailURL");
          if (ds != null && ds.Tables.Count > 0 && ds.Tables["MailURL"].Rows.Count > 0)
          {
            foreach (DataRow dr in ds.Tables["MailURL"].Rows)
            {
              sValue = DornenoGlobal.ConvertNullAndTrim(dr["SESSION_VALUE"]);
              if (sValue.Length > 0)
              {
                // A value needs a pipe after its first character. For "name|url" the url part is
                // added; values without a pipe are ignored.
                if (sValue.IndexOf('|') > 0)
                {
                  sUrlArray = sValue.Split('|');
                  if (sUrlArray.Length > 1)
                  {
                    if (sUrlArray[1].Length > 0 && !urlItems.Contains(sUrlArray[1]))
                    {
                      urlItems.Add(sUrlArray[1]);
                    }
                  }
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return urlItems.ToArray();
    }

    /// <summary>
    /// Copies the overview.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sSourceOverviewKey">Source overview key value.</param>
    /// <returns>Copy overview book request xml.</returns>
    [WebMethod]
    public string CopyOverview(string sToken, string sSourceOverviewKey)
    {
      // Writes a CREATECOPY audit entry on the source in its own committed transaction. It then
      // copies the overview in a second transaction, opened under a placeholder key and re-keyed
      // to the copy. Returns the copy's key, or an empty string on failed authorization or an
      // error.
      string sCopyRequestKey = string.Empty;

      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          m_App.Audit.Data.StartAuditTransaction(sSourceOverviewKey, "ITEM");
          m_App.Audit.Data.AddAuditData("CREATECOPY", sSourceOverviewKey);
          m_App.Audit.Data.CommitAuditTransaction();

          m_App.Audit.Data.StartAuditTransaction("COPYOVERVIEW", "ITEM");

          DornenoRpt objReport = new DornenoRpt(m_App);
          objReport.FromKey(sSourceOverviewKey);
          sCopyRequestKey = objReport.CopyOverview();
          // Default admin rights are set on the copy before the second transaction is committed.
          m_App.ItemAdminLevel.SetDefaultAdminLevelRights(sCopyRequestKey);

          m_App.Audit.Data.SetTransactionItemKey(sCopyRequestKey);
          m_App.Audit.Data.CommitAuditTransaction(null);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sCopyRequestKey;
    }

    /// <summary>
    /// To find out if DOS is running in DOL.
    /// </summary>
    /// <returns>If returns true then Dorneno Online server else own server.</returns>
    [WebMethod]
    public bool IsDornenoOnlineServer()
    {
      // Exposes ConfigDornenoOnline.IsDornenoOnlineServer, the same flag SaveXMLLayoutInfo checks.
      return ConfigDornenoOnline.IsDornenoOnlineServer;
    }

    /// <summary>
    /// Gets the mailing codes.
    /// </summary>
    /// <param name="sMailingCodeType">Type of the s mailing code.</param>
    /// <param name="sSortField">The s sort field.</param>
    /// <returns></returns>
    private DataTable GetMailingCodes(string sMailingCodeType, string sSortField)
    {
      try
      {
        // The HASCHILDREN default applies only to rows added later, so loaded rows hold DBNull. A
        // null table throws and null is returned.
        DornenoListProvider listProvider = DornenoListProvider.CreateListProvider(sMailingCodeType, m_App);
        listProvider.SortField = sSortField;
        DataTable dtBooks = listProvider.GetData();
        dtBooks.Columns.Add("HASCHILDREN", typeof(bool));
        dtBooks.Columns["HASCHILDREN"].DefaultValue = false;
        return dtBooks;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return null;
    }

    /// <summary>
    /// New report with admin container.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sReportType">Report type value.</param>
    /// <param name="sReportName">Report name value.</param>
    /// <param name="iReportLayoutType">Report Layout Type value.</param>
    /// <param name="sItemType">Item type value.</param>
    /// <param name="sAdminContainerId">Admin container id value.</param>
    /// <returns>Returns empty or error string.</returns>
    [WebMethod]
    public string NewReportWithAdminContainer(string sToken, string sReportType, string sReportName, int iReportLayoutType, string sItemType, string sAdminContainerId)
    {
      // Authorizes, then creates the report through NewReport (which authorizes again with the
      // same token), then adds the new key to the admin container through ListDataService. Returns
      // the new key, or an empty string on failed authorization or an error.
      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return string.Empty;
        }

        string sReportKey = NewReport(sToken, sReportType, sReportName, iReportLayoutType);
        ListDataService lds = new ListDataService();
        // The key is sent as the key attribute of an item element inside a root XML fragment.
        lds.AddItemsToAdminContainer(sToken, sAdminContainerId, "<root><item key=\"" + sReportKey + "\"/></root>", sItemType);
        return sReportKey;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        return string.Empty;
      }
    }

    /// <summary>
    /// Get Data For New Overview.
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <returns>Array of objects.</returns>
    [WebMethod()]
    public Object[] GetDataForNewOverview(string sToken)
    {
      // [0] holds the OVERVIEWS admin containers, [1] the overview types and [2] the layout types,
      // each as XML. Returns null on failed authorization; on an error, unset slots stay null.
      Object[] arrReturn = null;
      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return null;
        }

        arrReturn = new Object[3];
        ListDataService lds = new ListDataService();
        arrReturn[0] = lds.GetAdminContainers(sToken, "OVERVIEWS");
        arrReturn[1] = QuanoBexGlobal.DataTableToXml(QuanoBexGlobal.GetOverviewTypesAsTable());
        arrReturn[2] = QuanoBexGlobal.DataTableToXml(QuanoBexGlobal.GetOverviewLayoutTypesAsTable());
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return arrReturn;
    }

    /// <summary>
    /// Builds a  new Xml with the indicated item type, but
    /// containing all other settings (query conditions etc.)
    /// </summary>
    /// <param name="sToken">Token value.</param>
    /// <param name="sReportItemKey">Report item key value.</param>
    /// <param name="sItemType">Item type value.</param>
    /// <returns>Returns empty or error string.</returns>
    [WebMethod]
    public string GetReportChangedXML(string sToken, string sReportItemKey, string sItemType)
    {
      // Loads the saved report, changes its query item type in memory only, and returns that XML;
      // nothing is saved. Work document and work folder types drop all sub-queries, the same rule
      // SaveReportBookInfo applies.
      string sXML = string.Empty;

      try
      {
        if (InitAndAuthorizeApp(sToken))
        {
          DornenoRpt objReport = new DornenoRpt(m_App);
          objReport.FromKey(sReportItemKey);
          objReport.Query.ItemType = sItemType;
          if (string.Compare(sItemType, "WKDOCUMENT", true) == 0 || string.Compare(sItemType, "WKFOLDER", true) == 0)
          {
            objReport.Query.Queries.Clear();
          }

          XmlDocument xd = objReport.ToXml();
          if (xd != null)
          {
            sXML = xd.InnerXml;
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sXML;
    }

    /// <summary>
    /// Updates the dataset with exclu doc books.
    /// </summary>
    /// <param name="dtBooks">The data table books.</param>
    /// <param name="sFolderBookKey">The s folder book key.</param>
    /// <param name="sSortField">The s sort field.</param>
    private void UpdateDatasetWithExcluDocBooks(ref DataTable dtBooks, string sFolderBookKey, string sSortField)
    {
      // Appends the exclusive document books of folder book sFolderBookKey to dtBooks, copying
      // every column the book's data row also has and otherwise setting EXCLUSIVEDOCUMENT true,
      // then re-sorts. The plain FOLDER root key and empty keys are skipped.
      try
      {
        if (sFolderBookKey.Length > 0 && dtBooks != null)
        {
          if (string.Compare(sFolderBookKey, "FOLDER", true) != 0)
          {
            // A key that does not give a container yields null, and nothing is added.
            IGaltaNiaContainer objFolderBook = GaltaNia.GetIGaltaNiaFromKey(sFolderBookKey, m_App, "CONTAINER") as IGaltaNiaContainer;

            if (objFolderBook != null && objFolderBook.ExclusiveDocumentBooks != null
              && objFolderBook.ExclusiveDocumentBooks.Count > 0)
            {
              IGaltaNiaContainer objBook = null;
              foreach (DictionaryEntry de in objFolderBook.ExclusiveDocumentBooks)
              {
                objBook = de.Value as IGaltaNiaContainer;
                if (objBook != null && objBook.ItemDataRow != null)
                {
                  DataRow dr = dtBooks.NewRow();

                  foreach (DataColumn dc in dtBooks.Columns)
                  {
                    if (objBook.ItemDataRow.Table.Columns.Contains(dc.ColumnName))
                    {
                      dr[dc] = objBook.ItemDataRow[dc.ColumnName];
                    }
                    else if (string.Compare(dc.ColumnName, "EXCLUSIVEDOCUMENT", true) == 0)
                    {
                      dr[dc] = true;
                    }
                  }

                  dtBooks.Rows.Add(dr);
                }
              }

              dtBooks.DefaultView.Sort = sSortField;
              // ToTable returns a new sorted table, which is why dtBooks is passed by ref; on an
              // error the caller keeps its current table.
              dtBooks = dtBooks.DefaultView.ToTable();
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }
    #endregion WebMethods ...
  }
}
