/*
 * Keeps the settings of a QR splitter page item in its Memo as XML. The XML has a DECOSSPLIT root
 * with BKEY and WKEY elements, an MDATA list of M field/value pairs, and one AKEY or FKEY element
 * for each linked address or folder. Book and workflow keys are read lazily from that XML through
 * Initialise, and default values come from the MDATA list the first time DefaultValues is read.
 * When the display context's WindowName is QRDefaultValuesForm, the form, fetch, validation and
 * commit paths edit those default values instead of the item's own fields. GenerateQRSplitterPage
 * writes a .docx splitter page to a per-user folder, and ProcessScanOutput creates a document in
 * the chosen book that carries the defaults, the links and the workflow instance.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.OpenXml.QR;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Xml;

namespace Dorneno.GaltaNias
{
  /// <summary>
  /// Generates Specific fields of item.
  /// </summary>
  public class OGaltaNiaQrSplitterPage : OGaltaNia, IGaltaNiaQrSplitterPage
  {
    #region Private Members 
    /// <summary>
    /// Set to true after the first LoadFromXml call whether or not parsing succeeded, because
    /// LoadFromXml catches its own errors; the Memo is therefore parsed at most once per object.
    /// </summary>
    bool      m_bInitialised;
    /// <summary>
    /// Cached result of the ADDRESS / QRSPLITADR relation lookup; null means not fetched yet, and a
    /// null lookup result makes the next read query again.
    /// </summary>
    string[]  m_asLinkedAddressKeys;
    /// <summary>
    /// Cached result of the FOLDER / QRSPLITFOLD relation lookup, with the same null handling as
    /// the address keys.
    /// </summary>
    string[]  m_asLinkedFolderKeys;
    /// <summary>
    /// Stays null until Initialise runs, which happens on any access to BookItemKey or
    /// WorkflowItemKey. If DefaultValues is first read before that, the default row is built
    /// without the stored MDATA values and is cached that way.
    /// </summary>
    XmlDocument m_xdSplitterPageContent;
    /// <summary>
    /// Lazily built row of default field values; Commit replaces it with the edited item row in
    /// default-value edit mode.
    /// </summary>
    DataRow m_drDefaultValues;
    string m_sBookKey = string.Empty;
    string m_sWorkflowKey = string.Empty;
    /// <summary>
    /// Cached profile of the editable default-value fields, derived from the book's item profile;
    /// the BookItemKey setter clears it so that it is rebuilt for the new book.
    /// </summary>
    DornenoProfile m_dpDefaultValuesItemProfile;
    #endregion

    #region Public members

    public OGaltaNiaQrSplitterPage()
    {
    }

    public string BookItemKey
    {
      get { Initialise(); return m_sBookKey; }
      // Initialise runs before the assignment so that a later lazy load cannot overwrite the new
      // key with the stored BKEY. The profile cache is dropped because it depends on the book.
      set { Initialise(); m_sBookKey = value; m_dpDefaultValuesItemProfile = null; }
    }
    public string WorkflowItemKey
    {
      get { Initialise(); return m_sWorkflowKey; }
      // Initialise runs first for the same reason as in BookItemKey, so the stored WKEY cannot
      // replace the assigned value later.
      set { Initialise(); m_sWorkflowKey = value; }
    }
    public string[] LinkedAddressKeys
    {
      get
      {
        if (m_asLinkedAddressKeys == null)
        {
         m_asLinkedAddressKeys = GetRelItemKeys("ADDRESS", "QRSPLITADR", true);
        }
        
        return m_asLinkedAddressKeys;
      }
    }

    public string[] LinkedFolderKeys
    {
      get
      {
        if (m_asLinkedFolderKeys == null)
        {
          m_asLinkedFolderKeys = GetRelItemKeys("FOLDER", "QRSPLITFOLD", true);
        }

        return m_asLinkedFolderKeys;
      }
    }

    
    public string TemplateName
    {
      get
      {
        return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
      }
      set
      {
        ItemDataRow["SUBJECT1"] = value;
      }
    }

    public string Description
    {
      get
      {
        return  DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]);
      }
      set
      {
        ItemDataRow["SUBJECT2"] = value;
      }
    }

    #endregion

    public override void Commit()
    {
      // In default-value edit mode the edited row becomes the defaults and only the Memo XML is
      // rebuilt; base.Commit is not called on this path.
      if (this.DefaultValueEditMode)
      {
        // Ignore normal in admin environment and set the values
        DefaultValues = ItemDataRow;
        SaveXmlFromItem();
      }
      else
      {
        // Outside the EDITFORMSERVICE window (compared case-insensitively) the XML is regenerated
        // before the base commit, so the saved Memo matches the current keys and defaults. Under
        // EDITFORMSERVICE the existing Memo is committed unchanged.
        if (string.Compare(DornenoGlobal.ConvertNullAndTrim(this.DisplayContext["WindowName"]), "EDITFORMSERVICE", true) != 0)
        {
          SaveXmlFromItem();
        }

        base.Commit();
      }
    }

    /// <summary>
    ///  Create a temporary Word document to preserve.
    /// </summary>
    /// <returns>The physical document path</returns>
    public string GenerateQRSplitterPage()
    {
      // An empty string is returned if building the path throws or the generator returns false.
      string sPath = string.Empty;
      try
      {
        QRSplitterPageGenerator.QRSplitterPageMetaData md;
        md = new QRSplitterPageGenerator.QRSplitterPageMetaData();

        md.ItemKey = this.ItemKey;
        // Book and workflow names are looked up only when their keys are set; otherwise those
        // metadata fields keep their defaults.
        if (this.BookItemKey.Length > 0)
        {
          md.BookName = Application.Item.BookName(this.BookItemKey);
        }
        if (this.WorkflowItemKey.Length > 0)
        {
          // The workflow name is taken from the SUBJECT1 field of the workflow item.
          md.WorkflowName = Application.Item.QueryField("SUBJECT1",this.WorkflowItemKey);
        }

        md.SplitterPageName = this.TemplateName;
        md.Description = this.Description;

        QRSplitterPageGenerator generator;
        generator = new QRSplitterPageGenerator(md);

        // Generate a temp document location
        sPath = DornenoGlobal.AssemblePath(Application.Config.DotRoot, @"~MERGE\" + Application.User.UserName);
        // The folder DotRoot\~MERGE\<user name> is created on demand, which gives each user a
        // separate location.
        if (!DornenoFSO.DirectoryExists(sPath))
        {
          DornenoFSO.CreateDirectory(sPath);
        }

        // The file is named after this item's key, so regenerating the same item reuses the same
        // path; for example, key ABC123 gives ~MERGE\<user>\ABC123.docx.
        sPath = DornenoGlobal.AssemblePath(sPath, this.ItemKey + ".docx");
        // The path is returned only when the generator reports success; a false result falls
        // through to the empty return below.
        if (generator.CreateSplitterPage(sPath, Application.User.Language))
        {
          return sPath;
        }
      }
      catch(Exception exc)
      {
        Trace.Write(exc);
      }

      return string.Empty;
    }

    #region Private Methods
    /// <summary>
    /// Initialise the item
    /// </summary>
    /// <returns>true if the item is successfully initialised; otherwise, false</returns>
    private bool Initialise()
    {
      try
      {
        if (!m_bInitialised)
        {
          LoadFromXml();
          m_bInitialised = true;
        }
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }

      return m_bInitialised;
    }

    /// <summary>
    /// Load the from Xml
    /// </summary>
    /// <returns>true if successful; otherwise, false</returns>
    private bool LoadFromXml()
    {
      string sImage;

      try
      {
        // Memo holds the XML written by SaveXmlFromItem. An empty or malformed Memo makes LoadXml
        // throw, which is caught below and leaves the keys as they were.
        sImage = this.Memo;

        m_xdSplitterPageContent = new XmlDocument();
        m_xdSplitterPageContent.LoadXml(sImage);

        if (m_xdSplitterPageContent.DocumentElement != null)
        {
          // A bare name matches DECOSSPLIT only as the document element. A missing BKEY or WKEY
          // child throws on InnerText, and that exception is caught below.
          var docsplitElementNode = m_xdSplitterPageContent.SelectSingleNode("DECOSSPLIT");
          if (docsplitElementNode != null)
          {
            m_sBookKey = docsplitElementNode["BKEY"].InnerText;
            m_sWorkflowKey = docsplitElementNode["WKEY"].InnerText;
          }
        }

        return true;
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }

      return false;
    }

    /// <summary>
    /// Rebuilds the whole Memo XML from the book and workflow keys, the non-empty default values
    /// whose columns are in the default-value profile, and the linked address and folder keys.
    /// Reading BookItemKey runs Initialise first, so stored keys are loaded before they are written
    /// back. Memo is assigned last, so it stays unchanged when any earlier step throws and false is
    /// returned.
    /// </summary>
    public bool SaveXmlFromItem()
    {
      try
      {
        StringBuilder sb = new StringBuilder();
        XmlDocument xdNewSplitterContent;
        XmlNode xnNewRoot;
        XmlElement xeDocsplit;

        xdNewSplitterContent = new XmlDocument();
        xnNewRoot = xdNewSplitterContent.CreateXmlDeclaration("1.0", null, null);

        xdNewSplitterContent.AppendChild(xnNewRoot);
        xeDocsplit = xdNewSplitterContent.CreateElement("DECOSSPLIT");
        xdNewSplitterContent.AppendChild(xeDocsplit);

        XmlElement xeBook = xdNewSplitterContent.CreateElement("BKEY");
        xeBook.InnerText = this.BookItemKey;
        xeDocsplit.AppendChild(xeBook);
        XmlElement xeWorkflow = xdNewSplitterContent.CreateElement("WKEY");
        xeWorkflow.InnerText = this.WorkflowItemKey;
        xeDocsplit.AppendChild(xeWorkflow);

        XmlElement xeMetaData = xdNewSplitterContent.CreateElement("MDATA");
        xeDocsplit.AppendChild(xeMetaData);

        // fill the created element at the required format
        string sTempValue;
        // Only columns that have a non-empty value and appear in the default-value profile are
        // stored. For example, a default SUBJECT1 of Invoice becomes <M fld="SUBJECT1"
        // val="Invoice"/>, while an empty column or one missing from the profile is dropped.
        foreach (DataColumn dc in DefaultValues.Table.Columns)
        {
          if (DornenoGlobal.ConvertNullAndTrim(DefaultValues[dc]).Length > 0 && this.DefaultValueFormFieldsProfile.Contains(dc.ColumnName))
          {
            XmlElement xeMandatoryField = xdNewSplitterContent.CreateElement("M");
            xeMandatoryField.SetAttribute("fld", dc.ColumnName);
            xeMandatoryField.SetAttribute("val", DornenoGlobal.ConvertNullAndTrim(DefaultValues[dc]));
            xeMetaData.AppendChild(xeMandatoryField);
          }
        }

        // Each linked address key becomes an AKEY element directly under DECOSSPLIT, after MDATA;
        // the FKEY elements for folders follow the AKEY elements.
        if (this.LinkedAddressKeys != null)
        {
          for (int iAdd = 0; iAdd < LinkedAddressKeys.Length; iAdd++)
          {
            XmlElement xeAKEY = xdNewSplitterContent.CreateElement("AKEY");
            xeAKEY.InnerText = this.LinkedAddressKeys[iAdd];
            xeDocsplit.AppendChild(xeAKEY);
          }
        }

        if (LinkedFolderKeys != null)
        {
          for (int iAdd = 0; iAdd < LinkedFolderKeys.Length; iAdd++)
          {
            XmlElement xeFKEY = xdNewSplitterContent.CreateElement("FKEY");
            xeFKEY.InnerText = LinkedFolderKeys[iAdd];
            xeDocsplit.AppendChild(xeFKEY);
          }
        }

        // OuterXml includes the XML declaration appended above.
        sb.Append(xdNewSplitterContent.OuterXml);
        sTempValue = sb.ToString();

        if (!string.IsNullOrEmpty(sTempValue))
        {
          this.Memo = string.Empty;
        }

        this.Memo = sTempValue;  // create new value
        return true;
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }

      return false;

    }

    /// <summary>
    /// Create a document from the scan output, filled with the default values and links of the item
    /// </summary>
    /// <param name="asPages">A list of generated pages</param>
    /// <returns>The document IGaltaNia if successfull</returns>
    public IGaltaNia ProcessScanOutput(string[] asPages)
    {
      // Returns null if the document cannot be created in the book or if any step throws; in those
      // cases Commit is never reached.
      try
      {
        IGaltaNia iDocument;
        // The new DOCUMENT item is created in the book selected by BookItemKey.
        iDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromType("DOCUMENT");
        iDocument.Application = Application;
        
        //create the document in the selceted book...
        if (iDocument.NewItem(this.BookItemKey, iDocument.ItemType))
        {
          foreach (DataColumn dc in DefaultValues.Table.Columns)
          {
            // Defaults are copied only into columns the document's row also has, each value
            // converted by DornenoGlobal.Parse for its column name.
            if (DornenoGlobal.ConvertNullAndTrim(DefaultValues[dc]).Length>0 && iDocument.ItemDataRow.Table.Columns.Contains(dc.ColumnName))
            {
              iDocument.ItemDataRow[dc.ColumnName] = DornenoGlobal.Parse(dc.ColumnName, DefaultValues[dc]);
            }
          }

          //add Links...
          if (this.LinkedAddressKeys != null && this.LinkedAddressKeys.Length > 0)
          {
            int iAddress = 0;
            foreach (string addressItemKey in LinkedAddressKeys)
            {
              iAddress++;
              iDocument.LinkItemByKey(addressItemKey, "ADDRESSDOC1", true);
              // Every address key is linked as ADDRESSDOC1, but link fields are copied only from
              // the first one; with keys A and B, both are linked and only A's fields are copied.
              if (iAddress == 1)
              {
                iDocument.CopyLinkFields(addressItemKey);
              }
            }
          }
              
          if (LinkedFolderKeys != null && LinkedFolderKeys.Length > 0)
          {
            int iFolder = 0;
            foreach (string FolderItemKey in this.LinkedFolderKeys)
            {
              iFolder++;
              iDocument.LinkItemByKey(FolderItemKey, "FOLDERDOC1", true);
              // Folders follow the same rule: all are linked as FOLDERDOC1, and only the first
              // one's link fields are copied.
              if (iFolder == 1)
              {
                iDocument.CopyLinkFields(FolderItemKey);
              }
            }
          }
        
          //add link to workflowinstance...
          if (this.WorkflowItemKey.Length > 0)
          {
            // The workflow item is fetched from the expiring cache and adds an instance to the new
            // document before the single commit below.
            IGaltaNiaWorkFlow WFitem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(this.WorkflowItemKey, Application) as IGaltaNiaWorkFlow;

            WFitem.AddInstanceToItem(iDocument);
          }

          iDocument.Commit();
          return iDocument;
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return null;
    }

    public DataRow DefaultValues
    {
      get
      {
        // Built from the parsed Memo on the first read; a row assigned through the setter, as
        // Commit does in edit mode, replaces it.
        if (m_drDefaultValues == null)
        {
          InitDefaultValues();
        }

        return m_drDefaultValues;
      }
      set
      {
        m_drDefaultValues = value;
      }
    }

    private void InitDefaultValues()
    {
      try
      {
        if (m_drDefaultValues == null)
        {
          // The row comes from the application's item table, so stored fld names that are not
          // columns of that table are skipped.
          m_drDefaultValues = Application.Item.ItemDataTable.NewRow();
        }

        if (m_xdSplitterPageContent != null)
        {
          foreach (XmlNode xn in m_xdSplitterPageContent.SelectNodes("DECOSSPLIT/MDATA/M"))
          {
            // Each M entry has its own try, so one bad entry does not stop the remaining values
            // from loading.
            try
            {
              string sFieldName = DornenoGlobal.GetAttributeValueFromNode(xn, "fld", string.Empty);
              string sValue = DornenoGlobal.GetAttributeValueFromNode(xn, "val", string.Empty);

              if (m_drDefaultValues.Table.Columns.Contains(sFieldName))
              {
                m_drDefaultValues[sFieldName] = sValue;
              }
            }
            catch (Exception exc)
            {
              Trace.Write(exc);
            }
          }
        }
      }
      catch(Exception ex)
      {
        Trace.Write(ex);
      }
    }

    private bool DefaultValueEditMode
    {
      get { return string.Compare(DornenoGlobal.ConvertNullAndTrim(this.DisplayContext["WindowName"]), "QRDefaultValuesForm", true) == 0; }
    }

    private DornenoProfile DefaultValueFormFieldsProfile
    {
      get
      {
        // Built once per book key: the book is loaded as a CONTAINER, and its item profile is
        // opened as a document profile with this item as the main item.
        if (m_dpDefaultValuesItemProfile == null)
        {
          IGaltaNiaContainer iGaltaNia;
          iGaltaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(this.BookItemKey, Application, "CONTAINER") as IGaltaNiaContainer;

          if (iGaltaNia != null)
          {
            m_dpDefaultValuesItemProfile = new DornenoProfile(Application, iGaltaNia.ItemProfileKey, DornenoProfile.ProfileType.Document);
            m_dpDefaultValuesItemProfile.SetMainItem(this);
            //show form in ADMIN environment
            m_dpDefaultValuesItemProfile.ShownInAdmin = Application.IsAdminApp;
            m_dpDefaultValuesItemProfile.Load();

            string sKeyField = this.FolderTableField();
            // Walks backwards so that RemoveAt does not shift the indexes still to be visited.
            // Each remaining field loses its default value and its mandatory rules, so the form
            // neither prefills nor demands values.
            for (int i = m_dpDefaultValuesItemProfile.Count - 1; i >= 0; i--)
            {
              DornenoField @field = m_dpDefaultValuesItemProfile[i];
              @field.DefaultValue = string.Empty;
              @field.Mandatory = false; //not mandatory so we don't process this in the validate stage..
              @field.MandatoryMacro = string.Empty;

              // Read-only, auto-numbered, COMPANY and folder-table key fields are removed; for
              // example, a profile of SUBJECT1, COMPANY and an auto-number field keeps only
              // SUBJECT1.
              if (@field.ReadOnly || @field.AutoNum || string.Compare(@field.Field, sKeyField, true) == 0 || string.Compare(@field.Field, "COMPANY", true) == 0) //remove COMPANY and the foldertable fields..
              {
                m_dpDefaultValuesItemProfile.RemoveAt(i);
              }
            }
          }
        }

        return m_dpDefaultValuesItemProfile;
      }
    }

    public override DornenoProfile FormFields
    {
      get
      {
        try
        {
          // In edit mode the trimmed book profile replaces the normal form fields; if building it
          // throws, the base form fields are used.
          if (this.DefaultValueEditMode)
          {
            return this.DefaultValueFormFieldsProfile;
          }
        }
        catch(Exception ex)
        {
          Trace.Write(ex);
        }

        return base.FormFields;
      }
    }

    protected override bool FetchItemData()
    {
      if (this.DefaultValueEditMode)
      {
        // After the normal fetch, each column in the default-value profile is overwritten with its
        // stored default, or with DBNull when the defaults row lacks that column. The form
        // therefore shows the defaults rather than the item's own values.
        if (base.FetchItemData())
        {
          foreach (DataColumn dc in this.ItemDataRow.Table.Columns)
          {
            if (this.DefaultValueFormFieldsProfile.Contains(dc.ColumnName))
            {
              if (DefaultValues.Table.Columns.Contains(dc.ColumnName))
              {
                ItemDataRow[dc.ColumnName] = DefaultValues[dc.ColumnName]; //fill from defaultvalues
              }
              else
              {
                ItemDataRow[dc.ColumnName] = DBNull.Value;
              }
            }
          }
          return true;
        }

        return false;
      }

      return base.FetchItemData();
    }

    public override string ValidateItem(Hashtable htItemFields, Dorneno.EvdaBex.DornenoProfile.ValidateItemFormat format)
    {
      if (this.DefaultValueEditMode)
      {
        // Default values are saved without any validation.
        return string.Empty;  //return no error; no validation..
      }

      return base.ValidateItem(htItemFields, format);
    }
    #endregion
  }

}
