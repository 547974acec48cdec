using System;
using System.Data;
using System.Diagnostics;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security;
using System.Security.Principal;

using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;

using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Dorneno.TorraDex;
using Dorneno.TorraDex.Common;

using System.Web.UI.HtmlControls;

namespace Dorneno.SydaFen
{
  public partial class DornenoViewReportControl : DornenoUserControlBase
  {
    private bool _Debug = false;

    #region properties
    
    /// <summary>The name of the book table to retrieve the report items from</summary> 
    public string BookTableName
    {
			get { return EditFormHelper.ReplaceParameters((string)GetViewStateValue("BookTableName")); }
			set { SetViewStateValue("BookTableName", value); }
    }

    /// <summary>In the context of the offline screen design where 'query' is normally used to specify the cdoc book type</summary> 
    public string Query
    {
      set { BookTableName = DornenoDataItem.BaseTableNameFromBookUrl(value); }
    }

    /// <summary>Query string parameter name containing the BookTableName</summary> 
    public string QueryStringBookTableName
    {
      get { return (string)GetViewStateValue("BookTableNameQueryString"); }
      set { SetViewStateValue("BookTableNameQueryString", value); }
    }

    /// <summary>
    /// The key value of the parent book, to filter the report XML (the sql must use $BookKeyValue$)
    /// <remarks> There are 2 uses for this property:
    /// 1. One is in the content of the offline, where the ParentBookKeyValue in the QueryString is used as ParentBookKeyValue.
    /// 2. Another is ViewReport webpart implementation, where the where the QueryStringParentBookKeyValue is specified 
    /// using the connection.</remarks>
    /// </summary>
    public string ParentBookKeyValue
    {
      get { return (string)GetViewStateValue("ParentBookKeyValue"); }
      set { SetViewStateValue("ParentBookKeyValue", value); }
    }

    /// <summary>Querystring field for the parent book key value filter, used if the ParentBookKeyValue has not been set</summary> 
    public string QueryStringParentBookKeyValue
    {
      get { return (string)GetViewStateValue("ParentBookKeyValueQueryString"); }
      set { SetViewStateValue("ParentBookKeyValueQueryString", value); }
    }
    #endregion

    #region Event handlers

    protected void Page_Load(object sender, EventArgs e)
    {
      if (!IsPostBack)
      {
        LoadReportList();
        LoadReport();
      }
    }
    
    #endregion

    #region Public methods

    /// <summary>
    /// This method will load the list of reports for the book table from the CDOC business items
    /// </summary>
    public void LoadReportList()
    {
      DornenoSqlWhereExpression tbReport = DornenoEditFormHelper.CdocBookQueryExpression(EditFormHelper.DEFAULT_BOOK_NAME); // get book based on Zaaknr, bsn or phonenumber
      tbReport.AddParameter("web_doc_innr_obj_sys.system_bpstatic", "0"); // Non static
      tbReport.AddParameter("web_doc_innr_obj_sys.cdoc_doctype", EditFormHelper.GetCdocNameByTable(BookTableName) + " - report");

      string[] sSelectFields = new string[8];
      sSelectFields[0] = EditFormHelper.FALogicalId;
      sSelectFields[1] = EditFormHelper.FABookName;
      sSelectFields[2] = @"web_doc_innr_obj_sys.system_objecttype"; /* integer */
      sSelectFields[3] = @"-4 web_doc_innr_obj_sys.cdoc_descriptn"; /* string */
      sSelectFields[4] = @"-4 web_doc_innr_obj_sys.cdoc_familie"; /* string */
      sSelectFields[5] = @"-4 web_doc_innr_obj_sys.cdoc_doctitle"; /* string */
      sSelectFields[6] = @"-4 web_doc_innr_obj_sys.cdoc_doctype"; /* string */
      sSelectFields[7] = @"-4 web_doc_innr_obj_sys.cdoc_objectnummer"; /* string */

      DataTable dtDocInfo = DornenoEditFormHelper.dbTableItems(tbReport, sSelectFields);

      if (dtDocInfo.Rows.Count > 0)
      {
        SetDdlReportDataSource(dtDocInfo);
        ddlReport.Visible = true;
        lblSelectReport.Visible = true;
      }
    }

