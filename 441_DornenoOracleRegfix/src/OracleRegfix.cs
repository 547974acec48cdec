/*
 * Finds Oracle client network configuration folders through the registry and picks the one that
 * best fits the configured data source. It then points the ODP.NET managed driver's version key
 * and the TNS_ADMIN and LDAP_ADMIN environment variables at that folder. The public FixRegistry
 * runs one private pass per registry root. Each pass collects candidate folders that hold
 * sqlnet.ora, ranks them by recency and by tnsnames.ora aliases, and checks whether the version
 * key and environment already agree before writing anything. Static fields hold the console flag,
 * a once-per-process guard for environment changes, and a lazily parsed data source shared by
 * every pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using Microsoft.Win32;
using System.Diagnostics;

namespace Dorneno.Oracle.Regfix
{
    /// <summary>
    /// Result of <see cref="M:OracleRegfix.FixRegistry"/>.
    /// </summary>
    public enum RegfixResult
    {
        /// <summary>
        /// The Oracle client was not detected.
        /// </summary>
        NoOracleDetected,

        /// <summary>
        /// The TNS_ADMIN directory could not be determined.
        /// </summary>
        NoTnsAdminDirFound,

        /// <summary>
        /// The required registry rectification has already been applied.
        /// </summary>
        NoCorrectionRequired,

        /// <summary>
        /// The registry was rectified.
        /// </summary>
        RegistryCorrected,

        /// <summary>
        /// The registry could not be rectified, because the current account does not have sufficient access rights.
        /// </summary>
        NoWriteAccess,

        /// <summary>
        /// An internal error has occurred. Details logged.
        /// </summary>
        InternalError
    }

    /// <summary>
    /// Fixes connection issues with the ODP.NET Managed Driver on systems with both 32 and 64 bit versions of the Oracle client installed.
    /// </summary>
    public class OracleRegfix
    {
        private const string HKLMOracle = @"SOFTWARE\ORACLE";
        private const string HKLMOracleX86 = @"SOFTWARE\Wow6432Node\ORACLE";
        private const string ODPNETManaged = "ODP.NET.Managed";
        private const string KeyPrefix = "KEY_";
        private const string DornenoVersion = "4.121.2.0";
        /// <summary>
        /// Subkey path, relative to the primary root, whose TNS_ADMIN value is checked and written.
        /// </summary>
        private const string ODPNETManagedDornenoVersion = ODPNETManaged + "\\" + DornenoVersion;
        private const string TnsNamesOra = "tnsnames.ora";
        private const string SqlNetOra = "sqlnet.ora";
        private const string LdapOra = "ldap.ora";
        private const string NetworkAdmin = "Network\\Admin";
        private const string LdapAdmin = @"ldap\admin";
        private const string ORACLE_HOME = "ORACLE_HOME";
        private const string TNS_ADMIN = "TNS_ADMIN";
        private const string LDAP_ADMIN = "LDAP_ADMIN";
        private const string DATASOURCE = "DATA SOURCE=";

        /// <summary>
        /// Set at the start of each public call and read by every helper and by the nested
        /// comparer.
        /// </summary>
        private static bool m_bConsoleOutput;
        private static bool m_bEnvironmentVariableSet;
        /// <summary>
        /// Null means not yet resolved and is retried on each access. Empty means the ini has a
        /// CONNECT value but no usable data source.
        /// </summary>
        private static string m_sDornenoDataSource;

        /// <summary>
        /// Fixes connection issues with the ODP.NET Managed Driver on systems with both 32 and 64 bit versions of the Oracle client installed.
        /// </summary>
        /// <param name="bConsoleOutput">If <c>true</c>, relevant information is sent to the console output.</param>
        /// <returns>Result of the fixing attempt.</returns>
        public static RegfixResult FixRegistry(bool bConsoleOutput = false)
        {
            try
            {
                m_bConsoleOutput = bConsoleOutput;
                // The native root is primary here; the 32-bit root only contributes extra
                // candidate folders.
                RegfixResult iResult = FixRegistry(HKLMOracle, HKLMOracleX86);
                // Only a 64-bit process runs the second, swapped pass. Its result replaces the
                // first only when the first pass made no change, so a correction or write failure
                // from the first pass is kept. Example: first NoCorrectionRequired and second
                // RegistryCorrected gives RegistryCorrected. First RegistryCorrected and second
                // NoWriteAccess also gives RegistryCorrected.
                if (IntPtr.Size == 8)
                {
                    RegfixResult iResultX64 = FixRegistry(HKLMOracleX86, HKLMOracle);
                    if (iResult == RegfixResult.NoOracleDetected || iResult == RegfixResult.NoTnsAdminDirFound || iResult == RegfixResult.NoCorrectionRequired)
                    {
                        iResult = iResultX64;
                    }
                }
                return iResult;
            }
            catch (Exception e)
            {
                Trace.Write(e);
                if (m_bConsoleOutput)
                {
                    Console.WriteLine(e.Message);
                }
            }
            return RegfixResult.InternalError;
        }

        /// <summary>
        /// Runs one pass: the primary root must exist, a best folder must be found, and the
        /// registry is written only when ODPManagedNeedsCorrection asks for it. The two access
        /// exceptions become NoWriteAccess. Any other exception reaches the public overload, which
        /// returns InternalError.
        /// </summary>
        private static RegfixResult FixRegistry(string sHKLMPrimary, string sHKLMAlternate)
        {
            try
            {
                using (RegistryKey rkOracle = Registry.LocalMachine.OpenSubKey(sHKLMPrimary, false))
                {
                    if (rkOracle == null)
                    {
                        return RegfixResult.NoOracleDetected;
                    }
                    string sBestTNSAdminDir = FindBestTNSAdminDir(rkOracle, sHKLMAlternate);
                    if (string.IsNullOrEmpty(sBestTNSAdminDir))
                    {
                        return RegfixResult.NoTnsAdminDirFound;
                    }
                    if (ODPManagedNeedsCorrection(rkOracle, sHKLMAlternate, sBestTNSAdminDir))
                    {
                        if (CorrectODPManaged(rkOracle, sBestTNSAdminDir))
                        {
                            return RegfixResult.RegistryCorrected;
                        }
                        return RegfixResult.NoWriteAccess;
                    }
                    return RegfixResult.NoCorrectionRequired;
                }
            }
            catch (System.Security.SecurityException)
            {
                return RegfixResult.NoWriteAccess;
            }
            catch (UnauthorizedAccessException)
            {
                return RegfixResult.NoWriteAccess;
            }
        }

        /// <summary>
        /// Returns true when tnsnames.ora exists in the folder and yields at least one alias.
        /// bContainsExactMatch is true only if one of those aliases equals the configured data
        /// source. A missing file gives false with no exact match.
        /// </summary>
        private static bool TnsNamesHasAliases(string sTNSAdminDirectory, out bool bContainsExactMatch)
        {
            bContainsExactMatch = false;
            string sTnsNamesOra = Path.Combine(sTNSAdminDirectory, TnsNamesOra);
            if (File.Exists(sTnsNamesOra))
            {
                string[] asAliases = GetAliases(sTnsNamesOra);
                if (asAliases != null)
                {
                    if (AliasesContainExactDornenoDataSourceMatch(asAliases))
                    {
                        bContainsExactMatch = true;
                    }
                    return true;
                }
            }
            return false;
        }

        private static bool AliasesContainExactDornenoDataSourceMatch(string[] asAliases)
        {
            // Both sides are upper-cased before this point, so the ordinal Array.IndexOf acts as a
            // case-insensitive test. A null or empty data source never matches.
            return !string.IsNullOrEmpty(DornenoDataSource) && Array.IndexOf(asAliases, DornenoDataSource) >= 0;
        }

        /// <summary>
        /// Lazily parses the DATA SOURCE part of the CONNECT entry in the located ini file and
        /// caches it for all later passes.
        /// </summary>
        private static string DornenoDataSource
        {
            get
            {
                if (m_sDornenoDataSource == null)
                {
                    try
                    {
                        string sPath = Common.GetQuanoBexIniPath();
                        if (sPath != null)
                        {
                            string sCONNECT = Common.IniReadValue(sPath, "QuanoBex", "CONNECT", string.Empty);
                            if (!string.IsNullOrEmpty(sCONNECT))
                            {
                                // Marking the cache empty before parsing means a CONNECT value
                                // without a usable data source is not parsed again.
                                m_sDornenoDataSource = string.Empty;
                                int iIndex = sCONNECT.IndexOf(DATASOURCE, StringComparison.InvariantCultureIgnoreCase);
                                if (iIndex >= 0)
                                {
                                    iIndex += DATASOURCE.Length;
                                    // Example: a CONNECT of "User Id=a;Data
                                    // Source=prod;Password=b" gives PROD;PASSWORD=B here, and PROD
                                    // after the cut at the first semicolon.
                                    string sDataSource = sCONNECT.Substring(iIndex).ToUpper();
                                    int iSemicolon = sDataSource.IndexOf(';');
                                    if (iSemicolon >= 0)
                                    {
                                        sDataSource = sDataSource.Substring(0, iSemicolon);
                                    }
                                    if (sDataSource.Length > 0)
                                    {
                                        m_sDornenoDataSource = sDataSource;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure leaves the cache null, so the next access tries again.
                        Trace.Write(e);
                        if (m_bConsoleOutput)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                }
                return m_sDornenoDataSource;
            }
        }

        /// <summary>
        /// Collects aliases line by line without parsing the nested syntax. A line counts when it
        /// has at least three characters, does not begin with '#' or '&lt;', and has text before
        /// its first '='. Returns null rather than an empty array when none are found. The detected
        /// encoding is discarded.
        /// </summary>
        private static string[] GetAliases(string sTnsNamesOra)
        {
            List<string> lsAliases = new List<string>();
            using (StreamReader sr = Common.OpenStreamReaderWithEncoding(sTnsNamesOra, out _))
            {
                string sLine;
                while ((sLine = sr.ReadLine()) != null)
                {
                    if (sLine.Length >= 3 && sLine[0] != '#' && sLine[0] != '<')
                    {
                        int iEquals = sLine.IndexOf('=');
                        if (iEquals > 0)
                        {
                            // Example: "prod.world = (DESCRIPTION=" yields PROD.WORLD. An indented
                            // "  (ADDRESS = ..." trims to text starting with '(' and is dropped by
                            // the next check.
                            string sAlias = sLine.Substring(0, iEquals).Trim().ToUpper();
                            if (sAlias.Length > 0 && sAlias[0] != '(')
                            {
                                lsAliases.Add(sAlias);
                            }
                        }
                    }
                }
            }
            if (lsAliases.Count > 0)
            {
                return lsAliases.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Appends to the caller's list. KEY_ home subkeys contribute ORACLE_HOME\Network\Admin,
        /// and each version subkey under ODP.NET.Managed contributes its TNS_ADMIN value as is. It
        /// is called for the primary root and then the alternate root, so both fill one list.
        /// </summary>
        private static void FindTNSAdminDirectories(RegistryKey rkOracle, List<string> lsTNSAdminDirectories)
        {
            string[] asSubKeyNames = rkOracle.GetSubKeyNames();
            if (asSubKeyNames != null)
            {
                foreach (string sSubKeyName in asSubKeyNames)
                {
                    if (sSubKeyName.StartsWith(KeyPrefix, StringComparison.InvariantCultureIgnoreCase))
                    {
                        FindTNSAdminDir(rkOracle, lsTNSAdminDirectories, sSubKeyName, ORACLE_HOME, NetworkAdmin);
                    }
                    if (string.Compare(sSubKeyName, ODPNETManaged, true) == 0)
                    {
                        using (RegistryKey rkODPNetManaged = rkOracle.OpenSubKey(sSubKeyName, false))
                        {
                            if (rkODPNetManaged != null)
                            {
                                foreach (string sSubKeyName2 in rkODPNetManaged.GetSubKeyNames())
                                {
                                    FindTNSAdminDir(rkODPNetManaged, lsTNSAdminDirectories, sSubKeyName2, TNS_ADMIN, string.Empty);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads sValueName from the subkey and appends sSubdir when it is given. The folder is
        /// added only if it holds sqlnet.ora and is not already listed. List.Contains compares
        /// case-sensitively.
        /// </summary>
        private static void FindTNSAdminDir(RegistryKey rkOracle, List<string> lsTNSAdminDirectories, string sSubKeyName, string sValueName, string sSubdir)
        {
            using (RegistryKey rkOracleSubKey = rkOracle.OpenSubKey(sSubKeyName, false))
            {
                if (rkOracleSubKey != null)
                {
                    string sTNSAdminDir = rkOracleSubKey.GetValue(sValueName) as string;
                    if (!string.IsNullOrEmpty(sTNSAdminDir))
                    {
                        if (!string.IsNullOrEmpty(sSubdir))
                        {
                            sTNSAdminDir = Path.Combine(sTNSAdminDir, sSubdir);
                        }
                        if (File.Exists(Path.Combine(sTNSAdminDir, SqlNetOra)) && !lsTNSAdminDirectories.Contains(sTNSAdminDir))
                        {
                            lsTNSAdminDirectories.Add(sTNSAdminDir);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Orders folders newest first by the write time of their sqlnet.ora, falling back to the
        /// folder's own write time.
        /// </summary>
        private class SortDirectoriesByDescendingDate : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                try
                {
                    if (!string.IsNullOrEmpty(x) && !string.IsNullOrEmpty(y))
                    {
                        DateTime dtX = GetLastWriteTime(x);
                        DateTime dtY = GetLastWriteTime(y);
                        // Subtracting x from y makes a newer x return -1, so it sorts earlier.
                        // Example: x written at 10:00 and y at 09:00 give a span of minus one hour
                        // and a result of -1.
                        TimeSpan adjustment = dtY.Subtract(dtX);
                        return Math.Sign(adjustment.TotalSeconds);
                    }
                }
                catch (Exception e)
                {
                    Trace.Write(e);
                    if (m_bConsoleOutput)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
                // Empty names and any exception count as equal, which leaves their relative order
                // to List.Sort.
                return 0;
            }

            private DateTime GetLastWriteTime(string sDirectory)
            {
                if (Directory.Exists(sDirectory))
                {
                    string sSqlNet = Path.Combine(sDirectory, SqlNetOra);
                    if (File.Exists(sSqlNet))
                    {
                        return File.GetLastWriteTime(sSqlNet);
                    }
                    return Directory.GetLastWriteTime(sDirectory);
                }
                // A missing folder gets the earliest possible time and so sorts last.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns null when neither root yields a candidate, and the single candidate as is when
        /// there is only one. Otherwise it returns FindBestMatch's pick or, when no folder has
        /// aliases, the newest folder.
        /// </summary>
        private static string FindBestTNSAdminDir(RegistryKey rkOracle, string sHKLMAlternate)
        {
            List<string> lsTNSAdminDirectories = new List<string>();
            FindTNSAdminDirectories(rkOracle, lsTNSAdminDirectories);
            if (!string.IsNullOrEmpty(sHKLMAlternate))
            {
                using (RegistryKey rkAlternate = Registry.LocalMachine.OpenSubKey(sHKLMAlternate, false))
                {
                    if (rkAlternate != null)
                    {
                        FindTNSAdminDirectories(rkAlternate, lsTNSAdminDirectories);
                    }
                }
            }
            if (lsTNSAdminDirectories.Count == 0)
            {
                return null;
            }
            // When several folders exist, a folder with an exact alias match wins. Otherwise the
            // newest folder with any alias wins, since the loop keeps the first hit. With no
            // aliases anywhere, the newest folder is used.
            if (lsTNSAdminDirectories.Count > 1)
            {
                lsTNSAdminDirectories.Sort(new SortDirectoriesByDescendingDate());
                string sBestMatch = FindBestMatch(lsTNSAdminDirectories);
                if (sBestMatch != null)
                {
                    return sBestMatch;
                }
            }
            return lsTNSAdminDirectories[0];
        }

        /// <summary>
        /// Stops at the first folder with an exact alias match; otherwise ?? keeps the first folder
        /// that had any alias. Example: A without aliases, B with aliases and C with an exact match
        /// returns C. A and B alone return B. Returns null when no folder has aliases.
        /// </summary>
        private static string FindBestMatch(List<string> lsTNSAdminDirectories)
        {
            string sAnyTnsNamesMatch = null;
            foreach (string sDirectory in lsTNSAdminDirectories)
            {
                if (TnsNamesHasAliases(sDirectory, out bool bExactMatch))
                {
                    sAnyTnsNamesMatch = bExactMatch ? sDirectory : (sAnyTnsNamesMatch ?? sDirectory);
                    if (bExactMatch)
                    {
                        break;
                    }
                }
            }
            return sAnyTnsNamesMatch;
        }

        /// <summary>
        /// Missing version key always needs correction. So does a registry or environment TNS_ADMIN
        /// that is unset or not an existing folder. When both already equal the best folder,
        /// ignoring case, only LDAP_ADMIN is checked.
        /// </summary>
        private static bool ODPManagedNeedsCorrection(RegistryKey rkOracle, string sHKLMAlternate, string sBestTNSAdminDir)
        {
            using (RegistryKey rkODPNetManaged = rkOracle.OpenSubKey(ODPNETManagedDornenoVersion, false))
            {
                if (rkODPNetManaged == null)
                {
                    return true;
                }
                string sTNSAdmin = rkODPNetManaged.GetValue(TNS_ADMIN) as string;
                string sEnvTNSAdmin = GetEnvironmentVariable(TNS_ADMIN);
                if (string.IsNullOrEmpty(sTNSAdmin) || !Directory.Exists(sTNSAdmin) || string.IsNullOrEmpty(sEnvTNSAdmin) || !Directory.Exists(sEnvTNSAdmin))
                {
                    return true;
                }
                if (string.Compare(sTNSAdmin, sBestTNSAdminDir, true) == 0 && string.Compare(sEnvTNSAdmin, sBestTNSAdminDir, true) == 0)
                {
                    return LdapAdminEnvNeedsCorrection(sBestTNSAdminDir);
                }
                // Here the registry points to another folder. That folder is kept if its
                // tnsnames.ora holds the exact configured alias, even when the environment
                // variable points elsewhere; otherwise it is rewritten.
                if (!TnsNamesHasAliases(sTNSAdmin, out bool bAnyExactMatch) || !bAnyExactMatch)
                {
                    return true;
                }
            }
            return LdapAdminEnvNeedsCorrection(sBestTNSAdminDir);
        }

        /// <summary>
        /// True only when an ldap.ora folder is found for the best folder and LDAP_ADMIN differs
        /// from it, ignoring case. With no ldap.ora, LDAP_ADMIN never triggers a correction.
        /// </summary>
        private static bool LdapAdminEnvNeedsCorrection(string sBestTNSAdminDir)
        {
            string sLdapOraDir = FindLdapOraDir(sBestTNSAdminDir);
            return sLdapOraDir != null && string.Compare(GetEnvironmentVariable(LDAP_ADMIN), sLdapOraDir, true) != 0;
        }

        /// <summary>
        /// Falls back to the user scope, then the machine scope.
        /// </summary>
        private static string GetEnvironmentVariable(string sVariable)
        {
            string sValue = Environment.GetEnvironmentVariable(sVariable);
            if (sValue == null)
            {
                sValue = Environment.GetEnvironmentVariable(sVariable, EnvironmentVariableTarget.User);
            }
            if (sValue == null)
            {
                sValue = Environment.GetEnvironmentVariable(sVariable, EnvironmentVariableTarget.Machine);
            }
            return sValue;
        }

        /// <summary>
        /// Changes environment variables at most once per process, then creates or opens the
        /// version subkey under HKLM and writes TNS_ADMIN. Returns false only when the registry
        /// write throws. Environment failures are logged as warnings and do not change the result.
        /// </summary>
        private static bool CorrectODPManaged(RegistryKey rkOracle, string sBestTNSAdminDir)
        {
            // RegistryKey.Name includes the hive, so the text up to the first backslash is cut to
            // get a path relative to HKLM. Example: HKEY_LOCAL_MACHINE\SOFTWARE\ORACLE plus the
            // version subkey becomes SOFTWARE\ORACLE\ODP.NET.Managed\4.121.2.0.
            string sSubKey = Path.Combine(rkOracle.Name, ODPNETManagedDornenoVersion);
            int iBackslash = sSubKey.IndexOf('\\');
            sSubKey = sSubKey.Substring(iBackslash + 1);
            if (!m_bEnvironmentVariableSet)
            {
                // The flag is set before trying, so a failed attempt is not repeated by the second
                // pass.
                m_bEnvironmentVariableSet = true;
                try
                {
                    SetTnsAdminEnvironment(sBestTNSAdminDir, EnvironmentVariableTarget.Process);
                }
                catch (Exception e1)
                {
                    Trace.WriteLine("Could not set TNS_ADMIN for current process: " + e1.Message, "WARNING");
                }
                // AppDomainAppId is null outside a hosted ASP.NET application, and only then are
                // machine-wide variables and setx used. A web process changes only its own
                // environment.
                if (HttpRuntime.AppDomainAppId == null)
                {
                    Console.WriteLine("Setting TNS_ADMIN environment variable to " + sBestTNSAdminDir);
                    try
                    {
                        SetTnsAdminEnvironment(sBestTNSAdminDir, EnvironmentVariableTarget.Machine);
                    }
                    catch(Exception e2)
                    {
                        Trace.WriteLine("Could not set TNS_ADMIN for all users: " + e2.Message, "WARNING");
                    }
                    // After the API call, setx writes the same machine variables again. LDAP_ADMIN
                    // is added only when an ldap.ora folder exists.
                    SetEnvUsingCmd(TNS_ADMIN, sBestTNSAdminDir);
                    string sLdapOraDir = FindLdapOraDir(sBestTNSAdminDir);
                    if (sLdapOraDir != null)
                    {
                        SetEnvUsingCmd(LDAP_ADMIN, sLdapOraDir);
                    }
                }
            }
            try
            {
                // CreateSubKey opens the key if it already exists, so any earlier TNS_ADMIN value
                // is overwritten.
                using (RegistryKey rkTNSAdmin = Registry.LocalMachine.CreateSubKey(sSubKey))
                {
                    rkTNSAdmin.SetValue(TNS_ADMIN, sBestTNSAdminDir);
                    if (m_bConsoleOutput)
                    {
                        Console.WriteLine("Set TNS_ADMIN key: " + rkTNSAdmin.Name + Environment.NewLine + "Value: " + sBestTNSAdminDir);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Trace.Write(e);
                if (m_bConsoleOutput)
                {
                    Console.WriteLine(e.Message);
                }
            }
            string sFailure = "Could not write to HKLM\\" + sSubKey;
            Trace.WriteLine(sFailure);
            if (m_bConsoleOutput)
            {
                Console.WriteLine(sFailure);
            }
            return false;
        }

        /// <summary>
        /// Runs setx hidden and blocks until it exits. The command line is printed whatever the
        /// console flag, and a failure to start is only traced. Example arguments: /M TNS_ADMIN
        /// "C:\ora\network\admin".
        /// </summary>
        private static void SetEnvUsingCmd(string sName, string sValue)
        {
            try
            {
                // setx /M writes the machine environment. The process is waited for, but its exit
                // code is never checked.
                ProcessStartInfo psi = new ProcessStartInfo("setx.exe", string.Format(@"/M {0} ""{1}""", sName, sValue));
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;

                Console.WriteLine(psi.FileName + " " + psi.Arguments);
                using (Process p = new Process())
                {
                    p.StartInfo = psi;
                    p.Start();
                    p.WaitForExit();
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        /// <summary>
        /// Applies TNS_ADMIN to the given scope, plus LDAP_ADMIN when an ldap.ora folder is found.
        /// Exceptions reach the caller, which logs them as warnings.
        /// </summary>
        private static void SetTnsAdminEnvironment(string sBestTNSAdminDir, EnvironmentVariableTarget target)
        {
            Environment.SetEnvironmentVariable(TNS_ADMIN, sBestTNSAdminDir, target);
            string sLdapOraDir = FindLdapOraDir(sBestTNSAdminDir);
            if (sLdapOraDir != null)
            {
                Environment.SetEnvironmentVariable(LDAP_ADMIN, sLdapOraDir, target);
                Trace.WriteLine(string.Format("{0} LDAP_ADMIN set to: {1}", target, sLdapOraDir));
            }
        }

        /// <summary>
        /// Looks for ldap.ora in the folder itself first, then in the sibling ldap\admin formed by
        /// replacing everything from Network\Admin onward. Example: C:\ora\network\admin without
        /// ldap.ora leads to a check of C:\ora\ldap\admin\ldap.ora. Returns that file's folder, or
        /// null if neither exists or an error occurs.
        /// </summary>
        private static string FindLdapOraDir(string sTNSAdminDir)
        {
            try
            {
                string sLdapOra = Path.Combine(sTNSAdminDir, LdapOra);
                if (!File.Exists(sLdapOra))
                {
                    // The sibling is derived only when some text comes before Network\Admin; a
                    // path that lacks it or starts with it keeps the first candidate.
                    int iIndex = sTNSAdminDir.IndexOf(NetworkAdmin, StringComparison.InvariantCultureIgnoreCase);
                    if (iIndex > 0)
                    {
                        sLdapOra = Path.Combine(sTNSAdminDir.Substring(0, iIndex) + LdapAdmin , LdapOra);
                    }
                }
                if (File.Exists(sLdapOra))
                {
                    return Path.GetDirectoryName(sLdapOra);
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return null;
        }
    }
}
