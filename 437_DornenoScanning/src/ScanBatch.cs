/*
 * Manages a scan batch made of an INI-style index file and page files in the same folder, named
 * after the batch with numeric extensions. The index keeps the page count under INFO/Pages and
 * per-page entries under SPLIT. PageCount and ScanPages read these lazily and cache them in fields
 * that AddPage, RemovePage and AddPageToDsi keep updated. GetScanBatches collects the .DSI index
 * files of a folder and sorts them numerically through CompareTo. GetBatchAndPageFromID splits a
 * "batch_page" ID.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;

namespace Dorneno.Scanning
{
   /// <summary/>
   public class ScanBatch : IComparable
   {
      string m_sFileName = string.Empty;
      string m_sBatchNumber = string.Empty;
      /// <summary>
      /// -1 means not yet read; PageCount reads the index file again on each access until a value
      /// is parsed.
      /// </summary>
      int m_iPageCount = -1;
      string[] m_saPages;

      /// <summary/>
      public ScanBatch(string sFileName)
      {
         m_sFileName = sFileName;
      }

      /// <summary/>
      public string BatchNumber
      {
         get
         {
            // The batch number is the index file name without its extension, so
            // "C:\scan\00042.DSI" gives "00042".
            if (m_sBatchNumber.Length == 0)
               m_sBatchNumber = Path.GetFileNameWithoutExtension(m_sFileName);
            return m_sBatchNumber;
         }
      }

      /// <summary/>
      public int PageCount
      {
         get
         {
            if (m_iPageCount == -1)
            {
               try
               {
                  string sPageCount = DornenoFso.ReadIniFile(m_sFileName, "INFO", "Pages");
                  // A missing or empty entry, or text that Int32.Parse rejects, leaves the count
                  // at -1; the parse error is caught and traced.
                  if (sPageCount != null && sPageCount.Length > 0)
                     m_iPageCount = Int32.Parse(sPageCount);
               }
               catch (Exception e) { Trace.WriteLine(e); }
            }
            return m_iPageCount;
         }
         set
         {
            try
            {
               // The cache is set before the write, so it holds the new value even if writing the
               // index file fails.
               m_iPageCount = value;
               DornenoFso.WriteIniFile(m_sFileName, "INFO", "Pages", value.ToString());
            }
            catch (Exception e) { Trace.WriteLine(e); }
         }
      }

      /// <summary/>
      public string[] ScanPages
      {
         get
         {
            // The page list is built once and cached; AddPage clears it, but pages removed later do
            // not show up through this instance.
            if (m_saPages == null)
            {
               string[] saFiles = DornenoFso.GetFiles(BatchFolder, BatchNumber + ".*");
               if (saFiles != null)
               {
                  List<string> list = new List<string>();
                  for (int ii = 0; ii < saFiles.Length; ii++)
                  {
                     int i;
                     // Only files whose extension parses as an integer count as pages, so the
                     // index file "00042.DSI" is skipped while "00042.003" is kept.
                     if (int.TryParse(Path.GetExtension(saFiles[ii]).Replace(".", string.Empty), out i))
                        list.Add(saFiles[ii]);
                  }
                  m_saPages = list.ToArray();
               }
            }
            return m_saPages;
         }
      }

      private string BatchFolder
      {
         get
         {
            string sPath = Path.GetDirectoryName(m_sFileName);
            // Strips a trailing backslash so callers can append one: a batch in "C:\" gives "C:",
            // and its pages become "C:\00042.3".
            if (sPath.EndsWith("\\")) sPath = sPath.Substring(0, sPath.Length - 1);
            return sPath;
         }
      }

      private int GetMaxPageNumber()
      {
         int iPageNr = 0;
         string[] saFiles = ScanPages;
         if (saFiles != null && saFiles.Length > 0)
         {
            foreach (string s in saFiles)
            {
               // Int32.Parse cannot fail here because ScanPages kept only numeric extensions;
               // "00042.010" counts as 10. With no pages, the result is 0.
               int nx = Int32.Parse(Path.GetExtension(s).Replace(".", string.Empty));
               if (nx > iPageNr) iPageNr = nx;
            }
         }
         return iPageNr;
      }

      /// <summary/>
      public bool RemovePage(string sPageNumber)
      {
         try
         {
            // The page number is used as written, so "3" and "003" name different files.
            string sPageToRemove = BatchFolder + "\\" + BatchNumber + "." + sPageNumber;
            if (DornenoFso.FileExists(sPageToRemove))
            {
               // The count is written before the page file is deleted, and the cached count is
               // updated with it.
               int iNewCount = PageCount - 1;
               DornenoFso.WriteIniFile(m_sFileName, "INFO", "Pages", iNewCount.ToString());
               m_iPageCount = iNewCount;
               DornenoFso.DeleteFile(sPageToRemove);
               // The index file is deleted when the new count is 0, meaning the last page was just
               // removed.
               if (iNewCount == 0) DornenoFso.DeleteFile(m_sFileName);
               return true;
            }
         }
         catch (Exception e) { Trace.WriteLine(e); }
         return false;
      }

      /// <summary/>
      public bool AddPage(string sInsertAfter, string sTiffFileName)
      {
         try
         {
            if (DornenoFso.FileExists(sTiffFileName))
            {
               int iPageNr = 0;
               // With no insert point, the page goes after the highest existing number, so pages
               // 1, 2 and 5 give 6. With "2", the new page is numbered 3.
               if (sInsertAfter == null || sInsertAfter.Length == 0)
                  iPageNr = GetMaxPageNumber();
               else
                  iPageNr = Int32.Parse(sInsertAfter);
               iPageNr++;
               string sNewName = BatchFolder + "\\" + ScanJob.GetScanPageFileName(BatchNumber, iPageNr);
               DornenoFso.CopyFile(sTiffFileName, sNewName, true);
               m_saPages = null;
               // Adding the page to the index also raises the stored page count by one.
               AddPageToDsi(iPageNr);
               return true;
            }
         }
         catch (Exception e) { Trace.WriteLine(e); }
         return false;
      }

      /// <summary/>
      public bool AddPageToDsi(int iPage)
      {
         try
         {
            // Writes the cached count plus one and updates the cache to match.
            int iNewCount = PageCount + 1;
            DornenoFso.WriteIniFile(m_sFileName, "INFO", "Pages", iNewCount.ToString());
            m_iPageCount = iNewCount;
            // Formatted to at least three digits, so page 7 is keyed "007" and page 1234 stays
            // "1234".
            string s3NrsPage = iPage.ToString("000");
            DornenoFso.WriteIniFile(m_sFileName, "SPLIT", s3NrsPage, "0");
            return true;
         }
         catch (Exception e) { Trace.WriteLine(e); }
         return false;
      }          

      /// <summary/>
      public void Delete()
      {
         // Uses the cached page list, so files that appeared after the list was built are left in
         // place.
         string[] saFiles = ScanPages;
         if (saFiles != null && saFiles.Length > 0)
         {
            foreach (string s in saFiles)
            {
               DornenoFso.DeleteFile(s);
            }
         }
         DornenoFso.DeleteFile(m_sFileName);
      }

      /// <summary/>
      public static ScanBatch[] GetScanBatches(string sScanSource)
      {
         try
         {
            if (DornenoFso.DirectoryExists(sScanSource))
            {
               string[] saFiles = DornenoFso.GetFiles(sScanSource, "*.DSI");
               if (saFiles != null && saFiles.Length > 0)
               {
                  ScanBatch[] arBatches = new ScanBatch[saFiles.Length];
                  for (int ii = 0; ii < saFiles.Length; ii++)
                  {
                     arBatches[ii] = new ScanBatch(saFiles[ii]);
                  }
                  // Sorting compares batch numbers as integers, so "9" comes before "10". A
                  // non-numeric batch name makes the comparison throw; Array.Sort rethrows that as
                  // InvalidOperationException, and the catch returns null for the whole folder.
                  Array.Sort(arBatches);
                  return arBatches;
               }
            }
         }
         catch (Exception e) { Trace.WriteLine(e); }
         // Null also covers a missing folder or one without index files; an empty array is never
         // returned.
         return null;
      }

      /// <summary/>
      public static bool GetBatchAndPageFromID(string sID, out string sBatchNumber, out string sPageNumber)
      {
         sBatchNumber = string.Empty;
         sPageNumber = string.Empty;
         try
         {
            // For example, "00042_3" gives batch "00042" and page "3", "00042" gives an empty
            // page, and "_3" returns false. Parts after the second are ignored, and a null ID
            // throws into the empty catch and returns false.
            string[] saParts = sID.Split('_');
            if (saParts != null && saParts.Length > 0)
            {
               sBatchNumber = saParts[0];
               if (sBatchNumber.Length > 0 && saParts.Length > 1)
                  sPageNumber = saParts[1];              
               return sBatchNumber.Length > 0;
            }
         }
         catch
         {
         }
         return false;
      }
      
      #region IComparable implementation
      int IComparable.CompareTo(Object oBatch)
      {
         // The cast throws for objects that are not ScanBatch. Both batch numbers are parsed as
         // integers, so leading zeros do not affect the order.
         ScanBatch b = (ScanBatch)oBatch;
         if (Int32.Parse(BatchNumber) > Int32.Parse(b.BatchNumber))
            return 1;
         else if (Int32.Parse(BatchNumber) < Int32.Parse(b.BatchNumber))
            return -1;
         else
            return 0;
      }
      #endregion
   }
}