    /// <summary>
    /// This method will load the report from the CDOC business item and fill all properties
    /// </summary>
    /// <returns>Boolean signalling whether a report has been demanded and loaded</returns>
    public bool LoadReport()
    {
      string sCdocUrl, sStaticPrefix, sXmlUrl, strReplaceXMLData;
      DataTable dtReportColumns, dtReportValues;
      
      if ((!string.IsNullOrEmpty(ddlReport.SelectedValue)) && (ddlReport.SelectedValue != DornenoApp.Constants.NoGaltaNiaUrl))
      {
        sCdocUrl = ddlReport.SelectedValue;
      }
      else if (LoadBookTableNameAndParentBookKeyValue() && (!string.IsNullOrEmpty(BookTableName)))
      { // Retreive CDOC to use from query string field value and check CDOC field list
        string sCdocFamily = EditFormHelper.GetCdocNameByTable(BookTableName);
        string sCdocType = sCdocFamily + @" - report";
        DornenoSqlWhereExpression tbReport = DornenoEditFormHelper.CdocBookQueryExpression(EditFormHelper.DEFAULT_BOOK_NAME); // get book based on Zaaknr, bsn or phonenumber
        tbReport.AddParameter("web_doc_innr_obj_sys.system_bpstatic", "0"); // Non static
        tbReport.AddParameter("web_doc_innr_obj_sys.cdoc_doctype", sCdocType); // This object type

        string[] sSelectFields = new string[2];
        sSelectFields[0] = EditFormHelper.FALogicalId;
        sSelectFields[1] = EditFormHelper.FABookName;

        DataTable dtDocInfo = DornenoEditFormHelper.dbTableItems(tbReport, sSelectFields);

        if (dtDocInfo.Rows.Count == 0)
        {
          bool bStaticFound = false;
          tbReport.AddParameter("web_doc_innr_obj_sys.system_bpstatic", "1"); // static
          tbReport.AddParameter("web_doc_innr_obj_sys.cdoc_doctype", sCdocType); // This object type
          string[] sFields = new string[2];
          sFields[0] = EditFormHelper.FALogicalId;
          sFields[1] = EditFormHelper.FABookName;
          dtDocInfo = DornenoEditFormHelper.dbTableItems(tbReport, sFields);
          if (dtDocInfo.Rows.Count > 0)
            bStaticFound = true;
          if (bStaticFound == false)
          {
            DataTable dtReports = new DataTable();
            dtReports.Columns.Add(new DataColumn(EditFormHelper.FABookName, Type.GetType(@"System.String")));
            dtReports.Columns.Add(new DataColumn(EditFormHelper.COLUMN_DISPLAY_GALTANIAURL, Type.GetType(@"System.String")));
            dtReports.Columns.Add(new DataColumn(EditFormHelper.COLUMN_DISPLAY_TEXT, Type.GetType(@"System.String")));

            if (_Debug)
            { // Log some logging to the eventlog
              Trace.WriteLine("ReportsControl>>GetReports - No reports found for '" + sCdocType + "', request '" + DornenoApp.Constants.QsReportsUrl + "'", "Error");
            }

            DataRow drReport = dtReports.NewRow();
            drReport[EditFormHelper.FABookName] = DornenoApp.Constants.StaticCdoc; // Add a static cdoc
            drReport[EditFormHelper.COLUMN_DISPLAY_GALTANIAURL] = DornenoApp.Constants.NoGaltaNiaUrl;
            drReport[EditFormHelper.COLUMN_DISPLAY_TEXT] = Resources.GetResourceString(Session, Resources.ResourceFileIDs.APPLICATIONSTRINGS, "ErrorNoReport");
            dtReports.Rows.Add(drReport);

            SetDdlReportDataSource(dtReports);
            ddlReport.Visible = lblSelectReport.Visible = false;
            return false;
          }
        }

        // Select record and get GaltaNiaUrl (the document handle)
        sCdocUrl = sCdocFamily + @"/" + DornenoApp.Constants.CdocClass + @"/" +
          (dtDocInfo.Rows.Count > 0 ? EditFormHelper.GetDataRowValue(dtDocInfo.Rows[0], EditFormHelper.FABookName) : DornenoApp.Constants.StaticCdoc);

      }
      else
        return false;

      sStaticPrefix = EditFormHelper.GetCdocFieldPrefix(sCdocUrl); // As specified in this CDOC

      // Retrieve XML report structure and query SQL

      string[] sReportColumnFieldNames = new string[4];
      sReportColumnFieldNames[0] = sStaticPrefix + @"customText" + @"2"; // ReportColumns
      sReportColumnFieldNames[1] = sStaticPrefix + @"customText" + @"3"; // ReportColumnCss
      sReportColumnFieldNames[2] = sStaticPrefix + @"customText" + @"4"; // ReportColumnSize
      sReportColumnFieldNames[3] = sStaticPrefix + @"customText" + @"5"; // ReportedValueCss
      dtReportColumns = DornenoEditFormHelper.dbTableItem(sCdocUrl, sReportColumnFieldNames); // Retrieve XML report configuration from CDOC sCdocUrl

      string sSELECTSQL = (dtReportColumns != null ? EditFormHelper.GetDataRowValue(dtReportColumns.Rows[0], sStaticPrefix + @"customText" + @"0") : null);
      string sWHERE = (dtReportColumns != null ? EditFormHelper.GetDataRowValue(dtReportColumns.Rows[0], sStaticPrefix + @"customText" + @"1") : null);
      int nReportWidth = 0;
      string SingleLineQuery = string.Empty;

      if (sWHERE != null && sWHERE.Contains("CLOB"))
      {
        for (int i = 0; i < 1000; i++)
        {
          SingleLineQuery += EditFormHelper.GetCdocFieldValue(i, sCdocUrl); 
        }
        if (SingleLineQuery != String.Empty)
        {
          strReplaceXMLData = SingleLineQuery;         
        }
        else strReplaceXMLData = sWHERE;
      }
      else { strReplaceXMLData = sWHERE == null ? null : sWHERE.Replace("\r", "").Replace("\n", "").Replace("\t", "").Replace("\0", ""); }
      
      // Set external value to the XML report, get Values from SQL
      if (null != strReplaceXMLData)
      {
        //SR#196607
        if (EditFormHelper.SqlInterface == EditFormHelper.SQLInterfaceType.MsSql ||
          (EditFormHelper.SqlInterface == EditFormHelper.SQLInterfaceType.Db2 && EditFormHelper.Lookup("web_doc_innr_obj_sys.Version") < 21.30M))  // Issue 52762
        {
          //ParentBookKeyValue retrieved from viewstate for custom report(Book detail) - Replacing $BookKeyValue$ for custom report.
          //FEEDBACK #218  
          if(strReplaceXMLData.Contains(DornenoAppPortal.Constants.ParentBookKeyValue) && !string.IsNullOrEmpty(ParentBookKeyValue))
          {
            strReplaceXMLData = strReplaceXMLData.Replace(DornenoAppPortal.Constants.ParentBookKeyValue, SecurityElement.Escape(ParentBookKeyValue));
          }
          else if (strReplaceXMLData.Contains(DornenoAppPortal.Constants.BookKeyValue))
          {
            //START:FEEDBACK # 424
            string strReplaceXMLDataFinal = string.Empty;

            //fetching report bookss matching the logicalid fetched from the ViewState for parent book
            DornenoSqlWhereExpression dswParentBook = new DornenoSqlWhereExpression();
            dswParentBook.AddParameter(EditFormHelper.FALogicalId, ParentBookKeyValue);
            DataTable dtParentBook = DornenoEditFormHelper.dbTableItems(dswParentBook, new string[] { EditFormHelper.FABookName, EditFormHelper.FALogicalId });

            //if parent book exists based on the logicalid 
            if (dtParentBook != null && dtParentBook.Rows.Count > 0)
            {
              DornenoSqlWhereExpression dswReportBooks = new DornenoSqlWhereExpression();
              dswReportBooks.AddParameter(EditFormHelper.FALogicalId, "report");
              DataTable dtReportBooks = DornenoEditFormHelper.dbTableItems(dswReportBooks, new string[] { EditFormHelper.FABookName, EditFormHelper.FALogicalId, "CAST(" + DornenoAppPortal.Constants.ReportQueryFieldSAH15840 + " as NVARCHAR)" + " as " + DornenoAppPortal.Constants.ReportQueryCustomFieldSAH15840 });

              if (dtReportBooks != null && dtReportBooks.Rows.Count > 0)
              {
                foreach (DataRow drReportSAH15840 in dtReportBooks.Rows)
                {
                  if (drReportSAH15840 != null)
                  {
                    if (!string.IsNullOrEmpty(drReportSAH15840[EditFormHelper.FALogicalId].ToString()) && drReportSAH15840[EditFormHelper.FALogicalId].ToString().StartsWith("report"))
                    {
                      strReplaceXMLDataFinal = strReplaceXMLData.Replace(dtParentBook.Rows[0][DornenoAppPortal.Constants.ReportQueryFieldSAH15840].ToString(), sWHERE.Replace(DornenoAppPortal.Constants.BookKeyValue, SecurityElement.Escape(EditFormHelper.FormatStringValueForQuery(ParentBookKeyValue, true))));
                      break;
                    }
                  }
                }
              }
            }

            //Replacing query parameter with report logicalid 
            if (string.IsNullOrEmpty(strReplaceXMLDataFinal) && dtParentBook != null && dtParentBook.Rows.Count > 0)
              strReplaceXMLData = strReplaceXMLData.Replace(dtParentBook.Rows[0][DornenoAppPortal.Constants.FALogicalIdSAH15840].ToString(), sWHERE.Replace(DornenoAppPortal.Constants.BookKeyValue, SecurityElement.Escape(EditFormHelper.FormatStringValueForQuery(ParentBookKeyValue, true))));
            if (!string.IsNullOrEmpty(strReplaceXMLDataFinal))
            {
              //SR#197797
              strReplaceXMLData = strReplaceXMLDataFinal;
            }
            //END:FEEDBACK # 424
          }
        }
        else
        {//SR#196607
          if (strReplaceXMLData.Contains(DornenoAppPortal.Constants.ParentBookKeyValue) && string.IsNullOrEmpty(ParentBookKeyValue))
            {
              SetIframeError("Please contact your administrator, Communication/ReportControl/NotEnoughParameters.", new Exception(), true);
              return false;
            }
            strReplaceXMLData = strReplaceXMLData.Replace(DornenoAppPortal.Constants.ParentBookKeyValue, SecurityElement.Escape(ParentBookKeyValue));         
        }

        System.Xml.XPath.XPathDocument xpReport = new System.Xml.XPath.XPathDocument(new StringReader(strReplaceXMLData));
        System.Xml.XPath.XPathNavigator xpReportNavigator = xpReport.CreateNavigator();

        string sReportColumns = (dtReportColumns != null ? EditFormHelper.GetDataRowValue(dtReportColumns.Rows[0], sStaticPrefix + @"customText" + @"2") : null);
        string sReportColumnsCss = (dtReportColumns != null ? EditFormHelper.GetDataRowValue(dtReportColumns.Rows[0], sStaticPrefix + @"customText" + @"3") : null);
        string sReportColumnsWidth = (dtReportColumns != null ? EditFormHelper.GetDataRowValue(dtReportColumns.Rows[0], sStaticPrefix + @"customText" + @"4") : null);
        string sValueCss = (dtReportColumns != null ? EditFormHelper.GetDataRowValue(dtReportColumns.Rows[0], sStaticPrefix + @"customText" + @"5") : null);

        // Single line
        string[] sSelectSingleLineFieldNames = new string[3];
        sSelectSingleLineFieldNames[0] = sStaticPrefix + @"customText" + @"6"; // Label
        sSelectSingleLineFieldNames[1] = sStaticPrefix + @"customText" + @"7"; // SELECTSQL
        sSelectSingleLineFieldNames[2] = sStaticPrefix + @"" + "customShort" + @"6"; // Report Location X:6, Y:1, W:2, H:1
        dtReportColumns = DornenoEditFormHelper.dbTableItem(sCdocUrl, sSelectSingleLineFieldNames); // Retrieve XML report configuration from CDOC sCdocUrl

        string sSingleLineLabel = (null != dtReportColumns ? EditFormHelper.GetDataRowValue(dtReportColumns.Rows[0], sStaticPrefix + @"customText" + @"6") : null); // No caption, just label, can be empty
        string sSingleLineSql = (null != dtReportColumns ? EditFormHelper.GetDataRowValue(dtReportColumns.Rows[0], sStaticPrefix + @"customText" + @"7") : null); // No SQL = ignored

        // If Single line parameters are defined set user interface format
        if (null != dtReportColumns)
        {
          int[] nSingleLineLocation = (null != dtReportColumns ? UtilityHelper.GetDataRowIntegers(dtReportColumns.Rows[0], sStaticPrefix + "customShort" + @"6", 4) : new int[4]); // X:6, Y:1, W:2, H:1

          if (!string.IsNullOrEmpty(sSingleLineSql))
          {
            sSingleLineSql = sSingleLineSql.Replace("\r", "").Replace("\n", "").Replace("\t", "").Replace("\0", "");
            if (sSingleLineSql.Contains("CLOB"))
            {
              SingleLineQuery = string.Empty;
              for (int i = 0; i < 1000; i++)
              {
                SingleLineQuery += EditFormHelper.GetCdocFieldValue(i, sCdocUrl);
              }
              if (SingleLineQuery != String.Empty)
              {
                strReplaceXMLData = SingleLineQuery;
              }
              else strReplaceXMLData = sSingleLineSql;
            }
            else { strReplaceXMLData = sSingleLineSql.Replace("\r", "").Replace("\n", "").Replace("\t", "").Replace("\0", ""); }

            //SR#196607
            if (strReplaceXMLData.Contains(DornenoAppPortal.Constants.ParentBookKeyValue) && string.IsNullOrEmpty(ParentBookKeyValue))
            {
              SetIframeError("Please contact your administrator, Communication/ReportControl/NotEnoughParameters.", new Exception(), true);
              return false;
            }
            sSingleLineSql = strReplaceXMLData.Replace(DornenoAppPortal.Constants.ParentBookKeyValue, EscapeSqlValue(ParentBookKeyValue));
            if (DornenoApp.Config.DornenoServerVersion >= 20.7M)
            {
              sSingleLineSql = sSingleLineSql.Replace(UtilityHelper.ReplaceDollarSign(DornenoApp.Constants.UserCustomString), DornenoDataItem.GetDataItem(Session, DornenoApp.Constants.DefaultUserUrl)["customString"]); // $UserCustomString$;
            }
          }
          if (!string.IsNullOrEmpty(sSingleLineSql))
          {
            string[] sSingleLineValues = UtilityHelper.ProcessSQLByDataAdapter(Session, sSingleLineSql);
            if (0 < sSingleLineValues.Length)
            {
              if (sSingleLineValues[0].Contains("http://"))
              {
                sSingleLineValues[0] = string.Concat("<a href='", sSingleLineValues[0], "'>", sSingleLineValues[0], "</a>");
              }
              if (!string.IsNullOrEmpty(sSingleLineLabel)) sSingleLineValues[0] = string.Concat(sSingleLineLabel, " ", sSingleLineValues[0]);
              sReportColumns = "<Report><columns><column label=\"" + sSingleLineValues[0] +
            "\" width=\"75\" reporting=\"0\" rel_doctype=\"\" link=\"\" cssClass=\"ui-lable\" cssReportClass=\"box\" x=\"" + nSingleLineLocation[0] + "\" y=\"" + nSingleLineLocation[1] + "\" w=\"" + nSingleLineLocation[2] + "\" h=\"" + nSingleLineLocation[3] + "\" /></columns></Report>";
              sReportColumnsCss = sReportColumnsWidth = sValueCss = null;
            }
          }
        }

        string[] sColumns = (string.IsNullOrEmpty(sReportColumns) ? null : sReportColumns.Split(new char[] { '\r', '\n' }));
        string[] sColumnCss = (string.IsNullOrEmpty(sReportColumnsCss) ? null : sReportColumnsCss.Split(new char[] { '\r', '\n' }));
        string[] sColumnsWidth = (string.IsNullOrEmpty(sReportColumnsWidth) ? null : sReportColumnsWidth.Split(new char[] { '\r', '\n' }));

        nReportWidth = (string.IsNullOrEmpty(sReportColumnsWidth) ? 80 : -10);

        if (!string.IsNullOrEmpty(sSELECTSQL))
        {
          sSELECTSQL = sSELECTSQL.Replace("\r", "").Replace("\n", "").Replace("\t", "").Replace("\0", "");
          if (sSELECTSQL.Contains("CLOB"))
          {
            SingleLineQuery = string.Empty;
            for (int i = 0; i < 1000; i++)
            {
              SingleLineQuery += EditFormHelper.GetCdocFieldValue(i, sCdocUrl);
            }
            if (SingleLineQuery != String.Empty)
            {
              strReplaceXMLData = SingleLineQuery;
            }
            else strReplaceXMLData = sSELECTSQL;
          }
          else { strReplaceXMLData = sSELECTSQL.Replace("\r", "").Replace("\n", "").Replace("\t", "").Replace("\0", ""); }

          //SR#196607
          if (strReplaceXMLData.Contains(DornenoAppPortal.Constants.ParentBookKeyValue) && string.IsNullOrEmpty(ParentBookKeyValue))
          {
            SetIframeError("Please contact your administrator, Communication/ReportControl/NotEnoughParameters.", new Exception(), true);
            return false;
          }
          sSELECTSQL = strReplaceXMLData.Replace(DornenoAppPortal.Constants.ParentBookKeyValue, EscapeSqlValue(ParentBookKeyValue));


          if (DornenoApp.Config.DornenoServerVersion >= 20.7M)
          {
            sSELECTSQL = sSELECTSQL.Replace(UtilityHelper.ReplaceDollarSign(DornenoApp.Constants.UserCustomString), DornenoDataItem.GetDataItem(Session, DornenoApp.Constants.DefaultUserUrl)["customString"]); // $UserCustomString$;
          }
        }
        string[] sValues = UtilityHelper.ProcessSQLByDataAdapter(Session, sSELECTSQL);

        double dMaxValueLength = 0;
        if (sValues != null)
        {
          for (int i = 0; i < sValues.Length; i++)
          {
            double dValueLength = sValues[i].IndexOf("http://") != -1 ? (sValues[i].Length - sValues[i].IndexOf("http://")) : sValues[i].Length;
            if (dMaxValueLength < dValueLength)
            {
              dMaxValueLength = dValueLength;
            }
            if (sValues[i].Contains("http://"))
            {
              sValues[i] = string.Concat("<a href='", sValues[i], "'>", sValues[i], "</a>");
            }
          }
        }

        if (sColumns != null)
        { // There are columnlabels
          for (int i = 0; i < sColumns.Length; i++)
          { // For each of the labels
            // Get the node, if node empty, continue, else create a new label control and add it to the panel
            XPathNavigator xpn = xpReportNavigator.SelectSingleNode(sColumns[i]);
            if (xpn == null)
            { // No such node, old xpath, use document pointers 'i'
              xpn = xpReportNavigator.SelectSingleNode("/Report/columns/column[" + (i + 1) + "]"); // start lookups at 1 to ease reading
            }

            string sItemLabel = EditFormHelper.GetNodeAttributeReplaceVirtualRoot(xpn, @"label", @""); // can be empty
            string sReportFlags = EditFormHelper.GetNodeAttributeReplaceVirtualRoot(xpn, @"reporting", @"0"); // 0,-1,1,2); defaults to not reported  (281)
            // Every column on the report has its own width (SAH-27957)
            string sColWidth = EditFormHelper.GetNodeAttributeReplaceVirtualRoot(xpn, @"width", @"0");
            double sTotalSize = 0, sPerColumnSize = 0;
            if (sColumnsWidth != null && sColumnsWidth.Length > 0 && sColWidth == "0")
            {
              sTotalSize = 0;
              foreach (string s in sColumnsWidth)
              {
                sTotalSize += double.Parse(s);
              }
              sPerColumnSize = sTotalSize / sColumnsWidth.Length;
            }
            else
              sPerColumnSize = double.Parse(sColWidth);
            nReportWidth = (int)(sPerColumnSize);



            if (!string.IsNullOrEmpty(sItemLabel))
            { // The label is present

              string sPadding = @"5px 5px 5px 5px"; //Default value: padding is set to 5 px on all sides

              if (xpn.Value.Contains("Afdrukketens en aleggers"))
              {
                sPadding = @"5px 5px 5px 0px"; //padding top, right, bottom, left; To remove rightpadding for the future and past paths
              }

              Label nlItemLabel = new Label();
              nlItemLabel.ApplyStyleSheetSkin(this.Page);
              nlItemLabel.Style.Value = "padding: " + sPadding + "; position:absolute; Left:" + (10 + i * nReportWidth) + "px";
              nlItemLabel.Text = sItemLabel;
              pnlHeader.Controls.Add(nlItemLabel);
            }

            // Get the node for the value
            xpn = (sValues != null && i < sValues.Length) ? xpReportNavigator.SelectSingleNode(sValues[i]) : null;
            if (xpn == null)
            { // No such node, old xpath, use document pointers 'i'
              xpn = xpReportNavigator.SelectSingleNode("/Report/values/value[" + (i + 1) + "]"); // start lookups at 1 to ease reading
              if (null == xpn) continue;
            }

            if (sReportFlags.Equals("0"))
            {
              {
                Label nlItemValue = new Label();
                nlItemValue.ApplyStyleSheetSkin(this.Page);
                nlItemValue.Style.Parse("position:absolute;Top:" + (i * 25) + "px;Left:" + (10 + i * nReportWidth) + "px");
#region Issue 52760 : Zaaknaam not displayed fully
                if (xpn.Value.Contains("http://"))
                {
                  if ((xpn.Value.Length > 200))
                  {
                    HtmlGenericControl nlItemLabelValue = new HtmlGenericControl();
                    nlItemLabelValue.Style.Value = " white-space: pre-wrap;";
                    nlItemLabelValue.InnerHtml = xpn.Value;
                    pnlValues.Controls.Add(nlItemLabelValue);
                  }
                  else
                  {
                    // SR#182879
                    nlItemValue.Width = new Unit(350, UnitType.Pixel);
                    nlItemValue.Style.Value = " white-space: pre-wrap;";
                    nlItemValue.Text = xpn.Value;
                  }
                }
                else
                {
                  nlItemValue.Text = xpn.Value;
                }
                pnlValues.Controls.Add(nlItemValue);
#endregion            
              }
            }
          }
        }
      }
      return true;
    }

