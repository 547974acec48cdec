/*
 * Holds barcode watcher settings as string values in one name/value collection and exposes them as
 * typed properties. Each getter reads through a GetWatcherVar overload that supplies a default
 * when the key is absent. Each setter writes text through SetWatcherVar, with booleans stored as
 * "1" or "0" and integers as decimal text. Path settings pass through DornenoFso.TrimPath both
 * when stored and when read. IsValidBarcode combines the MinLength and RegularExpression settings
 * to accept or reject a scanned value.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

using Dorneno.MiraTix;

namespace Dorneno.Scanning
{
   /// <summary/>
   public class BarcodeConfig
   {     
      /// <summary>
      /// Keys are the short setting names used by the properties. The default NameValueCollection
      /// compares keys case-insensitively, and its indexer returns null for an absent key, which
      /// the getters turn into their defaults.
      /// </summary>
      private NameValueCollection m_nvProperties = new NameValueCollection();

      /// <summary/>
      public virtual string InputPath
      {
         get { return DornenoFso.TrimPath(GetWatcherVar("INPUT", string.Empty)); }
         set { SetWatcherVar("INPUT", DornenoFso.TrimPath(value)); }
      }
      /// <summary/>
      public virtual string WorkPath
      {
         get { return DornenoFso.TrimPath(GetWatcherVar("WORKPATH", string.Empty)); }
         set { SetWatcherVar("WORKPATH", DornenoFso.TrimPath(value)); }
      }
      /// <summary/>
      public virtual string OutputPath
      {
         get { return DornenoFso.TrimPath(GetWatcherVar("OUTPUT", string.Empty)); }
         set { SetWatcherVar("OUTPUT", DornenoFso.TrimPath(value)); }
      }
      /// <summary/>
      public virtual string FailedPath
      {
         get { return DornenoFso.TrimPath(GetWatcherVar("FAILPATH", string.Empty)); }
         set { SetWatcherVar("FAILPATH", DornenoFso.TrimPath(value)); }
      }
      /// <summary/>
      public virtual bool ScanForQrCodes
      {
         get { return GetWatcherVar("SCANQR", false); }
         set { SetWatcherVar("SCANQR", value ? "1" : "0"); }
      }
      /// <summary/>
      public virtual int MinLength
      {
         get { return GetWatcherVar("MINLEN", 3); }
         set { SetWatcherVar("MINLEN", value.ToString()); }
      }
      /// <summary/>
      public virtual int EmptyPageSize
      {
         get { return GetWatcherVar("EMPTYSIZE", 5000); }
         set { SetWatcherVar("EMPTYSIZE", value.ToString()); }
      }
      /// <summary/>
      public virtual string RegularExpression
      {
         get { return GetWatcherVar("REGEXP", string.Empty); }
         set { SetWatcherVar("REGEXP", value); }
      }
      /// <summary/>
      public virtual bool IncludeSubDirectories
      {
         get { return GetWatcherVar("INCLSUB", false); }
         set { SetWatcherVar("INCLSUB", value ? "1" : "0"); }
      }
      /// <summary/>
      public virtual bool PrintAndScanFolder
      {
         get { return GetWatcherVar("PRINTSCAN", false); }
         set { SetWatcherVar("PRINTSCAN", value ? "1" : "0"); }
      }
      /// <summary/>
      public virtual bool ReplaceOriginalFile
      {
         get { return GetWatcherVar("REPLACEORIGINALFILE", false); }
         set { SetWatcherVar("REPLACEORIGINALFILE", value ? "1" : "0"); }
      }
      /// <summary/>
      public virtual bool CheckForDuplicateScans
      {
         get { return GetWatcherVar("DUPCHECK", true); }
         set { SetWatcherVar("DUPCHECK", value ? "1" : "0"); }
      }

      /// <summary/>
      public virtual int DuplicateCheckPeriodInMinutes
      {
         get { return GetWatcherVar("DUPCHECKMINS", 0); }
         // The sign is dropped before storing, so -15 is kept as 15; Math.Abs throws
         // OverflowException for int.MinValue.
         set { SetWatcherVar("DUPCHECKMINS", Math.Abs(value).ToString()); }
      }

      /// <summary/>
      public virtual string SetMainItemField
      {
         get { return GetWatcherVar("SETMAINITFLD", string.Empty); }
         set { SetWatcherVar("SETMAINITFLD", value); }
      }
      /// <summary/>
      public virtual string SetMainItemValue
      {
         get { return GetWatcherVar("SETMAINITVAL", string.Empty); }
         set { SetWatcherVar("SETMAINITVAL", value); }
      }
      /// <summary/>
      public virtual bool IgnoreNonItemBarcodes
      {
         get { return GetWatcherVar("MUSTMATCHITEM", false); }
         set { SetWatcherVar("MUSTMATCHITEM", value ? "1" : "0"); }
      }
      /// <summary/>
      public virtual bool WritePdfToOutputDirectories
      {
         get { return GetWatcherVar("OUTPUTPDF", false); }
         set { SetWatcherVar("OUTPUTPDF", value ? "1" : "0"); }
      }

      /// <summary/>
      public virtual string PdfRenderType
      {
         get { return GetWatcherVar("PDFREADINGTYPE", "IMAGES"); }
         set { SetWatcherVar("PDFREADINGTYPE", value); }
      }

      /// <summary/>
      public virtual bool ImageDespeckle
      {
         get { return GetWatcherVar("DESPECKLE", false); }
         set { SetWatcherVar("DESPECKLE", value ? "1" : "0"); }
      }

      private void SetWatcherVar(string sVariable, string sValue)
      {
         m_nvProperties[sVariable] = sValue;
      }

      private string GetWatcherVar(string sVariable, string sDefault)
      {
         string sValue = m_nvProperties[sVariable];
         // Only a missing key falls back to the default; a stored empty string is returned as it
         // is.
         if (sValue == null) sValue = sDefault;
         return sValue;
      }

      private int GetWatcherVar(string sVariable, int iDefault)
      {
         int iValue;
         // Text that does not parse, such as "abc" or a number beyond the int range, yields the
         // default, so MINLEN stored as "x" reads as 3.
         if (!int.TryParse(GetWatcherVar(sVariable, iDefault.ToString()), out iValue))
            iValue = iDefault;
         return iValue;
      }

      private bool GetWatcherVar(string sVariable, bool bDefault)
      {
         // Only the exact text "1" reads as true; "0", "true" or any other stored text reads as
         // false, and an absent key reads as the default.
         return GetWatcherVar(sVariable, bDefault ? "1" : "0") == "1";
      }

      /// <summary/>
      public bool IsValidBarcode(string sBarcode)
      {
         try
         {
            // The pattern is built on every call, even when it is empty. An empty pattern matches
            // any text, and a malformed one throws into the catch below, so the barcode is
            // rejected.
            Regex rx = new Regex(RegularExpression.Trim());
            // The length must exceed MinLength strictly: with the default of 3, "ABC" is rejected
            // and "ABCD" goes on to the pattern test. A null barcode is rejected.
            if (sBarcode != null && sBarcode.Length > MinLength)
{ if (RegularExpression.Length == 0 || rx.Match(sBarcode).Success) return true; }}catch (Exception e)
{ System.Diagnostics.Trace.Write(e, "Error"); }return false;
      }
   }
}
