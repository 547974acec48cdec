using Dorneno.EldeTra.Interfaces;
using Dorneno.EvdaBex;
using Dorneno.MiraTix;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Dorneno.GaltaNias
{
  public class OGaltaNiaScan : OGaltaNia, GaltaNia.IGaltaNiaScan
  {
    private GaltaNia.IGaltaNiaBlob m_diParent;
    private IDbFileStorageConfig m_cfgDbFileStorage = null;    //for database scan page storage
    private IDbFileStorageScanPage m_dspDatabaseScanPage = null;


    public OGaltaNiaScan() : base()
    {
    }


    /// <summary>
    /// Constructor overloading.
    /// </summary>
    /// <param name="sItemKey">Item Key</param>
    /// <returns></returns>
    public OGaltaNiaScan(string sItemKey) : this(sItemKey, null)
    {
    }


    /// <summary>
    /// Constructor overloading.
    /// </summary>
    /// <param name="sItemKey">Item Key</param>
    /// <param name="app">Application</param>
    /// <returns></returns>
    public OGaltaNiaScan(string sItemKey, DornenoApp.App app) : base(sItemKey, app)
    {
    }


    /// <summary>
    /// Delete item (SCAN).
    /// </summary>
    /// <returns></returns>
    public virtual void DeleteItem()
    {
      // delete item
      string sTimeStamp = Application.DataConn.DateToSql(DateTime.Now, true);  // convert current date to sql
      this.DeleteItem(sTimeStamp);
    }


    /// <summary>
    /// Delete item (SCAN).
    /// </summary>
    /// <param name="sTimestamp">ItemDeleted Date in Sql format.</param>
    /// <returns></returns>
    public virtual void DeleteItem(string sTimeStamp)
    {
      try
      {
        // delete shadowfile (jpegimage) in centraldeposit.  Parent = BLOB
        GaltaNia.IGaltaNiaBlob diBlob = Parent;

        if (diBlob != null)
        {
          string sShadowFile = diBlob.LocalPath;
          if (sShadowFile.Length > 0)
          {
            if (DornenoFSO.FileExists(sShadowFile))
            {
              DornenoFSO.DeleteFile(sShadowFile);
            }
          }
        }
        // Delete Item
        base.DeleteItem(sTimeStamp);
      }
      catch (Exception e1)
      {
        Trace.WriteLine(e1);
      }
    }


    /// <summary>
    /// Destroy item (SCAN).
    /// </summary>
    /// <returns></returns>
    public override bool DestroyItem()
    {
      bool bRetVal = false;
      try
      {
        // retrieve scan file name (dsc naam) from the scan item
        string sDSCFileName = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SUBJECT2"]);

        string sFullDSCName = Path.Combine(this.Application.Config.ScanRoot, sDSCFileName);  //is huidige scan file in de config / registry

        //retrieve start position (offset)
        long lStartPos = DornenoGlobal.ConvertNullToInt64(this.ItemDataRow["NUM1"]);

        //retrieve length
        int iLength = DornenoGlobal.ConvertNullToInt32(this.ItemDataRow["NUM2"]);

        // Check if there are scans that refer to the same tiff (due to problem in JUN2013/2 version)
        StringBuilder sbOverlaps = this.OverlappingScans(sDSCFileName, lStartPos, iLength);
        // A non-null result means at least one other SCAN item shares bytes of the same container,
        // or that this could not be checked, so removing the range could cut pages out from under
        // other items; the item is left in place and false is returned.
        if (sbOverlaps != null)
        {
          Trace.WriteLine(string.Format("Cannot destroy scan {0} in {1} with offset {2} because there are overlapping scans.\r\n", this.ItemKey, sFullDSCName, lStartPos) + sbOverlaps.ToString(), "WARNING");
          bRetVal = false;
        }
        else
        {
          // The byte range is removed from the container first; the database item is destroyed
          // only when that removal reports success, so a failed removal leaves both in place.
          bRetVal = DornenoFso.RemoveTiff(sFullDSCName, lStartPos, iLength);
        }

        if (bRetVal == true)
        {
          // Any exception before this point leaves bRetVal false, so DestroyItem reports failure
          // without touching the base item.
          bRetVal = base.DestroyItem();
        }
      }
      catch (Exception e1)
      {
        Trace.WriteLine(e1);
      }
      return bRetVal;
    }


    /// <summary>
    /// Should not happen, but when clicking 'DELETE' multiple times in certain circumstances
    /// it has happened that more than one scan item is associated with the same scan on the dsc.
    /// This function check if that is the case.
    /// </summary>
    /// <param name="sDSCFileName"></param>
    /// <param name="lStartPos"></param>
    /// <param name="iLength"></param>
    /// <returns></returns>
    private StringBuilder OverlappingScans(string sDSCFileName, long lStartPos, int iLength)
    {
      // Null means no overlap was found; a failed query returns a non-null report, so the caller
      // leaves the scan in place.
      StringBuilder retval = null;

      try
      {
        // The overlap test takes the half-open range [NUM1, NUM1+NUM2) of this scan; for offset
        // 1000 and length 500 it matches other SCAN rows starting in 1000..1499, ending in
        // 1001..1499, or starting before 1000 and ending at or after 1500. This scan's own row is
        // excluded by key.
        string sql = string.Format("SELECT ITEM_KEY, NUM1, NUM2 FROM ITEM WHERE SUBJECT2={0} AND ITEMTYPE_KEY='SCAN' AND ((NUM1>={1} AND NUM1<{2}) OR ((NUM1+NUM2)>{1} AND (NUM1+NUM2)<{2}) OR (NUM1<{1} AND (NUM1+NUM2)>={2})) AND ITEM_KEY<>{3}", this.Application.DataConn.SqlEncode(sDSCFileName), lStartPos, lStartPos + iLength, this.Application.DataConn.SqlEncode(this.ItemKey));

        using (DataSet ds = new DataSet())
        {
          this.Application.DataConn.SqlQuery(sql, ds, "SCANS", DornenoApp.Db.Index.PK_ITEM);
          if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
          {
            DataRowCollection rows = ds.Tables[0].Rows;
            retval = new StringBuilder(string.Format("{0} scan(s) found overlapping with {1} in {2}:\r\n", rows.Count, this.ItemKey, sDSCFileName));
            foreach (DataRow row in rows)
            {
              // A row that cannot be converted adds its error message to the report instead of
              // dropping the whole report.
              try
              {
                retval.AppendLine(string.Format("{0} offset {1} length {2}", DornenoGlobal.ConvertNullAndTrim(row[0]), DornenoGlobal.ConvertNullToInt64(row[1]), DornenoGlobal.ConvertNullToInt32(row[2])));
              }
              catch (Exception e1)
              {
                retval.AppendLine(e1.Message.TrimEnd());
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
        retval = new StringBuilder(string.Format("Overlap query for {0} in {1} did not complete: {2}\r\n", this.ItemKey, sDSCFileName, e.Message.TrimEnd()));
      }
      return retval;
    }


    /// <summary>
    /// Get dibHandle of the Tiff
    /// </summary>
    /// <returns></returns>
    public int GetDibHandle()
    {
      long lDibHandle = 0;
      try
      {
        // retrieve scan file name (dsc naam) from the scan item
        string sDSCFileName = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SUBJECT2"]);

        string sScanPath = System.IO.Path.Combine(this.Application.Config.ScanRoot, sDSCFileName);  //is huidige scan file in de config / registry

        //retrieve start position (offset)
        long lStartPos = DornenoGlobal.ConvertNullToInt64(this.ItemDataRow["NUM1"]);

        //retrieve length
        long lEndPos = DornenoGlobal.ConvertNullToInt64(this.ItemDataRow["NUM2"]);

        if (DornenoFso.IsRemote(sScanPath))
        {
          string tempTiff = EvtaDorFile.GetTempFileName(this.Application.Config.TempPath);
          // For remote containers the page is copied to a local temp file first and read from
          // there; the temp file is removed whether or not extraction succeeded.
          if (DornenoFso.ExtractTiff(sScanPath, (int)lStartPos, tempTiff))
          {
            lDibHandle = ImageTransform.TiffAsDib(tempTiff);
          }
          DornenoFso.DeleteFile(tempTiff);
        }
        else
        {
          lDibHandle = ImageTransform.ScanAsDib(sScanPath, lStartPos, lEndPos);
        }
      }
      catch (Exception e1)
      {
        Trace.WriteLine(e1);
      }
      // The handle is carried as long but returned as int, so only the low 32 bits reach the
      // caller; 0 means no image was produced.
      return (int)lDibHandle;
    }


    /// <summary>
    /// Offset in DSC
    /// </summary>
    /// <returns></returns>
    public int Offset
    {
      get
      {
        int offset = -1;
        // Returns -1 when no data row is loaded, which ExtractTiff then rejects through its offset
        // check.
        if (ItemDataRow != null) offset = DornenoGlobal.ConvertNullToInt32(this.ItemDataRow["NUM1"]);
        return offset;
      }
    }//end Offset


    /// <summary>
    /// Name DSC file
    /// </summary>
    /// <returns></returns>
    public string DSCFile
    {
      get
      {
        string DSCFile = string.Empty;
        if (ItemDataRow != null) DSCFile = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SUBJECT2"]);
        return DSCFile;
      }
    }//end DSCFile


    /// <summary>
    /// Retrieves the directory from which the scan can be copied.  For UNC paths returns only the path part.
    /// </summary>
    /// <returns></returns>
    private string getScanDirectory()
    {
      // An empty TEXT8 on the parent means the scan lives under the configured scan root;
      // otherwise the path is built from a global variable named after TEXT8 with "CD" replaced by
      // "CDUNC", then TEXT8, then SUBJECT1.
      string uncPath = this.Application.Item.QueryField("TEXT8", this.ParentItem);
      if (!string.IsNullOrEmpty(uncPath))
      {
        string subPath = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SUBJECT1"]);
        bool blnScansSubDir = DornenoGlobal.ConvertNullToBool(this.ItemDataRow["BOL1"]);
        string scanDirectory = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(this.Application.Config.GetGlobalVar(uncPath.Replace("CD", "CDUNC")), uncPath), subPath);
        // The appended folder name ends in a backslash, so the DSC file name can be joined
        // directly after it.
        if (blnScansSubDir) scanDirectory += "Scans\\";
        return scanDirectory;
      }
      else
        return this.Application.Config.ScanRoot;
    }


    /// <summary>
    /// Returns a GaltaNiaBlob for parent item.
    /// </summary>
    /// <returns></returns>
    private GaltaNia.IGaltaNiaBlob Parent
    {
      get
      {
        // The parent blob is looked up once and kept; an item without a parent key keeps returning
        // null.
        if (m_diParent == null && this.ParentItem.Length > 0)
        {
          m_diParent = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(this.ParentItem, this.Application, "BLOB") as GaltaNia.IGaltaNiaBlob;
        }
        return m_diParent;
      }
    }


    /// <summary>
    /// Extract Tiff from DSC file
    /// </summary>
    /// <returns></returns>
    private string ExtractTiff()
    {
      string sTiff = string.Empty;
      try
      {
        // retrieve the temp path as a location to extract the tiff
        sTiff = EvtaDorFile.GetTempFileName(this.Application.Config.TempPath, ".tif");

        this.ExtractTiff(sTiff);

        // A JPEG-compressed TIFF is put in a separate .jpg file
        if (ImageTransform.GetColorType(sTiff) == ColorType.JPEG)
        {
          // Only the last three characters are swapped, so "x.tif" becomes "x.jpg"; this relies on
          // the temp name always ending in ".tif".
          string sJpg = sTiff.Substring(0, sTiff.Length - 3) + "jpg";
          File.Move(sTiff, sJpg);
          return sJpg;
        }
      }
      catch (Exception e1)
      {
        Trace.WriteLine(e1);
      }
      return sTiff;
    }


    /// <summary>
    /// Extracts a Tiff from DSC file 
    /// </summary>
    /// <param name="sTargetPath"></param>
    /// <returns></returns>
    public bool ExtractTiff(string sTargetPath)
    {
      bool retVal = false;

      // retrieve scan file name (dsc naam) from the scan item
      string dscName = DornenoGlobal.AssemblePath(this.getScanDirectory(), this.DSCFile);

      // check if the file exists  
      if (!DornenoFso.FileExists(dscName) || this.Offset < 100)
      {
        return retVal;
      }

      retVal = DornenoFso.ExtractTiff(dscName, this.Offset, sTargetPath);

      return retVal;
    }//end ExtractTiff


    /// <summary>
    /// Converts Scan Tiff to PNG.
    /// </summary>
    /// <returns></returns>
    public string ConvertToPNG()
    {
      return ConvertToPNG(-1, -1);
    }//end ConvertToPNG


    /// <summary>
    /// Converts Scan Tiff to PNG in desired resolution.
    /// </summary>
    /// <param name="iTargetWidth">target width in percentages</param>
    /// <param name="iTargetHeight">target height in percentages</param>
    /// <returns></returns>
    public string ConvertToPNG(int iTargetWidth, int iTargetHeight)
    {
      string sPNG = string.Empty;

      if (string.Compare(this.ItemType, "SCAN", true) == 0)
      {
        // Thumbnails are cached per item key and size in a "~thumb" folder under the temp path, so
        // a later call with the same size returns the cached file without extracting again.
        string currentTempPath = Path.Combine(Application.Config.TempPath, "~thumb");
        if (!Directory.Exists(currentTempPath))
        {
          Directory.CreateDirectory(currentTempPath);
        }
        string sTif = Path.Combine(currentTempPath, this.ItemKey);

        // in order to support caching, we use the resolution of the image as extension
        if (iTargetWidth > 0 && iTargetHeight > 0)
        {
          // A 200 by 300 request gives "<key>-200x300.tif", and the cache then holds
          // "<key>-200x300.png" or ".jpg".
          sTif += "-" + iTargetWidth + "x" + iTargetHeight + ".tif";
        }
        else
        {
          sTif += ".tif";
        }

        // in case the resized png already exists, use it... 
        string sPngScale = sTif.ToLower().Replace(".tif", ".png");
        //... only when the file is not empty!
        string sJpgScale = sTif.ToLower().Replace(".tif", ".jpg");
        // The PNG is checked before the JPEG; if both exist for one size, the PNG is returned.
        if (DornenoFSO.FileExists(sPngScale))
        {
          // is there a working PNG file?  
          return sPngScale;
        }
        if (DornenoFSO.FileExists(sJpgScale))
        {
          return sJpgScale;
        }

        // Image may be stored in database instead of Tiff file
        if (this.Application.Config.DatabaseFileStorageEnabled)
        {
          DatabaseScanPage.DBinary.WriteToDisk(sTif);
        }
        else
        {
          this.ExtractTiff(sTif);
        }

        // An empty or missing extract yields an empty result, and nothing is cached.
        if (DornenoFSO.FileExists(sTif) && DornenoFSO.FileLength(sTif) > 0)
        {
          // retrieve the blob item parent (main item).
          GaltaNia.IGaltaNiaBlob blobItem = new OGaltaNiaBlob();
          blobItem.Init(this.ParentItem, this.Application);

          // retrieve the main item parent (actual main / parent item)
          GaltaNia.IGaltaNia diMainItem = new OGaltaNia(blobItem.ParentItem, this.Application);

          // scan footer / header

          string sScanHeader = string.Empty;
          string sScanFooter = string.Empty;

          // Header and footer are drawn only when the requested width exceeds 250, so small
          // thumbnails and the default call with -1 carry none.
          if (diMainItem != null && iTargetWidth > 250)
          {
            sScanHeader = blobItem.GetScanHeader(false);
            sScanFooter = this.Application.Config.ScanFooter;
            // A configured footer is expanded through the blob's macros; without one the batch and
            // page numbers are built by GetScanFooter.
            sScanFooter = (sScanFooter.Length > 0 ?
                blobItem.ProcessScanHeaderFooterMacro(sScanFooter) : this.GetScanFooter(diMainItem, blobItem, this));
          }

          if (DornenoGlobal.IsPDF(sTif))
          {
            // handle PDF scan pages, we need to fix the scan and pdf extension, as the 
            // dorneno thumbnail class looks at the file type...
            string sFakePdfName = sTif.ToLower().Replace(".tif", ".pdf");
            if (DornenoFSO.FileExists(sFakePdfName))
            {
              DornenoFSO.DeleteFile(sFakePdfName);
            }
            DornenoFSO.MoveFile(sTif, sFakePdfName);

            using (EvdaBex.DornenoThumbnail dt = new EvdaBex.DornenoThumbnail(this.Application))
            {
              dt.IsScanPdf = true;
              if (dt != null && dt.CreateThumbnailWithSize(sFakePdfName, new System.Drawing.Size(iTargetWidth, iTargetHeight), 1))
              {
                // Sizes above 1000 in either dimension are saved as JPEG, smaller ones as PNG.
                if (iTargetWidth > 1000 || iTargetHeight > 1000)
                {  // Jpeg file needed for zoomed filviewer
                  dt.SaveThumbnailAsJpeg(sJpgScale);
                  if (File.Exists(sJpgScale))
                  {
                    sPNG = sJpgScale;
                  }
                }
                else
                {
                  dt.SaveThumbnailAsPng(sPngScale);
                  if (File.Exists(sPngScale))
                  {
                    sPNG = sPngScale;
                  }
                }
              }
            }
            DornenoFSO.DeleteFile(sFakePdfName);
          }
          else
          {
            // its simply a tif
            int cBits;
            ColorType iType = ImageTransform.GetColorType(sTif, out cBits);
            // Use Jpeg for large files with a lot of colours
            string sRet = ((iType == ColorType.JPEG ||
                            (iType == ColorType.RGB && cBits > 3121152)
                            ) ? sJpgScale : sPngScale);
            // Transform Tiff to Jpeg or Png (with footer and new width), this string will not be empty if the png is succesfully created
            if (!ImageTransform.ScansToPNG(sTif, sRet,
                                           sScanHeader, sScanFooter,
                                           iTargetWidth, iTargetHeight,
                                           this.Application.Config.FileviewerInterpolationMode))
            {
              // A failed conversion returns an empty string, although the target file name was
              // already chosen.
              sRet = string.Empty;
            }
            sPNG = sRet;
          }
          // delete temp Tif file
          DornenoFSO.DeleteFile(sTif);
        }
      }//if itemType = SCAN
      return sPNG;
    }//end ConvertToPNG


    /// <summary>
    /// Performs Ocr for current scan.
    /// </summary>
    public bool PerformOcr()
    {
      string sOcrText = String.Empty;
      return PerformOcr(out sOcrText, -1, -1, -1, -1);
    }



    /// <summary>
    /// Performs Ocr for current scan.
    /// </summary>
    /// <param name="sOcrText">Variable to receive OCR run result.</param>
    /// <param name="dLeft">OCR area parameter: Left</param>
    /// <param name="dTop">OCR area parameter: Top</param>
    /// <param name="dWidth">OCR area parameter: Width</param>
    /// <param name="dHeight">OCR area parameter: Height</param>
    public bool PerformOcr(out string sOcrText, double dLeft, double dTop, double dWidth, double dHeight)
    {
      bool bRetVal = false;
      string sTemp = string.Empty;
      sOcrText = string.Empty;
      try
      {
        // Image may be stored in database instead of Tiff file
        if (this.Application.Config.DatabaseFileStorageEnabled)
        {
          sTemp = EvtaDorFile.GetTempFileName(this.Application.Config.TempPath, ".tif");
          DatabaseScanPage.DBinary.WriteToDisk(sTemp);
        }
        else
        {
          // Create a temporary image
          sTemp = this.ExtractTiff();
        }

        if (DornenoFSO.FileExists(sTemp))
        {
          DornenoOcr oOcr = new DornenoOcr(this.Application);
          string sOCR = String.Empty;

          if (DornenoGlobal.IsPDF(sTemp))
          {
            string PdfFilename = sTemp.ToLower().Replace(".tif", ".pdf");
            // Main text of the scan in the database is created by searching the PDF ... 
            DornenoFSO.MoveFile(sTemp, PdfFilename);
            sTemp = PdfFilename; // use the pdf file for OCR-ing
            sOCR = oOcr.OcrPdf(sTemp, dLeft, dTop, dWidth, dHeight);
          }
          else
          {
            sOCR = oOcr.OcrTiff(sTemp, dLeft, dTop, dWidth, dHeight);
          }

          // all 4 params are -1, so this is a full OCR and the result must be stored in the database
          if (dLeft + dTop + dWidth + dHeight == -4)
          {
            oOcr.UpdateOCRData(this, sOCR, true);

            string sParent = this.ParentItem;
            if (sParent.Length > 0)
            {
              // Touching the parent's timestamp marks the parent as changed after its OCR data is
              // updated.
              this.Application.Item.SetItemTimeStamp(sParent);
            }
          }
          else
          {
            // Area results wrapped in <hocr> tags are flattened to plain text before being
            // returned.
            if (sOCR.StartsWith("<hocr>") && sOCR.EndsWith("</hocr>"))
            {
              // convert hocr result to plain ocr result
              sOcrText = DornenoGlobal.HTMLToText(sOCR, false);
            }
            else
            {
              // return ocr text directly when not hocr (for display in AEVA during creation of a black bar for instance)
              sOcrText = sOCR;
            }
          }
          bRetVal = true;
        }
      }
      catch (Exception e1)
      {
        Trace.Write(e1);
      }
      finally
      {
        // clean up old file(s)    
        if (sTemp.Length > 0)
        {
          // The finally block removes the temp file even after an exception; after a PDF rename
          // sTemp holds the .pdf name, so that file is the one deleted.
          if (DornenoFSO.FileExists(sTemp)) DornenoFSO.DeleteFile(sTemp);
        }
      }
      return bRetVal;
    }//end PerformOcr(...)


    /// <summary>
    /// Stores the sticky notes that possibly were added (in AEVA / Export).
    /// </summary>
    /// <param name="sNotes"></param>
    /// <param name="dNum1"></param>
    /// <param name="dNum2"></param>
    public bool SaveStickyNotes(string sNotes, double dNum1, double dNum2)
    {
      // New StickyNote record
      bool bRetVal = false;
      try
      {
        // retrieve parent
        string sParent = this.ParentItem;
        // Commit a new STICKYNOTE item to the database
        if (base.NewItem(this.ItemKey, "STICKYNOTE"))
        {
          this.ItemDataRow["NUM1"] = dNum1;
          this.ItemDataRow["NUM2"] = dNum2;
          this.Memo = sNotes;

          this.Commit();

          // ask database for current date / time and update the timestamp of the parent.  
          // (the timestamp is used in DB FileStorage to identify items in DB FileStorage)
          this.Application.Item.SetItemTimeStamp(sParent);
          bRetVal = true;
        }
      }
      catch (Exception e1)
      {
        Trace.WriteLine(e1);
      }
      return bRetVal;
    }


    /// <summary>
    /// Stores the scan markers that possibly are added (in AEVA / Export).
    /// </summary>
    /// <param name="dNum1"></param>
    /// <param name="dNum2"></param>
    /// <param name="dNum3"></param>
    /// <param name="dNum4"></param>
    public bool SaveScanMarkers(double dNum1, double dNum2, double dNum3, double dNum4)
    {
      // New scan markers record
      bool bRetVal = false;
      try
      {
        // retrieve parent
        string sParent = this.ParentItem;

        // Commit a new ITEMTYPE_KEY = MARKING item to the database
        if (base.NewItem(this.ItemKey, "MARKING"))
        {
          this.ItemDataRow["NUM1"] = dNum1;
          this.ItemDataRow["NUM2"] = dNum2;
          this.ItemDataRow["NUM3"] = dNum3;
          this.ItemDataRow["NUM4"] = dNum4;

          this.Commit();

          // ask database for current date / time and update the timestamp of the parent.  
          // (the timestamp is used in DB FileStorage to identify items in DB FileStorage)
          this.Application.Item.SetItemTimeStamp(sParent);

          bRetVal = true;
        }
      }
      catch (Exception e1)
      {
        Trace.WriteLine(e1);
      }
      return bRetVal;
    }


    /// <summary>
    /// Get the sticky notes for (this) scan.
    /// </summary>
    /// <returns>DataTable with StickyNotes.</returns>
    public DataTable GetStickyNotes()
    {
      string sItemKey = string.Empty;
      DataTable retVal = new DataTable();
      try
      {
        // retrieve keys
        this.KeysOnly = true;
        this.SetItemFromRel("STICKYNOTE", "SCANPOSTIT");

        // retrieve datatable
        DataSet ds = this.ItemDataSet;

        retVal.Columns.Add(new DataColumn("ITEM_KEY", typeof(string)));
        retVal.Columns.Add(new DataColumn("NUM1", typeof(decimal)));
        retVal.Columns.Add(new DataColumn("NUM2", typeof(decimal)));
        retVal.Columns.Add(new DataColumn("MEMO", typeof(string)));
        retVal.Columns.Add(new DataColumn("ITEM_CREATED_BY", typeof(string)));

        if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
        {
          // retrieve item keys
          GaltaNia.IGaltaNia dItem = null;

          foreach (DataRow item in ds.Tables[0].Rows)
          {
            sItemKey = DornenoGlobal.ConvertNullAndTrim(item["ITEM_KEY"]);
            // One lookup per note; a key that cannot be resolved throws, and the rows collected so
            // far are returned.
            dItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.Application, "STICKYNOTE");
            DataRow drRow = retVal.NewRow();
            drRow["ITEM_KEY"] = sItemKey;

            drRow["NUM1"] = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(dItem.ItemDataRow["NUM1"]));
            drRow["NUM2"] = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(dItem.ItemDataRow["NUM2"]));

            drRow["MEMO"] = DornenoGlobal.ConvertNullAndTrim(dItem.Memo);
            drRow["ITEM_CREATED_BY"] = DornenoGlobal.ConvertNullAndTrim(dItem.ItemDataRow["ITEM_CREATED_BY"]);
            retVal.Rows.Add(drRow);
          }
        }
      }
      catch (Exception e1)
      {
        Trace.WriteLine(e1);
      }
      return retVal;
    }


    /// <summary>
    /// Get the scan markers for (this) scan.
    /// </summary>
    /// <returns>DataTable with ScanMakers.</returns>
    public DataTable GetMarkers()
    {
      string sItemKey = string.Empty;
      DataTable retVal = new DataTable();
      try
      {
        // retrieve keys
        this.KeysOnly = true;
        this.SetItemFromRel("MARKING", "SCANMARKING");

        // retrieve datatable
        DataSet ds = this.ItemDataSet;

        retVal.Columns.Add(new DataColumn("ITEM_KEY", typeof(string)));
        retVal.Columns.Add(new DataColumn("NUM1", typeof(decimal)));
        retVal.Columns.Add(new DataColumn("NUM2", typeof(decimal)));
        retVal.Columns.Add(new DataColumn("NUM3", typeof(decimal)));
        retVal.Columns.Add(new DataColumn("NUM4", typeof(decimal)));

        if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
        {
          // retrieve item keys
          GaltaNia.IGaltaNia dItem = null;

          foreach (DataRow item in ds.Tables[0].Rows)
          {
            DataRow drRow = retVal.NewRow();
            sItemKey = DornenoGlobal.ConvertNullAndTrim(item["ITEM_KEY"]);
            dItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.Application, "MARKING");
            drRow["ITEM_KEY"] = sItemKey;
            drRow["NUM1"] = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(dItem.ItemDataRow["NUM1"]));
            drRow["NUM2"] = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(dItem.ItemDataRow["NUM2"]));
            drRow["NUM3"] = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(dItem.ItemDataRow["NUM3"]));
            drRow["NUM4"] = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(dItem.ItemDataRow["NUM4"]));
            retVal.Rows.Add(drRow);
          }
        }
      }
      catch (Exception e1)
      {
        Trace.WriteLine(e1);
      }
      return retVal;
    }


    /// <summary>
    /// Deletes the mark items that belong to the current scan.
    /// Used by AEVA to delete the specific markers belonging to the current item (when markers are included in the document generation).
    /// </summary>
    /// <returns></returns>
    public bool DeleteMarkers()
    {
      bool bRetVal = false;
      string sKeys = this.PrimaryRelatedItems("MARKING");
      // remove leading string: ('
      sKeys = sKeys.Substring(2, sKeys.Length - 4);
      sKeys = sKeys.Replace("','", "|");
      if (sKeys.Length > 0)
      {
        // process PrimaryRelatedItems
        GaltaNia.IGaltaNia item = new OGaltaNia();
        item.Application = this.Application;
        String[] arrKeys = sKeys.Split('|');
        // delete each related scanmark item
        for (var i = 0; i < arrKeys.Length; i++)
        {
          if (DornenoGlobal.ConvertNullAndTrim(arrKeys[i]).Length > 0)
          {
            item.ItemKey = arrKeys[i];
            item.DeleteItem();
          }
        }
        // update the timestamp of the blob item
        this.Application.Item.SetItemTimeStamp(this.ParentItem);
      }

      // The return value stays false even when markers were deleted.
      return bRetVal;
    }//DeleteMarker


    /// <summary>
    /// Constructs the scan footer per scan, a string containing the scan batch and scan page numbers:
    /// 1. Blob Sequence Nr / Number of blobs   (SCANBATCH %1 / %2)
    /// 2. Scan Sequence Nr / Number of scans   (SCANPAGE %1 / %2)
    /// </summary>
    private string GetScanFooter(GaltaNia.IGaltaNia diMainItem, GaltaNia.IGaltaNiaBlob diBlob, GaltaNia.IGaltaNiaScan diScan)
    {
      string sScanFooter = string.Empty;

      try
      {
        if (diMainItem != null && diBlob != null && diScan != null)
        {
          //Count the number of blobs in the related maintain item
          string sqlMB = "SELECT COUNT(*)  FROM " +
            "ITEM I, ITEMREL R WHERE " +
            "R.PARENT_KEY=" + this.Application.DataConn.SqlEncode(diMainItem.ItemKey) + " " +
            "AND R.CHILD_TYPE='BLOB' " +
            "AND R.CHILD_KEY=I.ITEM_KEY " +
            "AND R.RELTYPE_KEY=" + this.Application.DataConn.SqlEncode(this.Application.Item.GetBlobRelTypeKey(diMainItem.ItemType)) + " " +
            "AND I.BOL1='1' AND I.ITEM_DELETED IS NULL AND R.ITEMREL_DELETED IS NULL";
          int iNrOfBlobs = this.Application.DataConn.SqlFirstNum(sqlMB, DornenoApp.Db.Index.PRIMARYREL);

          //Get the blob number from the related blob item
          string sql = "SELECT R.CHILD_KEY FROM ITEM I, ITEMREL R WHERE " +
            "R.PARENT_KEY=" + this.Application.DataConn.SqlEncode(diMainItem.ItemKey) + " " +
            "AND R.CHILD_TYPE='BLOB' " +
            "AND R.CHILD_KEY=I.ITEM_KEY " +
            "AND R.RELTYPE_KEY=" + this.Application.DataConn.SqlEncode(this.Application.Item.GetBlobRelTypeKey(diMainItem.ItemType)) + " " +
            "AND I.BOL1='1' AND I.ITEM_DELETED IS NULL AND R.ITEMREL_DELETED IS NULL ORDER BY SEQUENCE";
          // -1 is shown in the footer when the blob is not among the flagged, undeleted blobs of
          // the main item.
          int iBlob = -1;

          DataSet ds = new DataSet();
          this.Application.DataConn.SqlQuery(sql, ds, "KEYS", DornenoApp.Db.Index.PRIMARYREL);

          if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
          {
            for (int index = 0; index < ds.Tables[0].Rows.Count; index++)
            {
              if (DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[index][0]) == diBlob.ItemKey)
              {
                iBlob = index + 1;
                break;
              }
            }
          }

          //Count the number of scans in the Blob
          int iScanCnt = diBlob.CountChildren("SCAN");

          sScanFooter = this.Application.LoadString("SCANBATCH").Replace("%1", iBlob.ToString()).Replace("%2", iNrOfBlobs.ToString());
          sScanFooter += " - " + this.Application.LoadString("SCANPAGE").Replace("%1", DornenoGlobal.ConvertNullAndTrim(diScan.ItemDataRow["IT_SEQUENCE"])).Replace("%2", iScanCnt.ToString());
        }
      }
      catch (Exception e1)
      {
        System.Diagnostics.Trace.WriteLine(e1);
      }
      return sScanFooter;
    }


    /// <summary>
    /// Returns scan file format as char (P = PDF, T = TIFF or ? in case of other/error).
    /// </summary>
    /// <returns></returns>
    public char PageFileFormat()
    {
      byte[] magicBytes = null;

      string dscFileName = Path.Combine(this.Application.Config.ScanRoot, this.DSCFile);

      if (NortaLiaTiff.ExtractTiffMagicBytes(dscFileName, this.Offset, out magicBytes) > 0)
      {
        // The first four bytes "%PDF" mark a PDF page, and "II*" marks a little-endian TIFF; a
        // big-endian TIFF header is reported as '?'.
        if (magicBytes[0] == 0x25 && magicBytes[1] == 0x50 && magicBytes[2] == 0x44 && magicBytes[3] == 0x46)
        {
          return 'P';
        }
        else if (magicBytes[0] == 0x49 && magicBytes[1] == 0x49 && magicBytes[2] == 0x2A)
        {
          return 'T';
        }
        else
        {
          return '?';
        }
      }

      return '?';
    }

    #region Database FileStorage -------------------

    private IDbFileStorageConfig DbFileStorageConfig
    {
      get
      {
        if (m_cfgDbFileStorage == null)
        {
          // BOL9 picks which storage configuration is built; it is read once and then cached for
          // the lifetime of this object.
          bool fromStamp = (DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["BOL9"]) == "1");
          m_cfgDbFileStorage = this.Application.Config.InitFileStorageConfig(fromStamp);
        }
        return m_cfgDbFileStorage;
      }
    }


    public IDbFileStorageScanPage DatabaseScanPage
    {
      get
      {
        if (m_dspDatabaseScanPage == null)
        {
          // The storage page object is created through a pluggable type with parent key, item key
          // and page sequence, and then cached, so changes to these fields afterwards are not
          // picked up.
          m_dspDatabaseScanPage = DornenoObjectManager.InstantiatePluggableObject(typeof(IDbFileStorageScanPage), "Init", new object[] {
            DbFileStorageConfig, this.Application.DbFileStorageDataConn,
            ParentItem,
            ItemKey,
            DornenoGlobal.ConvertNullToInt32(this.ItemDataRow["IT_SEQUENCE"]) } ) as IDbFileStorageScanPage;
        }
        return m_dspDatabaseScanPage;
      }

      private set
      {
        m_dspDatabaseScanPage = value;
      }
    }

    #endregion Database FileStorage -------------------

  }//end class OGaltaNiaScan

}//end namespace Dorneno.GaltaNias