    #endregion

    #region Private methods

    /// <summary>Set the data source for the report selection drop down</summary> 
    /// <param name="dtReports"></param>
    private void SetDdlReportDataSource(DataTable dtReports)
    {
      ddlReport.DataSource = dtReports;
      ddlReport.DataValueField = EditFormHelper.FABookName;
      ddlReport.DataTextField = EditFormHelper.COLUMN_DISPLAY_TEXT;
      ddlReport.DataBind();

      // Set selected report
      if ((ddlReport.Items.Count > 0) && (ddlReport.SelectedIndex < 0))
      { // No selected item
        string sSelectedBookName = Request.QueryString[QueryStringBookTableName];

        //FeedbackPoint - 287 - If user is authenticated, retrieve keys and decrypt after logon
        if (UserIsAuthenticated())
        {
          if (!string.IsNullOrEmpty(URLConfiguration.ReadKeyFromConfiguration().key))
            sSelectedBookName = URLConfiguration.Decrypt(sSelectedBookName);
          else if (!string.IsNullOrEmpty(sSelectedBookName))
            sSelectedBookName = URLHandler.Decode(sSelectedBookName);
        }
        else if (!string.IsNullOrEmpty(sSelectedBookName)) //this will be untrusted calls, so encrypted value should always be in effect
          sSelectedBookName = URLHandler.Decode(sSelectedBookName);

        // Try to select the item in the list
        if (!string.IsNullOrEmpty(sSelectedBookName) && (null != ddlReport.Items.FindByValue(sSelectedBookName)))
        {
          ddlReport.SelectedValue = sSelectedBookName;
        }
      }
    }

