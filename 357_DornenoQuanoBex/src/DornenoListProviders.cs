/*
 * Supplies the rows and column layouts for a set of admin lists: action codes, admin levels, book
 * field formulas, books, catchwords, custom functions, and workflow rules with their conditions
 * and highlighted fields. Each class derives from DornenoListProvider and overrides some of
 * GetProfile (the grid columns), GetData (the rows as a DataTable), CountChildren, ParentKey and
 * SortField. Most GetData methods build SQL in a StringBuilder and let base-class helpers extend
 * it with admin-level, filter, sort and container clauses. They then run it through
 * m_App.DataConn.SqlQuery and return the first table, or usually null when no table comes back or
 * an exception is caught and traced. Several providers read call arguments through GetParameter,
 * with index 0 as a parent, book or rule key and index 1 as a language code or issue type.
 */
using System;
using System.Data;
using System.Text;
using System.Diagnostics;
using System.Collections.Generic;
using System.Web;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;

namespace Dorneno.QuanoBex
{
  #region PROFILE ACTIONCODES
  /// <summary>
  /// Lists action items stored as ITEM rows of type ACTION, showing only their SUBJECT1 text in one
  /// column.
  /// </summary>
  internal class DornenoListProviderActionCodes : DornenoListProvider
  {
    #region Methods
    internal override FieldInfo[] GetProfile()
    {
      return new FieldInfo[] { 
        new FieldInfo("SUBJECT1", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_DESCRIPTION"), "", "SUBJECT1", 255, 50)
      };
    }

    /// <summary>
    /// Returns the action rows under ListType, or null if the query produced no table or threw; the
    /// exception is only written to Trace.
    /// </summary>
    public override DataTable GetData()
    {
      DataTable dttbData = null;
      try
      {
        StringBuilder sSql = new StringBuilder();
        bool bAdminLevelConditionHandled = false;

        // The parent is taken from ListType, not from the ParentKey override below, so the same
        // class can serve whichever action list the base was set up with.
        sSql.Append("SELECT ITEM_KEY, SUBJECT1 FROM ITEM WHERE IT_PARENT_KEY =" + m_App.DataConn.SqlEncode(ListType) + " AND ITEMTYPE_KEY = 'ACTION' AND ITEM_DELETED IS NULL");
        // Both helpers append to the same builder, so this order puts the admin-level clause into
        // the SQL ahead of whatever the filter, sort and container step adds.
        HandleAdminLevel(sSql, "ITEM_KEY", m_App.User.AdminLevel, ref bAdminLevelConditionHandled);
        HandleFilterSortAndContainer(sSql, true);

        DataSet dsData = new DataSet();
        m_App.DataConn.SqlQuery(sSql.ToString(), dsData, "ITEM", App.idxElementType);

        if ((dsData != null) && (dsData.Tables.Count > 0))
          dttbData = dsData.Tables[0];

      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return dttbData;
    }
    #endregion

    #region Properties overrides
    /// <summary>
    /// Fixed parent key reported to callers of the base class; GetData itself filters on ListType.
    /// </summary>
    public override string ParentKey
    {
      get { return "ACTION"; }
    }

    /// <summary>
    /// Falls back to sorting on SUBJECT1 whenever the base has no sort field set; the result is
    /// also cached in m_sSortField.
    /// </summary>
    public override string SortField
    {
      get
      {
        m_sSortField = base.SortField;
        if (m_sSortField.Length == 0)
          m_sSortField = "SUBJECT1";

        return m_sSortField;
      }

      set { base.SortField = value; }
    }
    #endregion
  }
  #endregion

  #region PROFILE ADMINLEVELS
  /// <summary>
  /// Lists the admin levels held under ADMINLEVELCONTAINER, showing their TEXT1 name.
  /// </summary>
  internal class DornenoListProviderAdminlevels : DornenoListProvider
  {
    #region Methods
    internal override FieldInfo[] GetProfile()
    {
      return new FieldInfo[] { 
        new FieldInfo("TEXT1", Resources.LoadString("LIST_COLUMNHEADER_ADMINLEVELS_TEXT1"), "", "TEXT1", 255, 50)
      };
    }

    /// <summary>
    /// Unlike the action and book lists, no admin-level clause is added here, so the rows depend
    /// only on the fixed container and the base filter and sort handling.
    /// </summary>
    public override DataTable GetData()
    {
      DataSet dsData = new DataSet();
      try
      {
        StringBuilder sSql = new StringBuilder();
        sSql.Append("SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE IT_PARENT_KEY='ADMINLEVELCONTAINER' AND ITEMTYPE_KEY='ADMINLEVEL' AND ITEM_DELETED IS NULL");
        HandleFilterSortAndContainer(sSql, true);

        m_App.DataConn.SqlQuery(sSql.ToString(), dsData, "USERPROFILES", App.idxElementType);

        // A query that yields a DataSet without tables gives null rather than an empty table.
        if (dsData.Tables.Count > 0)
          return dsData.Tables[0];
        else
          return null;

      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return null;
    }

    /// <summary>
    /// With a blank key the count covers all ADMINLEVEL children of the container; with a key it is
    /// delegated to the admin-container count.
    /// </summary>
    public override int CountChildren(string sAdminContainerKey)
    {
      if (sAdminContainerKey.Trim().Length == 0)
      {
        int iCount = m_App.Item.CountChildren("ADMINLEVELCONTAINER", "ADMINLEVEL");
        // Unless ShowAllAdminLevels is set, one level is subtracted for the current user's own
        // level, and the greater-than-zero check keeps the result from going negative: 5 levels
        // give 4, 0 levels stay 0.
        if ((iCount > 0) && !ShowAllAdminLevels)
          iCount--; // exclude the current adminlevel

        return iCount;
      }
      else
        return m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false);
    }
    #endregion

    #region Properties overrides

    public override string ParentKey
    {
      get { return "ADMINLEVELCONTAINER"; }
    }

    public override string SortField
    {
      get
      {
        m_sSortField = base.SortField;
        if (m_sSortField.Length == 0)
          m_sSortField = "TEXT1";

        return m_sSortField;
      }

      set { base.SortField = value; }
    }
    #endregion
  }
  #endregion

  #region PROFILE BOOKFORMULA
  /// <summary>
  /// Builds an editable grid of a book's fields with up to two formulas and a separator per field,
  /// merging the field list with the saved BOOK_FIELD_FORMULA rows.
  /// </summary>
  internal class DornenoListProviderBookFormula : DornenoListProvider
  {
    #region Methods
    /// <summary>
    /// Each formula column offers a dropdown tied to BOOK_FIELD_FORMULA_KEY, and the separator
    /// column a dropdown of its own; the description column is read-only text.
    /// </summary>
    internal override FieldInfo[] GetProfile()
    {
      return new FieldInfo[] { 
        new FieldInfo("DESCRIPTION", Resources.LoadString("LIST_COLUMNHEADER_BOOK_FORMULA_DESC"), "", "VALUE", 255, 15),
        new FieldInfo("FORMULA1", Resources.LoadString("LIST_COLUMNHEADER_BOOK_FORMULA_FORMULA1"), "[DROPDOWN:BOOK_FIELD_FORMULA_KEY][EDIT]", "FORMULA_NAME", 255, 15),
        new FieldInfo("SEPARATOR_VALUE", Resources.LoadString("LIST_COLUMNHEADER_BOOK_FORMULA_SEPARATOR"), "[DROPDOWN:SEPARATOR_VALUE][EDIT]", "", 255, 15),
        new FieldInfo("FORMULA2", Resources.LoadString("LIST_COLUMNHEADER_BOOK_FORMULA_FORMULA2"), "[DROPDOWN:BOOK_FIELD_FORMULA_KEY][EDIT]", "FORMULA_NAME", 255, 15)
      };
    }

    /// <summary>
    /// Returns null when the field query yields no table or anything throws; otherwise every field
    /// row is returned, with or without a saved formula.
    /// </summary>
    public override DataTable GetData()
    {
      try
      {
        DataTable dttbData;

        // Parameter 0 is the book key and parameter 1 the language code used to pick each field's
        // description.
        string sBookKey = GetParameter(0);
        DataSet dsData = new DataSet();
        StringBuilder sSql = new StringBuilder();
        sSql.Append("SELECT ITF.ITEMFIELD_KEY, ITF.ITEMPROFILE_KEY, ITF.FIELD, ITF.STRING_KEY, S.DESCRIPTION ");
        sSql.Append("FROM ITEMFIELD ITF, DORNENO_STRING S, ITEM I WHERE ITF.STRING_KEY=S.STRING_KEY AND S.LANGUAGE_CODE=" + m_App.DataConn.SqlEncode(GetParameter(1)) + " ");
        // Sequence, memo and all date fields are left out, so they can never receive a formula
        // here.
        sSql.Append("AND  ITF.FIELD NOT IN ('SEQUENCE','MEMO','DOCUMENT_DATE','RECEIVED_DATE','DATE1','DATE2','DATE3','DATE4','DATE5','DATE6','DATE7','DATE8') ");
        // Fields are found through the book's ITEMPROFILE_KEY2, and only fields visible in the
        // form or the list qualify.
        sSql.Append("AND ITF.ITEMPROFILE_KEY = I.ITEMPROFILE_KEY2 AND (ITF.SHOW_IN_FORM = 1 OR ITF.SHOW_IN_LIST = 1) AND I.ITEM_KEY= " + m_App.DataConn.SqlEncode(sBookKey));
        m_App.DataConn.SqlQuery(sSql.ToString(), dsData, "ITEMFIELD");
        if (dsData.Tables.Count > 0)
        {
          dttbData = dsData.Tables[0];
          // These columns do not exist in ITEMFIELD; they start as DBNull and stay so for fields
          // with no saved formula.
          dttbData.Columns.Add("BOOK_FIELD_FORMULA_KEY", typeof(string));
          dttbData.Columns.Add("FORMULA1", typeof(string));
          dttbData.Columns.Add("SEPARATOR_VALUE", typeof(string));
          dttbData.Columns.Add("FORMULA2", typeof(string));

          DataSet dsDatas = new DataSet();
          StringBuilder sSqls = new StringBuilder();
          // All formula rows of the book are read once and matched in memory below.
          sSqls.Append("SELECT * FROM BOOK_FIELD_FORMULA WHERE BOOK_KEY = " + m_App.DataConn.SqlEncode(sBookKey));
          m_App.DataConn.SqlQuery(sSqls.ToString(), dsDatas, "BOOKFORMULA");
          if (dsDatas.Tables.Count > 0)
          {
            if (dsDatas.Tables[0].Rows.Count > 0)
            {
              string sFormulaHyphenOrConcatenateValue;

              // For each field the saved rows are scanned in turn, so the work grows with fields
              // times formula rows.
              foreach (DataRow currentRow in dttbData.Rows)
              {
                sFormulaHyphenOrConcatenateValue = DornenoGlobal.ConvertNullAndTrim(currentRow["FIELD"]);

                foreach (DataRow sRow in dsDatas.Tables[0].Rows)
                {
                  // FIELD_KEY is compared to FIELD ignoring case and trailing spaces; the break
                  // means only the first matching formula row is used if a field has duplicates.
                  if (string.Compare(DornenoGlobal.ConvertNullAndTrim(sRow["FIELD_KEY"]), sFormulaHyphenOrConcatenateValue, true) == 0)
                  {
                    currentRow["BOOK_FIELD_FORMULA_KEY"] = DornenoGlobal.ConvertNullAndTrim(sRow["BOOK_FIELD_FORMULA_KEY"]);

                    // Empty parts are not copied, so a saved row with only FORMULA1 leaves
                    // FORMULA2 and the separator as DBNull.
                    if (DornenoGlobal.ConvertNullAndTrim(sRow["FORMULA1"]) != string.Empty)
                      currentRow["FORMULA1"] = DornenoGlobal.ConvertNullAndTrim(sRow["FORMULA1"]);
                    if (DornenoGlobal.ConvertNullAndTrim(sRow["FORMULA2"]) != string.Empty)
                      currentRow["FORMULA2"] = DornenoGlobal.ConvertNullAndTrim(sRow["FORMULA2"]);
                    if (DornenoGlobal.ConvertNullAndTrim(sRow["SEPARATOR_VALUE"]) != string.Empty)
                      currentRow["SEPARATOR_VALUE"] = DornenoGlobal.ConvertNullAndTrim(sRow["SEPARATOR_VALUE"]);

                    break;
                  }
                }
              }
            }
          }
          // The merged table goes through the base helper instead of being returned directly, so
          // the base can keep edits to it.
          return GetDataTableWithChangesToBePreserved(dttbData);
        }
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return null;

      #endregion
    }

    #region Properties overrides
    /// <summary>
    /// Default sort is the first formula column when the base has none.
    /// </summary>
    public override string SortField
    {
      get
      {
        m_sSortField = base.SortField;
        if (m_sSortField.Length == 0)
          m_sSortField = "FORMULA1";

        return m_sSortField;
      }

      set { base.SortField = value; }
    }
    #endregion
  }
  #endregion

  #region PROFILE BOOKS

  /// <summary>
  /// Lists books (CONTAINER items) under a parent, or under parameter 1 EXCLDOCBOOKS the books
  /// linked as excluded document books, and tidies their display names.
  /// </summary>
  internal class DornenoListProviderBooks : DornenoListProvider
  {
    #region FILE
    /// <summary>
    /// Returns null when no parent key can be found, the query gives no table, or an exception is
    /// traced.
    /// </summary>
    public override DataTable GetData()
    {
      try
      {
        StringBuilder sSql = new StringBuilder();
        // Parameter 0 wins; only when it is empty does the ParentKey property supply the parent.
        string sParentKey = GetParameter(0);
        if ((sParentKey.Length == 0) && (ParentKey.Length > 0))
          sParentKey = ParentKey;

        string sIssueType = GetParameter(1);
        // When true, the related-book query below is used and none of the admin-level, filter,
        // hidden or root handling applies.
        bool bExcludedDocBooks = (sIssueType == EXCLDOCBOOKS);
        bool bAdminLevelConditionHandled = false;

        if (sParentKey.Length != 0)
        {
          DataSet dsData = new DataSet();

          // Excluded books come from ITEMREL links of type FOLDEXCLDOCBOOK from the parent, are
          // deduplicated with DISTINCT, must have an ITEMPROFILE_KEY2, and are ordered by TEXT1 in
          // SQL.
          if (bExcludedDocBooks)
          {
            sSql.Append("SELECT DISTINCT I.IT_SEQUENCE, I.TEXT1, I.BOL8, I.ITEM_KEY, I.ITEMPROFILE_KEY, I.ITEMPROFILE_KEY2, I.ITEMTYPE_KEY2, I.BOL9, I.NUM1, I.DEPARTMENT, I.ITEM_TIMESTAMP ");
            sSql.Append("FROM ITEMREL R, ITEM I WHERE R.PARENT_KEY =" + m_App.DataConn.SqlEncode(sParentKey) + " AND R.CHILD_TYPE='CONTAINER' AND R.RELTYPE_KEY='FOLDEXCLDOCBOOK' AND R.ITEMREL_DELETED IS NULL ");
            sSql.Append("AND I.ITEM_KEY=R.CHILD_KEY AND I.ITEM_DELETED IS NULL AND I.ITEMPROFILE_KEY2 IS NOT NULL ORDER BY I.TEXT1");
            m_App.DataConn.SqlQuery(sSql.ToString(), dsData, "ITEM", App.idxItemByParentChildAndReltype, "R");
            if (dsData.Tables.Count > 0)
              return dsData.Tables[0];
          }
          else
          {
            // STRING_KEY is selected only so the loop can swap in a localized name; it is dropped
            // again before returning.
            sSql.Append("SELECT IT_SEQUENCE, TEXT1, BOL8, ITEM_KEY, ITEMPROFILE_KEY, ITEMPROFILE_KEY2, ITEMTYPE_KEY2, BOL9, STRING_KEY, NUM1, DEPARTMENT ");
            sSql.Append("FROM ITEM WHERE IT_PARENT_KEY=" + m_App.DataConn.SqlEncode(sParentKey) + " AND ITEMTYPE_KEY='CONTAINER' AND ITEM_DELETED IS NULL");
            HandleAdminLevel(sSql, "ITEM_KEY", m_App.User.AdminLevel, ref bAdminLevelConditionHandled);
            HandleFilterSortAndContainer(sSql, true);

            m_App.DataConn.SqlQuery(sSql.ToString(), dsData, "ITEM", App.idxElementType);
            if (dsData.Tables.Count > 0)
            {
              // create extra column "ISHIDDENBOOK" only if...
              bool bCreateHiddenBookColumn = false;
              // Hidden marking applies only to the DOCUMENT parent, compared case-insensitively.
              if (string.Compare(sParentKey, "DOCUMENT", true) == 0)
              {
                dsData.Tables[0].Columns.Add("ISHIDDENBOOK", typeof(string));
                bCreateHiddenBookColumn = true;
              }

              // create extra column "ISROOTBOOK" only if...
              bool bCreateRootBookColumn = false;
              bool bRootBookCoumnIsUpdated = false;
              // Root-book marking applies only to the FOLDER parent.
              if (string.Compare(sParentKey, "FOLDER", true) == 0)
              {
                dsData.Tables[0].Columns.Add("ISROOTBOOK", typeof(string));
                bCreateRootBookColumn = true;
              }

              string sFieldKey = string.Empty;
              string sFieldDescription = string.Empty;
              foreach (DataRow rowBook in dsData.Tables[0].Rows)
              {
                if (bCreateHiddenBookColumn)
                {
                  // NUM1 holds BookProperty flags; a row with the HIDDEN or IGNORE bit set is
                  // marked and skipped, so its TEXT1 is not localized since it will be filtered
                  // out anyway.
                  App.BookProperty bkpType = (App.BookProperty)DornenoGlobal.ConvertNullToInt32(rowBook["NUM1"]);
                  if (((bkpType & App.BookProperty.HIDDEN) == App.BookProperty.HIDDEN) || ((bkpType & App.BookProperty.IGNORE) == App.BookProperty.IGNORE))
                  {
                    rowBook["ISHIDDENBOOK"] = "1";
                    continue;
                  }
                }

                // Once the configured root book has been found no further keys are compared, so at
                // most one row is marked even if keys repeat.
                if (bCreateRootBookColumn && !bRootBookCoumnIsUpdated)
                {
                  if (string.Compare(DornenoGlobal.ConvertNullAndTrim(rowBook["ITEM_KEY"]), m_App.Config.ZtcRootBookKey, true) == 0)
                  {
                    rowBook["ISROOTBOOK"] = "1";
                    bRootBookCoumnIsUpdated = true; // root is found: no need to repeat this
                  }
                }

                // get sFieldKey and see what it holds:
                // - if it has a value, then the book has configured a description which we need to show in stead of the key
                // - if no value, then the existing TEXT1 is kept
                sFieldKey = DornenoGlobal.ConvertNullAndTrim(rowBook["STRING_KEY"]);
                if (sFieldKey.Length > 0)
                {
                  // The singular string in the user's language replaces TEXT1 only when it is
                  // non-empty, so a missing translation keeps the stored name.
                  sFieldDescription = new DornenoString(m_App, sFieldKey).ToString("SINGULAR", m_App.User.Language);
                  if (sFieldDescription.Length > 0)
                    rowBook["TEXT1"] = sFieldDescription;
                }
                // Every row that reaches this point, translated or not, gets its first letter
                // uppercased.
                rowBook["TEXT1"] = DornenoGlobal.FirstUpper(DornenoGlobal.ConvertNullAndTrim(rowBook["TEXT1"]));
              }

              // remove extra STRING_KEY column since it was only used for compiling the FieldDescription in the above loop
              dsData.Tables[0].Columns.Remove("STRING_KEY");

              // use the Dataview object to update dynamically the grid
              dsData.Tables[0].AcceptChanges();
              // With a case-sensitive table the TEXT1 sort below tells upper and lower case apart.
              dsData.Tables[0].CaseSensitive = true;
              dsData.Tables[0].DefaultView.Sort = "TEXT1";
              if (bCreateHiddenBookColumn)
              {
                // Rows marked "1" drop out of the view, and only rows with no mark remain in the
                // result.
                dsData.Tables[0].DefaultView.RowFilter = "ISHIDDENBOOK IS NULL";
                dsData.Tables[0].Columns.Remove("ISHIDDENBOOK"); // no longer needed
              }
              // ToTable copies the sorted and filtered view into a new table, which becomes the
              // result instead of the original.
              return dsData.Tables[0].DefaultView.ToTable();
            }
          }
        }
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }
      return null;
    }
    #endregion

  }
  #endregion

  #region PROFILE CATCHWORD
  /// <summary>
  /// Lists catchwords at CTW_LEVEL 0 that are not deleted, with their name and obsolete flag.
  /// </summary>
  internal class DornenoListProviderCatchword : DornenoListProvider
  {
    #region Methods

    /// <summary>
    /// The obsolete column's fourth argument is built by the connection's SqlBit helper instead of
    /// being a plain column name like the others.
    /// </summary>
    internal override FieldInfo[] GetProfile()
    {
      return new FieldInfo[] { 
        new FieldInfo("CTW_DESC", Resources.LoadString("LIST_COLUMNHEADER_CATCHWORD_NAME"), "", "CTW_DESC", 255, 50),
        new FieldInfo("CTW_OBSOLETE", Resources.LoadString("LIST_COLUMNHEADER_CATCHWORD_OBSOLETE"), "[BF:1]", m_App.DataConn.SqlBit("CTW_OBSOLETE", 1), 3, 3)
      };
    }

    /// <summary>
    /// Queries the CATCHWORD table rather than ITEM, so the base filter step is called with false
    /// and the table name CATCHWORD.
    /// </summary>
    public override DataTable GetData()
    {
      try
      {
        StringBuilder sSql = new StringBuilder();
        bool bAdminLevelConditionHandled = false;

        sSql.Append("SELECT ITEM_KEY, CTW_OBSOLETE, CTW_DESC FROM CATCHWORD WHERE CTW_LEVEL=0 AND CTW_DELETED IS NULL");
        HandleAdminLevel(sSql, "ITEM_KEY", m_App.User.AdminLevel, ref bAdminLevelConditionHandled);
        HandleFilterSortAndContainer(sSql, false, "CATCHWORD");

        DataSet dsData = new DataSet();
        m_App.DataConn.SqlQuery(sSql.ToString(), dsData, "CATCHWORD", App.idxCatchword);

        if (dsData.Tables.Count > 0)
        {
          DataTable dtData = dsData.Tables[0];
          return dtData;
        } else
          return null;
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }
      return null;
    }

    /// <summary>
    /// Returns 0 when counting throws; with an admin container key the count is delegated,
    /// otherwise all level-0 catchwords that are not deleted are counted directly.
    /// </summary>
    public override int CountChildren(string sAdminContainerKey)
    {
      int iCount = 0;
      try
      {
        string sCountSql = "";

        if (sAdminContainerKey.Length > 0)
          iCount = m_App.Item.CountChildrenOfAdminContainer("CATCHWORD", sAdminContainerKey, false);
        else
        {
          sCountSql = "SELECT COUNT(*) FROM CATCHWORD WHERE CTW_LEVEL = 0 AND CTW_DELETED IS NULL";
          iCount = m_App.DataConn.SqlFirstNum(sCountSql, App.idxCatchword);
        }

      } catch (Exception err)
      {
        Trace.Write(err);
      }
      return iCount;
    }
    #endregion

    #region Properties overrides

    /// <summary>
    /// Fixed parent key reported to the base class for this list.
    /// </summary>
    public override string ParentKey
    {
      get { return "_CATCHWORD"; }
    }

    /// <summary>
    /// Default sort is the catchword name.
    /// </summary>
    public override string SortField
    {
      get
      {
        m_sSortField = base.SortField;
        if (m_sSortField.Length == 0)
          m_sSortField = "CTW_DESC";

        return m_sSortField;
      }

      set { base.SortField = value; }
    }
    #endregion
  }
  #endregion

  #region PROFILE CUSTOMFUNCTIONS
  /// <summary>
  /// Lists the CUSTOMFUNCTION items under CUSTOMFUNCTIONS by their TEXT1 name.
  /// </summary>
  internal class DornenoListProviderCustomFunctions : DornenoListProvider
  {
    #region Methods
    internal override FieldInfo[] GetProfile()
    {
      return new FieldInfo[] { 
        new FieldInfo("TEXT1", Resources.LoadString("LIST_COLUMNHEADER_CUSTOMFUNCTION_TEXT1"), "", "TEXT1", 255, 50)
      };
    }

    public override DataTable GetData()
    {
      try
      {
        StringBuilder sSql = new StringBuilder();
        // Unlike the other providers this flag starts as true before it is passed to
        // HandleAdminLevel.
        bool bAdminLevelConditionHandled = true;

        sSql.Append("SELECT ITEM_KEY, TEXT1, NUM2 FROM ITEM WHERE IT_PARENT_KEY='CUSTOMFUNCTIONS' AND ITEMTYPE_KEY='CUSTOMFUNCTION' AND ITEM_DELETED IS NULL");
        HandleAdminLevel(sSql, "ITEM_KEY", m_App.User.AdminLevel, ref bAdminLevelConditionHandled);
        HandleFilterSortAndContainer(sSql, true);

        DataSet dsData = new DataSet();
        m_App.DataConn.SqlQuery(sSql.ToString(), dsData, "CUSTOMFUNCTIONS", App.idxElementType);

        // The table is passed through the base helper so edits to it can be kept.
        if (dsData.Tables.Count > 0)
          return GetDataTableWithChangesToBePreserved(dsData.Tables[0]);
        else
          return null;

      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return null;
    }

    /// <summary>
    /// A blank or whitespace key counts every custom function; any other key is delegated to the
    /// admin-container count.
    /// </summary>
    public override int CountChildren(string sAdminContainerKey)
    {
      if (sAdminContainerKey.Trim().Length == 0)
        return m_App.Item.CountChildren("CUSTOMFUNCTIONS", "CUSTOMFUNCTION");
      else
        return m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false);
    }
    #endregion

    #region Properties overrides
    /// <summary>
    /// Fixed parent key for this list.
    /// </summary>
    public override string ParentKey
    {
      get { return "CUSTOMFUNCTIONS"; }
    }

    /// <summary>
    /// Default sort is TEXT1.
    /// </summary>
    public override string SortField
    {
      get
      {
        m_sSortField = base.SortField;
        if (m_sSortField.Length == 0)
          m_sSortField = "TEXT1";

        return m_sSortField;
      }

      set { base.SortField = value; }
    }
    #endregion
  }
  #endregion

  #region PROFILE RULE WORKFLOWHIGHLIGHTEDFIELDS
  /// <summary>
  /// Shows a workflow rule's highlighted fields as rows of profile and field name that can be
  /// deleted.
  /// </summary>
  internal class DornenoListProviderRuleHighlightedFields : DornenoListProvider
  {
    #region Methods
    /// <summary>
    /// Returns null if building any column throws, since the array is assigned only inside the try.
    /// </summary>
    internal override FieldInfo[] GetProfile()
    {
      FieldInfo[] fields = null;
      try
      {
        fields = new FieldInfo[3];
        fields[0] = new FieldInfo("DELETE", string.Empty, "[DELETE]", string.Empty, 10, 2);
        fields[1] = new FieldInfo("PROFILE", GetFieldTitle("OVERVIEW_QUERYDEF_ITEMPROFILE"), "[DROPDOWN]", string.Empty, 75, 35);
        fields[2] = new FieldInfo("NAME", GetFieldTitle("FIELDTOHIGHLIGHT_COLUMNHEADER_NAME"), "[DROPDOWN]", string.Empty, 75, 35);
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return fields;
    }

    /// <summary>
    /// Loads a resource string and uppercases its first letter; any exception gives an empty title
    /// instead.
    /// </summary>
    private string GetFieldTitle(string sId)
    {
      string sReturn = string.Empty;

      try
      {
        sReturn = DornenoGlobal.FirstUpper(Resources.LoadString(sId));
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return sReturn;
    }

    /// <summary>
    /// Returns null for an empty ParentKey; for a key naming no existing rule an empty table with
    /// the right columns is returned so the grid can still add rows.
    /// </summary>
    public override DataTable GetData()
    {
      DataTable dttbData = null;
      try
      {
        if (!string.IsNullOrEmpty(ParentKey))
        {
          IGaltaNiaRule rule = new Dorneno.GaltaNias.OGaltaNiaRule(ParentKey, m_App);
          if (rule.Exists)
          {
            dttbData = rule.GetHighlightedFieldsAsDataTable();
            UpdateFieldValues(dttbData);
          }
          else
            dttbData = rule.CreateEmptyTableForHighlightedFields();
        }
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return dttbData;
    }

    /// <summary>
    /// Rewrites each NAME cell into a KEY_VALUE_PAIRS element carrying the field name, its
    /// description from the custom profile and the profile key, so the dropdown can show the
    /// description.
    /// </summary>
    private void UpdateFieldValues(DataTable dtCond)
    {
      try
      {
        if (dtCond.Rows.Count > 0)
        {
          foreach (DataRow row in dtCond.Rows)
          {
            string profilekey = row["PROFILE"].ToString();
            string fieldname = row["NAME"].ToString();
            // Cells that already contain KEY_VALUE_PAIRS are left as they are, so running this
            // twice does not wrap a value again.
            if (!string.IsNullOrEmpty(fieldname) && !fieldname.Contains("KEY_VALUE_PAIRS"))
            {
              DornenoField field = new DornenoProfile(m_App, profilekey, DornenoProfile.ProfileType.CUSTOM).FindField(fieldname);
              row["NAME"] = "<KEY_VALUE_PAIRS><KEY_VALUE_PAIR KEY='" + DornenoGlobal.XmlEncode(fieldname) + "' VALUE='" + DornenoGlobal.XmlEncode(field.Description) + "' PROFILEKEY='" + DornenoGlobal.XmlEncode(profilekey) + "' /></KEY_VALUE_PAIRS>";
            }
          }
          // Accepting the rewrites keeps them from appearing as pending user edits.
          dtCond.AcceptChanges();
        }
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }
    }
    #endregion

    #region Properties overrides
    /// <summary>
    /// Lazily takes the rule key from parameter 0 the first time it is read while the base key is
    /// empty; once stored it is not read from the parameter again.
    /// </summary>
    public override string ParentKey
    {
      get
      {
        if (string.IsNullOrEmpty(base.ParentKey))
          base.ParentKey = DornenoGlobal.ConvertNullAndTrim(GetParameter(0));
        return base.ParentKey;
      }
      set { base.ParentKey = value; }
    }
    #endregion
  }
  #endregion

  #region PROFILE RULE WORKFLOWCOND
  /// <summary>
  /// Shows a workflow rule's conditions as rows of field name, operator, value and composite, which
  /// can be deleted.
  /// </summary>
  internal class DornenoListProviderRuleCondition : DornenoListProvider
  {
    #region Methods
    internal override FieldInfo[] GetProfile()
    {
      FieldInfo[] fields = null;
      try
      {
        fields = new FieldInfo[5];
        fields[0] = new FieldInfo("DELETE", string.Empty, "[DELETE]", string.Empty, 10, 2);
        fields[1] = new FieldInfo("NAME", GetFieldTitle("OVERVIEW_QUERYDEF_COLUMNHEADER_FIELDNAME"), "[READONLY][EXT]", string.Empty, 75, 35);
        fields[2] = new FieldInfo("OPERATOR", GetFieldTitle("COMPARISON"), "[DROPDOWN]", string.Empty, 20, 18);
        fields[3] = new FieldInfo("VALUE", GetFieldTitle("VALUE"), "[EDIT]", string.Empty, 100, 35);
        fields[4] = new FieldInfo("COMPOSITE", GetFieldTitle("COMPOSITE"), "[DROPDOWN]", string.Empty, 5, 6);
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return fields;
    }

    private string GetFieldTitle(string sId)
    {
      string sReturn = string.Empty;
      
      try
      {
        sReturn = DornenoGlobal.FirstUpper(Resources.LoadString(sId));
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return sReturn;
    }

    /// <summary>
    /// Same shape as the highlighted-fields provider: null without a key, an empty table for a rule
    /// that does not exist, otherwise the conditions with operators rewritten for display.
    /// </summary>
    public override DataTable GetData()
    {
      DataTable dttbData = null;
      try
      {
        if (!string.IsNullOrEmpty(ParentKey))
        {
          IGaltaNiaRule rule = new Dorneno.GaltaNias.OGaltaNiaRule(ParentKey, m_App);
          if (rule.Exists)
          {
            dttbData = rule.GetConditionsAsDataTable();
            UpdateOperateValues(dttbData);
          }
          else
            dttbData = rule.CreateEmptyTable();
        }
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return dttbData;
    }

    /// <summary>
    /// Turns each stored operator into a KEY_VALUE_PAIRS element whose key is the SQL operator and
    /// whose value is the localized label.
    /// </summary>
    private void UpdateOperateValues(DataTable dtCond)
    {
      try
      {
        if (dtCond.Rows.Count > 0)
        {
          // The two arrays are parallel: the COMPARISON_VALUES resource must list its labels,
          // separated by '|', in the same order as strEvaKeys.
          string[] strKeys = Resources.LoadString("COMPARISON_VALUES").Split('|');
          string[] strEvaKeys = { "=", "<>", "LIKE", "IS NULL", "IS NOT NULL", ">", ">=", "<", "<=" };
          foreach (DataRow row in dtCond.Rows)
          {
            for (int i = 0; i < strEvaKeys.Length; i++)
            {
              // Matching ignores case, so a stored "like" matches index 2 and is paired with the
              // third label; an operator not in the list is left unchanged.
              if (string.Compare(row["OPERATOR"].ToString(), strEvaKeys[i], true) == 0)
              {
                row["OPERATOR"] = "<KEY_VALUE_PAIRS><KEY_VALUE_PAIR KEY='" + DornenoGlobal.XmlEncode(strEvaKeys[i]) + "' VALUE='" + DornenoGlobal.XmlEncode(strKeys[i]) + "' /></KEY_VALUE_PAIRS>";
                break;
              }
            }
          }
          dtCond.AcceptChanges();
        }
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }
    }
    #endregion

    #region Properties overrides
    /// <summary>
    /// Lazily filled from parameter 0 like the other rule providers.
    /// </summary>
    public override string ParentKey
    {
      get
      {
        if (string.IsNullOrEmpty(base.ParentKey))
          base.ParentKey = DornenoGlobal.ConvertNullAndTrim(GetParameter(0));
        return base.ParentKey;
      }
      set { base.ParentKey = value; }
    }
    #endregion
  }
  #endregion

  #region PROFILE RULE LIST
  /// <summary>
  /// Lists the rules under a parent item in sequence order, showing each rule's localized name.
  /// </summary>
  internal class DornenoListProviderRules : DornenoListProvider
  {
    /// <summary>
    /// Cache for the Language property; it stays empty until first read.
    /// </summary>
    private string m_sLanuage = string.Empty;
    /// <summary>
    /// Parameter 1 gives the language; if it is empty the user's language is used, and the first
    /// non-empty value is kept for later reads.
    /// </summary>
    protected string Language
    {
      get
      {
        if (string.IsNullOrEmpty(m_sLanuage))
        {
          m_sLanuage = DornenoGlobal.ConvertNullAndTrim(GetParameter(1));
          if (string.IsNullOrEmpty(m_sLanuage))
            m_sLanuage = m_App.User.Language;
        }
        return m_sLanuage;
      }
    }

    /// <summary>
    /// Looks up a Dorneno string of the given type in the list language and falls back to the
    /// resource string of the same id when that lookup is empty, then uppercases the first letter.
    /// </summary>
    private string FieldInfoString(string sId, string sType)
    {
      string sFieldInfo = m_App.GetDornenoString(sId, Language, sType);
      if (sFieldInfo.Length == 0)
        sFieldInfo = Resources.LoadString(sId);

      return DornenoGlobal.FirstUpper(sFieldInfo);
    }

    private string FieldInfoString(string sId)
    {
      return FieldInfoString(sId, "SINGULAR");
    }

    #region Methods
    internal override FieldInfo[] GetProfile()
    {
      FieldInfo[] fields = null;
      try
      {
        fields = new FieldInfo[3];        
        fields[0] = new FieldInfo("DELETE", string.Empty, "[DELETE]", "", 10, 2);
        fields[1] = new FieldInfo("IT_SEQUENCE", FieldInfoString("STR_SEQUENCE"), "[READONLY]", "IT_SEQUENCE", 10, 8);
        fields[2] = new FieldInfo("TEXT1", FieldInfoString("STR_RULE", "PLURAL"), "[EDIT][EXT]", "TEXT1", 250, 100);
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return fields;
    }

    /// <summary>
    /// The rule name comes from the singular string in the list language, so a rule with no such
    /// string in that language is left out by the join.
    /// </summary>
    public override DataTable GetData()
    {
      DataTable dttbData = null;
      try
      {
        if (!string.IsNullOrEmpty(ParentKey))
        {
          StringBuilder sSql = new StringBuilder();
          // ITEM and DORNENO_STRING are joined on STRING_KEY; the ORDER BY puts rows by
          // IT_SEQUENCE regardless of the SortField default.
          sSql.Append("SELECT ITEM_KEY, IT_SEQUENCE, DORNENO_STRING.DESCRIPTION AS TEXT1 FROM ITEM, DORNENO_STRING WHERE IT_PARENT_KEY = " + m_App.DataConn.SqlEncode(ParentKey));
          sSql.Append(" AND ITEMTYPE_KEY='RULE' AND ITEM_DELETED IS NULL AND ITEM.STRING_KEY = DORNENO_STRING.STRING_KEY AND DORNENO_STRING.LANGUAGE_CODE = " + m_App.DataConn.SqlEncode(Language));
          sSql.Append(" AND DORNENO_STRING.STRING_TYPE = 'SINGULAR' ORDER BY IT_SEQUENCE ASC");

          DataSet dsData = new DataSet("ITEM");
          m_App.DataConn.SqlQuery(sSql.ToString(), dsData, "ITEM");
          if (dsData.Tables.Count > 0)
            dttbData = dsData.Tables[0];
        }
      } catch (Exception err)
      {
        Trace.WriteLine(err);
      }
      // Reached for both success and failure, so the helper also receives null when there is no
      // key or the query throws.
      return GetDataTableWithChangesToBePreserved(dttbData);
    }
    #endregion

    #region Properties overrides
    /// <summary>
    /// Lazily taken from parameter 0 when the base key is empty, then kept.
    /// </summary>
    public override string ParentKey
    {
      get 
      {
        if (string.IsNullOrEmpty(base.ParentKey))
          base.ParentKey = DornenoGlobal.ConvertNullAndTrim(GetParameter(0));
        
        return base.ParentKey;
      }
      set { base.ParentKey = value; }
    }

    /// <summary>
    /// Falls back to IT_SEQUENCE, and also copes with a null base value by checking with
    /// IsNullOrEmpty.
    /// </summary>
    public override string SortField
    {
      get
      {
        m_sSortField = base.SortField;
        if (string.IsNullOrEmpty(m_sSortField))
          m_sSortField = "IT_SEQUENCE";

        return m_sSortField;
      }
      set { base.SortField = value; }
    }
    #endregion
  }
  #endregion

}
