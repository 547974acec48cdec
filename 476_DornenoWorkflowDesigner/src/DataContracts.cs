/*
 * Turns query rows and configuration into the serializable items a workflow designer binds to:
 * tree nodes (CustomTreeViewItem), drop-down entries (DropDownItem), field descriptions
 * (FieldInfo), and message carriers such as BookName, ListData and ListSelected. The tree and
 * drop-down builders read the shared application object from QuanoBex.QuanoBexGlobal.Application
 * or from an App argument, and they ask it about item types, book names and configured root book
 * keys. Book drop-downs take their rows from pipe-separated text returned by GetBooksAsText. Each
 * row becomes an entry whose nesting depth is written as leading non-breaking spaces, and
 * DisplayMemberIndentLevel reads that depth back. Most builders catch and trace exceptions,
 * returning whatever they had built so far, an empty item, or null.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Text;

namespace Dorneno.Workflow.Designer
{
  [DataContract()]
  public class BookName
  {
    [DataMember()]
    public string BookKey;
    [DataMember()]
    public string Name;
    [DataMember()]
    public string SenderId;
  }

  [DataContract()]
  public class BookItemType
  {
    [DataMember()]
    public string BookKey;
    [DataMember()]
    public string ItemType;
    [DataMember()]
    public string SenderId;
  }

  [DataContract()]
  public class CustomTreeViewItem
  {
    [DataMember()]
    public string DisplayMember { get; set; }
    [DataMember()]
    public object ValueMember { get; set; }
    [DataMember()]
    public bool HasChild { get; set; }
    [DataMember()]
    public string Image { get; set; }
    [DataMember()]
    public string ItemType { get; set; }
    [DataMember()]
    public bool IsPlaceholder { get; set; }
    [DataMember()]
    public bool LoadExclusiveDocumentBooks { get; set; }
    [DataMember()]
    public bool LoadExclusiveDocumentFolderBooks { get; set; }
    /// <summary>
    /// This field is serialized. When DataContractSerializer deserializes, it does not run
    /// constructors or field initializers, so this collection is null if the payload leaves it out.
    /// </summary>
    [DataMember()]
    public ObservableCollection<CustomTreeViewItem> ChildItems = new ObservableCollection<CustomTreeViewItem>();

    /// <summary>
    /// Same as the full overload with both exclusive-book flags set to false.
    /// </summary>
    public static ObservableCollection<CustomTreeViewItem> GetCollectionFromDataTable(DataTable dtItem, string sValueField, string sDisplayField, string sParentKey)
    {
      return GetCollectionFromDataTable(dtItem, sValueField, sDisplayField, sParentKey, false, false);
    }

    /// <summary>
    /// Same as the full overload with bLoadExclusiveDocumentBooks set to false.
    /// </summary>
    public static ObservableCollection<CustomTreeViewItem> GetCollectionFromDataTable(DataTable dtItem, string sValueField, string sDisplayField, string sParentKey, bool bLoadExclusiveDocumentFolderBooks)
    {
      return GetCollectionFromDataTable(dtItem, sValueField, sDisplayField, sParentKey, bLoadExclusiveDocumentFolderBooks, false);
    }

    /// <summary>
    /// Builds one node per row from ITEM_KEY, ITEMTYPE_KEY2, the named display and value columns
    /// and the optional NUM1 flag column. An exception is traced, and the nodes added before it are
    /// kept and returned. A null or empty table gives an empty collection.
    /// </summary>
    public static ObservableCollection<CustomTreeViewItem> GetCollectionFromDataTable(DataTable dtItem, string sValueField, string sDisplayField, string sParentKey, bool bLoadExclusiveDocumentFolderBooks, bool bLoadExclusiveDocumentBooks)
    {
      ObservableCollection<CustomTreeViewItem> oRet = new ObservableCollection<CustomTreeViewItem>();
      try
      {
        if ((dtItem != null) && (dtItem.Rows.Count > 0))
        {
          App oApp = QuanoBex.QuanoBexGlobal.Application;

          // The longer prefix must be removed first. If "BOOKS|" were stripped first,
          // "EXCLUSIVEDOCBOOKS|X" would leave "EXCLUSIVEDOCX". A null sParentKey throws here, is
          // caught, and yields an empty result.
          sParentKey = sParentKey.Replace("EXCLUSIVEDOCBOOKS|", string.Empty);
          sParentKey = sParentKey.Replace("BOOKS|", string.Empty);
          oRet = new ObservableCollection<CustomTreeViewItem>();
          foreach (DataRow dr in dtItem.Rows)
          {
            // Without a NUM1 column the value stays -1, which has every bit set, so each flag test
            // below succeeds. In folder-books mode that means every row is added and flagged
            // LoadExclusiveDocumentBooks.
            App.BookProperty eBookProps = (App.BookProperty)(-1);
            if (dr.Table.Columns.Contains("NUM1"))
            {
              eBookProps = (App.BookProperty)DornenoGlobal.ConvertNullToInt32(dr["NUM1"]);
            }

            bool bIsDataAdded = true;
            if (bLoadExclusiveDocumentFolderBooks)
            {
              // In folder-books mode only rows carrying at least one of the two exclusive flags
              // are kept. For example, a NUM1 with only the ExclusiveDocumentFolderBook bit
              // passes, and a NUM1 of 0 is skipped.
              bIsDataAdded = (((int)eBookProps & (int)App.BookProperty.ExclusiveDocumentBookBook) == (int)App.BookProperty.ExclusiveDocumentBookBook) || (((int)eBookProps & (int)App.BookProperty.ExclusiveDocumentFolderBook) == (int)App.BookProperty.ExclusiveDocumentFolderBook);
            }

            if (bIsDataAdded)
            {
              string sDataKey = string.Empty;
              string sNodeItemType = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
              CustomTreeViewItem itm = new CustomTreeViewItem();
              // Nodes never have children in document-books mode. Otherwise they have children
              // when the type has child containers, or, in folder-books mode, when the case type
              // has an exclusive document book.
              itm.HasChild = ((!bLoadExclusiveDocumentBooks) && (oApp.Item.HasChildContainers(sNodeItemType) || ((bLoadExclusiveDocumentFolderBooks && oApp.Item.CaseTypeHasExclusiveDocumentBook(sNodeItemType)))));
              if (itm.HasChild)
              {
                // A single dummy child with DisplayMember "MSGLOADING" gives an expandable node
                // some content before its real children are fetched.
                itm.ChildItems.Add(new CustomTreeViewItem() { DisplayMember = "MSGLOADING" });
              }


              string sItemType;
              if (bLoadExclusiveDocumentBooks)
              {
                sItemType = "DOCUMENT";
              }
              else
              {
                sItemType = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]);
              }

              sDataKey = sItemType;
              itm.ItemType = sItemType;
              // Containers take their image from their own ITEM_KEY instead of the generic type.
              // This check is case-sensitive. For example, type "FOLDER" gives
              // "Assets/TreeView/FOLDER.png".
              if (string.Compare(sDataKey, "CONTAINER") == 0)
              {
                sDataKey = sNodeItemType;
              }
              sDataKey = "Assets/TreeView/" + sDataKey + ".png";

              itm.Image = sDataKey;

              itm.DisplayMember = DornenoGlobal.ConvertNullAndTrim(dr[sDisplayField]);
              itm.ValueMember = DornenoGlobal.ConvertNullAndTrim(dr[sValueField]);
              // Containers (compared case-insensitively) and every node in folder-books mode are
              // placeholders. For any other node the app decides through IsPlaceholderBook.
              if ((string.Compare(sItemType, "CONTAINER", true) == 0) || bLoadExclusiveDocumentFolderBooks)
              {
                itm.IsPlaceholder = true;
              }
              if (!itm.IsPlaceholder)
              {
                itm.IsPlaceholder = oApp.Item.IsPlaceholderBook(sNodeItemType);
              }
              // Both flags can only be true in folder-books mode. They mark which nodes should
              // expand into folder books and which into exclusive document books.
              itm.LoadExclusiveDocumentFolderBooks = bLoadExclusiveDocumentFolderBooks && (string.Compare(sItemType, "FOLDER", true) == 0);
              itm.LoadExclusiveDocumentBooks = bLoadExclusiveDocumentFolderBooks && (((int)eBookProps & (int)App.BookProperty.ExclusiveDocumentFolderBook) == (int)App.BookProperty.ExclusiveDocumentFolderBook);
              // Under the "ONDERHOUDMENU" parent, only items whose ITEM_KEY appears pipe-delimited
              // in WorkflowMainItemTypes are kept. For example, key "A" matches "|A|B|" because
              // "|A|" is found.
              if (string.Compare(sParentKey, "ONDERHOUDMENU") != 0)
              {
                oRet.Add(itm);
              }
              else if (oApp.WorkflowMainItemTypes.IndexOf("|" + sNodeItemType + "|") >= 0)
              {
                oRet.Add(itm);
              }
            }
          }

        }
      }
      catch (Exception exc)
      {
        Trace.WriteLine(exc);
      }
      return oRet;
    }

    /// <summary>
    /// Builds a placeholder node for an item type, with its text loaded from the string key
    /// "JOINNOW" plus the type. A null or empty type returns a blank node with default values. An
    /// exception returns the node as filled up to that point.
    /// </summary>
    internal static CustomTreeViewItem GetItemTypeTreeViewItem(string sItemType)
    {
      CustomTreeViewItem oRet = new CustomTreeViewItem();

      try
      {
        if (!string.IsNullOrEmpty(sItemType))
        {
          string sImg = string.Empty;
          oRet.HasChild = QuanoBex.QuanoBexGlobal.Application.Item.HasChildContainers(sItemType);
          if (oRet.HasChild)
          {
            oRet.ChildItems.Add(new CustomTreeViewItem() { DisplayMember = "MSGLOADING" });
          }

          oRet.ItemType = DornenoGlobal.ConvertNullAndTrim(sItemType);
          sImg = oRet.ItemType;
          sImg = "Assets/TreeView/" + sImg + ".png";
          oRet.Image = sImg;
          oRet.DisplayMember = QuanoBex.QuanoBexGlobal.Application.LoadString("JOINNOW" + sItemType);
          oRet.ValueMember = sItemType;
          oRet.IsPlaceholder = true;
        }

      }
      catch (Exception exc)
      {
        Trace.WriteLine(exc);
      }
      return oRet;
    }
  }

  [DataContract()]
  public class DropDownItem
  {
    /// <summary>
    /// Character 160 (non-breaking space) marks indentation in DisplayMember, two per level. It is
    /// used both when entries are built and when DisplayMemberIndentLevel reads them back.
    /// </summary>
    private const char NBSP = (char)160;

    [DataMember()]
    public string DisplayMember { get; set; }
    /// <summary>
    /// DefaultValueAttribute does not set the property, so the constructor assigns the same
    /// defaults. This property and ValueField carry no DataMember, so they are not serialized and
    /// come back null after deserialization.
    /// </summary>
    [DefaultValue("SUBJECT1")]
    public string DisplayField { get; set; }
    [DataMember()]
    public object ValueMember { get; set; }
    [DefaultValue("ITEM_KEY")]
    public string ValueField { get; set; }
    [DataMember()]
    public bool IsBlank { get; set; }

    public DropDownItem() : base()
    {
      this.ValueField = "ITEM_KEY";
      this.DisplayField = "SUBJECT1";
    }

    /// <summary>
    /// A null or empty field name keeps the default column name. A column missing from the row
    /// leaves the matching member null, and GetCollectionFromDataTable then drops that item.
    /// </summary>
    public DropDownItem(DataRow drData, string sKeyField, string sDisplayField) : this()
    {
      try
      {
        if (drData != null)
        {
          if (!string.IsNullOrEmpty(sKeyField))
          {
            this.ValueField = sKeyField;
          }
          if (!string.IsNullOrEmpty(sDisplayField))
          {
            this.DisplayField = sDisplayField;
          }
          if (drData.Table.Columns.Contains(this.ValueField))
          {
            this.ValueMember = DornenoGlobal.ConvertNullAndTrim(drData[this.ValueField]);
          }
          if (drData.Table.Columns.Contains(this.DisplayField))
          {
            this.DisplayMember = DornenoGlobal.ConvertNullAndTrim(drData[this.DisplayField]);
          }
        }
      }
      catch (Exception exc)
      {
        Trace.WriteLine(exc);
      }
    }

    /// <summary>
    /// Rows with an empty display text or no value column are skipped. With bDeduplicateList,
    /// entries are matched by DisplayMember using ordinal, case-sensitive string comparison, and
    /// the first occurrence wins.
    /// </summary>
    public static ObservableCollection<DropDownItem> GetCollectionFromDataTable(DataTable dtItem, string sValueField, string sDisplayField, App app = null, bool bDeduplicateList = false, string sTableKey = null)
    {
      ObservableCollection<DropDownItem> oRet = new ObservableCollection<DropDownItem>();
      HashSet<string> oExistingItemSet = new HashSet<string>();
      try
      {
        if ((dtItem != null) && (dtItem.Rows.Count > 0))
        {
          int iDuplicateCount = 0;
          foreach (DataRow dr in dtItem.Rows)
          {
            DropDownItem itm = new DropDownItem(dr, sValueField, sDisplayField);
            if ((itm != null) && !string.IsNullOrEmpty(itm.DisplayMember) && (itm.ValueMember != null))
            {
              if (bDeduplicateList)
              {
                if (oExistingItemSet.Contains(itm.DisplayMember))
                {
                  iDuplicateCount += 1;
                  //  No need to add a value that already exists
                  continue;
                }
                else
                {
                  //  This is passable in condition to be added to drop down value.
                  oExistingItemSet.Add(itm.DisplayMember);
                }
              }

              oRet.Add(itm);
            }
          }
        }
      }
      catch (Exception exc)
      {
        Trace.WriteLine(exc);
      }

      return oRet;
    }

    /// <summary>
    /// A list type containing "|MERGE" offers only "DOCUMENT" and never "CASES". Otherwise the
    /// types come from splitting WorkflowMainItemTypes on '|' with empty parts dropped, for example
    /// "|A|B|" gives A and B. "CASEDOC" is added whenever its root key is configured, merge or not.
    /// A failure on one type skips only that entry. A failure outside the loop, such as a null
    /// sListType, returns null.
    /// </summary>
    internal static ObservableCollection<DropDownItem> GetBookTypes(App app, string sListType)
    {
      try
      {
        bool bInMerge = sListType.IndexOf("|MERGE") >= 0;
        // The configured type list is split here. This is the step described in the method comment
        // above.
        List<string> asTypes = bInMerge ? new List<string>(new string[] { "DOCUMENT" }) : new List<string>(app.WorkflowMainItemTypes.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        if (!string.IsNullOrEmpty(app.Config.ZtcRootBookKey) && !bInMerge)
        {
          asTypes.Add("CASES");
        }
        if (!string.IsNullOrEmpty(app.Config.ZtcRootExclusiveDocumentBookKey))
        {
          asTypes.Add("CASEDOC");
        }
        ObservableCollection<DropDownItem> itemColl = new ObservableCollection<DropDownItem>();
        foreach (string sType in asTypes)
        {
          try
          {
            DropDownItem dd = new DropDownItem();
            dd.ValueField = "VALUEMEMBER";
            dd.ValueMember = sType;
            dd.DisplayField = "DISPLAYMEMBER";
            // The two synthetic types are named after their configured root books. Every other
            // type uses its own book name with FirstUpper applied.
            switch (sType)
            {
              case "CASES":
                dd.DisplayMember = app.Item.BookName(app.Config.ZtcRootBookKey);
                break;
              case "CASEDOC":
                dd.DisplayMember = app.Item.BookName(app.Config.ZtcRootExclusiveDocumentBookKey);
                break;
              default:
                dd.DisplayMember = DornenoGlobal.FirstUpper(app.Item.BookName(sType));
                break;
            }
            itemColl.Add(dd);
          }
          catch (Exception exc)
          {
            Trace.Write(exc);
          }
        }

        return itemColl;
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      return null;
    }

    /// <summary>
    /// "CASES" and "CASEDOC" both list the books under ZtcRootBookKey. "CASEDOC" also puts the
    /// exclusive document root book first at indent 0 and expands folders into their child books.
    /// </summary>
    public static ObservableCollection<DropDownItem> GetBooksDD(App app, string sItemType)
    {
      try
      {
        string sBookKey;
        bool bCheckExclusiveBook = false;
        switch (sItemType)
        {
          case "CASES":
            sBookKey = app.Config.ZtcRootBookKey;
            break;
          case "CASEDOC":
            sBookKey = app.Config.ZtcRootBookKey;
            bCheckExclusiveBook = true;
            break;
          default:
            {
              sBookKey = sItemType;
              break;
            }
        }

        // GetBooksAsText is run with hierarchical sub books switched on, then the setting is put
        // back, also when the call throws.
        bool bShowHierarchicalSubBooks = app.Item.ShowHierarchicalSubBooks;
        StringBuilder oSb = new StringBuilder();
        try
        {
          app.Item.ShowHierarchicalSubBooks = true;
          app.Item.GetBooksAsText(sBookKey, string.Empty, "R", false, ref oSb);
        }
        finally
        {
          app.Item.ShowHierarchicalSubBooks = bShowHierarchicalSubBooks;
        }
        // Splitting on both '\r' and '\n' leaves empty strings between CRLF pairs. Those have
        // fewer than four fields and are skipped below. Each valid row is read as
        // indent|key|type|name.
        string[] rows = oSb.ToString().Split(new char[] { '\r', '\n' });

        ObservableCollection<DropDownItem> itemColl = new ObservableCollection<DropDownItem>();

        if (bCheckExclusiveBook)
        {
          DropDownItem dd = GetDropDownItemFromBookData(app.Config.ZtcRootExclusiveDocumentBookKey, app.Item.BookName(app.Config.ZtcRootExclusiveDocumentBookKey), 0);
          if (dd != null)
          {
            itemColl.Add(dd);
          }
        }

        foreach (string sRow in rows)
        {
          string[] cols = sRow.Split(new char[] { '|' });

          if (cols.Length >= 4)
          {
            if (bCheckExclusiveBook && (cols[2] == "FOLDER"))
            {
              try
              {
                // Child containers of the folder are sorted by title and then newest first.
                // Because of that order, the title check below keeps only the most recent book for
                // each title.
                string sSql = "SELECT R.CHILD_KEY, I.TEXT1 FROM ITEMREL R, ITEM I WHERE R.PARENT_KEY=" + app.DataConn.SqlEncode(cols[1]) + " AND R.CHILD_TYPE='CONTAINER' AND R.RELTYPE_KEY IN ('FOLDEXCLDOCBOOK','FOLDERDECISIONBOOK') AND R.ITEMREL_DELETED IS NULL AND I.ITEM_KEY=R.CHILD_KEY AND I.ITEM_DELETED IS NULL ORDER BY I.TEXT1, I.ITEM_TIMESTAMP DESC, R.CHILD_KEY";
                using (DataSet oDataSet = new DataSet())
                {
                  app.DataConn.SqlQuery(sSql, oDataSet, "BOOKS", Dorneno.DornenoApp.Db.Index.ITEM, "R");
                  if (oDataSet.Tables.Count > 0)
                  {
                    DataRowCollection drb = oDataSet.Tables[0].Rows;
                    if (drb.Count > 0)
                    {
                      int iIndent;
                      DropDownItem ddefb = GetDropDownItemFromBookData(cols, out iIndent);
                      bool bIsFirst = false;
                      if (ddefb != null)
                      {
                        // Children sit one level deeper than their folder. For example, a folder
                        // row "1|K|FOLDER|N" gets 2 leading NBSPs and its books get 4.
                        iIndent += 1;
                        string sOldTitle = null;
                        foreach (DataRow drf in drb)
                        {
                          string sObjID = DornenoGlobal.ConvertNullAndTrim(drf[0]);
                          string sTitle = DornenoGlobal.ConvertNullAndTrim(drf[1]);
                          // sOldTitle is updated even when the row's key or title is empty, so
                          // later rows with that same title are also skipped.
                          if (sOldTitle != sTitle)
                          {
                            sOldTitle = sTitle;
                            if ((sObjID.Length > 0) && (sTitle.Length > 0))
                            {
                              // The folder entry is added only once a usable child is found, and
                              // its value becomes that first child's key. A folder with no usable
                              // children does not appear in this mode.
                              if (!bIsFirst)
                              {
                                bIsFirst = true;
                                ddefb.ValueMember = sObjID;
                                itemColl.Add(ddefb);
                              }

                              ddefb = GetDropDownItemFromBookData(sObjID, sTitle, iIndent);
                              if (ddefb != null)
                              {
                                itemColl.Add(ddefb);
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
              catch (Exception exc)
              {
                Trace.Write(exc);
              }
            }
            else
            {
              AddBookToCollection(itemColl, cols);
            }
          }
        }
        return itemColl;
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }

      return null;
    }

    private static void AddBookToCollection(ObservableCollection<DropDownItem> oRet, string[] asBookData)
    {
      int iIndent;
      DropDownItem oDD = GetDropDownItemFromBookData(asBookData, out iIndent);
      if (oDD != null)
      {
        oRet.Add(oDD);
      }
    }

    /// <summary>
    /// Needs at least four fields and an integer first field. Otherwise it returns null with
    /// iIndent set to -1.
    /// </summary>
    private static DropDownItem GetDropDownItemFromBookData(string[] asBookData, out int iIndent)
    {
      if ((asBookData.Length >= 4) && int.TryParse(asBookData[0], out iIndent))
      {
        return GetDropDownItemFromBookData(asBookData[1], asBookData[3], iIndent);
      }

      iIndent = -1;
      return null;
    }

    /// <summary>
    /// iIndent must not be negative, because new string with a negative count throws
    /// ArgumentOutOfRangeException. An integer first field such as "-1" in a book row would
    /// therefore end in the caller's catch.
    /// </summary>
    private static DropDownItem GetDropDownItemFromBookData(string sBookItemKey, string sBookName, int iIndent)
    {
      DropDownItem oDD = new DropDownItem();
      oDD.ValueField = "VALUEMEMBER";
      oDD.DisplayField = "DISPLAYMEMBER";
      oDD.ValueMember = sBookItemKey;
      oDD.DisplayMember = new string(NBSP, iIndent * 2) + sBookName;
      return oDD;
    }

    /// <summary>
    /// Counts leading NBSPs and halves them, rounding down. For example, 4 NBSPs before "A" gives
    /// 2, and 3 give 1. A null string, an empty string or a string made only of NBSPs gives 0.
    /// </summary>
    public static int DisplayMemberIndentLevel(string sDisplayMember)
    {
      if (sDisplayMember != null)
      {
        for (int ix = 0; ix < sDisplayMember.Length; ix++)
        {
          if (sDisplayMember[ix] != NBSP)
          {
            return ix / 2;
          }
        }
      }
      return 0;
    }
  }

  [DataContract()]
  public class FieldInfo
  {
    [DataMember()]
    public string KeyValue { get; set; }
    [DataMember()]
    public string TableKey { get; set; }
    [DataMember()]
    public string TableLevel { get; set; }
    [DataMember()]
    public string DefaultValue { get; set; }
    [DataMember()]
    public bool IsMacro { get; set; }

    public FieldInfo() : base()
    {
      // KeyValue is not set here, so it stays null when the row has no FIELD column, while the
      // other three strings default to empty.
      this.TableLevel = this.DefaultValue = this.TableKey = string.Empty;
    }

    /// <summary>
    /// Each column is optional, and any missing column keeps its default. A null row gives the
    /// defaults.
    /// </summary>
    public FieldInfo(DataRow drData) : this()
    {
      try
      {
        if (drData != null)
        {
          if (drData.Table.Columns.Contains("FIELD"))
          {
            this.KeyValue = DornenoGlobal.ConvertNullAndTrim(drData["FIELD"]);
          }

          if (drData.Table.Columns.Contains("TABLEKEY"))
          {
            this.TableKey = DornenoGlobal.ConvertNullAndTrim(drData["TABLEKEY"]);
          }

          if (drData.Table.Columns.Contains("TLEVEL"))
          {
            this.TableLevel = DornenoGlobal.ConvertNullAndTrim(drData["TLEVEL"]);
          }

          if (drData.Table.Columns.Contains("DEFAULTVALUE"))
          {
            this.DefaultValue = DornenoGlobal.ConvertNullAndTrim(drData["DEFAULTVALUE"]);
          }

          if (drData.Table.Columns.Contains("ISMACRO"))
          {
            this.IsMacro = DornenoGlobal.ConvertNullToBool(drData["ISMACRO"]);
          }
        }
      }
      catch (Exception exc)
      {
        Trace.WriteLine(exc);
      }
    }
  }

  /// <summary>
  /// These serialized members carry a list type and sender id together with drop-down items and
  /// field descriptions. The two collections are not initialized and stay null unless assigned.
  /// </summary>
  [DataContract()]
  public class DropDownFieldInfo
  {
    [DataMember()]
    public string ListType;
    [DataMember()]
    public string SenderId;
    [DataMember()]
    public ObservableCollection<DropDownItem> DropDownItems { get; set; }
    [DataMember()]
    public ObservableCollection<FieldInfo> Fields { get; set; }
  }

  [DataContract()]
  public class ListData
  {
    [DataMember()]
    public string ListType;
    [DataMember()]
    public string SenderId;
    [DataMember()]
    public string[] DisplayMembers;
    [DataMember()]
    public string[] Values;
  }

  [DataContract()]
  public class ListSelected
  {
    [DataMember()]
    public string ListType;
    [DataMember()]
    public string SenderId;
    [DataMember()]
    public string SelectedValue;
    [DataMember()]
    public string SelectedDisplayMember;
    [DataMember()]
    public int ListSize;
  }
}