    /// <summary>Escape a value that is placed inside a quoted SQL string literal</summary> 
    /// <param name="pValue">Value to escape</param> 
    private static string EscapeSqlValue(string pValue)
    {
      return pValue == null ? null : pValue.Replace("'", "''");
    }

    /// <summary>Get the blobfield with the file data</summary> 
    /// <param name="BookUrl">Item to retrieve</param> 
    /// <param name="pFieldName">field to retrieve</param> 
    private DataTable GetBlob(string BookUrl, string pFieldName)
    {
      // Get database object
      DornenoDefaultDataBaseInterface DataBase = UtilityHelper.GetDatabase(Session); // "logical id" to identify DB in web config

      // Set parameters in class DataBaseCommand before calling GetBlob
      DornenoDataBaseRequest DataBaseRequest = DataBase.DataBaseRequest;

      DataBaseRequest.ColumnsCollection.Add(pFieldName);       // Ordered list of column names to return (in dataset)
      DataBaseRequest.NarrowColumnsCollection.Add(pFieldName); // For narrowing result sets add an *unordered* list of columns

      DataBaseRequest.FindByGaltaNiaUrl = BookUrl;

      DataBaseRequest.DatabaseAction = DornenoDatabaseAction.Select;
      DataBaseRequest.LockTable = false;

      DataTable dtBlob = DataBase.ExecCommand().Tables[0];
      return dtBlob;
    } // GetBlob

