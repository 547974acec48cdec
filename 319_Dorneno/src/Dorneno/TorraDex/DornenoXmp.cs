using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Linq;
using SE.Halligang.CsXmpToolkit;
using SE.Halligang.CsXmpToolkit.Schemas;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Read and write embedded metadata in media files.
    /// </summary>
    public class DornenoXmp : IDisposable
    {
        // Macros.
        public enum Macro
        {
            /// <summary>
            /// None must stay at index 0: IsXmpMacro treats a name found at index 0 as not a macro.
            /// </summary>
            None = 0,
            XMP_TITLE,
            XMP_CREATOR,
            XMP_SUBJECT,
            XMP_DESCRIPTION,
            XMP_PUBLISHER,
            XMP_CONTRIBUTOR,
            XMP_TYPE,
            XMP_FORMAT,
            XMP_SOURCE,
            XMP_LANGUAGE,
            XMP_RELATION,
            XMP_COVERAGE,
            XMP_RIGHTS,
            XMP_CREATIONDATE,
            XMP_GALTANIA_KEY
        }
        /// <summary>
        /// How a macro's value is shaped as text: StringArray values are joined and split on ';',
        /// Timestamp values use yyyyMMddHHmmss.
        /// </summary>
        public enum FieldType
        {
            None,
            String,
            StringArray,
            Timestamp
        }

        private Xmp m_xmp;
        private DublinCore m_dc;
        private bool m_bReadOnly;
        /// <summary>
        /// Set once any SetValue call finds a difference and never cleared, so Commit saves if
        /// anything changed since construction.
        /// </summary>
        private bool m_bChanged;

        public DornenoXmp(String sFile, bool bReadOnly)
        {
            // Opening read-only means Commit will never save, even when values were set.
            m_xmp = Xmp.FromFile(sFile, bReadOnly ? XmpFileMode.Read : XmpFileMode.ReadWrite);
            m_dc  = new DublinCore(m_xmp);
            m_bReadOnly = bReadOnly;
        }

        public void Dispose()
        {
            if (m_xmp != null)
            {
                m_xmp.Dispose();
                // Nulled so a second Dispose does nothing; any use after Dispose will fail on the
                // null field.
                m_xmp = null;
            }
        }

        /// <summary>
        /// Flag to indicate whether any property has been changed.
        /// </summary>
        public bool Changed
        {
            get { return m_bChanged; }
        }

        /// <summary>
        /// Supported file types. Make sure the extension is in the following list.
        /// </summary>
        const String sXmpFileExtensions = "|.jpg|.jpeg|.tif|.tiff|";

        /// <summary>
        /// Flag to indicate whether XMP functionality should be disabled for this process.
        /// </summary>
        static bool m_bDisableXmp;
        
        /// <summary>
        /// Returns whether the specified file type supports embedded metadata. This will return true
        /// for JPEG and TIFF images.
        /// </summary>
        public static bool CanUseXmp(String sFile)
        {
            // Prevent multiple failures when serving a large number of images on Windows Server 2008 R2
            // on which the required Microsoft C++ 2010 Redist package is not installed.
            if (!m_bDisableXmp)
            {
                // A missing file, null or empty path returns false rather than throwing.
                if (!String.IsNullOrEmpty(sFile) && File.Exists(sFile))
                {
                    String sType = Path.GetExtension(sFile).ToLower();
                    // The extension is wrapped in pipes so only whole entries match; for example
                    // ".jp" cannot match ".jpg".
                    return (sXmpFileExtensions.IndexOf("|" + sType + "|") >= 0);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns whether the specified macro is a valid XMP macro.
        /// </summary>
        public static bool IsXmpMacro(String sDornenoMacro)
        {
            if (PreprocessMacro(ref sDornenoMacro))
            {
                // Index 0 is None, so the test is "> 0" and "%None%" is not accepted as a macro.
                return (Array.IndexOf(Enum.GetNames(typeof(Macro)), sDornenoMacro) > 0);
            }
            return false;
        }

        /// <summary>
        /// Returns an XMP macro given a string. Returns Macro.None if the specified string is not a valid XMP macro.
        /// </summary>
        public static Macro MacroToXmp(String sDornenoMacro)
        {
            try
            {
                if (PreprocessMacro(ref sDornenoMacro))
                {
                    // Matching is case-sensitive; any name that is not an enum member throws and
                    // falls through to Macro.None.
                    return (Macro)Enum.Parse(typeof(Macro), sDornenoMacro);
                }
            }
            catch { }
            return Macro.None;
        }

        /// <summary>
        /// Returns the field type for the specified macro.
        /// </summary>
        public static FieldType GetFieldType(Macro m)
        {
            switch (m)
            {
                case Macro.XMP_TITLE:
                case Macro.XMP_DESCRIPTION:
                case Macro.XMP_TYPE:
                case Macro.XMP_FORMAT:
                case Macro.XMP_SOURCE:
                case Macro.XMP_COVERAGE:
                case Macro.XMP_RIGHTS:
                case Macro.XMP_GALTANIA_KEY:
                    return FieldType.String;
                case Macro.XMP_CREATOR:
                case Macro.XMP_SUBJECT:
                case Macro.XMP_PUBLISHER:
                case Macro.XMP_CONTRIBUTOR:
                case Macro.XMP_LANGUAGE:
                case Macro.XMP_RELATION:
                    return FieldType.StringArray;
                case Macro.XMP_CREATIONDATE:
                    return FieldType.Timestamp;
                default:
                    return FieldType.None;
            }
        }

        /// <summary>
        /// Returns the value of the specified property. Unsupported macros return an empty string.
        /// </summary>
        public String GetValue(Macro m)
        {
            switch (m)
            {
                case Macro.XMP_TITLE:
                    // Language-alternative fields read and write only their default-language
                    // value.
                    return XmpToWindowsString(m_dc.Title.DefaultValue);
                case Macro.XMP_DESCRIPTION:
                    return XmpToWindowsString(m_dc.Description.DefaultValue);
                case Macro.XMP_TYPE:
                    return XmpToWindowsString(m_dc.Type);
                case Macro.XMP_FORMAT:
                    return XmpToWindowsString(m_dc.Format);
                case Macro.XMP_SOURCE:
                    return XmpToWindowsString(m_dc.Source);
                case Macro.XMP_COVERAGE:
                    return XmpToWindowsString(m_dc.Coverage);
                case Macro.XMP_RIGHTS:
                    return XmpToWindowsString(m_dc.Rights.DefaultValue);
                case Macro.XMP_CREATOR:
                    return XmpArrayToString(m_dc.Creator);
                case Macro.XMP_SUBJECT:
                    return XmpArrayToString(m_dc.Subject);
                case Macro.XMP_PUBLISHER:
                    return XmpArrayToString(m_dc.Publisher);
                case Macro.XMP_CONTRIBUTOR:
                    return XmpArrayToString(m_dc.Contributor);
                case Macro.XMP_LANGUAGE:
                    return XmpArrayToString(m_dc.Language);
                case Macro.XMP_RELATION:
                    return XmpArrayToString(m_dc.Relation);
                case Macro.XMP_CREATIONDATE:
                    // The creation date comes from the EXIF DateTimeOriginal property, not from
                    // Dublin Core.
                    return ExifDateToString(m_xmp);
                case Macro.XMP_GALTANIA_KEY:
                    return m_dc.Identifier;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Sets the value of the specified macro. Returns true when the value has changed, unsupported macros return false.
        /// Note that this will not save the changes to disc just yet, you must first call the
        /// Commit function to finish the job.
        /// </summary>
        public bool SetValue(Macro m, String sNewValue)
        {
            // Compares after line-ending normalization, so a value differing only in CR/LF or
            // surrounding spaces counts as unchanged and is not written.
            if (GetFieldType(m) != FieldType.None && IsChanged(sNewValue, GetValue(m), ref m_bChanged))
            {
                sNewValue = WindowsToXmpString(sNewValue);
                switch (m)
                {
                    case Macro.XMP_TITLE:
                        // Cleared first so other language variants do not survive next to the new
                        // default value.
                        m_dc.Title.Clear();
                        m_dc.Title.DefaultValue = sNewValue;
                        break;
                    case Macro.XMP_DESCRIPTION:
                        m_dc.Description.Clear();
                        m_dc.Description.DefaultValue = sNewValue;
                        break;
                    case Macro.XMP_TYPE:
                        m_dc.Type = sNewValue;
                        break;
                    case Macro.XMP_FORMAT:
                        m_dc.Format = sNewValue;
                        break;
                    case Macro.XMP_SOURCE:
                        m_dc.Source = sNewValue;
                        break;
                    case Macro.XMP_COVERAGE:
                        m_dc.Coverage = sNewValue;
                        break;
                    case Macro.XMP_RIGHTS:
                        m_dc.Rights.Clear();
                        m_dc.Rights.DefaultValue = sNewValue;
                        break;
                    case Macro.XMP_CREATOR:
                        SetXmpArray(m_dc.Creator, sNewValue);
                        break;
                    case Macro.XMP_SUBJECT:
                        SetXmpArray(m_dc.Subject, sNewValue);
                        break;
                    case Macro.XMP_PUBLISHER:
                        SetXmpArray(m_dc.Publisher, sNewValue);
                        break;
                    case Macro.XMP_CONTRIBUTOR:
                        SetXmpArray(m_dc.Contributor, sNewValue);
                        break;
                    case Macro.XMP_LANGUAGE:
                        SetXmpArray(m_dc.Language, sNewValue);
                        break;
                    case Macro.XMP_RELATION:
                        SetXmpArray(m_dc.Relation, sNewValue);
                        break;
                    case Macro.XMP_CREATIONDATE:
                        SetExifDate(m_xmp, sNewValue);
                        break;
                    case Macro.XMP_GALTANIA_KEY:
                        m_dc.Identifier = sNewValue;
                        break;
                }
                // Only macros with a field type reach here, and the switch handles each of them.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Saves any pending changes to the real XMP structure. Returns true if there were any changes
        /// to be saved and the save succeeded.
        /// </summary>
        public bool Commit()
        {
            // Short-circuits, so Save is never called when nothing changed or the file was opened
            // read-only.
            return Changed && !m_bReadOnly && m_xmp.Save();
        }

        /// <summary>
        /// Verifies and trims the macro by stripping leading/trailing percentage signs. Returns true if the
        /// remaining macro is long enough to warrant further processing.
        /// </summary>
        private static bool PreprocessMacro(ref String sDornenoMacro)
        {
            if (!String.IsNullOrEmpty(sDornenoMacro))
            {
                // Percent signs are stripped only when both ends have one; "%%" is kept as is and
                // then rejected by the length check.
                if (sDornenoMacro.StartsWith("%") && sDornenoMacro.EndsWith("%") && sDornenoMacro.Length > 2)
                    sDornenoMacro = sDornenoMacro.Substring(1, sDornenoMacro.Length - 2);
                // Names of four characters or fewer are rejected; every macro name except None is
                // longer than four.
                return (sDornenoMacro.Length > 4);
            }
            return false;
        }

        private void SetXmpArray(XmpArray<String> xmpArray, String sNewValues)
        {
            xmpArray.Clear();
            // An empty value leaves the array empty; for example "a; ;b" stores two entries, "a"
            // and "b".
            if (sNewValues.Length > 0)
            {
                String[] asValues = sNewValues.Split(';');
                foreach (String sValue in asValues)
                {
                    if (sValue.Trim().Length > 0)
                        xmpArray.Add(sValue.Trim());
                }
            }
        }

        private String XmpToWindowsString(String s)
        {
            if (s == null) s = String.Empty;
            // Turns every line ending into CRLF: "a\rb\nc" becomes "a\r\nb\r\nc"; the result is
            // also trimmed.
            return s.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n").Trim();
        }

        private String WindowsToXmpString(String s)
        {
            if (s == null) s = String.Empty;
            // Only CRLF is collapsed to LF; a bare CR is left alone.
            return s.Replace("\r\n", "\n").Trim();
        }

        private String XmpArrayToString(XmpArray<String> xmpArray)
        {
            String sResult = String.Empty;
            foreach (String s in xmpArray)
            {
                ConcatString(ref sResult, XmpToWindowsString(s));
            }
            return sResult;
        }

        private String ExifDateToString(Xmp xmp)
        {
            System.DateTime dtMeta = System.DateTime.MinValue;
            SE.Halligang.CsXmpToolkit.PropertyFlags dtFlags; // not used
            // When the property is missing or the date is MinValue, the result is an empty string.
            if (xmp.XmpCore.GetProperty("http://ns.adobe.com/exif/1.0/", "DateTimeOriginal", out dtMeta, out dtFlags))
            {
                if (dtMeta != System.DateTime.MinValue)
                {
                    // Same 14-digit layout that TimestampToDate parses, so a read value can be
                    // written back unchanged.
                    return dtMeta.ToString("yyyyMMddHHmmss");
                }
            }
            return String.Empty;
        }

        private void ConcatString(ref String sTarget, String sItem)
        {
            if (sTarget.Length > 0) sTarget += ";";
            sTarget += sItem.Trim();
        }

        private bool IsChanged(String s1, String s2, ref bool bIsChanged)
        {
            if (s1 == null) s1 = String.Empty;
            if (s2 == null) s2 = String.Empty;
            if (String.Compare(XmpToWindowsString(s1), XmpToWindowsString(s2)) != 0)
            {
                bIsChanged = true;
                return true;
            }
            return false;
        }

        private void SetExifDate(Xmp xmp, String sTimestamp)
        {
            // Any value not exactly 14 characters, including empty, is ignored and the existing
            // date is kept.
            if (sTimestamp.Length == 14)
            {
                System.DateTime dtMeta = TimestampToDate(sTimestamp);
                if (dtMeta != System.DateTime.MinValue)
                {
                    xmp.XmpCore.SetProperty("http://ns.adobe.com/exif/1.0/",
                        "DateTimeOriginal", dtMeta, PropertyFlags.None);
                }
            }
        }

        private static System.DateTime TimestampToDate(String sTimeStamp)
        {
            try
            {
                if (sTimeStamp != null && sTimeStamp.Length == 14)
                {
                    // Example: "20240131235959" gives 2024-01-31 23:59:59; non-digits or an
                    // invalid date fall to MinValue.
                    short year  = Convert.ToInt16( sTimeStamp.Substring( 0, 4 ));
                    int month   = Convert.ToInt16( sTimeStamp.Substring( 4, 2 ));
                    int day     = Convert.ToInt16( sTimeStamp.Substring( 6, 2 ));
                    int hour    = Convert.ToInt16( sTimeStamp.Substring( 8, 2 ));
                    int minutes = Convert.ToInt16( sTimeStamp.Substring(10, 2 ));
                    int seconds = Convert.ToInt16( sTimeStamp.Substring(12, 2 ));

                    return new System.DateTime(year, month, day, hour, minutes, seconds);
                }
            }
            catch { }
            return System.DateTime.MinValue;
        }

        internal static void CheckXmpException(Exception ex)
        {
            // If we receive a DLLNOTFOUND exception with the string 'Xmp' in it, the vcredist_***.exe has not been installed,
            // so ignore this type of exception from now on, and log a message to the appserver trace.
            if (!m_bDisableXmp && ex is DllNotFoundException && ex.Message.IndexOf("Xmp", StringComparison.OrdinalIgnoreCase) > 0)
            {
                Trace.WriteLine("DllNotFoundException for XMP - DornenoXmp functionality will be disabled in the current process.", "WARNING");
                m_bDisableXmp = true;
            }
        }
    }
}
