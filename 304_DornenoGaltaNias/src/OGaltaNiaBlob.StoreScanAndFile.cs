/*
 * Stores scanned page images and other files for a blob item. Scan pages are appended into shared
 * container files under the scan root, and each stored page gets its own SCAN child item that
 * records the container name, the page's start offset and its length. Once the pages are stored,
 * the blob records the container, the first offset, the total length and a new scan group number,
 * then commits and raises the UPLOAD and LINK events. StoreScanAsync hands all pages to
 * DornenoFSO.InsertTiffsAsync and creates the SCAN items in a per-page callback, while StoreScan
 * stores one page at a time through StoreScanRecord, or through database file storage when that is
 * enabled. m_sShortPath and m_iParentSequence are resolved on first need and reused on later
 * calls, and m_ifLastUsedDsi keeps the last .DSI sidecar file that was read.
 */
using Dorneno.EvdaBex;
using Dorneno.KCS.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;

namespace Dorneno.GaltaNias
{
   public partial class OGaltaNiaBlob : OGaltaNia, Dorneno.GaltaNia.IGaltaNiaBlob
   {
      /// <summary>
      /// Returns null for null or empty input and for any exception, and an empty list when no file
      /// folder can be found for the book. Otherwise it returns the keys of the new SCAN items, in
      /// the order the insertion callback reported the pages.
      /// </summary>
      public async System.Threading.Tasks.Task<List<string>> StoreScanAsync(string[] sPages, string sParentItemType)
      {
         List<string> sRet = null;

         if (sPages == null || sPages.Length == 0)
            return null;
         try
         {

            // The folder is looked up through the DOCUMENT parent container and kept in
            // m_sShortPath, so later calls on this object skip the lookup.
            if (m_sShortPath.Length == 0)
            {
               string BookKey = Application.Item.GetParentContFromKey(ParentItem, "DOCUMENT");
               m_sShortPath = Application.Item.GetFileFolderNameForBook(BookKey, false);
               if (m_sShortPath.Length == 0)
               {
                  sRet = new List<string>();
                  Trace.WriteLine($"Empty files directory for book {BookKey}");
                  return sRet;
               }
            }
            long lLength = 0L;
            string sDSCName = string.Empty;
            int iStartPos = -1;

            sRet = new List<string>();
            // BOL1 = "1" marks this blob as a scan blob, and LastScanGroupNumber counts only blobs
            // with I.BOL1='1'.
            ItemDataRow["BOL1"] = "1";
            bool bCreateScanCopy = DornenoGlobal.ConvertNullToBool(DisplayContext["CreateScanCopy"]);
            // New page numbers continue after the scan pages that already exist. With 5 existing
            // pages and sPages = [a.tif, a.DSI, b.tif], the headers get page numbers 5 and 7,
            // because i also counts the .DSI entry.
            int iTotalScanPages = GetTotalScanPages();
            // A negative value means the parent's IT_SEQUENCE has not been loaded yet; it is read
            // once and then reused.
            if (m_iParentSequence < 0)
               m_iParentSequence = Application.DataConn.SqlFirstNum("SELECT IT_SEQUENCE FROM ITEM WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(ParentItem));

            // remove .DSI files
            var tiffHeaders = new List<string>();
            // tiffHeaders and lsTiffFiles are filled together, so index k in each list describes
            // the same page when both are passed to InsertTiffsAsync.
            var lsTiffFiles = new List<string>();
            for (int i = 0; i < sPages.Length; i++)
            {
               if (!sPages[i].ToUpper().EndsWith(".DSI"))
               {
                  string sHeader = string.Empty;
                  int iPageNumber = iTotalScanPages + i;
                  // The size field of the header is "0" here, whereas StoreScanRecord writes the
                  // real file size.
                  sHeader = DoTiffHeader(m_sShortPath, DornenoGlobal.ConvertNumToStr(m_iParentSequence), "P", iPageNumber.ToString(), "0");
                  tiffHeaders.Add(sHeader);
                  lsTiffFiles.Add(sPages[i]);
               }
            }

            // The container is chosen for an estimated 1 MiB per page, for example 3,145,728 bytes
            // for 3 pages, and every page of this call goes into that one container path.
            var dscFilePath = GetDscFilePath(m_sShortPath, lsTiffFiles.Count * 1024 * 1024);
            sDSCName = System.IO.Path.GetFileName(dscFilePath);
            // Runs once for each inserted page and writes to the captured sRet, lLength and
            // iStartPos. Exceptions are traced and swallowed, so one failing page does not stop
            // the others.
            Func<InsertedTiff, Task> InsertionCallback = new Func<InsertedTiff, Task>(inserted =>
            {
               try
               {
                  WriteProgressToCallback(inserted.Sequence + 1, lsTiffFiles.Count);
                  int iPageNumber = iTotalScanPages + inserted.Sequence;
                  string sTiffFile = inserted.FilePath;
                  // A negative StartPos means the page was not written: no SCAN item is created
                  // and no key is added.
                  if (inserted.StartPos >= 0)
                  {
                     string sNewItemKey = DornenoGlobal.DornenoGetUID();
                     sRet.Add(sNewItemKey);
                     lLength += inserted.Length;
                     // Only the first successful offset is kept; it becomes NUM1 of the blob.
                     if (iStartPos == -1)
                     {
                        iStartPos = inserted.StartPos;
                     }
                     // sRet and lLength are updated before this task starts, so the key is already
                     // listed even if creating the item later fails inside the task.
                     return System.Threading.Tasks.Task.Run(() =>
                     {
                        var diScan = DornenoObjectManager.InstantiatePluggableObject(typeof(Dorneno.GaltaNia.IGaltaNiaScan)) as Dorneno.GaltaNia.IGaltaNiaScan;
                        diScan.Application = Application;
                        diScan.DisableMathMacros = true;
                        diScan.DisableUpdateLinkedMathMacros = true;
                        diScan.DisplayContext["StoreScan"] = true;
                        // Sequences are 1-based: page number 5 becomes IT_SEQUENCE 6.
                        // SetNextSequence must run before NewItem for the new item to receive that
                        // number.
                        int iSequenceNumber = iPageNumber + 1;
                        Application.Lock.SetNextSequence(ItemKey, "SCAN", iSequenceNumber);
                        diScan.NewItem(ItemKey, "SCAN", sNewItemKey);
                        // If NewItem assigned some other sequence, both the row and the item
                        // relation are corrected, so the SCAN items keep page order.
                        if (DornenoGlobal.ConvertNullToInt32(diScan.ItemDataRow["IT_SEQUENCE"]) != iSequenceNumber)
                        {
                           diScan.ItemDataRow["IT_SEQUENCE"] = iSequenceNumber;
                           Application.Item.UpdateItemRelSequence(ItemKey, diScan.ItemKey, iSequenceNumber);
                        }
                        diScan.ItemDataRow["BOL1"] = "1";
                        // BOL2 takes the SUBSPLIT value from the page's .DSI sidecar, or "0" when
                        // there is none.
                        diScan.ItemDataRow["BOL2"] = GetValueFromDsi(sTiffFile, "SUBSPLIT", "0");
                        // The SCAN item points into the container: SUBJECT2 holds the container
                        // name, NUM1 the byte offset and NUM2 the byte length.
                        diScan.ItemDataRow["SUBJECT2"] = sDSCName;
                        diScan.ItemDataRow["NUM1"] = inserted.StartPos;
                        diScan.ItemDataRow["NUM2"] = inserted.Length;
                        diScan.Commit();
                        // The source page is deleted only after the commit, and only when
                        // CreateScanCopy is not set.
                        if (!bCreateScanCopy)
                        {
                           System.IO.File.Delete(sTiffFile);
                        }
                     });
                  }
                  else
                  {
                     Trace.WriteLine($"Exception: No short book name specified for book while linking scans to {ParentItem}");
                  }
               }
               catch(Exception ex)
               {
                  Trace.Write(ex);
               }
               return Task.CompletedTask;
            });
            await DornenoFSO.InsertTiffsAsync(dscFilePath, tiffHeaders, lsTiffFiles, InsertionCallback).ConfigureAwait(false);
            ItemDataRow["SUBJECT2"] = sDSCName;

            // Each call to StoreScanAsync takes the next scan group number, one above the highest
            // NUM3 among the parent's live scan blobs.
            var lastGroup = LastScanGroupNumber(sParentItemType);
            // TEXT1 is filled only when empty, as short path / parent sequence / group followed by
            // the localized SCAN_USER text and the user name, for example "BOOK/12/3" plus that
            // text.
            if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]).Length == 0)
               ItemDataRow["TEXT1"] = m_sShortPath + "/" + m_iParentSequence.ToString() + "/" + lastGroup.ToString() + Application.LoadString("SCAN_USER", Application.User.Language) + Application.UserNameOrAppId;
            // NUM1 and NUM2 are set only when NUM1 is still empty, so adding scans to a blob that
            // already has pages keeps its first offset and length.
            if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow["NUM1"]).Length == 0)
            {
               ItemDataRow["NUM1"] = iStartPos;
               ItemDataRow["NUM2"] = lLength;
            }
            ItemDataRow["NUM3"] = lastGroup;
            // UPLOAD is raised before the commit, and math macros are switched back on so that
            // this commit runs them.
            Application.ItemEvent("UPLOAD", this);
            DisableMathMacros = false;
            DisableUpdateLinkedMathMacros = false;
            bool bOldValue = Application.Config.DisableAutomaticWorkflow;
            // Automatic workflow is suppressed during this commit and restored after, even when
            // Commit throws.
            Application.Config.DisableAutomaticWorkflow = true;
            try
            {
               Commit();
            }
            finally
            {
               Application.Config.DisableAutomaticWorkflow = bOldValue;
            }
            Application.ItemEvent("LINK", sParentItemType, ParentItem, ItemType + "\u0002" + ItemKey + "\u0002" + Application.Item.GetBlobRelTypeKey(sParentItemType));
         }
         catch (Exception exc)
         {
            System.Diagnostics.Trace.Write(exc);
            // Any exception discards the keys collected so far and makes the result null.
            sRet = null;
         }

         return sRet;
      }

      /// <summary>
      /// The result has one slot per entry in sPages. Slots for .DSI files stay null, and pages
      /// that failed get an empty string. If the book folder still cannot be found after the pages
      /// are stored, an empty array is returned and the blob is not committed.
      /// </summary>
      private string[] StoreScan(string[] sPages, string sParentItemType)
      {
         string[] sRet = null;

         if (sPages == null || sPages.Length == 0) return sRet;
         try
         {
            long lFilePosition = 0L;
            long lFileSize;

            string sDSCName = string.Empty;
            int iStartPos = -1;

            int iPage;

            sRet = new string[sPages.Length];
            ItemDataRow["BOL1"] = "1";
            bool bCreateScanCopy = DornenoGlobal.ConvertNullToBool(DisplayContext["CreateScanCopy"]);
            int iTotalScanPages = GetTotalScanPages();
            for (int i = 0; i < sPages.Length; i++)
            {
               // Each page has its own try block, so a failing page is traced and the loop goes on
               // to the next one.
               try
               {
                  WriteProgressToCallback(i + 1, sPages.Length);
                  if (!sPages[i].ToUpper().EndsWith(".DSI"))
                  {
                     // Under database file storage no container is used, so iStartPos and
                     // lFilePosition stay at their start values.
                     if (Application.Config.DatabaseFileStorageEnabled)
                     {
                        sRet[i] = StoreScanRecordUsingDbFileStorage(sPages[i], i, sParentItemType);
                        // The source is deleted only when a SCAN item key came back.
                        if (!bCreateScanCopy && sRet[i].Length > 0)
                           System.IO.File.Delete(sPages[i]);
                     }
                     else
                     {
                        string sMyDSCName = string.Empty;
                        sRet[i] = StoreScanRecord(sPages[i], iTotalScanPages + i, out iPage, out lFileSize, out sMyDSCName, sParentItemType);
                        // The blob records the container of the first stored page, even if later
                        // pages were placed in another container.
                        if (sDSCName.Length == 0)
                           sDSCName = sMyDSCName;
                        if (!bCreateScanCopy && sRet[i].Length > 0)
                           System.IO.File.Delete(sPages[i]);

                        // lFilePosition sums the page sizes, for example 100 + 250 = 350 bytes.
                        // The sum becomes NUM2 and the disk-usage amount.
                        lFilePosition += lFileSize;
                        if (iStartPos == -1)
                        {
                           iStartPos = iPage;
                        }
                     }
                  }
               }
               catch (Exception exc)
               {
                  System.Diagnostics.Trace.Write(exc);
               }
            }

            if (m_sShortPath.Length == 0)
            {
               string BookKey = Application.Item.GetParentContFromKey(ParentItem, "DOCUMENT");
               m_sShortPath = Application.Item.GetFileFolderNameForBook(BookKey, false);
               if (m_sShortPath.Length == 0)
               {
                  sRet = new string[0]; //just return empty array so user can try again after creating important missing directories
                  Trace.WriteLine($"Empty files directory for book {BookKey}");
               }
            }
            if (m_sShortPath.Length > 0)
            {
               // Under database file storage, SUBJECT2 gets a new file name with a .PDF extension
               // from GetNewFileNameForItem.
               if (Application.Config.DatabaseFileStorageEnabled)
                  ItemDataRow["SUBJECT2"] = GetNewFileNameForItem(".PDF");
               else
                  ItemDataRow["SUBJECT2"] = sDSCName;
               int lastGroup = LastScanGroupNumber(sParentItemType);
               if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]).Length == 0)
                  ItemDataRow["TEXT1"] = m_sShortPath + "/" + m_iParentSequence.ToString() + "/" + lastGroup.ToString() + Application.LoadString("SCAN_USER", Application.User.Language) + Application.UserNameOrAppId;
               if (!Application.Config.DatabaseFileStorageEnabled && DornenoGlobal.ConvertNullAndTrim(ItemDataRow["NUM1"]).Length == 0)
               {
                  ItemDataRow["NUM1"] = iStartPos;
                  ItemDataRow["NUM2"] = lFilePosition;
               }
               ItemDataRow["NUM3"] = lastGroup;

               Application.ItemEvent("UPLOAD", this);
               DisableMathMacros = false;
               DisableUpdateLinkedMathMacros = false;
               Commit();
               // Disk usage is recorded as lFilePosition, which stays 0 under database file
               // storage.
               if (Application.Config.MeasureDiskUsage)
                  Application.DailyUsage.UpdateDailyUsage(DornenoDailyUsage.UsageAction.SCAN, lFilePosition);

               // The parent type is read from the parent item rather than taken from
               // sParentItemType.
               string sParentType = Application.Item.GetItemType(ParentItem);
               Application.ItemEvent("LINK", sParentType, ParentItem, ItemType + "\u0002" + ItemKey + "\u0002" + Application.Item.GetBlobRelTypeKey(sParentType));
            }
         }
         catch (Exception exc)
         {
            System.Diagnostics.Trace.Write(exc);
            sRet = null;
         }

         return sRet;
      }

      /// <summary>
      /// Returns one more than the highest NUM3 among the live scan blobs linked to ParentItem
      /// through the relation type of sParentItemType; existing groups 1 and 2 give 3. It returns 0
      /// when sParentItemType is empty or the query throws.
      /// </summary>
      private int LastScanGroupNumber(string sParentItemType)
      {
         int iRet = 0;
         string sSql = string.Empty;

         try
         {
            if (sParentItemType.Length > 0)
            {
               sSql = "SELECT MAX(NUM3) AS SCANGROUP FROM ITEM I, ITEMREL R WHERE R.PARENT_KEY=" + Application.DataConn.SqlEncode(ParentItem) + " AND R.CHILD_TYPE = 'BLOB' AND R.RELTYPE_KEY= " + Application.DataConn.SqlEncode(Application.Item.GetBlobRelTypeKey(sParentItemType)) + " AND I.ITEM_KEY=R.CHILD_KEY AND I.BOL1='1' AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL "; //#6159
               sSql = Application.DataConn.AddIndexHint(sSql, "ITEMREL_IDX2", "R");
               iRet = Application.DataConn.SqlFirstNum(sSql);
               iRet++;
            }
         }
         catch (Exception exc)
         {
            System.Diagnostics.Trace.Write(exc);
         }

         return iRet;
      }

      public string[] StoreScan(string sTIF)
      {
         return StoreScan(sTIF, "DOCUMENT");
      }

      /// <summary>
      /// Right-aligns s in exactly iLen characters, padding with spaces on the left or cutting from
      /// the left: PadL("12", 4) gives "  12" and PadL("1234567", 6) gives "234567".
      /// </summary>
      private string PadL(string s, int iLen)
      {
         try
         {
            s = s.PadLeft(iLen);
            if (s.Length > iLen)
               s = s.Substring(s.Length - iLen);
         }
         catch
         {
         }
         return s;
      }

      /// <summary>
      /// Builds a fixed-layout header: a constant prefix followed by fields of width 1, 25, 6, 4,
      /// 10, 11 and 9 (66 characters), padded on the right to 100 characters. The date and time
      /// come from the local clock at the moment of the call.
      /// </summary>
      private string DoTiffHeader(string sBookName, string sSequence, string sColorType, string sPageNum, string sFileSize)
      {
         return ("Decos Post tiff-file header " +
            PadL(sColorType, 1) +
            PadL(sBookName.ToUpper(), 25) +
            PadL(sSequence, 6) +
            PadL(sPageNum, 4) +
            PadL(sFileSize, 10) +
            PadL(System.DateTime.Now.ToString("yyyyMMdd"), 11) +
            PadL(System.DateTime.Now.ToString("HH:mm:ss"), 9))
          .PadRight(100);
      }

      /// <summary>
      /// Used only by the database file storage path, which needs none of the container outputs.
      /// </summary>
      private string StoreScanRecordUsingDbFileStorage(string sSingleTiff, int iPageNumber, string sParentItemType)
      {
         int iStartPos;
         long lFileSize;
         string sDSCName;
         return StoreScanRecord(sSingleTiff, iPageNumber, out iStartPos, out lFileSize, out sDSCName, sParentItemType);
      }

      /// <summary>
      /// Creates one SCAN child item for a page and returns its key, but only after the page is
      /// stored and the item committed. On failure or exception it returns an empty string and the
      /// item is not committed.
      /// </summary>
      private string StoreScanRecord(string sSingleTIFF, int iPageNumber, out int iStartPos, out long lFileSize, out string sDSCName, string sParentItemType)
      {
         lFileSize = 0;
         iStartPos = -1;
         sDSCName = string.Empty;
         try
         {
            var fileInfo = new System.IO.FileInfo(sSingleTIFF);
            lFileSize = fileInfo.Length;

            //create scan page record and file path for scan
            Dorneno.GaltaNia.IGaltaNiaScan diScan = DornenoObjectManager.InstantiatePluggableObject(typeof(Dorneno.GaltaNia.IGaltaNiaScan)) as Dorneno.GaltaNia.IGaltaNiaScan;
            diScan.Application = Application;
            diScan.DisableMathMacros = true;
            diScan.DisableUpdateLinkedMathMacros = true;
            // The next sequence is iPageNumber + 1, so page 0 becomes SCAN sequence 1.
            Application.Lock.SetNextSequence(ItemKey, "SCAN", iPageNumber + 1);
            diScan.DisplayContext["StoreScan"] = true;
            diScan.NewItem(ItemKey, "SCAN");
            diScan.ItemDataRow["BOL1"] = "1";
            diScan.ItemDataRow["BOL2"] = GetValueFromDsi(sSingleTIFF, "SUBSPLIT", "0");
            diScan.ItemDataRow["NUM2"] = lFileSize;

            var success = false;
            if (Application.Config.DatabaseFileStorageEnabled)
            {
               success = InsertTiff(sSingleTIFF, diScan, DornenoGlobal.ConvertNullToInt32(diScan.ItemDataRow["IT_SEQUENCE"]));
            }
            else
            {
               // This path resolves the parent sequence and the folder itself, and looks the book
               // up through sParentItemType rather than through DOCUMENT.
               if (m_iParentSequence < 0)
                  m_iParentSequence = Application.DataConn.SqlFirstNum("SELECT IT_SEQUENCE FROM ITEM WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(ParentItem));
               if (m_sShortPath.Length == 0)
               {
                  var bookKey = Application.Item.GetParentContFromKey(ParentItem, sParentItemType);
                  m_sShortPath = Application.Item.GetFileFolderNameForBook(bookKey, false);
               }
               var colorType = "P";
               var pageNumberStr = iPageNumber.ToString();
               if (m_sShortPath.Length > 0)
               {
                  // Unlike the async path, this header holds the real file size of the page.
                  string sTiffHeader = DoTiffHeader(m_sShortPath, DornenoGlobal.ConvertNumToStr(m_iParentSequence), colorType, pageNumberStr, lFileSize.ToString());
                  var dscFilePath = GetDscFilePath(m_sShortPath, fileInfo.Length);
                  sDSCName = System.IO.Path.GetFileName(dscFilePath);
                  // A negative iStartPos means the insert failed; success stays false and the SCAN
                  // item is dropped.
                  DornenoFSO.InsertTiff(dscFilePath, sTiffHeader, out iStartPos, fileInfo);
                  if (iStartPos >= 0)
                  {
                     diScan.ItemDataRow["SUBJECT2"] = sDSCName;
                     diScan.ItemDataRow["NUM1"] = iStartPos;
                     success = true;
                  }
               }
               else
               {
                  System.Diagnostics.Trace.WriteLine("Exception: No short book name specified for book while linking scans to " + ParentItem);
               }
            }
            if (success)
            {
               diScan.Commit();
               return diScan.ItemKey;
            }
         }
         catch (Exception exc)
         {
            System.Diagnostics.Trace.Write(exc);
         }

         return string.Empty;
      }


      /// <summary>
      /// Reads a value from the .DSI sidecar of a scan page, but only for pages under the current
      /// user's scan source directory. For page "0001.002", the file is "0001.DSI" and the key is
      /// "002" within sSection. A missing file, a page outside that directory or an exception gives
      /// sDefault.
      /// </summary>
      private string GetValueFromDsi(string sScanPageFileName, string sSection, string sDefault)
      {
         try
         {
            string sDir = System.IO.DornenoFso.TrimPath(System.IO.Path.GetDirectoryName(sScanPageFileName));
            string sUserScanDir = Application.Config.ScanSourceUserDir(Application.User.UserName);
            if (sDir.StartsWith(sUserScanDir))
            {
               // check for DSCInfo file
               String sDSIFileName = System.IO.Path.GetFileNameWithoutExtension(sScanPageFileName);
               string sDSIPath = DornenoGlobal.AssemblePath(sDir, sDSIFileName + ".DSI");
               // The parsed IniFile is reused while consecutive pages share the same .DSI path, so
               // it is read once per batch of pages.
               if (m_ifLastUsedDsi == null || m_ifLastUsedDsi.path != sDSIPath)
               {
                  if (!DornenoFSO.FileExists(sDSIPath)) return sDefault;

                  m_ifLastUsedDsi = new IniFile(sDSIPath, Application.Config);
               }
               String sSectionKey = System.IO.Path.GetExtension(sScanPageFileName).Replace(".", "");
               return m_ifLastUsedDsi.IniReadValue(sSection, sSectionKey, sDefault);
            }
         }
         catch (Exception exc)
         {
            System.Diagnostics.Trace.WriteLine(exc);
         }
         return sDefault;
      }

      /// <summary>
      /// Starts from the postfix cached for this short path and steps it as a three-digit number
      /// ("" to "001" to "002") until a container can take tiffLength bytes within MAX_DSC_SIZE.
      /// Returns an empty string on exception.
      /// </summary>
      private string GetDscFilePath(string sShortPath, long tiffLength)
      {
         try
         {
            string sDestination = string.Empty;
            string sDSCPostFix = string.Empty;
            string cacheKey = "LastDSCFilePostfix" + sShortPath;

            Application.Cache.StaticCache.TryGetValue(cacheKey, out string lastDSCFilePostfix);
            sDSCPostFix = DornenoGlobal.ConvertNullAndTrim(lastDSCFilePostfix);
            sShortPath = DornenoGlobal.GetDscName(sShortPath);
            while (true) //find correct DSC file
            {
               sDestination = Application.Config.ScanRoot;
               sDestination = DornenoGlobal.AssemblePath(sDestination, sShortPath + sDSCPostFix + ".DSC");
               long dscLength = 0;
               if (System.IO.File.Exists(sDestination))
               {
                  var dscInfo = new System.IO.FileInfo(sDestination);
                  dscLength = dscInfo.Length;

                  //#39511
                  DornenoFSO.CurrentDSCFilePath = sDestination;
               }
               // A page larger than MAX_DSC_SIZE cannot fit any container: it goes into the
               // current one only when that file is missing or empty, otherwise the postfix is
               // stepped and the next container is examined.
               if (tiffLength > MAX_DSC_SIZE) //file size to large for any DSC
               {
                  if (dscLength <= 0) //if file does not exist yet, use if 
                  {
                     break;
                  }
                  // "0" is prepended so that an empty postfix converts to 0 and the first step
                  // gives "001".
                  sDSCPostFix = (Convert.ToInt32("0" + sDSCPostFix) + 1).ToString("000");
                  continue;
               }
               // For example, a container holding MAX_DSC_SIZE minus 10 bytes takes a 10-byte page
               // but not an 11-byte one.
               if (dscLength + tiffLength <= MAX_DSC_SIZE) //if file size fits in DSC, use this one
               {
                  break;
               }
               sDSCPostFix = (Convert.ToInt32("0" + sDSCPostFix) + 1).ToString("000"); //otherwise try next DSC 
            }

            // The unpostfixed name is never cached; only a numbered postfix is offered to the
            // cache, so the next call starts its search there.
            if (sDSCPostFix.Length > 0)
            {
               Application.Cache.StaticCache.TryAdd(cacheKey, sDSCPostFix); //#20203
            }
            return sDestination;
         }
         catch (Exception exc)
         {
            System.Diagnostics.Trace.WriteLine(exc);
         }

         return string.Empty;
      }

      public bool StoreFile(string sDocumentItemKey, string sFilePath, string sTargetName)
      {
         return StoreFile(sDocumentItemKey, sFilePath, sTargetName, false);
      }
      /// <summary>
      /// Under database file storage the file goes to StoreFileInternal with an empty root and
      /// folder. Otherwise DOCUMENTTEMPLATE maps to DotRoot, HTMLMAILINGIMAGES maps to
      /// Email\MAILINGPICS under DocRoot, and any other key uses its book's folder under DocRoot.
      /// If the book or its folder is not found, rootPath stays DocRoot and the folder name stays
      /// empty.
      /// </summary>
      public bool StoreFile(string sDocumentItemKey, string sFilePath, string sTargetName, bool bCreateBlankFile)
      {
         if (Application.Config.DatabaseFileStorageEnabled)
            return StoreFileInternal(sFilePath, string.Empty, sTargetName, string.Empty, bCreateBlankFile);  //#33334

         var rootPath = Application.Config.DocRoot;
         var fileFolderName = string.Empty;
         try
         {
            if (string.Compare(sDocumentItemKey, "DOCUMENTTEMPLATE", true) == 0)
            {
               rootPath = Application.Config.DotRoot;
            }
            else if (string.Compare(sDocumentItemKey, "HTMLMAILINGIMAGES", true) == 0)
            {
               fileFolderName = "MAILINGPICS";
               rootPath = DornenoGlobal.AssemblePath(rootPath, "Email" + "\\" + fileFolderName);
            }
            else
            {
               string MyBook = Application.Item.GetParentContFromKey(sDocumentItemKey, "DOCUMENT");
               if (MyBook.Length > 0)
               {
                  //get the short path for the book
                  fileFolderName = Application.Item.GetFileFolderNameForBook(MyBook, m_bImg);

                  if (fileFolderName.Length > 0)
                  {
                     //assemble the path based on the Application's doc root directory and the short path of the book specified
                     rootPath = DornenoGlobal.AssemblePath(rootPath, fileFolderName);
                  }
                  else
                  {
                     Trace.WriteLine("Short path is empty");
                  }
               }
               else
               {
                  Trace.WriteLine("Parent container can't be found");
               }
            }
            if (rootPath.Length > 0)
            {
               return StoreFileInternal(sFilePath, rootPath, sTargetName, fileFolderName, bCreateBlankFile);
            }
         }
         catch (Exception exc)
         {
            Trace.WriteLine(exc);
         }
         return false;
      }

      /// <summary>
      /// IsTemplate and IsXSDSchema compare case-sensitively, while IsPDFTemplate ignores case.
      /// </summary>
      public bool IsTemplate => string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]), "DOCUMENTTEMPLATE") == 0;
      public bool IsXSDSchema => string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]), "XSDSCHEMATEMPLATE") == 0;
      public bool IsPDFTemplate => string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]), "PDFDOCUMENTTEMPLATE", true) == 0;

      /// <summary>
      /// Works only for document templates and XSD schemas; the item's BOL1 value is passed to
      /// Update as the edit flag.
      /// </summary>
      public bool UpdateTemplate(string sFileOnClient)
      {
         if (IsTemplate || IsXSDSchema)
         {
            bool bEdit = DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]);
            return Update(sFileOnClient, bEdit);
         }
         return false;
      }

      /// <summary>
      /// Finds the blob that a content-control file belongs to, loads its parent from the expiring
      /// cache, and stores the blob key in the parent's DisplayContext before the field values are
      /// copied.
      /// </summary>
      public void UpdateParentItemFromContentControl(string sFilePath)
      {
         try
         {
            if (DornenoGlobal.IsValidContentControlFile(sFilePath, Application, out Dorneno.GaltaNia.IGaltaNiaBlob blob))
            {
               Dorneno.GaltaNia.IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blob.ParentItem, Application, null);

               #region add blob data to caller so that it can be updated if the file was manipulated
               if (!string.IsNullOrEmpty(blob.ItemKey))
               {
                  di.DisplayContext["BlobKeyForContentControl"] = blob.ItemKey;
               }
               #endregion

               UpdateParentItemFromContentControl(di, sFilePath);
            }
         }
         catch (Exception exc)
         {
            Trace.Write(exc);
         }
      }

      /// <summary>
      /// Only for users with edit rights. Content-control values whose names match a column of the
      /// item are compared with the current values, ignoring case, and only the changed ones go
      /// into the XML passed to UpdateItemFromContentControl. A field named MEMO sets Memo
      /// directly.
      /// </summary>
      public void UpdateParentItemFromContentControl(Dorneno.GaltaNia.IGaltaNia di, string sFilePath)
      {
         try
         {
            if (di.Rights.MayEdit)
            {
               var fields = new Hashtable();
               var templateFile = Dorneno.EvdaBex.EvtaDorlateFile.GetInstance(System.IO.Path.GetExtension(sFilePath), true);
               if (templateFile != null)
               {
                  fields = (templateFile as Dorneno.OpenXml.OpenXmlContentControlTemplate).GetContentControlFieldValues(sFilePath);
               }
               var xmldoc = new XmlDocument();
               var docElement = xmldoc.CreateElement("ContentControlFields");
               xmldoc.AppendChild(docElement);
               foreach (DictionaryEntry e in fields)
               {
                  var name = DornenoMerge.RemoveMacroFromMergeField(DornenoGlobal.ConvertNullAndTrim(e.Key));
                  if (di.ItemDataRow.Table.Columns.Contains(name))
                  {
                     String value = DornenoGlobal.ConvertNullAndTrim(e.Value);
                     if (Dorneno.DornenoApp.App.ItemFieldType(name) == Dorneno.DornenoApp.App.FieldType.Date && value?.Length > 0)
                     {
                        var dt = DornenoGlobal.StringToDate(value);
                        // Date values are normalized only for the comparison, and an unparseable
                        // date compares as empty. The XML element still receives the raw value.
                        value = (dt == DateTime.MinValue) ? string.Empty : dt.ToString();
                     }
                     if (string.Compare(DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow[name]), value, true) != 0)
                     {
                        var fieldElement = xmldoc.CreateElement(name);
                        fieldElement.InnerText = DornenoGlobal.ConvertNullAndTrim(e.Value);
                        docElement.AppendChild(fieldElement);
                     }
                  }
                  else if (string.Compare(name.ToUpper(), "MEMO", true) == 0)
                  {
                     di.Memo = DornenoGlobal.ConvertNullAndTrim(e.Value);
                  }
               }
               di.UpdateItemFromContentControl(xmldoc);
               di.Commit();
            }
         }
         catch (Exception exc)
         {
            Trace.Write(exc);
         }
      }

      /// <summary>
      /// update to update parent macros based on the changed scan and/or file.
      /// </summary>
      private void UpdateParentMacros(Dorneno.GaltaNia.IGaltaNia diParent = null, bool bDisableLinkingWorkflow = false)
      {
         try
         {
            if (diParent == null && !string.IsNullOrEmpty(ParentItem))
            {
               diParent = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(ParentItem, Application, null);
            }
            if (diParent == null) return;
            if (bDisableLinkingWorkflow)
            {
               diParent.DisplayContext.Add("DisableAutomaticWorkflow", true);
            }
            bool tempDisableVal = diParent.DisableUpdateLinkedMathMacros;
            diParent.DisableUpdateLinkedMathMacros = true;
            diParent.Commit();
            diParent.DisableUpdateLinkedMathMacros = tempDisableVal;
            diParent.DisplayContext.Remove("DisableAutomaticWorkflow");
         }
         catch (Exception exc)
         {
            Trace.Write(exc);
         }
      }

      /// <summary>
      /// Counts the parent's live BLOB children whose uppercased SUBJECT2 matches name%extension%
      /// and appends that count. For "report.pdf" the pattern is "REPORT%.PDF%", and 2 matches give
      /// "report_2.pdf". Null, empty or failing input returns the name unchanged.
      /// </summary>
      private string CorrectFileNameForDBStorage(string sTargetFile)
      {
         string sNewTargetFile = sTargetFile;
         try
         {
            if (sTargetFile != null && sTargetFile.Length > 0)
            {
               DataSet ds = new DataSet();
               string filename = System.IO.Path.GetFileNameWithoutExtension(sTargetFile) + "%" + System.IO.Path.GetExtension(sTargetFile) + "%";

               string sSql = "SELECT COUNT(*) as FILESCOUNT FROM ITEM WHERE IT_PARENT_KEY = " + Application.DataConn.SqlEncode(ParentItem) +
                  " AND ITEMTYPE_KEY = 'BLOB' AND " + Application.DataConn.UpperWhenNeeded("SUBJECT2") + " LIKE " + Application.DataConn.SqlEncode(filename.ToUpper()) + " AND ITEM_DELETED IS NULL";
               Application.DataConn.SqlQuery(sSql, ds, "ITEM", Dorneno.DornenoApp.Db.Index.ITEM_IDX3);
               if (ds != null && ds.Tables.Count > 0)
               {
                  int filecount = DornenoGlobal.ConvertNullToInt32(ds.Tables["ITEM"].Rows[0]["FILESCOUNT"]);
                  if (filecount > 0)
                  {
                     sNewTargetFile = System.IO.Path.GetFileNameWithoutExtension(sTargetFile) + "_" + filecount.ToString() + System.IO.Path.GetExtension(sTargetFile);
                  }
               }
            }
         }
         catch (Exception exc)
         {
            System.Diagnostics.Trace.Write(exc);
         }
         return sNewTargetFile;
      }

   }
}