    /// <summary>
    /// This method will load the EditFormSection from the query string and fill all the properties
    /// </summary>
    /// <returns>False if there is no book key value to find, true otherwise</returns>
    private bool LoadBookTableNameAndParentBookKeyValue()
    {
      //FeedbackPoint - 287 - URLDecode the incoming value


      if (!String.IsNullOrEmpty(QueryStringBookTableName))
      {

        //FeedbackPoint - 287 - Encryption changes 
        //This is a safeguard, as ourh custom query sting extentions use encryption
        //we need to ensure we handle all 3 cases
        if (UserIsAuthenticated())
        {
          BookTableName = URLConfiguration.Decrypt(Request.QueryString[QueryStringBookTableName]);
          if(!(BookTableName != null && BookTableName.StartsWith(@"web_")))//Additional check to know if sting is decrypted
            BookTableName = Server.UrlDecode(Request.QueryString[QueryStringBookTableName]);
        }
        else
          BookTableName = URLConfiguration.Decrypt(URLHandler.Decode(Request.QueryString[QueryStringBookTableName]));

      }

      if (BookTableName != null)
      {
        if(BookTableName.Contains(":$"))//Contextual String
        { 
          BookTableName = FormConfigHandlerPortal.GetParameterFromParameterString(Page, Profile, Request, BookTableName); 
        }
        else if(BookTableName.Contains("$") && !String.IsNullOrEmpty(QueryStringBookTableName))//Replacing variables after decoding
        {
          BookTableName = Request.QueryString[QueryStringBookTableName];
        }
      }

      if (!String.IsNullOrEmpty(QueryStringParentBookKeyValue))
      {
        //FeedbackPoint - 287 - Encryption changes 
        //This is a safeguard, as ourh custom query sting extentions use encryption
        //we need to ensure we handle all 3 cases
        if (UserIsAuthenticated())
        {
          ParentBookKeyValue = URLConfiguration.Decrypt(Request.QueryString[QueryStringParentBookKeyValue]);
          if(!(ParentBookKeyValue != null && ParentBookKeyValue.StartsWith(@"web_")))//Additional check to know if sting is decrypted
            ParentBookKeyValue = Server.UrlDecode(Request.QueryString[QueryStringParentBookKeyValue]);
        }
        else
          ParentBookKeyValue = URLConfiguration.Decrypt(URLHandler.Decode(Request.QueryString[QueryStringParentBookKeyValue]));
      }

      if (ParentBookKeyValue != null)
      {
        if(ParentBookKeyValue.Contains(":$"))//Contextual String
        { 
          ParentBookKeyValue = FormConfigHandlerPortal.GetParameterFromParameterString(Page, Profile, Request, ParentBookKeyValue);
        }
        else if(ParentBookKeyValue.Contains("$") && !String.IsNullOrEmpty(QueryStringParentBookKeyValue))//Replacing variables after decoding
        {
          ParentBookKeyValue = Request.QueryString[QueryStringParentBookKeyValue];
        }
      }
      return true;
    }

    /// <summary>
    ///  Method for internal use (private or protected only) that can be used to add and register javascript
    /// </summary>
    /// <param name="pClientScript">Javascript code for the client</param>
    private void AddClientScript(string pClientScript)
    {
      try
      {
        ClientScriptBlock += pClientScript + "\r\n";
      }
      catch (Exception Ex)
      {
        SetWebPartError("Error in 'DornenoReportControl.AddClientScript': " + Ex.Message);
      }
    }
    #endregion

    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
      /* SAH-24432: Test the ApplicationShutdownReason property whenever HostingEnvironment.InitializationException is null and 
       * no exception is thrown or if we are at Unloading stage of IIS worker process. */
      if (System.Web.Hosting.HostingEnvironment.InitializationException != null || DornenoApp.DornenoApplicationStarting(System.Web.HttpContext.Current.Application))
      {
        return;
      } //end SAH-24432

      base.OnInit(e);
    }

    #endregion
  }
}
