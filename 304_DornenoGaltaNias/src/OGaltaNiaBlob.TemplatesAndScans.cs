/*
 * Handles the file side of a blob item. It moves converted PDFs into a PDF subfolder and builds
 * new files from templates, either by a server-side merge, by an external generator or by
 * preparing a data source for a client merge. It records sign results, detaches scan pages and
 * files to output paths, moves scans, and deletes files and version folders when the item is
 * destroyed. Most methods write fields into ItemDataRow and then call Commit, so row changes are
 * stored around the file work. Failures are mostly caught and written to Trace, and the method
 * returns false instead of throwing.
 */
using System;
using System.Data;
using System.IO;
using Trace = System.Diagnostics.Trace;
using System.Timers;
using System.Xml;
using Dorneno.EvdaBex;

namespace Dorneno.GaltaNias
{
  public partial class OGaltaNiaBlob : OGaltaNia, Dorneno.GaltaNia.IGaltaNiaBlob
  {
    #region Private and Protected Properties

    /// <summary>
    /// Computed once and cached in m_iVersionMgmt, where -1 means not computed yet. It is true only
    /// when the original file is not a scan, a row exists and BOL9 converts to true. If the
    /// computation throws, the field keeps -1, so this read returns false and the next read tries
    /// again.
    /// </summary>
    public bool UseVersionManagement
    {
      get
      {
        try
        {
          if (m_iVersionMgmt == -1)
          {
            m_iVersionMgmt = (!OriginalFileIsScan && ItemDataRow != null && DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL9"]))
              ? 1
              : 0;
          }
        }
        catch
        {
        }
        return m_iVersionMgmt == 1;
      }
    }

    /// <summary>
    /// Compares case-insensitively with the current user's name; an empty CheckedOutBy never counts
    /// as checked out by the current user.
    /// </summary>
    private bool CheckedOutByMe
    {
      get
      {
        string sUserName = CheckedOutBy;
        return (sUserName.Length > 0 &&
               string.Compare(sUserName, Application.User.UserName, true) == 0);
      }
    }

    /// <summary>
    /// An m_iHasPdfSet of 0 forces false whatever the row says. Any other value falls through to
    /// the row, where BOL8 must be true and the item must not be checked out by the current user.
    /// Exceptions are traced and give false.
    /// </summary>
    public bool HasPDF
    {
      get
      {
        try
        {
          if (m_iHasPdfSet == 0)
            return false;
          return DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL8"]) && !CheckedOutByMe;
        }
        catch (Exception ex)
        {
          Trace.WriteLine(ex);
        }
        return false;
      }
      // Setting true stores 1, which does not force true but only lets the getter consult BOL8;
      // setting false stores 0, which forces false. Both also clear m_sOrgPath and m_sFileName.
      set
      {
        m_iHasPdfSet = (value ? 1 : 0);
        m_sOrgPath = String.Empty;
        m_sFileName = String.Empty;
      }
    }

    #endregion Private and Protected Properties

    #region Public Methods

    /// <summary>
    /// Unsigned variant; the success flag is dropped.
    /// </summary>
    public void ProcessConvertedPdf(string sTempPdfFile)
    {
      ProcessConvertedPdf(sTempPdfFile, false);
    }
    /// <summary>
    /// Moves the temporary PDF into DocRoot\SUBJECT1\PDF, sets BOL8 and commits, and returns true
    /// only if the target file exists afterwards. A missing temp file returns false with no
    /// changes. The finally block deletes the temp file whenever it still exists, including after
    /// the copy fallback, so the caller must not use it after this call.
    /// </summary>
    public bool ProcessConvertedPdf(string sTempPdfFile, bool bSignedPdf)
    {
      bool bSuccess = false;
      try
      {
        if (DornenoFSO.FileExists(sTempPdfFile))
        {
          bool newPdfVersion = false;

          string sPdfFolder = DornenoGlobal.AssemblePath(Application.Config.DocRoot,
            DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]));
          sPdfFolder = DornenoGlobal.AssemblePath(sPdfFolder, "PDF");
          if (!DornenoFSO.DirectoryExists(sPdfFolder))
            DornenoFSO.CreateDirectory(sPdfFolder);

          string sNewFileName = DornenoGlobal.GetFileNameWithoutVerticalLinePrefix(sTempPdfFile);

          // The single & evaluates both operands but gives the same result as &&. For a signed PDF
          // with the signing service on, the name becomes FileName's base name plus "-signed.pdf",
          // for example "report.docx" gives "report-signed.pdf", and a first version file is
          // created from it below.
          if (Application.Config.SigningServiceEnabled & bSignedPdf)
          {
            sNewFileName = Path.GetFileNameWithoutExtension(FileName) + "-signed.pdf";
            newPdfVersion = true;
          }

          string sTargetPdfFile = DornenoGlobal.AssemblePath(sPdfFolder, sNewFileName);

          // Any existing target is removed first so that the move does not collide with an older
          // PDF of the same name.
          DornenoFSO.DeleteFile(sTargetPdfFile);

          try
          {
            DornenoFSO.MoveFile(sTempPdfFile, sTargetPdfFile);
          }
          catch (IOException ioEx)
          {
            // Only an IOException from the move triggers a copy with overwrite; other exceptions
            // are traced. Either way, the existence check below decides success.
            Trace.WriteLine(
              $"Failed to move file, attempt to copy instead. Temporary file will remain. Failure reason: {ioEx.Message}",
              "WARNING");
            try
            {
              DornenoFSO.CopyFile(sTempPdfFile, sTargetPdfFile, true);
            }
            catch (Exception e)
            {
              Trace.Write(e);
            }
          }
          catch (Exception exceptie)
          {
            Trace.WriteLine(exceptie);
          }

          // Success is judged only by whether the target file exists, not by which step put it
          // there.
          if (DornenoFSO.FileExists(sTargetPdfFile))
          {
            ItemDataRow["BOL8"] = "1";
            Commit();

            Trace.WriteLine($"Blob item {ItemKey} succesfully converted to PDF");

            if (newPdfVersion)
            {
              m_sFileName = String.Empty;
              CreateFirstVersionFile(sTargetPdfFile);
            }

            bSuccess = true;
          }
          else
            Trace.WriteLine($"Cannot find target pdf file: {sTargetPdfFile}");
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      finally
      {
        if (DornenoFSO.FileExists(sTempPdfFile))
          DornenoFSO.DeleteFile(sTempPdfFile);
      }

      return bSuccess;
    }

    public bool CreateFileFromTemplate(string sTemplateKey, out string sTemplateFilePath, out string sDataSource)
    {
      string externalUrl;
      return CreateFileFromTemplate(sTemplateKey, out sTemplateFilePath, out sDataSource, out externalUrl);
    }

    /// <summary>
    /// Needs a ParentItem key and an Application, and goes on only if both the parent and the
    /// template exist; otherwise it returns false with all out values empty. TEXT7, SUBJECT1 (disk
    /// storage only) and SUBJECT2 are written and committed before merging, so the row holds the
    /// new name even if the merge fails. Three routes follow: external server-side generator,
    /// server merge into a temp file, or client merge, where the caller receives the template file
    /// path and data source path.
    /// </summary>
    public bool CreateFileFromTemplate(string sTemplateKey, out string sTemplateFilePath, out string sDataSource, out string sExternalUrl)
    {
      bool bSuccess = false;
      sTemplateFilePath = string.Empty;
      sDataSource = string.Empty;
      sExternalUrl = string.Empty;
      try
      {
        if (ParentItem != null && Application != null)
        {
          Dorneno.GaltaNia.IGaltaNia parentItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(ParentItem, Application);
          if ((parentItem != null) && (parentItem.Exists))
          {
            OGaltaNiaTemplate diTemplate = new OGaltaNiaTemplate(sTemplateKey, Application);

            if ((diTemplate != null) && (diTemplate.Exists))
            {
              bool bUsingClientMerge = diTemplate.CanUseClientMerge();

              DornenoMerge dmMerge = new DornenoMerge(diTemplate);

              // The name is computed before the row is committed so SUBJECT2 can hold it.
              string sNewFileName = GetNewFileNameForItem(diTemplate.OutputFileExtension);

              ItemDataRow["TEXT7"] = diTemplate.TemplateFileName;

              if (!Application.Config.DatabaseFileStorageEnabled)
              {
                // The storage folder is normalised to start and end with a backslash, for example
                // "Books\2" becomes "\Books\2\"; an empty result stays empty.
                string sFileStoragePath =
                  Application.Item.GetFileFolderNameForBook(parentItem.ParentItem, false);
                if (sFileStoragePath.Length > 0)
                {
                  if (!sFileStoragePath.StartsWith("\\"))
                    sFileStoragePath = "\\" + sFileStoragePath;
                  if (!sFileStoragePath.EndsWith("\\"))
                    sFileStoragePath += "\\";
                }
                ItemDataRow["SUBJECT1"] = sFileStoragePath;
              }

              ItemDataRow["SUBJECT2"] = sNewFileName;
              DisplayContext["DoNotUpdateParentItemCreatedDate"] = true;

              Commit();

              if (diTemplate != null)
              {
                // For content-control templates, the parent's form fields are loaded as the merge
                // profile and this blob's key is stored in the template's DisplayContext before
                // merge data is added.
                if (diTemplate.IsContentControlTemplate)
                {
                  dmMerge.LoadProfile(parentItem.FormFields);
                  diTemplate.DisplayContext["BlobKeyForContentControl"] = ItemKey;
                }

                dmMerge.AddItemToMergeData(parentItem);
                dmMerge.ParseTemplateBlocks();
              }

              if (!bUsingClientMerge)
              {
                // The external generator route sets bSuccess and sExternalUrl itself; no file is
                // imported here.
                if (Application.Config.IsExternalServerSideTemplate(diTemplate.TemplateFileName))
                {
                  bSuccess = StartServerSideFileGenerator(dmMerge, diTemplate, out sExternalUrl);
                }
                else
                {
                  // Merges into a temp file with the template's output extension and imports it
                  // through Update, using the global version management setting. The temp file is
                  // deleted afterwards.
                  string sTempMergeFile = System.IO.EvtaDorFile.GetTempFileName(Application.Config.TempPath, diTemplate.OutputFileExtension);
                  dmMerge.Merge(sTempMergeFile);

                  bSuccess = Update(sTempMergeFile, Application.Config.UseVersionManagement);
                  System.IO.DornenoFso.DeleteFile(sTempMergeFile);
                }

              }
              else
              {
                // Client merge: the data file is written into the user's mail-merge folder, named
                // after the parent key, and the caller gets this blob's own file path to open.
                sDataSource = GetTemplateDataSourcePath(parentItem.ItemKey, diTemplate); ;
                dmMerge.MergeDataFile = sDataSource;
                dmMerge.CreateMergeFile();

                sTemplateFilePath = GetFileName();

                // External templates get the template binary copied in database mode. On disk, the
                // data source file is copied to the item's path, after creating the folder if
                // needed.
                if (diTemplate.IsExternalTemplate())
                {
                  if (Application.Config.DatabaseFileStorageEnabled)
                  {
                    diTemplate.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.CopyTo(DatabaseBlob
                      .CurrentFileVersion.DefaultFileRepresentation.DBinary);
                  }
                  else
                  {
                    string strTargetDir = System.IO.DornenoFso.GetDirectoryName(sTemplateFilePath);

                    if (!System.IO.DornenoFso.DirectoryExists(strTargetDir))
                    {
                      System.IO.DornenoFso.CreateDirectory(strTargetDir);
                    }
                    DornenoFSO.CopyFile(sDataSource, sTemplateFilePath);
                  }
                }
                else
                {
                  if (Application.Config.DatabaseFileStorageEnabled)
                  {
                    // Under database storage, this one AppId still goes through UpdateInternal
                    // with the template path, as disk storage does; every other AppId copies the
                    // template binary.
                    if (Application.AppId == "VB6CONN")
                    {
                      UpdateInternal(diTemplate.TemplateFilePath, false, false, false);
                    }
                    else
                    {
                      diTemplate.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.CopyTo(DatabaseBlob
                        .CurrentFileVersion.DefaultFileRepresentation.DBinary);
                    }
                  }
                  else
                  {
                    UpdateInternal(diTemplate.TemplateFilePath, false, false, false);
                  }
                }

                // For WVD templates, the data source replaces LASTMRG.DOC in the merge folder.
                // sDataSource is returned empty because the file is no longer at its old path.
                if (diTemplate.IsWVDTemplate)
                {
                  string sMRGFile = DornenoGlobal.AssemblePath(GetUserMailMergeDirectory(), "LASTMRG.DOC");
                  if (System.IO.DornenoFso.FileExists(sMRGFile))
                  {
                    System.IO.DornenoFso.DeleteFile(sMRGFile);
                  }

                  System.IO.DornenoFso.MoveFile(sDataSource, sMRGFile);
                  sDataSource = String.Empty;
                }

                if (Application.Config.DatabaseFileStorageEnabled)
                {
                  string fileDir = DornenoGlobal.AssemblePath(Dorneno.EvdaBex.DornenoFSO.GetDirectoryName(sTemplateFilePath), Application.User.UserName), fileName = Path.GetFileName(sTemplateFilePath);
                  sTemplateFilePath = DornenoGlobal.AssemblePath(fileDir, fileName);
                }

                if (!(Application.Config.DatabaseFileStorageEnabled) && Application.Config.UseVersionManagement)
                {
                  CreateFirstVersionFile(sTemplateFilePath);
                }
                // The client route reports success once reached; the actual merge is left to the
                // caller.
                bSuccess = true;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return bSuccess;
    }

    /// <summary>
    /// For parent key "P1", this gives "&lt;merge folder&gt;\P1.xml" for external templates and
    /// "&lt;merge folder&gt;\P1.doc" otherwise. The folder is created as a side effect.
    /// </summary>
    public string GetTemplateDataSourcePath(string sParentItemKey, Dorneno.GaltaNia.IGaltaNiaTemplate diTemplate)
    {
      string fileExt = diTemplate.IsExternalTemplate() ? ".xml" : ".doc";
      return DornenoGlobal.AssemblePath(GetUserMailMergeDirectory(), $"{sParentItemKey}{fileExt}");
    }

    private string GetUserMailMergeDirectory()
    {
      string strDir = Application.User.DotMergeUserDirectory;
      if (!DornenoFSO.DirectoryExists(strDir))
      {
        DornenoFSO.CreateDirectory(strDir);
      }

      return strDir;
    }

    /// <summary>
    /// Returns true without doing anything when the template yields no generator. Otherwise merge
    /// data is written to a temp XML file, loaded and handed to the generator. A null result, an
    /// ERROR with an empty message, a PROGRESS result or a URL result all return true.
    /// </summary>
    private bool StartServerSideFileGenerator(DornenoMerge dmMerge, Dorneno.GaltaNia.IGaltaNiaTemplate dit, out string sProceedUrl)
    {
      bool bSuccess = true;
      sProceedUrl = string.Empty;
      try
      {
        var externalFileGenerator = dit.CreateExternalFileGenerator();

        if (externalFileGenerator != null)
        {
          var sDataFile = System.IO.EvtaDorFile.GetTempFileName(Application.Config.TempPath, ".xml");

          dmMerge.MergeDataFile = sDataFile;
          dmMerge.CreateMergeFile();

          var doc = new XmlDocument();
          doc.Load(sDataFile);

          var fileGenerationResult = externalFileGenerator.StartFileGeneration(this, dit, doc);

          if (fileGenerationResult != null)
          {
            switch (fileGenerationResult.FileGenerationType)
            {
              case FileGenerationType.ERROR:
                var errorMessage = fileGenerationResult.Result;
                // A non-empty error message is placed into the "%1" slot of the localized text,
                // stored in ExternalFileGenerationError and thrown; the catch below turns it into
                // a false result.
                if (errorMessage?.Length > 0)
                {
                  var error = Application.LoadString("EXTERNALFILEGENERATIONERROR");
                  error = error.Replace("%1", errorMessage);
                  ExternalFileGenerationError = error;
                  throw new Exception(error);
                }
                break;
              case FileGenerationType.PROGRESS:
                var sProgressId = fileGenerationResult.Result;
                // Builds a progress page address carrying the URL-encoded blob key (I), template
                // key (T) and progress id (R).
                sProceedUrl = $"DecosProgressWindow.aspx?TYPE=EXTFILEGEN&I={DornenoGlobal.UrlEncode(ItemKey)}&T={DornenoGlobal.UrlEncode((dit as Dorneno.GaltaNia.IGaltaNia).ItemKey)}&R={DornenoGlobal.UrlEncode(sProgressId)}";
                break;
              case FileGenerationType.URL:
                sProceedUrl = fileGenerationResult.Result;
                break;
            }
          }
          System.IO.DornenoFso.DeleteFile(sDataFile);
        }
      }
      catch (Exception ex)
      {
        bSuccess = false;
        Trace.Write(ex);
      }
      return bSuccess;
    }

    /// <summary>
    /// Field names come from macro fields. SIGNDT() defaults to DOCUMENT_DATE, EXPDT() defaults to
    /// RECEIVED_DATE, and SIGNATURE() has no default, so the signer name is written only when that
    /// macro field exists. BOL8 and the sign date are always set. A timestamp is added and the row
    /// is committed; any exception gives false.
    /// </summary>
    public bool UpdateAfterSign(string sSigner, string sSignerFullName, DateTime dtSignedDate, DateTime dtExpiryDate)
    {
      bool bSuccess = false;
      string sSignDateField = string.Empty;
      string sValidDateField = string.Empty;
      string sSignatureField = string.Empty;
      string sLanguage = string.Empty;
      string sLanguageField = string.Empty;

      DornenoField macroField = null;
      try
      {
        macroField = FormFields.GetMacroField("SIGNDT()");
        if (macroField == null)
          sSignDateField = "DOCUMENT_DATE";
        else
          sSignDateField = macroField.Field;

        macroField = FormFields.GetMacroField("EXPDT()");
        if (macroField == null)
          sValidDateField = "RECEIVED_DATE";
        else
          sValidDateField = macroField.Field;

        macroField = FormFields.GetMacroField("SIGNATURE()");
        if (macroField != null)
          sSignatureField = macroField.Field;
        else
          sSignatureField = "";

        string sSignerLogin = ADFS.UserIdentity.NormalizeJoinLoginName(sSigner);
        sLanguage = Application.User.GetLanguage(sSignerLogin);
        if (sLanguage.Length == 0)
        {
          sLanguage = Application.Config.DefaultLanguage;
        }

        if (sSignatureField.Length > 0)
          ItemDataRow[sSignatureField] = sSignerFullName;
        ItemDataRow["BOL8"] = "1";
        ItemDataRow[sSignDateField] = dtSignedDate;

        // The expiry date is written only when the signing service is disabled.
        if (!Application.Config.SigningServiceEnabled) //DD3046
        {
          ItemDataRow[sValidDateField] = dtExpiryDate;
        }

        // save signer field
        if (sSignatureField.Length > 0)
          ItemDataRow[sSignatureField] = sSignerFullName;

        // save OnlySign timestamp
        ItemDataRow["ITEM_TIMESTAMP"] = DornenoGlobal.TimestampString();

        Commit();

        bSuccess = true;
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
        bSuccess = false;
      }
      return bSuccess;
    }

    /// <summary>
    /// Adjusts one form-field metadata row per call. The switch handles TEXT7, SUBJECT2 and
    /// SUBJECT1. The template block after it runs for every field of a template or PDF template, so
    /// its READONLY value overrides the one set in the switch.
    /// </summary>
    public override void SetFormFieldProperties(DataRow drField, string sFieldName)
    {
      switch (sFieldName)
      {
        case "TEXT7":
          drField["READONLY"] = "1";
          break;
        case "SUBJECT2":
          {
            // Version management needs both the global setting and this item's own
            // UseVersionManagement.
            bool bUsingVM = false;
            if (Application.Config.UseVersionManagement)
              bUsingVM = UseVersionManagement;

            if (!OriginalFileIsScan)
            {
              if (bUsingVM)
              {
                // A PDF template without a file name gets no lookup table; every other versioned
                // item uses FILEVERSION.
                if (IsPDFTemplate && DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]).Length == 0)
                  drField["TABLE_KEY"] = string.Empty;
                else
                  drField["TABLE_KEY"] = "FILEVERSION";
                drField["READONLY"] = "0";
              }

              string sFileName = Path.GetFileName(FileName);
              if (sFileName != null && sFileName.Length > 0)
              {
                // The file name is shown through a "@display:" default marked as a macro; without
                // a name, both the default and the macro flag are cleared.
                drField["DEFAULTVALUE"] = "@display:" + sFileName;
                drField["DEFAULT_IS_MACRO"] = "1";
              }
              else
              {
                drField["DEFAULTVALUE"] = string.Empty;
                drField["DEFAULT_IS_MACRO"] = "0";
              }
            }

            if (drField.Table.Columns.Contains("SELFREFERENCE"))
            {
              drField["SELFREFERENCE"] = "ITEM_KEY";
            }

            if (drField.Table.Columns.Contains("FLAGS"))
            {
              // FLAGS defaults to 3. Renamable items get 2, become editable and have USED_LEN
              // capped at 100, for example 255 becomes 100. Templates and schemas still lacking a
              // file name get 0 and lose their table and default.
              drField["FLAGS"] = 3;
              // Originele filenaam mag met user-rights worden aangepast
              if (CanRename)
              {
                drField["READONLY"] = "0";
                drField["TABLEVALUES"] = "0";
                drField["FLAGS"] = 2;
                if (DornenoGlobal.ConvertNullToInt32(drField["USED_LEN"]) > 100)
                  drField["USED_LEN"] = 100;
                // Without version management, any TABLE_KEY already in the row is cleared for the
                // renamable field.
                if (!bUsingVM)
                  drField["TABLE_KEY"] = string.Empty;
              }
              else if ((IsTemplate || IsPDFTemplate || IsXSDSchema)
                       && DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]).Length == 0)
              {
                drField["FLAGS"] = 0;
                drField["TABLEVALUES"] = "0";
                drField["TABLE_KEY"] = string.Empty;
                drField["DEFAULTVALUE"] = string.Empty;
              }
            }
          }
          break;
        case "SUBJECT1":
          if (IsTemplate || IsPDFTemplate || IsXSDSchema)
          {
            // A template whose file name is empty and whose SUBJECT1 has no backslash becomes
            // editable. With disk storage, "\" is written into the item row's SUBJECT1, not the
            // field row.
            if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]).Length == 0
                &&
                DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]).IndexOf("\\") < 0)
            {
              drField["READONLY"] = "0";
              if (!Application.Config.DatabaseFileStorageEnabled)
                ItemDataRow["SUBJECT1"] = "\\";
            }
          }
          break;
      }

      if (IsTemplate || IsPDFTemplate)
      {

        if (string.Compare(sFieldName, "ITEMTYPE_KEY2", true) == 0)
        {
          drField["READONLY"] = "0";
        }
        else
        {
          {
            // Pipe-delimited membership test: any field other than TEXT1, BOL9 and SUBJECT2
            // becomes read-only. SUBJECT2 also becomes read-only when version management is off
            // globally and a file name exists. The list lookup is case-sensitive, unlike the
            // Compare calls.
            if (("|TEXT1|BOL9|SUBJECT2|".IndexOf("|" + sFieldName + "|") == -1)
              || (string.Compare(sFieldName, "SUBJECT2", true) == 0
                  && !Application.Config.UseVersionManagement
                  && DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]).Length > 0))
            {
              drField["READONLY"] = "1";
            }
            if (string.Compare(sFieldName, "TEXT6", true) == 0)
            {
              drField["SHOW_IN_FORM"] = "0";
            }

          }
        }

      }
    }

    /// <summary>
    /// Renaming needs the config switch, an item that is neither a template, PDF template, XSD
    /// schema, scan nor symbolic blob, either a matching AppId prefix or edit rights, no current
    /// checkout and no signed PDF.
    /// </summary>
    private bool CanRename
    {
      get
      {
        return Application.Config.AllowToRenameFiles
               && !IsTemplate
               && !IsPDFTemplate
               && !IsXSDSchema
               && !OriginalFileIsScan
               && (Application.AppId.StartsWith("CONNECT-")
                   || Rights.MayEdit)
               && !IsSymbolicBlob
               && CheckedOutBy.Length == 0
               && !HasSignedPDF;
      }
    }

    /// <summary>
    /// The extension is upper-cased. The base name is the file name macro, or the parent's
    /// converted IT_SEQUENCE plus "_" plus this item's IT_SEQUENCE: if these give "120" and 3 with
    /// ".docx", the result is "120_3.DOCX". On exception, whatever was built so far is returned,
    /// possibly an empty string.
    /// </summary>
    public string GetNewFileNameForItem(string sExtension)
    {
      string sNewFileName = string.Empty;
      string sNewFileNameMacro = string.Empty;
      string sParentItem = string.Empty;
      string sFileStoragePath = string.Empty;
      string sOrgFileName = string.Empty;
      string sFileName = string.Empty;

      try
      {
        sExtension = sExtension.ToUpper();

        Dorneno.GaltaNia.GaltaNia diParent =
          new OGaltaNiaDocument(ParentItem, Application) as Dorneno.GaltaNia.GaltaNia;

        sOrgFileName = DornenoGlobal.ConvertNumToStr(Convert.ToInt64(diParent.ItemDataRow["IT_SEQUENCE"]));

        sParentItem = diParent.ParentItem;
        long lSequence = System.Convert.ToInt64(ItemDataRow["IT_SEQUENCE"]);

        sNewFileNameMacro = CalculateFileNameMacro(ParentItem);
        if (sNewFileNameMacro.Length == 0)
        {
          sNewFileName = sOrgFileName.TrimEnd() + "_" + lSequence.ToString() + sExtension;
        }
        else
        {
          sNewFileName = sNewFileNameMacro + sExtension;
        }

        if (Application.Config.DatabaseFileStorageEnabled)
        {
          sNewFileName = CorrectFileNameForDBStorage(sNewFileName);
        }
        else
        {
          // On disk, the folder comes from the parent's own parent, matching the SUBJECT1 path
          // used by CreateFileFromTemplate.
          sFileStoragePath = Application.Item.GetFileFolderNameForBook(sParentItem, false);
          long lCounter = 0;
          sFileName = DornenoGlobal.AssemblePath(
            DornenoGlobal.AssemblePath(Application.Config.DocRoot, sFileStoragePath), sNewFileName);
          string sNameWithoutExtension = Path.GetFileNameWithoutExtension(sFileName);
          // A counter is appended to the original base name until no file exists, so "120_3.DOCX"
          // becomes "120_3_1.DOCX", then "120_3_2.DOCX". Suffixes are not stacked.
          while (File.Exists(sFileName))
          {
            lCounter++;
            sNewFileName = sNameWithoutExtension + "_" + lCounter.ToString() + sExtension;
            sFileName = DornenoGlobal.AssemblePath(
              DornenoGlobal.AssemblePath(Application.Config.DocRoot, sFileStoragePath), sNewFileName);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return sNewFileName;
    }

    /// <summary>
    /// Writes fixed routing fields and commits, then creates an empty text file at
    /// DocRoot\HTMLMAILINGS\&lt;ItemKey&gt;.html. The result tells whether that file exists.
    /// </summary>
    private bool CreateHtmlEmailingFile()
    {
      try
      {
        ItemDataRow["SUBJECT1"] = "\\HTMLMAILINGS\\";
        ItemDataRow["SUBJECT2"] = ItemKey + ".html";
        ItemDataRow["ITEMTYPE_KEY2"] = "HTMLMAIL";
        ItemDataRow["ITEMPROFILE_KEY2"] = "SYSTEMMENU";
        ItemDataRow["EMAIL1"] = Application.Email.DornenoMailBoxAddress();
        ItemDataRow["BOL9"] = (Application.Config.UseVersionManagement) ? "1" : "0";
        Commit();

        string sFilePath = DornenoGlobal.AssemblePath(Application.Config.DocRoot,
          DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]));
        if (!System.IO.DornenoFso.DirectoryExists(sFilePath))
        {
          System.IO.DornenoFso.CreateDirectory(sFilePath);
        }

        sFilePath = DornenoGlobal.AssemblePath(sFilePath,
          DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]));
        DornenoFSO.CreateTextFile(sFilePath);
        return DornenoFSO.FileExists(sFilePath);
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return false;
    }

    /// <summary>
    /// Each entry is expected as [scanKey, outputFile], and shorter entries are skipped. Progress
    /// is reported 1-based against the total count. All deletions share one timestamp. A failed
    /// extraction returns false at once and leaves earlier entries done; other per-entry exceptions
    /// are traced and the loop goes on.
    /// </summary>
    public bool UnlinkScans(string[][] sScanKeysAndOutputFiles)
    {
      try{
        string sPrevDirectory = string.Empty;
        bool bCreateScanCopy = DornenoGlobal.ConvertNullToBool(DisplayContext["CreateScanCopy"]);
        DateTime itemDeleteDate = DateTime.Now;
        for (int i = 0; i < sScanKeysAndOutputFiles.Length; i++)
        {
          try
          {
            WriteProgressToCallback(i + 1, sScanKeysAndOutputFiles.Length);
            if (sScanKeysAndOutputFiles[i].Length >= 2)
            {
              string sScanKey = sScanKeysAndOutputFiles[i][0], sOutputFile = sScanKeysAndOutputFiles[i][1];
              Dorneno.GaltaNia.IGaltaNiaScan diScan =
                Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sScanKey, Application, "SCAN") as Dorneno.GaltaNia.IGaltaNiaScan;
              string sOutputDirectory = System.IO.Path.GetDirectoryName(sOutputFile);
              // The output folder is checked only when it differs from the previous entry's
              // folder, so runs of files into one folder check it once.
              if (String.Compare(sPrevDirectory, sOutputDirectory) != 0)
              {
                //CREEER TARGET DIRECTORY
                if (!System.IO.DornenoFso.DirectoryExists(sOutputDirectory))
                {
                  System.IO.DornenoFso.CreateDirectory(sOutputDirectory);
                }
                sPrevDirectory = sOutputDirectory;
              }

              string sTempOutputFile = System.IO.EvtaDorFile.GetTempFileName(Application.Config.TempPath);

              string sParentKey = diScan.ParentItem;

              bool bOk = false;
              if (Application.Config.DatabaseFileStorageEnabled)
              {
                bOk = (diScan.DatabaseScanPage.DBinary.WriteToDisk(sTempOutputFile));
              }
              else
              {
                bOk = diScan.ExtractTiff(sTempOutputFile);
              }

              if (bOk)
              {
                // The scan item is deleted before the extracted file is moved to its output path,
                // unless CreateScanCopy asks for a copy.
                if (!bCreateScanCopy)
                  diScan.DeleteItem(itemDeleteDate);
              }
              else
              {
                System.Diagnostics.Trace.WriteLine("Could not extract tiff file or write database scan page to disk for " + sScanKey);
                return false;
              }

              System.IO.DornenoFso.MoveFile(sTempOutputFile, sOutputFile);

              // When the scan's parent has no scans left, the parent blob is deleted: this item
              // itself if the keys match case-insensitively, otherwise the blob loaded by key.
              if (Application.Item.CountChildren(sParentKey, "SCAN", false) == 0)
              {
                if (String.Compare(sParentKey, ItemKey, true) == 0)
                {
                  DeleteItem(itemDeleteDate);
                }
                else
                {
                  Dorneno.GaltaNia.IGaltaNiaBlob diParentBlob =
                    Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, Application,
                      BLOB) as Dorneno.GaltaNia.IGaltaNiaBlob;
                  if (diParentBlob != null)
                  {
                    diParentBlob.DeleteItem(itemDeleteDate);
                  }
                }
              }
            }
          }
          catch (Exception ex)
          {
            System.Diagnostics.Trace.WriteLine(ex);
          }
        }
        return true;
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return false;

    }

    /// <summary>
    /// Writes the file to sOutputFile and deletes this item only after the output exists with a
    /// non-zero length. Any earlier failure returns false and keeps the item. Database storage goes
    /// through a temp file; disk storage moves the file when DeleteFiles or bNodeDrop is set and
    /// copies it otherwise.
    /// </summary>
    public bool UnlinkFile(string sOutputFile, bool bNodeDrop)
    {
      bool bSuccess = false;
      try
      {
        if (Application.Config.DatabaseFileStorageEnabled)
        {
          string sTempOutputFile = System.IO.EvtaDorFile.GetTempFileName(Application.Config.TempPath);
          if (!DatabaseBlob.WriteDefaultToDisk(sTempOutputFile))
          {
            return false;
          }

          if (FileExistsWithLength(sTempOutputFile))
          {
            System.IO.DornenoFso.MoveFile(sTempOutputFile, sOutputFile);
          }
          else
          {
            System.Diagnostics.Trace.WriteLine("TempFile was lost, UnlinkFile aborted", "ERROR");
            return false;
          }

          if (!FileExistsWithLength(sOutputFile))
          {
            return false;
          }

          bSuccess = true;
        }
        else
        {
          if (FileExistsWithLength(FileName))
          {
            if (Application.Config.DeleteFiles || bNodeDrop)
            {
              System.IO.DornenoFso.MoveFile(FileName, sOutputFile);
            }
            else
            {
              System.IO.DornenoFso.CopyFile(FileName, sOutputFile);
            }
          }
          else
          {
            System.Diagnostics.Trace.WriteLine(
              string.Format("File {0} not found on disk, UnlinkFile aborted", FileName), "ERROR");
            return false;
          }

          if (!FileExistsWithLength(sOutputFile))
          {
            return false;
          }

          bSuccess = true;
        }

        if (bSuccess)
        {
          DeleteItem(DateTime.Now);
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
        bSuccess = false;
      }
      return bSuccess;
    }

    /// <summary>
    /// Returns false, with an ERROR trace, for a missing file and for a zero-length file alike.
    /// </summary>
    private bool FileExistsWithLength(string sFilePath)
    {
      System.IO.FileInfo fiOutputFile = new FileInfo(sFilePath);
      if (!fiOutputFile.Exists)
      {
        Trace.WriteLine("File was not created: " + sFilePath, "ERROR");
        return false;
      }

      if (fiOutputFile.Length <= 0)
      {
        Trace.WriteLine("File is empty: " + sFilePath, "ERROR");
        return false;
      }
      return true;
    }

    public bool MoveScans(string[] sScanKeys)
    {
      return MoveScans(sScanKeys, string.Empty);
    }

    /// <summary>
    /// Scans can only be moved into a blob whose original file is a scan; the move itself is
    /// delegated to MoveChildItems with type SCAN.
    /// </summary>
    public bool MoveScans(string[] sScanKeys, string sInsertAfterScanKey)
    {
      try
      {
        if (OriginalFileIsScan)
          return MoveChildItems(sScanKeys, sInsertAfterScanKey, "SCAN");
        else
          System.Diagnostics.Trace.WriteLine("Scans cannot be moved to a BLOB item that is not a scan");
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
      return false;
    }

    // 7.60.x Ondersteuning symbolic blobs

    public override string CheckedOutBy
    {
      // A symbolic blob with a target reports the target's checkout. Otherwise the parent's
      // checkout user, read through the expiring cache, is stored in m_sCheckOutUser. An empty
      // string is stored too, so a missing parent is not queried again.
      get
      {
        if (IsSymbolicBlob && (TargetBlob != null))
        {
          return TargetBlob.CheckedOutBy;
        }
        else
        {
          string sUserName = string.Empty;
          if (m_sCheckOutUser != null)
          {
            sUserName = m_sCheckOutUser;
          }
          else
          {
            Dorneno.GaltaNia.IGaltaNia parent = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(ParentItem, Application, null) as Dorneno.GaltaNia.IGaltaNia;
            if ((parent != null) && (parent.Exists))
              sUserName = parent.CheckedOutBy;

            m_sCheckOutUser = sUserName;
          }
          return sUserName;
        }
      }
    }

    /// <summary>
    /// Blobs linked as SYMLINK take over as target, and this file is then kept. For scans, every
    /// page must be destroyed first, and the first failure aborts with false. The file is deleted
    /// only if it is not kept, the blob is not symbolic and, for non-scans, the file has no
    /// multiple references. base.DestroyItem runs last.
    /// </summary>
    public override bool DestroyItem()
    {
      try
      {
        string[] slLinkKeys = GetRelItemKeys(BLOB, "SYMLINK", true);
        bool bDoNotDestroyFile = false;
        if (slLinkKeys != null && slLinkKeys.Length > 0)
        {
          bDoNotDestroyFile = true;
          MakeSymLinkAsTargetBlob(slLinkKeys);
        }

        if (OriginalFileIsScan)
        {
          // First destroy the scan pages
          Dorneno.GaltaNia.IGaltaNiaScan[] adiScanPages = GetScanPages(false);
          if (adiScanPages != null)
          {
            foreach (Dorneno.GaltaNia.IGaltaNiaScan diScanPage in adiScanPages)
            {
              // When a page cannot be destroyed this will prevent this blob item from being destroyed
              if (!diScanPage.DestroyItem())
              {
                System.Diagnostics.Trace.WriteLine(
                  string.Format(
                    "BLOB {0} will not be destroyed because scan page {1} could not be destroyed.", ItemKey,
                    diScanPage.ItemKey), "WARNING");
                return false;
              }
            }
          }

          string sFile = GetFileName();
          if (System.IO.DornenoFso.FileExists(sFile) && !bDoNotDestroyFile && !IsSymbolicBlob)
            System.IO.DornenoFso.DeleteFile(sFile);
        }
        else
        {
          string sFile = GetFileName();
          if (System.IO.DornenoFso.FileExists(sFile) && !bDoNotDestroyFile && !IsSymbolicBlob && !MultipleFileReferences())
          {
            System.IO.DornenoFso.DeleteFile(sFile);

            // Delete files belonging to FileVersion
            string curVer = GetFileVersionName();
            if (curVer.Length > 0)
            {
              // The whole folder holding the current version file is deleted, not just that file.
              curVer = Path.GetDirectoryName(curVer);
              if (System.IO.DornenoFso.DirectoryExists(curVer))
              {
                System.IO.DornenoFso.DeleteDirectory(curVer);
              }
            }
          }
        }
        return base.DestroyItem();
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return false;
    }


    #endregion Public Methods
  }
}
