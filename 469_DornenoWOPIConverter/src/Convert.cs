/*
 * Converts a blob's .doc or .xls file into .docx or .xlsx with the Aspose libraries, then records
 * the swap in the blob's item row so the old file stays beside the new one as a backup.
 * ConvertBlob picks a path through GetConversionType. Each conversion path writes a lock file next
 * to the local file, converts, and ends in CommitConversionResult or CommitConversionFailure, and
 * both of those delete the lock. A caller that finds the lock waits in WaitForConversionResult
 * instead of converting again. The static helpers BackupIsOlder, Reverted and Failed read the same
 * backup column, RestoreBlob swaps the names back, and RecalcExcelReport recalculates a workbook
 * into a chosen format.
 */
using Aspose.Cells;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Rendering;
using Aspose.Words.Saving;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using Document = Aspose.Words.Document;
using DocSaveOptions = Aspose.Words.Saving.DocSaveOptions;
using OoxmlSaveOptions = Aspose.Words.Saving.OoxmlSaveOptions;
using ImageSaveOptions = Aspose.Words.Saving.ImageSaveOptions;
using SaveFormat = Aspose.Cells.SaveFormat;
using Settings = DocumentFormat.OpenXml.Wordprocessing.Settings;

namespace Dorneno.WOPI.Converter
{
    /// <summary>
    /// Each instance works on one blob. Dispose it after use: Dispose deletes any temporary copy
    /// made by LocalFileName and clears the blob reference.
    /// </summary>
    public class Convert: IDisposable
    {
        /// <summary>
        /// The blob being converted; its ItemDataRow, FileName and Application configuration drive
        /// every instance method. Dispose sets it to null.
        /// </summary>
        private IGaltaNiaBlob m_dib;
        /// <summary>
        /// Name reported to the caller after a conversion, wait or restore. It is usually a bare
        /// file name, but ConvertRtf stores the full local path. CommitConversionResult also
        /// compares it with LocalFileName to decide whether the item fields must change.
        /// </summary>
        private string m_sNewFileName;
        /// <summary>
        /// Number of one-second polls WaitForConversionResult makes, so a waiting caller gives up
        /// after about 60 seconds.
        /// </summary>
        private const int WAITSECONDS = 60;

        /// <summary>
        /// Suffix appended to the full local path to form the lock file; for example, "report.doc"
        /// gives "report.doc.~wcvt".
        /// </summary>
        const string CVLOCKEXT = ".~wcvt";
        const string DOCX = ".docx";
        const string XLSX = ".xlsx";
        const string DOC = ".doc";
        const string XLS = ".xls";

        /// <summary>
        /// Item-row column holding the current file name; it is written on commit and on restore.
        /// </summary>
        const string FILENAMEFIELD = "SUBJECT2";
        /// <summary>
        /// Item-row column holding the name of the file kept beside the current one, or the failure
        /// marker. After a conversion this is the pre-conversion file; after a restore it is the
        /// converted file.
        /// </summary>
        const string BACKUPFILENAMEFIELD = "TEXT6";
        /// <summary>
        /// Marker that CommitConversionFailure writes into the backup column and that Failed
        /// matches case-insensitively.
        /// </summary>
        const string WOPICONVERSIONFAILED = "WOPIConversionFailed";

        /// <summary>
        /// Last path resolved by LocalFileName; Dispose uses it to find a temporary copy to delete.
        /// </summary>
        string m_sLocalFilePath;

        public Convert (IGaltaNiaBlob dib)
        {
            m_dib = dib;
        }

