/*
 * Static file utilities for the upload and download path. They find or create a staging folder and
 * read a file into bytes. They check uploads against configured extension, MIME-type and size
 * rules, and check the request's Origin and session id. They also sniff an upload's MIME type
 * through urlmon and delete staged files by ticket. The rules and limits come from AppSettings.
 */
using Dorneno.Kcs.Web.Api.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;

namespace Dorneno.Kcs.Web.Api.Helper
{
    public static class FileHelper
    {
        /// <summary>
        /// Windows urlmon content-sniffing call. On success it returns 0 and a CoTaskMem-allocated
        /// string, which the caller must free.
        /// </summary>
        [DllImport(@"urlmon.dll", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern int FindMimeFromData(
            IntPtr pBC,
            [MarshalAs(UnmanagedType.LPWStr)] string pwzUrl,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 3)]
            byte[] pBuffer,
            int cbSize,
            [MarshalAs(UnmanagedType.LPWStr)] string pwzMimeProposed,
            int dwMimeFlags,
            out IntPtr ppwzMimeOut,
            int dwReserved
            );
        public static string FindOrCreateDirectory(string directory = "")
        {
            // A null or empty argument falls back to the application temp folder.
            if (String.IsNullOrEmpty(directory))
            {
                directory = Core.Global.StringFunctions.GetApplicationTempFolderPath();
            }
            // CreateDirectory also creates any missing parent folders, and an existing folder is
            // returned untouched.
            if(!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            return directory;
        }

        public static byte[] ReadFileIntoByteArray(String fileName)
        {
            Byte[] byteArray;
            using (FileStream fStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // Convert.ToInt32 throws OverflowException for files longer than int.MaxValue
                // bytes, so files of 2 GB or more cannot be read this way.
                Int32 nBytes = Convert.ToInt32(fStream.Length);
                byteArray = new Byte[nBytes];
                fStream.Read(byteArray, 0, nBytes);
            }

            return byteArray;
        }

        public static string HexToAscii(string hexValue)
        {
            string ret = string.Empty;
            // ret is set only after the loop, so any bad pair or a null input makes the whole
            // result empty rather than partial.
            try
            {
                StringBuilder sb = new StringBuilder();
                // Each two hex digits become one character, and an odd trailing digit is ignored.
                // For example, "414" yields "A".
                for (int i = 0; i <= hexValue.Length - 2; i += 2)
                {
                    sb.Append(Convert.ToString(Convert.ToChar(int.Parse(hexValue.Substring(i, 2), NumberStyles.HexNumber))));
                }
                ret = sb.ToString();
            }
            catch { };
            return ret;
        }

        public static bool IsValidFileType(string extension, HttpPostedFile file)
        {
            bool blnRetValue = false;
            List<string> whitelist = AppSettings.GetWhitelistedExtensions();
            // The extension is lowercased and stripped of dots at both ends, so ".PDF" matches a
            // whitelist entry pdf. With no whitelist, every file is rejected.
            if (whitelist != null &&  whitelist.Contains(extension.ToLowerInvariant().Trim(new char[] { '.' })))
            {
                List<string> blacklist = AppSettings.GetBlacklistedMimeTypes();
                string mimeType = getMimeFromFile(file);
                // With no blacklist, any MIME type passes. An unrecognised type comes back as "",
                // which fails only if the blacklist contains "".
                if(blacklist == null || !blacklist.Contains(mimeType.ToLowerInvariant()))
                {
                    blnRetValue = true;
                }
            }
            return blnRetValue;
        }

        public static bool IsValidRequest(HttpContext context)
        {
            bool blnRetValue = false;
            string origin = context.Request.Headers["Origin"];
            // A request without an Origin header is always invalid.
            if (!String.IsNullOrEmpty(origin))
            {
                string applicationUrl = AppSettings.GetApplicationUrl();
                // Origin must have the scheme, host and port of the configured URL.
                Uri originUri, applicationUri;
                if (!String.IsNullOrEmpty(applicationUrl) && Uri.TryCreate(origin, UriKind.Absolute, out originUri) && Uri.TryCreate(applicationUrl, UriKind.Absolute, out applicationUri)
                    && Uri.Compare(originUri, applicationUri, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The session id is taken from the query string, not from a header.
                    string sessionId = context.Request.QueryString["sessionId"];
                    if (AppSettings.IsValidSessionToken(sessionId))
                    {
                        blnRetValue = true;
                    }
                }
            }
            return blnRetValue;
        }

        public static bool IsValidSizeLimit(HttpPostedFile file)
        {
            int file_length = file.ContentLength;
            int file_length_setOnDatabase = AppSettings.GetAttachmentSizeLimit();
            // The comparison is strict, so a file exactly at the limit fails; with a limit of
            // 1000, a 1000-byte file is rejected.
            bool blnRetValue = file_length_setOnDatabase > file_length;
            return blnRetValue;
        }

        public static string getMimeFromFile(HttpPostedFile file)
        {
            IntPtr mimeout;

            int size = file.ContentLength;
            // At most the first 4096 bytes are read for sniffing.
            if (size > 4096)
            {
                size = 4096;
            }
            byte[] buffer = new byte[size];
            file.InputStream.Read(buffer, 0, size);

            // The file name is passed as the URL hint, so its extension can influence the detected
            // type.
            int result = FindMimeFromData(IntPtr.Zero, file.FileName, buffer, size, null, 0, out mimeout, 0);

            if (result != 0)
            {
                Marshal.FreeCoTaskMem(mimeout);
                return "";
            }

            string mime = Marshal.PtrToStringUni(mimeout);
            Marshal.FreeCoTaskMem(mimeout);

            return mime.ToLower();
        }

        public static bool DeleteFromTicket(string ticketId, string sessionId, string extension = ".*", string filePath = "")
        {
            bool blnRetValue = false;

            // Ticket and session ids must hold no wildcard or invalid file-name character, while
            // the extension may use wildcards. As a result, only the extension can widen the
            // search pattern, and empty values pass.
            if (!IsFileNamePart(ticketId, false) || !IsFileNamePart(sessionId, false) || !IsFileNamePart(extension, true))
            {
                return blnRetValue;
            }

            // Any IO error, even part-way through deleting, returns false. Files removed before
            // the error stay deleted.
            try
            {
                string stagingFolderToUse = FindOrCreateDirectory(filePath);
                // Builds the pattern ticket_session*extension; for example, "t1_s1*.pdf" deletes
                // every matching file in the folder.
                string[] files = Directory.GetFiles(stagingFolderToUse, ticketId + "_" + sessionId + "*" + extension);
                if (files.Length > 0)
                {
                    foreach (string sFilePath in files)
                    {
                        System.IO.File.Delete(sFilePath);
                    }
                    // Returns true once every matched file is deleted; no match gives false.
                    blnRetValue = true;
                }
                
            }
            catch { }

            return blnRetValue;
        }

        private static bool IsFileNamePart(string value, bool allowWildcards)
        {
            // Null or empty counts as valid.
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            char[] invalidChars = Path.GetInvalidFileNameChars();
            foreach (char c in value)
            {
                if (allowWildcards && (c == '*' || c == '?'))
                {
                    continue;
                }
                // When wildcards are not allowed, * and ? are rejected alongside the platform's
                // invalid file-name characters.
                if (c == '*' || c == '?' || Array.IndexOf(invalidChars, c) >= 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
