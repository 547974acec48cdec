using Microsoft.Win32;
using System;
using System.Diagnostics;

namespace Dorneno.MiraTix
{
    /// <summary>
    /// Klasse JPEGSetting:
    /// Diese Klasse liest aus der Registry die Einstellungen zur 
    /// JPEG-Komprimierung und steht der Anwendung als Singleton zur Verfügung.
    /// </summary>
    public class JPEGSettings
    {
        /// <summary>
        /// Interne Klasenvariable
        /// </summary>
        static JPEGSettings m_jpg;
        /// <summary>
        /// Interne Klasenvariable
        /// </summary>
        bool m_bUseJPEGCompression;
        /// <summary>
        /// Interne Klasenvariable
        /// </summary>
        short m_lChrominance = 180;
        /// <summary>
        /// Interne Klasenvariable
        /// </summary>
        short m_lLuminance = 96;
        /// <summary>
        /// Interne Klasenvariable
        /// </summary>
        JPEGSubSampling m_enSampling = JPEGSubSampling.SS_411;
        /// <summary>
        /// Interne Klasenvariable
        /// </summary>
        bool m_bReadingSettingsFailed = true;
        /// <summary>
        /// Parameterloser Konstruktor der Klasse
        /// </summary>
        private JPEGSettings()
        {
            ReadRegistrySettings();
        }

        /// <summary>
        /// Private interne Klassenmethode
        /// </summary>
        private void ReadRegistrySettings()
        {
            // The flag starts true, so every new instance reads the registry once.
            if (m_bReadingSettingsFailed)
            {
                // Defaults used when a value is missing: compression off (0) and subsampling code
                // 2, which becomes SS_411.
                short lUseJPEGCompr = 0, lSubSampling = 2; 

                RegistryKey LocalMachineKey = Registry.LocalMachine;
                try
                {
                    // On a 64-bit process the Wow6432Node path is opened directly, so the values
                    // are read from the 32-bit view of the registry. The key is opened read-only.
                    using (RegistryKey regKey = LocalMachineKey.OpenSubKey(IntPtr.Size == 8 ? "SOFTWARE\\Wow6432Node\\dorneno\\Settings" : "SOFTWARE\\dorneno\\Settings", false))
                    {
                        if (regKey != null)
                        {
                            GetShortRegValue(regKey, "CScanJPG", ref lUseJPEGCompr);
                            // Chrominance and luminance are read straight into the fields, so a
                            // missing or unparsable value keeps 180 and 96.
                            GetShortRegValue(regKey, "CScanJPGChrom", ref m_lChrominance);
                            GetShortRegValue(regKey, "CScanJPGSubSampling", ref lSubSampling);
                            GetShortRegValue(regKey, "CScanJPGLum", ref m_lLuminance);

                            // Only an exact 1 turns compression on. Any other number, such as 2,
                            // leaves it off.
                            m_bUseJPEGCompression = ( lUseJPEGCompr == 1 );

                            // Codes outside 0 to 3 match no case and keep the current sampling,
                            // SS_411 by default.
                            switch (lSubSampling)
                            {
                                case 0: m_enSampling = JPEGSubSampling.SS_111; break;
                                case 1: m_enSampling = JPEGSubSampling.SS_211; break;
                                case 2: m_enSampling = JPEGSubSampling.SS_411; break;
                                case 3: m_enSampling = JPEGSubSampling.SS_211v; break;
                            }
                            // This is set only when the key exists. A missing key or an exception
                            // leaves the flag true, so the defaults stay in place.
                            m_bReadingSettingsFailed = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
            }
        }

        private void GetShortRegValue(RegistryKey regkey, string sValueName, ref short shValue)
        {
            try
            {
                if (regkey != null)
                {
                    // The value is turned into text and parsed as base 10, so a string such as
                    // "75" works as well as a DWORD. A missing value, text that doesn't parse, or
                    // a number outside the short range throws, is swallowed, and leaves shValue as
                    // it was.
                    shValue = Convert.ToInt16(regkey.GetValue(sValueName).ToString(), 10);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Diese Methode gibt die Singleton-Instanz der Klasse zurück
        /// </summary>
        public static JPEGSettings GetSettings()
        {
            // The instance is created lazily with no lock. Two threads calling this at the same
            // time may each build an instance.
            if (m_jpg == null)
            {
                m_jpg = new JPEGSettings();
            }
            return m_jpg;
        }

        /// <summary>
        /// Diese Methode erzeugt eine vorhandene Singleton-Instanz der Klasse neu,
        /// wobei die Registry-Einträge sofort erneut gelesen werden.
        /// </summary>
        public static bool Reset()
        {
            // Reset does nothing until GetSettings has made an instance. A new object replaces the
            // old one, so changes made through the setters are dropped, but callers that kept the
            // old reference still see it.
            if (m_jpg != null)
            {
                m_jpg = new JPEGSettings();
                return true;
            }
            return false;
        }

        /// <summary>
        /// JPEG-Kompression ja/nein
        /// </summary>
        public bool UseJPEGCompression
        {
            set { m_bUseJPEGCompression = value; }
            get { return m_bUseJPEGCompression; }
        }

        /// <summary>
        /// Chrominance
        /// </summary>
        public short Chrominance
        {
            set { m_lChrominance = value; }
            get { return m_lChrominance; }
        }

        /// <summary>
        /// Luminance
        /// </summary>
        public short Luminance
        {
            set { m_lLuminance = value; }
            get { return m_lLuminance; }
        }

        /// <summary>
        /// Subsampling
        /// </summary>
        public JPEGSubSampling SubSampling
        {
            set { m_enSampling = value; }
            get { return m_enSampling; }
        }

        #region JPEGSubSampling
        /// <summary>
        /// Subsampling Festlegung (siehe JPEG Spezifikation)
        /// </summary>
        public enum JPEGSubSampling
        {
            /// <summary>
            /// Subsampling Festlegung (siehe JPEG Spezifikation)
            /// </summary>
            SS_111,
            /// <summary>
            /// Subsampling Festlegung (siehe JPEG Spezifikation)
            /// </summary>
            SS_211,
            /// <summary>
            /// Subsampling Festlegung (siehe JPEG Spezifikation)
            /// </summary>
            SS_411,
            /// <summary>
            /// Subsampling Festlegung (siehe JPEG Spezifikation)
            /// </summary>
            SS_211v
        }
        #endregion

    }
}