        /// <summary>
        /// Runs once before the type is first used and loads both library licenses from the same
        /// resource property, fetching a fresh stream for each. A failure is only traced, so the
        /// type still loads and the conversions still run.
        /// </summary>
        static Convert()
        {
            try
            {
                Trace.WriteLine("Setting Aspose.Words.License");
                Aspose.Words.License asposeWordsLicense = new Aspose.Words.License();
                using (Stream stream = DornenoAspose.LicResourceStream)
                    asposeWordsLicense.SetLicense(stream);

                Trace.WriteLine("Setting Aspose.Cells.License");
                Aspose.Cells.License asposeCellsLicense = new Aspose.Cells.License();
                using (Stream stream = DornenoAspose.LicResourceStream)
                    asposeCellsLicense.SetLicense(stream);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        public string NewFileName
        {
            get { return m_sNewFileName; }
        }

        private string LocalFileName
        {
            get
            {
                // The path is resolved again on every read rather than cached, so changes to
                // FileName or to the configuration are picked up. The result is also kept in
                // m_sLocalFilePath for Dispose.
                m_sLocalFilePath = m_dib.FileName;
                if (m_dib.Application.Config.DatabaseFileStorageEnabled) 
                {
                    // With database storage, the file is used from the temp folder under its own
                    // name; for example, "D:\store\report.doc" becomes TempPath plus "report.doc".
                    // The copy is written only when it is missing, so later reads reuse it.
                    m_sLocalFilePath = Path.Combine(m_dib.Application.Config.TempPath, Path.GetFileName(m_sLocalFilePath));
                    if (!File.Exists(m_sLocalFilePath))
                        m_dib.DatabaseBlob.WriteDefaultToDisk(m_sLocalFilePath);
                }
                return m_sLocalFilePath;
            }
        }

        /// <summary>
        /// Returns the Word or Excel result directly. For files that are already converted or
        /// already in the new format, it reports NotNeeded and puts the current name in
        /// NewFileName.
        /// </summary>
        public Result ConvertBlob()
        {
            try
            {
                switch (GetConversionType(m_dib))
                {
                    case ConversionType.Word:
                        return ConvertWord();

                    case ConversionType.Excel:
                        return ConvertExcel();

                    case ConversionType.NotSupported:
                        return Result.NotSupported;

                    case ConversionType.NotNeeded:
                    case ConversionType.Converted:
                        m_sNewFileName = Path.GetFileName(LocalFileName);
                        return Result.NotNeeded;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            // Reached when an exception escapes the switch or the type matches none of its cases;
            // it clears any lock this instance may have left.
            RemoveLockFile();
            return Result.Failed;
        }

        /// <summary>
        /// Classifies the blob by its extension, case-insensitively. .doc is Word and .xls is
        /// Excel. .docx and .xlsx are Converted when the backup column names an existing .doc or
        /// .xls in FileName's folder, and NotNeeded otherwise. Any other extension, or an exception
        /// such as a missing extension, gives NotSupported.
        /// </summary>
        public static ConversionType GetConversionType (IGaltaNiaBlob dib)
        {
            try
            {
                switch (dib.Extension.ToLower())
                {
                    case DOC:
                        return ConversionType.Word;

                    case XLS:
                        return ConversionType.Excel;

                    case DOCX:
                    case XLSX:
                        string sBackupFile = DornenoGlobal.ConvertNullAndTrim (dib.ItemDataRow[BACKUPFILENAMEFIELD]);
                        // The length test needs at least one character before a four-character
                        // extension: "a.doc" passes, while ".doc" or an empty value falls through
                        // to NotNeeded.
                        if (sBackupFile.Length > 4)
                        {
                            string sExt = Path.GetExtension (sBackupFile).ToLower();
                            if (sExt == DOC || sExt == XLS)
                            {
                                sBackupFile = Path.Combine (Path.GetDirectoryName (dib.FileName), sBackupFile);
                                if (File.Exists (sBackupFile))
                                    return ConversionType.Converted;
                            }
                        }
                        return ConversionType.NotNeeded;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return ConversionType.NotSupported;
        }

        /// <summary>
        /// Handles a file that holds RTF under its stored name. The file is renamed to .rtf and
        /// saved again under the original name with DocSaveOptions, so the stored name does not
        /// change. The lock file records the original path as the output.
        /// </summary>
        public Result ConvertRtf()
        {
            try
            {
                if (!DornenoGlobal.IsRtf(LocalFileName))
                    return Result.NotNeeded;

                // Another caller holds the lock, so this waits for that result instead of
                // converting the same file twice.
                if (Converting())
                    return WaitForConversionResult();

                string sTmpFile = LocalFileName;
                if (!WriteConversionLockFile(sTmpFile))
                    return Result.Failed;

                string sRtfFile = Path.ChangeExtension (sTmpFile, ".rtf");
                // Because this value equals LocalFileName, CommitConversionResult sees no name
                // change and leaves the item fields untouched. NewFileName then holds the full
                // path.
                m_sNewFileName = sTmpFile;       // fail-safe

                // If an .rtf of the same name already exists, the rename cannot take place. The
                // lock written above is removed before this return is taken.
                if (File.Exists(sRtfFile))      // just for safety
                {
                    RemoveLockFile();
                    return Result.Failed;
                }

                // For example, "C:\files\memo.doc" becomes "C:\files\memo.rtf", which frees the
                // original name for the output.
                File.Move(sTmpFile, sRtfFile);

                Stopwatch sw = new Stopwatch();
                sw.Start();

                try
                {
                    Document doc = new Document(sRtfFile);
                    DocSaveOptions saveOptions = new DocSaveOptions();
                    doc.Save(sTmpFile, saveOptions);
                }
                catch
                {
                    // Undoes a failed conversion: any partial output is dropped and the RTF is
                    // renamed back, so the stored file is unchanged. The exception is then
                    // rethrown so the outer handler records the failure.
                    if (File.Exists(sTmpFile))
                        File.Delete(sTmpFile);
                    File.Move(sRtfFile, sTmpFile);
                    throw;
                }

                Result result = CommitConversionResult(sTmpFile);
                // The RTF copy is deleted only after a successful commit; on failure it stays
                // beside the file.
                if (result == Result.Succeeded && File.Exists(sRtfFile))
                    DornenoFSO.DeleteFile(sRtfFile);

                sw.Stop();
                Trace.WriteLine(string.Format("{0} in {1} ms: {2}", result, sw.ElapsedMilliseconds, LocalFileName));
                return result;
            }
            catch(Exception ex)
            {
                Trace.Write(ex);
            }
            // Reached only after an exception; it marks the blob as failed and removes the lock.
            return CommitConversionFailure();
        }

        /// <summary>
        /// Converts .doc to .docx in two stages. First, Aspose.Words loads the file, strips macros,
        /// flattens cropped images and saves with Strict compliance. Then the Open XML SDK reopens
        /// the output to rewrite its compatibility settings, remove ActiveX, WMF and hidden
        /// content, and mark the package as a plain document.
        /// </summary>
        private Result ConvertWord()
        {
            try
            {
                if (Converting())
                    return WaitForConversionResult();

                // For example, "memo.doc" gives "memo.docx"; if that file exists,
                // DornenoGlobal.CorrectTargetFile supplies another name. The lock records
                // whichever name is used.
                string sOutputFile = GetOutputFileName(DOCX);
                if (!WriteConversionLockFile(sOutputFile))
                    return Result.Failed;

                Stopwatch sw = new Stopwatch();
                sw.Start();


                Document doc = new Document(LocalFileName);
                if (doc.HasMacros)
                    doc.RemoveMacros();

                CropAllShapes(doc);

                OoxmlSaveOptions options = new OoxmlSaveOptions();
                options.Compliance = OoxmlCompliance.Iso29500_2008_Strict;
                try
                {
                    doc.Save(sOutputFile, options);
                }
                catch
                {
                    doc.RemoveMacros();
                    doc.Save(sOutputFile, options);
                }

                // If no output file appears, post-processing is skipped, and
                // CommitConversionResult returns Failed without setting the failure marker.
                if (File.Exists(sOutputFile))
                {
                    using (WordprocessingDocument wordDocument = WordprocessingDocument.Open(sOutputFile, true))
                    {
                        // Builds a new compatibility block with the mode value and four flags. Any
                        // existing block is removed before this one is appended, so the settings
                        // hold exactly one.
                        Compatibility compatibility = new Compatibility(
                            new CompatibilitySetting { Name = CompatSettingNameValues.CompatibilityMode, Val = "15", Uri = "http://schemas.microsoft.com/office/word" });
                        compatibility.AppendChild(new CompatibilitySetting { Name = CompatSettingNameValues.OverrideTableStyleFontSizeAndJustification, Val = "1", Uri = "http://schemas.microsoft.com/office/word" });
                        compatibility.AppendChild(new CompatibilitySetting { Name = CompatSettingNameValues.EnableOpenTypeFeatures, Val = "1", Uri = "http://schemas.microsoft.com/office/word" });
                        compatibility.AppendChild(new CompatibilitySetting { Name = CompatSettingNameValues.DoNotFlipMirrorIndents, Val = "1", Uri = "http://schemas.microsoft.com/office/word" });
                        compatibility.AppendChild(new CompatibilitySetting { Name = CompatSettingNameValues.DifferentiateMultirowTableHeaders, Val = "1", Uri = "http://schemas.microsoft.com/office/word" });
                        DocumentSettingsPart settingsPart = wordDocument.MainDocumentPart.DocumentSettingsPart;
                        // A settings part or settings root is created when absent, so documents
                        // saved without settings still receive the block.
                        if (settingsPart == null)
                            settingsPart = wordDocument.MainDocumentPart.AddNewPart<DocumentSettingsPart>();
                        if (settingsPart.Settings == null)
                            settingsPart.Settings = new Settings(compatibility);
                        else
                        {
                            Compatibility existingCompatibility = settingsPart.Settings.GetFirstChild<Compatibility>();
                            if (existingCompatibility != null)
                                settingsPart.Settings.RemoveChild(existingCompatibility);
                            settingsPart.Settings.AppendChild(compatibility);
                        }
                        settingsPart.Settings.Save();

                        // Runs after the settings are saved and before the type change. Its own
                        // errors are traced and do not stop the commit.
                        RemoveHiddenText(wordDocument.MainDocumentPart);

                        // Sets the package content type to a macro-free document, matching the
                        // .docx extension once macros are gone.
                        wordDocument.ChangeDocumentType(WordprocessingDocumentType.Document);
                        wordDocument.MainDocumentPart.Document.Save();
                    }
                }

                Result result = CommitConversionResult(sOutputFile);
                sw.Stop();
                Trace.WriteLine(string.Format("{0} in {1} ms: {2}", result, sw.ElapsedMilliseconds, LocalFileName));
                return result;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return CommitConversionFailure();
        }

        /// <summary>
        /// Replaces each cropped picture with a rendering of the shape as displayed, then resets
        /// the crop values to zero, so the picture looks the same without crop settings. Errors on
        /// one shape are traced and the loop moves on. The return value tells whether any shape
        /// changed.
        /// </summary>
        private bool CropAllShapes(Document doc)
        {
            bool shapesFixed = false;

            try
            {
                // The true argument collects shapes at any depth below the document, not only its
                // direct children.
                NodeCollection c = doc.GetChildNodes(NodeType.Shape, true);

                foreach (Shape shape in c)
                {
                    if (shape.HasImage)
                    {
                        ImageData id = shape.ImageData;
                        if (id != null && (id.CropLeft > 0 || id.CropRight > 0 || id.CropTop > 0 || id.CropBottom > 0))
                        {
                            try
                            {
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    ((ShapeBase)shape).GetShapeRenderer().Save(ms, new ImageSaveOptions(ToSaveFormat(id.ImageType)));
                                    // Rewinds the stream so SetImage reads the rendered bytes from
                                    // the start.
                                    ms.Seek(0, SeekOrigin.Begin);
                                    id.SetImage(ms);
                                    id.CropLeft = 0;
                                    id.CropRight = 0;
                                    id.CropTop = 0;
                                    id.CropBottom = 0;
                                    shapesFixed = true;
                                    Thread.Sleep(1);
                                }
                            }
                            catch (Exception exSv)
                            {
                                Trace.Write(exSv);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return shapesFixed;
        }

        /// <summary>
        /// Bmp, Jpeg and Emf images keep the matching save format; every other type, such as Wmf or
        /// Png, is rendered as Png.
        /// </summary>
        private Aspose.Words.SaveFormat ToSaveFormat(ImageType it)
        {
            Aspose.Words.SaveFormat sf = Aspose.Words.SaveFormat.Png;
            switch (it)
            {
                case ImageType.Bmp:
                    sf = Aspose.Words.SaveFormat.Bmp;
                    break;

                case ImageType.Jpeg:
                    sf = Aspose.Words.SaveFormat.Jpeg;
                    break;

                case ImageType.Emf:
                    sf = Aspose.Words.SaveFormat.Emf;
                    break;
            }
            return sf;
        }

        /// <summary>
        /// Strips content from the main part in three steps. It deletes ActiveX persistence parts
        /// and .wmf image parts while noting their relationship ids. It then removes hidden-text
        /// elements and any picture or control elements that still point at those ids. Finally it
        /// swaps one east-Asian font attribute. The XML is written back only when something
        /// changed, and an exception is traced and stops the remaining steps.
        /// </summary>
        private void RemoveHiddenText(MainDocumentPart mainDocumentPart)
        {
            try
            {
                List<OpenXmlPart> toBeDeletedParts = new List<OpenXmlPart>();
                List<string> activeXIds = new List<string>();
                List<string> vmlIds = new List<string>();
                foreach (EmbeddedControlPersistencePart ecpp in mainDocumentPart.EmbeddedControlPersistenceParts)
                {
                    // Only parts stored under /word/activeX/ are treated as ActiveX controls;
                    // other embedded control parts are kept.
                    if (ecpp.Uri.OriginalString.StartsWith("/word/activeX/", StringComparison.InvariantCultureIgnoreCase))
                    {
                        toBeDeletedParts.Add(ecpp);
                        // A failed id lookup is ignored: the part is still deleted, but no markup
                        // is searched for it.
                        try
                        {
                            activeXIds.Add(mainDocumentPart.GetIdOfPart(ecpp));
                        }
                        catch
                        {
                        }
                    }
                }
                foreach (ImagePart ip in mainDocumentPart.ImageParts)
                {
                    if (ip.Uri.OriginalString.EndsWith(".wmf", StringComparison.InvariantCultureIgnoreCase))
                    {
                        toBeDeletedParts.Add(ip);
                        try
                        {
                            vmlIds.Add(mainDocumentPart.GetIdOfPart(ip));
                        }
                        catch
                        {
                        }
                    }
                }
                // Deletion happens after both loops, so the part collections are not changed while
                // they are enumerated.
                foreach (OpenXmlPart part in toBeDeletedParts)
                {
                    mainDocumentPart.DeletePart(part);
                }

                // open xml for the document and remove all hidden xml
                XmlDocument docPart = new XmlDocument();
                using (Stream stream = mainDocumentPart.GetStream())
                    docPart.Load(stream);
                XmlNamespaceManager namespaces = DbXml.GetNameSpaces(docPart.DocumentElement);

                bool bDirty = false;

                const string xmlVanish = "local-name()='vanish'";
                // local-name() makes the match independent of namespace prefixes, so any element
                // named vanish is found.
                XmlNodeList xnlVanish = docPart.SelectNodes("//*[" + xmlVanish + "]", namespaces);
                if (xnlVanish.Count > 0)
                {
                    foreach (XmlNode n in xnlVanish)
                    {
                        // Whatever the variable names suggest, the code removes the vanish
                        // element's grandparent from that grandparent's parent. For
                        // w:r/w:rPr/w:vanish that takes the whole run out of its paragraph, and
                        // the paragraph is dropped as well if it is left empty.
                        XmlNode rPr = n.ParentNode.ParentNode;
                        XmlNode run = rPr.ParentNode;
                        run.RemoveChild(rPr);
                        if (!run.HasChildNodes)
                        {
                            XmlNode pr = run.ParentNode;
                            pr.RemoveChild(run);
                        }
                    }
                    bDirty = true;
                }

                foreach (string strVmlId in vmlIds)
                {
                    const string xmlPict = "local-name()='pict'";
                    const string xmlShape = "local-name()='shape'";
                    const string xmlImagedata = "local-name()='imagedata'";
                    // Matches a pict element with a shape child whose imagedata child has an
                    // attribute named id containing the deleted part's id, and removes the whole
                    // picture.
                    XmlNodeList pictures = docPart.SelectNodes("//*[" + xmlPict + "][*[" + xmlShape + "][*[" + xmlImagedata + "][contains(@*[local-name()='id'],'" + strVmlId + "')]]]", namespaces);
                    foreach (XmlNode picture in pictures)
                    {
                        picture.ParentNode.RemoveChild(picture);
                        bDirty = true;
                    }
                }

                foreach (string strActiveXId in activeXIds)
                {
                    const string xmlControl = "local-name()='control'";
                    XmlNodeList controls = docPart.SelectNodes("//*[" + xmlControl + "][contains(@*[local-name()='id'],'" + strActiveXId + "')]", namespaces);
                    foreach (XmlNode control in controls)
                    {
                        // The control's parent is removed from its own parent, taking the wrapper
                        // around the control with it.
                        XmlNode alternateContent = control.ParentNode;
                        XmlNode run = alternateContent.ParentNode;
                        run.RemoveChild(alternateContent);
                        bDirty = true;
                    }
                }

                // A plain text replace on the serialized XML turns every w:eastAsia="Times New
                // Roman" attribute into w:hint="default". The XML is then reparsed so the later
                // save writes the edited text.
                if (docPart.OuterXml.IndexOf("w:eastAsia=\"Times New Roman\"") > 0)
                {
                    bDirty = true;
                    StringBuilder sb = new StringBuilder(docPart.OuterXml);
                    sb.Replace("w:eastAsia=\"Times New Roman\"", "w:hint=\"default\"");
                    docPart.LoadXml(sb.ToString());
                }

                // FileMode.Create overwrites the part stream, so the saved XML replaces the old
                // content instead of being appended to it.
                if (bDirty)
                    using (Stream stream = mainDocumentPart.GetStream(FileMode.Create, FileAccess.Write))
                        docPart.Save(stream);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Follows the same lock and commit steps as ConvertWord, with Aspose.Cells loading the
        /// .xls, removing macros and saving it as .xlsx.
        /// </summary>
        private Result ConvertExcel()
        {
            try
            {
                if (Converting())
                    return WaitForConversionResult();

                string sOutputFile = GetOutputFileName(XLSX);
                if (!WriteConversionLockFile(sOutputFile))
                    return Result.Failed;

                Stopwatch sw = new Stopwatch();
                sw.Start();

                using (Workbook wb = new Workbook(LocalFileName))
                {
                    if (wb.HasMacro)
                        wb.RemoveMacro();
                    wb.Save(sOutputFile, SaveFormat.Xlsx);
                }

                Result result = CommitConversionResult(sOutputFile);
                sw.Stop();
                Trace.WriteLine(string.Format("{0} in {1} ms: {2}", result, sw.ElapsedMilliseconds, LocalFileName));
                return result;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return CommitConversionFailure();
        }

        /// <summary>
        /// Recalculates all formulas of a report workbook and saves it in the format named by the
        /// output extension. It uses no lock and touches no blob, and a missing report file returns
        /// Failed.
        /// </summary>
        public static Result RecalcExcelReport(string sReportFile, string sOutputFile)
        {
            try
            {
                if (File.Exists(sReportFile))
                {
                    Stopwatch sw = new Stopwatch();
                    sw.Start();

                    // An old output is deleted first, so the File.Exists check after saving
                    // reflects this save.
                    if (File.Exists(sOutputFile))
                        DornenoFSO.DeleteFile(sOutputFile);

                    using (Workbook wb = new Workbook(sReportFile))
                    {
                        CalculationOptions calcOptions = new CalculationOptions();
                        // Formula errors do not abort the calculation, and Decimal precision is
                        // requested for the results.
                        calcOptions.IgnoreError = true;
                        calcOptions.PrecisionStrategy = CalculationPrecisionStrategy.Decimal;
                        wb.CalculateFormula(calcOptions);

                        SaveFormat sf = DetermineExcelSaveFormat(sOutputFile);

                        // Macros are removed only for .xlsx output; other formats such as .xlsm
                        // keep them.
                        if (sf == SaveFormat.Xlsx && wb.HasMacro)
                                wb.RemoveMacro();

                        if (sf == SaveFormat.Html)
                        {
                            // Remove some invisible hidden worksheets, because the client side java script generates overlapping Iframe errors
                            for (int i = wb.Worksheets.Count-1; i >= 0; i--)
                                if (!wb.Worksheets[i].IsVisible)
                                    wb.Worksheets.RemoveAt(i);
                        }

                        wb.Save(sOutputFile, sf);
                    }
                    Result result = File.Exists(sOutputFile) ? Result.Succeeded : Result.Failed;
                    sw.Stop();
                    Trace.WriteLine(string.Format("{0} in {1} ms: {2}", result, sw.ElapsedMilliseconds, sReportFile));
                    return result;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return Result.Failed;
        }

        /// <summary>
        /// Maps the output extension, case-insensitively, to a save format; for example, ".PDF"
        /// gives Pdf and ".htm" gives Html. Any other extension, including ".xlsx" and ".csv",
        /// falls back to Xlsx.
        /// </summary>
        private static SaveFormat DetermineExcelSaveFormat(string sOutputFile)
        {
            try
            {
                switch (Path.GetExtension(sOutputFile).ToLower())
                {
                    case ".pdf":
                        return SaveFormat.Pdf;

                    case ".htm":
                    case ".html":
                        return SaveFormat.Html;

                    case XLS:
                        return SaveFormat.Excel97To2003;

                    case ".xlsb":
                        return SaveFormat.Xlsb;

                    case ".xlsm":
                        return SaveFormat.Xlsm;

                    case ".mht":
                    case ".mhtml":
                        return SaveFormat.MHtml;

                    case ".xps":
                        return SaveFormat.Xps;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return SaveFormat.Xlsx;
        }

        /// <summary>
        /// Finishes a conversion. It deletes the lock first so waiting callers see completion. If
        /// the output exists, it updates the item row, database blob, version file and audit, then
        /// returns Succeeded. A missing output or an exception gives Failed without writing the
        /// failure marker.
        /// </summary>
        private Result CommitConversionResult(string sOutputFile)
        {
            try
            {
                RemoveLockFile();
                if (File.Exists(sOutputFile))
                {
                    // In the Word and Excel paths, m_sNewFileName is still null or holds a name
                    // from an earlier call, so the compare differs. After ConvertRtf it equals
                    // LocalFileName and the block is skipped.
                    if (string.Compare(m_sNewFileName, LocalFileName, true) != 0)  // if the converted file name differs from the stored file name (case insensitive compare, since the fscommission could be changed too)
                    {                                                              // store the converted file in the database and adjust the _filename and _backupfilename fields
                        DateTime dt = File.GetLastWriteTimeUtc(LocalFileName);
                        // The output gets a write time two seconds before the original's; for
                        // example, an original at 10:00:00 gives the output 09:59:58.
                        // BackupIsOlder therefore stays false until the converted file is saved
                        // with a newer time.
                        File.SetLastWriteTimeUtc(sOutputFile, dt.AddSeconds(-2));
                        m_dib.ItemDataRow[BACKUPFILENAMEFIELD] = Path.GetFileName(LocalFileName);
                        m_sNewFileName = Path.GetFileName(sOutputFile);
                        m_dib.ItemDataRow[FILENAMEFIELD] = m_sNewFileName;
                        m_dib.DisableUpdateLinkedMathMacros = true;
                        m_dib.DisableMathMacros = true;
                        m_dib.Commit();
                    }
                    // With database storage, the converted local file is read back into the blob's
                    // default storage.
                    if (m_dib.Application.Config.DatabaseFileStorageEnabled)
                        m_dib.DatabaseBlob.ReadFromDiskToDefault(sOutputFile);
                    if (m_dib.UseVersionManagement)
                        m_dib.CreateFirstVersionFile(null);

                    // get logging audit info
                    string strPath, strComputer, strUserId;
                    int nApplication;
                    // Only strPath is used from this lookup; it feeds the MODIFY audit entry.
                    DornenoDC.GetFileInfoFromBlobKey(m_dib.ItemKey, m_dib.Application, out strPath, out strUserId, out strComputer, out nApplication);
                    // add audit
                    m_dib.Application.Audit.Data.AddModifyFileAudit(strPath, "MODIFY", m_dib.ItemKey, m_dib.ParentItem);

                    return Result.Succeeded;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return Result.Failed;
        }

        /// <summary>
        /// Records the failure by writing the marker into the backup column and committing. The
        /// lock is removed first, and the result is Failed whether or not the commit works.
        /// </summary>
        private Result CommitConversionFailure()
        {
            try
            {
                RemoveLockFile();
                m_dib.ItemDataRow[BACKUPFILENAMEFIELD] = WOPICONVERSIONFAILED;
                m_dib.DisableUpdateLinkedMathMacros = true;
                m_dib.DisableMathMacros = true;
                m_dib.Commit();
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return Result.Failed;
        }

        /// <summary>
        /// Errors deleting the lock are only traced. A lock left behind makes later callers wait
        /// the full WAITSECONDS and then fail.
        /// </summary>
        private void RemoveLockFile()
        {
            try
            {
                if (File.Exists(ConversionLockFile))
                    File.Delete(ConversionLockFile);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// The lock holds the output path in UTF-8 so a waiting caller can read which file to
        /// expect. If the write fails, this returns false and the caller returns Failed without
        /// converting.
        /// </summary>
        private bool WriteConversionLockFile (string sOutputFile)
        {
            try
            {
                File.WriteAllText(ConversionLockFile, sOutputFile, Encoding.UTF8);
                return true;
            }
            catch(Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        private string GetOutputFileName(string sNewExtension)
        {
            // Keeps the local folder and base name and changes only the extension.
            string sResult = Path.ChangeExtension(LocalFileName, sNewExtension);
            if (File.Exists(sResult))
                sResult = DornenoGlobal.CorrectTargetFile(Path.GetDirectoryName(sResult), Path.GetFileName(sResult), false);
            return sResult;
        }

        /// <summary>
        /// Reads the expected output path from the lock, then checks once a second for up to
        /// WAITSECONDS; when the lock disappears, it returns Succeeded if that file exists. If the
        /// lock vanishes before it is read, the read throws and Failed is returned. Failed is also
        /// returned after the last check if the lock is still present.
        /// </summary>
        private Result WaitForConversionResult()
        {
            try
            {
                string sConvertedFile = File.ReadAllText(ConversionLockFile);
                for (int i = 0; i < WAITSECONDS; i++)
                {
                    Thread.Sleep(1000);
                    if (!Converting())
                    {
                        m_sNewFileName = Path.GetFileName(sConvertedFile);
                        return File.Exists (sConvertedFile) ? Result.Succeeded : Result.Failed;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return Result.Failed;
        }

        private string ConversionLockFile
        {
            get
            {
                // Built from LocalFileName, so with database storage the lock lives in the temp
                // folder.
                return LocalFileName + CVLOCKEXT;
            }
        }

        private bool Converting()
        {
            return File.Exists(ConversionLockFile);
        }

        /// <summary>
        /// Deletes the temporary copy only with database storage, and only when its path differs,
        /// case-insensitively, from FileName; Dispose never removes the file at FileName itself.
        /// Afterwards m_dib is null, so any later method that reads it throws.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_dib.Application.Config.DatabaseFileStorageEnabled)
                {
                    if (   !string.IsNullOrEmpty(m_sLocalFilePath) 
                        && string.Compare (m_dib.FileName, m_sLocalFilePath, true) != 0)
                        DornenoFSO.DeleteFile(m_sLocalFilePath);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            m_dib = null;
        }

        /// <summary>
        /// True only when the backup column names an existing file in FileName's folder whose write
        /// time is strictly earlier than the current file's. A missing current file, an empty
        /// column or a missing backup gives false.
        /// </summary>
        public static bool BackupIsOlder (IGaltaNiaBlob dib)
        {
            try
            {
                if (dib.FileExists)
                {
                    string sBackupFile = DornenoGlobal.ConvertNullAndTrim (dib.ItemDataRow[BACKUPFILENAMEFIELD]);
                    if (sBackupFile.Length > 0)
                    {
                        sBackupFile = Path.Combine(Path.GetDirectoryName(dib.FileName), sBackupFile);
                        if (File.Exists(sBackupFile))
                            return File.GetLastWriteTimeUtc(sBackupFile) < File.GetLastWriteTimeUtc(dib.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// True when the backup column names an existing .docx or .xlsx beside the current file,
        /// which is the state RestoreBlob leaves after swapping the names back.
        /// </summary>
        public static bool Reverted (IGaltaNiaBlob dib)
        {
            try
            {
                if (dib.FileExists)
                {
                    string sBackupFile = DornenoGlobal.ConvertNullAndTrim(dib.ItemDataRow[BACKUPFILENAMEFIELD]);
                    if (sBackupFile.Length > 0)
                    {
                        sBackupFile = Path.Combine(Path.GetDirectoryName(dib.FileName), sBackupFile);
                        if (File.Exists(sBackupFile))
                        {
                            string sExt = Path.GetExtension(sBackupFile).ToLower();
                            if (sExt == DOCX || sExt == XLSX)
                                return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// The compare ignores case, so any casing of the marker counts; an exception gives false.
        /// </summary>
        public static bool Failed (IGaltaNiaBlob dib)
        {
            try
            {
                return string.Compare(DornenoGlobal.ConvertNullAndTrim (dib.ItemDataRow[BACKUPFILENAMEFIELD]), WOPICONVERSIONFAILED, true) == 0;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Swaps the current and backup names in the item row so the pre-conversion file becomes
        /// current again. For example, current "memo.docx" with backup "memo.doc" becomes current
        /// "memo.doc" with backup "memo.docx". NewFileName is set to the current name first and
        /// changes only when the swap is committed.
        /// </summary>
        public Result RestoreBlob()
        {
            try
            {
                if (m_dib.FileExists)
                {
                    m_sNewFileName = Path.GetFileName(LocalFileName);
                    ConversionType cType = GetConversionType(m_dib);
                    if (cType == ConversionType.Converted || cType == ConversionType.NotNeeded)
                    {
                        string sBackupFile = DornenoGlobal.ConvertNullAndTrim(m_dib.ItemDataRow[BACKUPFILENAMEFIELD]);
                        // An empty backup column returns NotNeeded. A named backup missing from
                        // the local folder, a Word, Excel or NotSupported type, or a missing
                        // current file returns Failed.
                        if (sBackupFile.Length > 0) 
                        {
                            if (File.Exists(Path.Combine(Path.GetDirectoryName(LocalFileName), sBackupFile)))
                            {
                                m_dib.ItemDataRow[BACKUPFILENAMEFIELD] = Path.GetFileName(LocalFileName);
                                m_dib.ItemDataRow[FILENAMEFIELD] = sBackupFile;
                                m_sNewFileName = sBackupFile;
                                m_dib.DisableUpdateLinkedMathMacros = true;
                                m_dib.DisableMathMacros = true;
                                m_dib.Commit();
                                return Result.Succeeded;
                            }
                        }
                        else
                            return Result.NotNeeded;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return Result.Failed;
        }
    }
}
