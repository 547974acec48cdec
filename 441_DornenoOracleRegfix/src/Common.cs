/*
 * Provides file and configuration helpers. They guess a text file's encoding from its leading
 * bytes, open a reader with that encoding, find the application's ini file through two registry
 * lookups, and read one ini value through the Win32 profile API. GetFileEncoding feeds
 * OpenStreamReaderWithEncoding, and GetQuanoBexIniPath supplies the path that IniReadValue
 * expects. The helpers share no state.
 */
using Microsoft.Win32;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace Dorneno.Oracle.Regfix
{
    class Common
    {
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// Returns code page 1252 unless the first bytes match one of the four byte order marks
        /// checked below. A file shorter than five bytes leaves the rest of the buffer zero, so it
        /// also falls back to 1252. Throws if the file cannot be opened.
        /// </summary>
        public static Encoding GetFileEncoding(string sFile)
        {
            Encoding encode = Encoding.GetEncoding(1252);    //if none identified set default codepage
            byte[] buffer = new byte[5];
            // FileShare.ReadWrite lets the file be probed while another process has it open for
            // writing.
            using (FileStream file = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                file.Read(buffer, 0, 5);
            }

            if (buffer[0] == 0xef && buffer[1] == 0xbb && buffer[2] == 0xbf)
            {
                encode = Encoding.UTF8;
            }
            else if (buffer[0] == 0xfe && buffer[1] == 0xff)
            {
                encode = Encoding.BigEndianUnicode;
            }
            else if (buffer[0] == 0xff && buffer[1] == 0xfe)
            {
                encode = Encoding.Unicode;
            }
            else if (buffer[0] == 0x2b && buffer[1] == 0x2f && buffer[2] == 0x76)
            {
                encode = Encoding.UTF7;
            }
            return encode;
        }

        /// <summary>
        /// The detected encoding is handed back through enc so callers can use it again. The caller
        /// owns the reader and must dispose it.
        /// </summary>
        public static StreamReader OpenStreamReaderWithEncoding(string sFile, out Encoding enc)
        {
            enc = GetFileEncoding(sFile);
            return new StreamReader(sFile, enc);
        }

        /// <summary>
        /// Looks first at the AdminIniPath setting, then at the App Paths folder of
        /// QuanoBex.exe. Returns null unless the file exists; a path that is set but missing
        /// falls through to the second lookup.
        /// </summary>
        public static string GetQuanoBexIniPath()
        {
            string sIniPath = null;

            // A missing key, a non-string value or an empty value leaves sIniPath null or empty,
            // and that triggers the App Paths lookup below.
            using (RegistryKey rkDorneno = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Dorneno\Settings", false))
            {
                if (rkDorneno != null)
                {
                    sIniPath = rkDorneno.GetValue("AdminIniPath") as string;
                    if (!string.IsNullOrEmpty(sIniPath) && !File.Exists(sIniPath))
                    {
                        sIniPath = null;
                    }
                }
            }
            if (string.IsNullOrEmpty(sIniPath))
            {
                using (RegistryKey rkQuanoBex = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\App Paths\QuanoBex.exe", false))
                {
                    if (rkQuanoBex != null)
                    {
                        string sPath = rkQuanoBex.GetValue("Path") as string;
                        if (!string.IsNullOrEmpty(sPath))
                        {
                            // Example: a Path value of C:\App gives C:\App\QuanoBex.ini.
                            sIniPath = Path.Combine(sPath, "QuanoBex.ini");
                            if (!File.Exists(sIniPath))
                            {
                                sIniPath = null;
                            }
                        }
                    }
                }
            }
            return sIniPath;
        }

        /// <summary>
        /// Reads through the kernel32 profile API with a 255-character buffer, so longer values
        /// come back cut short. A missing file, section or key yields sDefault.
        /// </summary>
        public static string IniReadValue(string IniFilePath, string Section, string Key, string sDefault)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, sDefault, temp, 255, IniFilePath);
            return temp.ToString();
        }
    }
}
