/*
 * Runs the server's startup configuration: an NTFS short-name check, web.config edits, cleanup of
 * obsolete web files, and a series of database upgrades that most often check first whether the
 * change is already there or has been recorded in a GLOBAL_VAR flag.
 * ConfigureServerFromDatabaseSettings is the entry point. It reads the ADFS flag from the database
 * first, so SetUseAdfsAppSetting has a value to write, then configures the web root and, when
 * asked, runs the database steps in a fixed order. Most steps catch and log their own exceptions,
 * but a few let them reach the entry point's catch, which ends every remaining step. Static
 * helpers recycle IIS application pools, write an appSettings file from DORRITIA_ and ELASTIC_APM_
 * environment variables, and install the URL rewrite module on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Security;

using Microsoft.Win32;
using Microsoft.Web.Administration;

using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Db;
using Dorneno.Platform.SDK;
using Dorneno.Platform.Client.Webhook.Dto.Models;

namespace Dorneno.Configuration
{
    /// <summary>
    /// Every instance method works through the App given to the constructor, using its Config and
    /// DataConn, so that App must stay set until the startup work is done.
    /// </summary>
    public class ServerStartupConfiguration: IDisposable
    {
        /// <summary>
        /// These are the environment variable prefixes that WriteAppSettingsConfigFromEnvironment
        /// copies into app settings; ConvertEnvVarToAppSettingName strips them again.
        /// </summary>
        private const string DORRITIA_ = "DORRITIA_";
        private const string APM_ = "ELASTIC_APM_";

        /// <summary>
        /// This is the prefix of the embedded resource names; DeleteFilesInList joins it with a
        /// list file name such as ObsoleteAdminFiles.txt.
        /// </summary>
        private const string RESOURCESPREFIX = "Dorneno.Configuration.Resources.";

        /// <summary>
        /// These table names are checked with TableExists to decide whether the embedded creation
        /// scripts must run.
        /// </summary>
        private const string LOGGEDOUT = "LOGGEDOUT";
        private const string COLLABORATIONDATA = "COLLABORATIONDATA";

        /// <summary>
        /// Two embedded list files, plus the assembly whose presence and file version decide
        /// whether the first list is applied.
        /// </summary>
        private const string OBSOLETE_10523_FILES = "Obsolete10523.txt";
        private const string OBSOLETE_ADMIN_FILES = "ObsoleteAdminFiles.txt";
        private const string OBSOLETE_10523_ASSEMBLY = "Dorneno.TorraDex.DornenoFullTextControls.dll";

        /// <summary>
        /// Holds the site root for the aspx pages; it stays null until the constructor receives one
        /// or AspxRootDir is first read.
        /// </summary>
        private string m_sAspxRootDir;

        /// <summary>
        /// Key and column names used in the CONNECTSYSTEMS table.
        /// </summary>
        private const string COLLABORATIONCONNECTSYSTEMKEY = "COLLABORATIONCONNECTSYSTEM";
        private const string CONNECTSYSTEM = "CONNECTSYSTEMS";
        private const string APICLIENTSECRET = "APICLIENT_SECRET";

        /// <summary>
        /// Registry location of the machine-wide NTFS 8dot3 setting, which is read and written in
        /// the 64-bit registry view.
        /// </summary>
        private const string FILESYSTEM_REGPATH = "SYSTEM\\CurrentControlSet\\Control\\FileSystem";
        private const string NTFSDISABLE8DOT3_REGVALUENAME = "NtfsDisable8dot3NameCreation";

        private App m_App;
        /// <summary>
        /// Holds the ADFS flag read from GLOBAL_VAR: -1 until UpdateAdfsConfigFromDatabase
        /// succeeds, then 1 for on and 0 for off. SetUseAdfsAppSetting does nothing while it is -1.
        /// </summary>
        private int m_iAdfsEnabled = -1;

        /// <summary>
        /// When sAspxRootDir is given, it replaces the default aspxsite folder under the configured
        /// IndexAspPath.
        /// </summary>
        public ServerStartupConfiguration(App app, string sAspxRootDir = null)
        {
            m_App = app;
            m_sAspxRootDir = sAspxRootDir;
        }

        public string AspxRootDir
        {
            get
            {
                // The default path is computed on first use, so IndexAspPath must be valid by
                // then; the result is kept for the life of the object.
                if (m_sAspxRootDir == null)
                {
                    m_sAspxRootDir = Path.Combine(m_App.Config.IndexAspPath, "aspxsite");
                }

                return m_sAspxRootDir;
            }
        }

        /// <summary>
        /// Only the App reference is dropped; the App itself is not disposed here, and instance
        /// methods called afterwards fail on the null field.
        /// </summary>
        public void Dispose()
        {
            m_App = null;
        }

        /// <summary>
        /// With sAppPool null, ShouldRecycle picks every pool whose name starts with Dorneno;
        /// otherwise only the pool with that exact name, ignoring case.
        /// </summary>
        public static void RecycleAppPool(string sAppPool = null)
        {
            int iAttempts = 0;
            bool bRetry = true;
            // Makes up to five attempts and stops once at least one pool has been recycled. If no
            // pool matches, bRetry is never cleared and all five attempts run back to back with no
            // pause.
            while (bRetry && iAttempts < 5)
            {
                try
                {
                    iAttempts++;
                    // The foreach is the body of the using, so the ServerManager is disposed after
                    // all matching pools have been handled.
                    using (var mgr = new ServerManager())
                    foreach (var appPool in mgr.ApplicationPools.Where(pool => ShouldRecycle(pool, sAppPool)))
                    {
                        Log("Recycling " + appPool.Name);
                        appPool.Recycle();
                        // This is set after the first successful recycle, so an exception from a
                        // later pool still ends the loop, because bRetry is already false.
                        bRetry = false;
                    }
                }
                catch (ServerManagerException)
                {
                    Thread.Sleep(15000);
                }
                catch (Exception e)
                {
                    Thread.Sleep(2500);
                    Log(e);
                }
            }
        }

        /// <summary>
        /// With bAdditionalStartup false, only the database wait or short-name check, the ADFS
        /// setting and the web root run. With true, the database upgrade steps follow in the order
        /// shown. The outer catch logs any exception a step lets through, and every later step is
        /// then skipped.
        /// </summary>
        public void ConfigureServerFromDatabaseSettings(bool bAdditionalStartup = true)
        {
            try
            {
                // In a container the connection is checked up to ten times, five seconds apart. If
                // no check succeeds, the loop simply ends and startup goes on.
                if (DornenoGlobal.RunningInContainer())
                {
                    for (int i = 0; i < 10; i++)
                    {
                        // A null App or connection ends startup at once, because every later step
                        // needs both.
                        if (m_App == null || m_App.DataConn == null)
                        {
                            Console.WriteLine("App or Dataconn is null, can not run startup initialization");
                            return;
                        }
                        if (m_App.DataConn.ValidConnection())
                        {
                            Console.WriteLine("Valid connection after {0} seconds.", i * 5);
                            break;
                        }
                        Thread.Sleep(5000);
                    }
                }
                else
                {
                    // The NTFS short-name check and fix run only when not in a container.
                    CheckAndFixIisShortNameEnumerationPreconditions();
                }

                // This must come before SetUseAdfsAppSetting, which needs m_iAdfsEnabled to be 0
                // or 1.
                UpdateAdfsConfigFromDatabase();

                if (!ConfigDornenoOnline.IsDornenoOnlineServer)
                {
                    // If the ADFS app setting changed, the pool is marked for recycling; callers
                    // read ApplicationPoolShouldBeRecycled after this method returns.
                    if (SetUseAdfsAppSetting())
                    {
                        ApplicationPoolShouldBeRecycled = true;
                    }

                    // The web root is configured, together with the ADFS setting, only when
                    // IsDornenoOnlineServer is false.
                    ConfigureWebRoot();
                }

                if (bAdditionalStartup)
                {
                    // The COLLABORATION connect system is created before subscribing so that a
                    // newly generated password is already in Config, where
                    // SubscribeCollaborationWebhookEvents reads it for its basic-auth token.
                    AddEnJOINConnectSystemIfLicensed();
                    AddCollaborationConnectSystemIfLicensed();

                    SubscribeCollaborationWebhookEvents();

                    CreateLoggedOutTable();

                    m_App.Config.UpdateDatabase();

                    ExecuteDbScriptsToRestoreZtcProfileNames();

                    CreateCollaborationTables();

                    AddCollaborationAuditDocumentToDatabase();

                    RegisterCaseReportFontsInRegistry();

                    DornenoNonce.CheckNonceTable(m_App);

                    CorrectKeysListTableIfRequired();

                    SearchTimestamp.EnsureDatabaseIsUpToDate(m_App);

                    BgRequest.EnsureDatabaseIsUpToDate(m_App);

                    AddUserEmailColumnInDornenoAudit(m_App);

                    AddConfidentialityColumnInItem(m_App);

                    AddAuthorizationCodeColumnInTokens(m_App);

                    CommonWeb.RemoveObsoleteSessionIdUserVars(m_App);

                    UpdateNotAvailableThumbnails();

                    CorrectCorruptedValuesInDb();

                    UpdateClientSecretColumnSize();

                    EnsureFileHashField();
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// Reads the NtfsDisable8dot3NameCreation registry value and checks each fixed, ready drive
        /// with fsutil. Where the registry leaves the choice to each volume, it disables 8dot3
        /// names per volume. It then writes a report to Trace and sets the registry value to 1
        /// unless it already is. Example: registry 2, C: enabled and then disabled successfully, D:
        /// already disabled gives riskFromDrives false and a "not vulnerable" line. The registry is
        /// then changed to 1 with "reboot recommended".
        /// </summary>
        private void CheckAndFixIisShortNameEnumerationPreconditions()
        {
            {
                int? ntfsDisable8dot3NameCreation = null;
                System.Text.StringBuilder report = new System.Text.StringBuilder();
                var sw = System.Diagnostics.Stopwatch.StartNew();
                // 1) Read registry
                try
                {
                    // The 64-bit registry view is requested explicitly, whatever the bitness of
                    // the running process.
                    using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                    using (RegistryKey fsKey = baseKey.OpenSubKey(FILESYSTEM_REGPATH, false))
                    {
                        // A missing key or value leaves the setting null, which later counts as
                        // unknown.
                        object val = fsKey?.GetValue(NTFSDISABLE8DOT3_REGVALUENAME, null);
                        if (val != null)
                        {
                            try
                            {
                                // A value that cannot be converted to an integer is treated as
                                // unknown as well.
                                ntfsDisable8dot3NameCreation = Convert.ToInt32(val, CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                ntfsDisable8dot3NameCreation = null;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    report.AppendLine("Could not read registry setting NtfsDisable8dot3NameCreation: " + ex.Message);
                }

                // 2) Read per-volume state
                List<string> driveDetails = new List<string>();
                bool riskFromDrives = false;   // true if at least one enabled or unknown drive detected
                bool hadUnknownDrive = false;

                foreach (DriveInfo di in DriveInfo.GetDrives())
                {
                    // Only fixed drives that are ready are checked; removable, network and
                    // not-ready drives are skipped.
                    if (di.DriveType != DriveType.Fixed || !di.IsReady) continue;

                    string colon = di.Name.Substring(0, 2); // e.g. "C:"

                    // true means disabled, false means enabled, and null means unknown (timeout,
                    // no process, or output that could not be parsed).
                    bool? disabled = TryQuery8dot3DisabledForVolume(colon);

                    if (disabled == true)
                    {
                        driveDetails.Add("Drive " + colon + " 8dot3 name creation is disabled.");
                    }
                    else if (disabled == false)
                    {
                        // Try to disable if the registry setting leaves it to each volume (2)
                        if (ntfsDisable8dot3NameCreation.HasValue && ntfsDisable8dot3NameCreation.Value == 2)
                        {
                            // Attempt to disable on this volume
                            if (TryDisable8dot3ForVolume(colon))
                            {
                                driveDetails.Add("Drive " + colon + " 8dot3 name creation was enabled and successfully disabled.");
                            }
                            else
                            {
                                driveDetails.Add("Drive " + colon + " 8dot3 name creation was enabled and unsuccessfully disabled.");
                                // A failed per-volume disable counts as risk, which later selects
                                // the "reboot REQUIRED" message.
                                riskFromDrives = true;
                            }
                        }
                        else
                        {
                            driveDetails.Add("Drive " + colon + " 8dot3 name creation is enabled.");
                            riskFromDrives = true;
                        }
                    }
                    else
                    {
                        // An unknown drive does not set riskFromDrives, but it still makes the
                        // outcome vulnerable when the registry value is neither 0 nor 1.
                        hadUnknownDrive = true;
                        driveDetails.Add("Drive " + colon + " 8dot3 name creation state could not be determined.");
                    }
                }

                // 3) Determine final risk conclusion (even though value may be 2/3)
                bool vulnerable;
                if (ntfsDisable8dot3NameCreation.HasValue && ntfsDisable8dot3NameCreation.Value == 1)
                {
                    // Registry globally disables 8dot3 => safest
                    vulnerable = false;
                }
                else if (ntfsDisable8dot3NameCreation.HasValue && ntfsDisable8dot3NameCreation.Value == 0)
                {
                    // Globally enabled => vulnerable
                    vulnerable = true;
                }
                else
                {
                    // 2 or 3 or unknown => vulnerability determined by actual per-volume state
                    vulnerable = (riskFromDrives || hadUnknownDrive);
                }

                report.AppendLine(vulnerable
                    ? "This server is vulnerable for IIS short name enumeration."
                    : "This server is not vulnerable for IIS short name enumeration.");

                // 4) Add details / explanation
                if (!ntfsDisable8dot3NameCreation.HasValue)
                {
                    report.AppendLine("NtfsDisable8dot3NameCreation registry value is not set or unreadable. Some drives may allow 8dot3 name creation, see details below.");
                }
                else
                {
                    switch (ntfsDisable8dot3NameCreation.Value)
                    {
                        case 0:
                            report.AppendLine("NtfsDisable8dot3NameCreation=0 - 8dot3 name creation is enabled for all drives (UNSAFE).");
                            break;
                        case 1:
                            report.AppendLine("NtfsDisable8dot3NameCreation=1 - 8dot3 name creation is disabled for all drives (safest).");
                            break;
                        case 2:
                        case 3:
                            report.AppendLine(
                                "NtfsDisable8dot3NameCreation=" + ntfsDisable8dot3NameCreation.Value + " - Some drives may allow 8dot3 name creation, see details below.");
                            break;
                        default:
                            report.AppendLine(
                                "NtfsDisable8dot3NameCreation=" + ntfsDisable8dot3NameCreation.Value + " - Unknown value. Some drives may allow 8dot3 name creation, see details below.");
                            break;
                    }
                }

                // Each detail begins with "Drive X:", so sorting the strings lists the drives by
                // letter, whatever order GetDrives returned them in.
                foreach (string detail in driveDetails.OrderBy(x => x))
                {
                    report.AppendLine(detail);
                }

                Trace.WriteLine(report.ToString());

                // 5) Disable 8dot3 name creation globally
                if (!ntfsDisable8dot3NameCreation.HasValue || ntfsDisable8dot3NameCreation.Value != 1)
                {
                    // The registry is set to 1 even when every drive is already disabled. In that
                    // case the message only recommends a reboot; any enabled or unknown drive
                    // makes the reboot required.
                    if (TrySetNtfsDisable8dot3NameCreationTo1())
                    {
                        Trace.WriteLine(!riskFromDrives && !hadUnknownDrive
                            ? "NtfsDisable8dot3NameCreation  registry value changed to 1 - reboot recommended"
                            : "NtfsDisable8dot3NameCreation  registry value changed to 1 - reboot REQUIRED", "WARNING");
                    }
                    else
                    {
                        Trace.WriteLine("Failed to change NtfsDisable8dot3NameCreation registry value to 1 - check permissions.", "WARNING");
                    }
                }

                sw.Stop();
                Trace.WriteLine(string.Format("CheckAndFixIisShortNameEnumerationPreconditions took {0} ms", sw.ElapsedMilliseconds));
            }
        }

        /// <summary>
        /// Runs fsutil 8dot3name query for a drive such as "C:" and searches stdout and stderr
        /// together for "The volume state is: N". A state of 1 gives true and 0 gives false. Any
        /// other state, no match, a timeout or an exception gives null.
        /// </summary>
        private static bool? TryQuery8dot3DisabledForVolume(string sDriveLetterColon)
        {
            try
            {
                var startInfo = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = "/c fsutil 8dot3name query " + sDriveLetterColon,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };

                using (Process process = Process.Start(startInfo))
                {
                    if (process == null)
                    {
                        return null;
                    }

                    // After ten seconds the process is killed, a failure to kill is ignored, and
                    // the state counts as unknown.
                    if (!process.WaitForExit(10000))
                    {
                        try
                        {
                            process.Kill();
                        }
                        catch
                        {
                        }
                        return null;
                    }

                    string output = process.StandardOutput.ReadToEnd() + "\n" + process.StandardError.ReadToEnd();
                    // The pattern matches the English fsutil wording, so output worded any other
                    // way yields null.
                    Match match = Regex.Match(output, "The volume state is:\\s*(\\d+)");
                    if (match.Success)
                    {
                        // A run of digits too long for an int throws here and is caught below,
                        // giving unknown.
                        int state = int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
                        if (state == 1)
                        {
                            return true;
                        }
                        if (state == 0)
                        {
                            return false;
                        }
                    }

                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs fsutil 8dot3name set with value 1 for the drive, then relies only on a fresh query:
        /// success means the volume now reads as disabled. A 15-second timeout, a missing process
        /// or an exception returns false.
        /// </summary>
        private static bool TryDisable8dot3ForVolume(string sDriveLetterColon)
        {
            try
            {
                var startInfo = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = "/c fsutil 8dot3name set " + sDriveLetterColon + " 1",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };

                using (Process process = Process.Start(startInfo))
                {
                    if (process == null)
                    {
                        return false;
                    }

                    if (!process.WaitForExit(15000))
                    {
                        try
                        {
                            process.Kill();
                        }
                        catch
                        {
                        }
                        return false;
                    }
                }

                // The exit code of the set command is never read; the re-query alone decides the
                // result.
                return TryQuery8dot3DisabledForVolume(sDriveLetterColon) == true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the FileSystem key for writing and stores 1 as a DWORD. A missing key, or an
        /// exception such as lacking rights, returns false.
        /// </summary>
        private static bool TrySetNtfsDisable8dot3NameCreationTo1()
        {
            try
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey fsKey = baseKey.OpenSubKey(FILESYSTEM_REGPATH, true))
                {
                    if (fsKey == null)
                    {
                        return false;
                    }

                    fsKey.SetValue(NTFSDISABLE8DOT3_REGVALUENAME, 1, RegistryValueKind.DWord);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the configured file hash field to the TIFFDEF file profile when it is missing,
        /// inserts NL and EN strings for its label, and makes the field read-only. A field that
        /// already exists is only switched to read-only if needed, so repeated starts change
        /// nothing.
        /// </summary>
        private void EnsureFileHashField()
        {
            try
            {
                DornenoProfile profile = new DornenoProfile(m_App, "TIFFDEF", DornenoProfile.ProfileType.File);
                if (profile != null)
                {
                    DornenoField field = profile.FindField(m_App.Config.FileHashField);
                    if (field == null)
                    {
                        Trace.WriteLine("Adding file hash field to default files profile");
                        // The field is looked up again after AddField, so the label and the
                        // read-only flag are set on the field object the profile returns.
                        profile.AddField(m_App.Config.FileHashField, 50, 50, 64, true);
                        field = profile.FindField(m_App.Config.FileHashField);
                        if (field != null)
                        {
                            m_App.DataConn.SqlExec("INSERT INTO DORNENO_STRING(STRING_KEY,LANGUAGE_CODE,STRING_TYPE,FIXED,DESCRIPTION) VALUES('STR_FILEHASH','NL','SINGULAR','1','File hash')");
                            m_App.DataConn.SqlExec("INSERT INTO DORNENO_STRING(STRING_KEY,LANGUAGE_CODE,STRING_TYPE,FIXED,DESCRIPTION) VALUES('STR_FILEHASH','EN','SINGULAR','1','File hash')");
                            field.StringKey = "STR_FILEHASH";
                            field.ReadOnly = true;
                            profile.CommitFields();
                            Trace.WriteLine("Added file hash field to default files profile");
                        }
                    }

                    // A field added above is already read-only, so this block acts only on a field
                    // that existed before.
                    if (field != null && !field.ReadOnly)
                    {
                        Trace.WriteLine("Making file hash field read only in default files profile");
                        field.ReadOnly = true;
                        profile.CommitFields();
                        Trace.WriteLine("Made file hash field read only in default files profile");
                    }
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// The GLOBAL_VAR flag makes this run once per database. It is set after the deletes, so an
        /// exception before that point leaves it empty and the correction runs again on the next
        /// start. The query finds the matching table-menu containers; their soft-deleted children
        /// and the TABLECON locks on them are then deleted.
        /// </summary>
        private void CorrectCorruptedValuesInDb()
        {
            try
            {
                string sGlobalVar = "DEPARTMENT_CORRECTED_DWE_292496";
                if (m_App.Config.GetGlobalVar(sGlobalVar, string.Empty).Length == 0)
                {
                    string sSql = "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = 'TABLEMENU' AND ITEMTYPE_KEY = 'CONTAINER' AND ITEMTYPE_KEY2 = 'TABLECON' AND TEXT1 = 'Zaken - Organisatieonderdelen' AND ITEM_DELETED IS NULL";
                    DataSet ds = new DataSet();
                    m_App.DataConn.SqlQuery(sSql, ds, "DEPARTMENT");
                    // Each key is SQL-encoded and the list joins them with commas; string.Format
                    // then places the list into both IN clauses.
                    DornenoStringList keys = new DornenoStringList(false, false, ',');
                    foreach (DataRow row in ds.Tables["DEPARTMENT"].Rows)
                    {
                        keys.AddStringToList(m_App.DataConn.SqlEncode(row[0].ToString()));
                    }

                    sSql = string.Format("DELETE FROM ITEM WHERE IT_PARENT_KEY IN ({0}) AND ITEM_DELETED IS NOT NULL", keys);
                    m_App.DataConn.SqlExec(sSql);
                    sSql = string.Format("DELETE FROM DORNENO_LOCK WHERE ITEM_KEY IN ({0}) AND CHILD_TYPE = 'TABLECON'", keys);
                    m_App.DataConn.SqlExec(sSql);
                    m_App.Config.SetGlobalVar(sGlobalVar, "1");
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Keeps two NOTAVAILABLE placeholder thumbnails, types 1 and 2, that carry a fixed
        /// timestamp. When fewer than two rows have that timestamp, all NOTAVAILABLE rows are
        /// deleted and both are recreated from the embedded image, so the next start counts two and
        /// skips.
        /// </summary>
        private void UpdateNotAvailableThumbnails()
        {
            try
            {
                string sSql = "SELECT COUNT(*) FROM THUMBNAILS WHERE BLOB_KEY='NOTAVAILABLE' AND THUMB_TIMESTAMP >= '20240521000000'";
                if (m_App.DataConn.SqlFirstNum(sSql) < 2)
                {
                    m_App.DataConn.SqlExec("DELETE FROM THUMBNAILS WHERE BLOB_KEY='NOTAVAILABLE'");
                    byte[] imageData;
                    using (Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Configuration.Resources.na.gif"))
                    using (Image image = Image.FromStream(resource))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The image is re-encoded in its own format into memory. GetBuffer can be
                        // longer than the data written, so only ms.Length bytes are copied.
                        image.Save(ms, image.RawFormat);
                        imageData = new byte[ms.Length];
                        Array.Copy(ms.GetBuffer(), imageData, (int)ms.Length);
                    }

                    for (int iType = 1; iType <= 2; iType++)
                    {
                        string sInsert = string.Format("INSERT INTO THUMBNAILS (BLOB_KEY, THUMB_TYPE, THUMB_TIMESTAMP, FILE_PATH) VALUES('NOTAVAILABLE', {0}, '20240521000000', '')", iType);
                        m_App.DataConn.SqlExec(sInsert);
                        // Each row is first inserted with an empty FILE_PATH; the image bytes are
                        // then written into the THUMB_DATA column of that row.
                        m_App.DataConn.UpdateBlobColumn("THUMBNAILS", "BLOB_KEY,THUMB_TYPE", "NOTAVAILABLE," + iType, imageData, "THUMB_DATA", "THUMB_TYPE=" + iType);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        /// <summary>
        /// Runs on every start without its own try block, so a database error here reaches the
        /// caller's catch and ends the remaining startup steps. The first UPDATE names the profile
        /// of the root case type item. The second names the document profiles of child containers
        /// whose lower-cased title is one of three fixed values.
        /// </summary>
        private void ExecuteDbScriptsToRestoreZtcProfileNames()
        {
            m_App.DataConn.SqlExec("UPDATE ITEMPROFILE SET PROFILE_NAME = 'zakenitemprofiel' WHERE ITEMPROFILE_KEY IN (SELECT ITEMPROFILE_KEY2 FROM ITEM WHERE ITEM_KEY IN (SELECT SESSION_VALUE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = 'ROOTCASETYPEKEY'))");
            m_App.DataConn.SqlExec("UPDATE ITEMPROFILE SET PROFILE_NAME = 'Zaakdocumentprofiel' WHERE ITEMPROFILE_KEY IN (SELECT DISTINCT ITEMPROFILE_KEY2 FROM ITEM WHERE ITEM_KEY IN (SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY IN (SELECT SESSION_VALUE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = 'ROOTCASETYPEKEY') AND RELTYPE_KEY = 'FOLDEXCLDOCBOOK' AND ITEMREL_DELETED IS NULL AND CHILD_TYPE = 'CONTAINER') AND ITEM_DELETED IS NULL AND ITEMTYPE_KEY = 'CONTAINER' AND ITEMTYPE_KEY2 = 'DOCUMENT' AND ITEMPROFILE_KEY2 IS NOT NULL AND LOWER(TEXT1) IN ('casedocuments', 'zaakdocumenten', 'dit dossier'))");
        }

        /// <summary>
        /// Holds two run-once corrections, each tracked by its own GLOBAL_VAR flag and applied only
        /// while the KEYSLIST table exists; without the table the flags stay unset. There is no try
        /// block, so errors here end the remaining startup steps.
        /// </summary>
        private void CorrectKeysListTableIfRequired()
        {
            string sGlobalVar = "KEYSLIST_CORRECTED_DWE_11774";
            if (m_App.Config.KeysListTableExists && m_App.Config.GetGlobalVar(sGlobalVar, string.Empty).Length == 0)
            {
                // Empties the table and deletes every KL%|% variable in GLOBAL_VAR, USER_VAR and
                // GLOBALMEMO before the flag is set.
                m_App.DataConn.SqlExec("TRUNCATE TABLE KEYSLIST");
                m_App.DataConn.SqlExec("DELETE FROM GLOBAL_VAR WHERE SESSION_VARIABLE LIKE 'KL%|%'");
                m_App.DataConn.SqlExec("DELETE FROM USER_VAR WHERE SESSION_VARIABLE LIKE 'KL%|%'");
                m_App.DataConn.SqlExec("DELETE FROM GLOBALMEMO WHERE SESSION_VARIABLE LIKE 'KL%|%'");
                m_App.Config.SetGlobalVar(sGlobalVar, "1");
            }

            sGlobalVar = "KEYSLIST_CORRECTED_146981";
            if (m_App.Config.KeysListTableExists && m_App.Config.GetGlobalVar(sGlobalVar, string.Empty).Length == 0)
            {
                string sTimestamp = DornenoGlobal.TimestampString();
                // Sets the timestamp of the global exclusive document overview reports to the
                // current time; the timestamp is SQL-encoded before it goes into the statement.
                string sSql = "UPDATE ITEM SET  ITEM_TIMESTAMP = " + m_App.DataConn.SqlEncode(sTimestamp) + " WHERE ITEMTYPE_KEY = 'REPORT' AND ITEMTYPE_KEY2 = 'EXCLUSIVEDOCUMENTOVERVIEW' AND IT_PARENT_KEY = 'RPTGLOBAL' AND ITEM_DELETED IS NULL";
                m_App.DataConn.SqlExec(sSql);
                m_App.Config.SetGlobalVar(sGlobalVar, "1");
            }
        }

        /// <summary>
        /// Adds each of the two TrueType font entries only when its value is absent, leaving
        /// existing entries untouched. CreateSubKey opens the key or creates it. Any failure is
        /// only traced.
        /// </summary>
        private void RegisterCaseReportFontsInRegistry()
        {
            try
            {
                using (RegistryKey fontsKey = Registry.LocalMachine.CreateSubKey(DornenoGlobal.GetMachineWow6432RegistryKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Fonts")))
                {
                    if (fontsKey != null)
                    {
                        if (fontsKey.GetValue("Microsoft Sans Serif (TrueType)") == null)
                        {
                            fontsKey.SetValue("Microsoft Sans Serif (TrueType)", "micross.ttf");
                        }
                        if (fontsKey.GetValue("Arial (TrueType)") == null)
                        {
                            fontsKey.SetValue("Arial (TrueType)", "arial.ttf");
                        }
                        fontsKey.Close();
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Looks like application user do not have access to registry, Please assign correct user");
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Subscribes one webhook per WebhookType value, but only while collaboration is enabled,
        /// the events are not yet marked as subscribed and a client ID is set.
        /// CollaborationEventsAreSubscribed is set from the combined result, so a single failure
        /// leaves it false and the next start subscribes every type again.
        /// </summary>
        private void SubscribeCollaborationWebhookEvents()
        {
            bool bAllSubscribed = true;
            try
            {
                if (m_App.Config.CollaborationEnabled && !m_App.Config.CollaborationEventsAreSubscribed && !string.IsNullOrEmpty(m_App.Config.CollaborationClientID))
                {
                    string sRestApiUrl = m_App.Config.TMAServerBaseUrl;
                    // A base URL without an /api/v segment gets api/v1/ appended before the
                    // callback paths are built.
                    if (sRestApiUrl.IndexOf("/api/v", StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        sRestApiUrl = DornenoGlobal.AssembleURL(sRestApiUrl, "api/v1/");
                    }

                    // The basic-auth credentials are the system ID and password joined by a colon.
                    // The password may have been generated moments earlier by
                    // AddCollaborationConnectSystemIfLicensed.
                    string sToken = string.Format("{0}:{1}", m_App.Config.CollaborationSystemID, m_App.Config.CollaborationSystemPassword);
                    var sdkClient = new Dorneno.Platform.SDK.Client(new ConfigurationOptions(m_App.Config.CollaborationPlatformUrl, m_App.Config.CollaborationClientID, m_App.Config.CollaborationClientSecret, m_App.AppId));
                    WebhookSubscribeRequest request = null;
                    foreach (WebhookType eventType in Enum.GetValues(typeof(WebhookType)))
                    {
                        request = GetWebHookEventSubscriptionRequest(sRestApiUrl, sToken, eventType);
                        // Each call runs synchronously. A null response, or a SubscribedOn that is
                        // not later than DateTime.MinValue, counts as a failure.
                        WebhookResponse response = AsyncHelper.RunSync(() => sdkClient.Platform.WebhookApi.SubscribeToWebhookAsync(request));
                        if (response != null && response.SubscribedOn > DateTime.MinValue)
                        {
                            Trace.WriteLine(string.Format("Registered Webhook for event: {0}, Id: {1}", DornenoGlobal.ConvertNullAndTrim(eventType), response.Id));
                        }
                        else
                        {
                            Trace.WriteLine("Error while registering webhook for event: " + DornenoGlobal.ConvertNullAndTrim(eventType), "WARNING");
                            bAllSubscribed = false;
                        }
                    }

                    // An exception thrown before this line leaves the flag unchanged.
                    m_App.Config.CollaborationEventsAreSubscribed = bAllSubscribed;
                    if (!bAllSubscribed)
                    {
                        Trace.WriteLine("One or more collaboration webhook events subscription failed, so need to resubscribe the webhook events", "WARNING");
                    }
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// Builds the callback URL under collaboration/ from the event name, lower-cased and with
        /// every "collaboration" removed; a type named CollaborationFileSaved would give
        /// collaboration/filesaved. Any exception is logged and null is returned, and that null is
        /// then passed to the subscribe call.
        /// </summary>
        private WebhookSubscribeRequest GetWebHookEventSubscriptionRequest(string sRestApiUrl, string sToken, WebhookType eventType)
        {
            try
            {
                return new WebhookSubscribeRequest
                {
                    Url = DornenoGlobal.AssembleURL(sRestApiUrl, "collaboration/" + eventType.ToString().ToLower().Replace("collaboration", string.Empty)),
                    AuthorizationType = AuthorizationType.BasicAuth,
                    Token = sToken,
                    Event = eventType
                };
            }
            catch (Exception e)
            {
                Log(e);
            }
            return null;
        }

        /// <summary>
        /// Reads the prefixed _USEADFS GLOBAL_VAR; ConvertNullToBool turns the string into a flag,
        /// which is stored as 1 or 0. On an exception m_iAdfsEnabled keeps its previous value, -1
        /// at first, and the app setting is then left alone.
        /// </summary>
        private void UpdateAdfsConfigFromDatabase()
        {
            try
            {
                string sSql = "SELECT SESSION_VALUE FROM GLOBAL_VAR WHERE SESSION_VARIABLE=" + m_App.DataConn.SqlEncode(m_App.Config.SettingsPrefix + "_USEADFS");
                m_iAdfsEnabled = DornenoGlobal.ConvertNullToBool(m_App.DataConn.SqlFirstString(sSql)) ? 1 : 0;
                if (DornenoGlobal.RunningInContainer())
                {
                    // The value is also exported as an environment variable so container app
                    // settings made from DORRITIA_ variables can pick it up.
                    SetEnvironmentVariable("DORRITIA_USEADFS", m_iAdfsEnabled == 1 ? "true" : "false");
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// Adds USER_EMAIL to DORNENO_AUDIT through AuditDataConn, not DataConn, when the config
        /// reports the column missing. The check uses oApp and the statement runs on m_App; the
        /// caller passes m_App, so both are the same object.
        /// </summary>
        private void AddUserEmailColumnInDornenoAudit(App oApp)
        {
            try
            {
                if (!oApp.Config.AuditUserEmailColumnExists)
                {
                    string sSql = "ALTER TABLE DORNENO_AUDIT ADD USER_EMAIL VARCHAR(100)";
                    m_App.AuditDataConn.SqlExec(sSql);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Adds the nullable CONFIDENTIALITY column to ITEM when the config reports it missing;
        /// errors are only traced.
        /// </summary>
        private void AddConfidentialityColumnInItem(App oApp)
        {
            try
            {
                if (!oApp.Config.ItemConfidentialityColumnExists)
                {
                    string sSql = "ALTER TABLE ITEM ADD CONFIDENTIALITY VARCHAR(250) NULL";
                    m_App.DataConn.SqlExec(sSql);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// The TOKENS table must exist first; without it nothing is changed.
        /// </summary>
        private void AddAuthorizationCodeColumnInTokens(App oApp)
        {
            try
            {
                if (oApp.Config.TokensTableExists && !oApp.Config.TokensAuthorizationCodeColumnExists)
                {
                    string sSql = "ALTER TABLE TOKENS ADD AUTHORIZATIONCODE VARCHAR(500) NULL";
                    m_App.DataConn.SqlExec(sSql);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Widens APICLIENT_SECRET to 64 characters only when the table exists and the column has a
        /// known size between 1 and 63. The ALTER syntax differs for the Oracle and SqlServer
        /// providers, and any other provider gets no statement.
        /// </summary>
        private void UpdateClientSecretColumnSize()
        {
            try
            {
                bool bTableExists = m_App.DataConn.TableExists(CONNECTSYSTEM);
                int iColumnSize = bTableExists ? m_App.DataConn.GetColumnSizeInDatabase(CONNECTSYSTEM, APICLIENTSECRET) : 0;
                if (bTableExists && iColumnSize > 0 && iColumnSize < 64)
                {
                    string sSql = string.Empty;
                    if (m_App.DataConn.DbType == DbProvider.Oracle)
                    {
                        sSql = "ALTER TABLE CONNECTSYSTEMS MODIFY APICLIENT_SECRET VARCHAR(64)";
                    }
                    else if (m_App.DataConn.DbType == DbProvider.SqlServer)
                    {
                        sSql = "ALTER TABLE CONNECTSYSTEMS ALTER COLUMN APICLIENT_SECRET VARCHAR(64)";
                    }

                    if (!string.IsNullOrEmpty(sSql))
                    {
                        m_App.DataConn.SqlExec(sSql);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Sets the variable for the current process and machine-wide. The Machine target needs
        /// administrative rights; if it fails, the process value has already been set and the error
        /// is logged.
        /// </summary>
        private static void SetEnvironmentVariable(string sName, string sValue)
        {
            try
            {
                Environment.SetEnvironmentVariable(sName, sValue, EnvironmentVariableTarget.Process);
                Environment.SetEnvironmentVariable(sName, sValue, EnvironmentVariableTarget.Machine);
                Console.WriteLine("SetEnvironmentVariable {0}={1}", sName, sValue);
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// ConfigureServerFromDatabaseSettings sets this to true when the ADFS app setting changed.
        /// </summary>
        public bool ApplicationPoolShouldBeRecycled { get; private set; }

        /// <summary>
        /// Writes the ADFS flag into the app settings only once it has been read from the database,
        /// and returns whether the setting changed. In a container, IndexAspPath points to a fixed
        /// web folder during the call and is restored afterwards.
        /// </summary>
        public bool SetUseAdfsAppSetting()
        {
            bool bChanged = false;
            if (m_iAdfsEnabled >= 0)
            {
                string sIndexAspPath = m_App.Config.IndexAspPath;
                if (DornenoGlobal.RunningInContainer())
                {
                    m_App.Config.IndexAspPath = "c:\\dorneno\\www";
                }
                bChanged = m_App.Config.SetUseAdfsInAppSettings(m_iAdfsEnabled == 1);
                m_App.Config.IndexAspPath = sIndexAspPath;
            }
            return bChanged;
        }

        /// <summary>
        /// Makes sure an ENJOIN connect system row exists when licensed. With no row, one is
        /// inserted, including the local callback URL if the ALLOWED_URLS column exists. A row
        /// without URLs gets the callback URL, and a row that has URLs is left alone. The column
        /// check comes first because both the SELECT and the INSERT change shape with it.
        /// </summary>
        private void AddEnJOINConnectSystemIfLicensed()
        {
            try
            {
                if (m_App.Config.EnJoinEnabled)
                {
                    bool bSystemExists = false;
                    bool bAllowedUrlsSet = false;
                    bool bAllowedUrlsColumnExists = m_App.DataConn.ColumnExists("ALLOWED_URLS", CONNECTSYSTEM, "SYSTEM_KEY");
                    DataSet ds = new DataSet();
                    string sSql = "SELECT SYSTEM_CODE" + (bAllowedUrlsColumnExists ? ", ALLOWED_URLS" : string.Empty) + " FROM CONNECTSYSTEMS WHERE SYSTEM_CODE='ENJOIN'";
                    m_App.DataConn.SqlQuery(sSql, ds, CONNECTSYSTEM);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row is read; a row whose SYSTEM_CODE trims to empty
                        // counts as absent, and a new row is then inserted.
                        bSystemExists = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["SYSTEM_CODE"]).Length > 0;
                        bAllowedUrlsSet = bAllowedUrlsColumnExists && DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["ALLOWED_URLS"]).Length > 0;
                    }

                    if (!bSystemExists)
                    {
                        sSql = "INSERT INTO CONNECTSYSTEMS (SYSTEM_KEY, SYSTEM_CODE, SYSTEM_DESCRIPTION, SYSTEM_PWD, SYSTEM_PWDKCV, SYSTEM_ALLOWIMPERSONATION, APICLIENT_SECRET";
                        if (bAllowedUrlsColumnExists)
                        {
                            sSql += ", ALLOWED_URLS";
                        }
                        // A new row gets a single-space password and key check value,
                        // impersonation set to '1', and '-' as client secret.
                        sSql += ") VALUES ('ENJOINCONNECTSYSTEM','ENJOIN', 'ENJOIN system for JOIN API', ' ', ' ', '1', '-'";
                        if (bAllowedUrlsColumnExists)
                        {
                            sSql += ", 'http://localhost/callback'";
                        }
                        sSql += ")";
                        m_App.DataConn.SqlExec(sSql);
                    }

                    if (bAllowedUrlsColumnExists && bSystemExists && !bAllowedUrlsSet)
                    {
                        sSql = "UPDATE CONNECTSYSTEMS SET ALLOWED_URLS = 'http://localhost/callback' WHERE SYSTEM_CODE='ENJOIN'";
                        m_App.DataConn.SqlExec(sSql);
                        Log("Updated AllowedURLs for ENJOIN System.");
                    }
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// Creates the COLLABORATION connect system once, when collaboration is enabled and no row
        /// has its key. A 10-character password is generated and stored encrypted with its key
        /// check value. The plain password is kept in Config.CollaborationSystemPassword for the
        /// webhook subscription that follows.
        /// </summary>
        private void AddCollaborationConnectSystemIfLicensed()
        {
            try
            {
                if (m_App.Config.CollaborationEnabled && string.IsNullOrEmpty(m_App.DataConn.SqlFirstString("SELECT SYSTEM_CODE FROM CONNECTSYSTEMS WHERE SYSTEM_KEY=" + m_App.DataConn.SqlEncode(COLLABORATIONCONNECTSYSTEMKEY))))
                {
                    string sKcv = string.Empty;
                    // The second argument, 0, sets no minimum number of non-alphanumeric
                    // characters.
                    string sPassword = Membership.GeneratePassword(10, 0);
                    string sEncryptedPassword = DornenoGlobal.DornenoEncrypt(sPassword, ref sKcv);
                    m_App.DataConn.SqlExec("INSERT INTO CONNECTSYSTEMS (SYSTEM_KEY, SYSTEM_CODE, SYSTEM_DESCRIPTION, SYSTEM_PWD, SYSTEM_PWDKCV, SYSTEM_ALLOWIMPERSONATION, APICLIENT_SECRET) VALUES (" + m_App.DataConn.SqlEncode(COLLABORATIONCONNECTSYSTEMKEY) + ", 'COLLABORATION', 'COLLABORATION system for JOIN API'," + m_App.DataConn.SqlEncode(sEncryptedPassword) + "," + m_App.DataConn.SqlEncode(sKcv) + ", '1', '-')");
                    m_App.Config.CollaborationSystemPassword = sPassword;
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// Creates LOGGEDOUT from an embedded SQL script when it is absent, then checks again to
        /// log success or failure. If the resource stream is missing, nothing happens and nothing
        /// is logged.
        /// </summary>
        private void CreateLoggedOutTable()
        {
            try
            {
                if (!m_App.DataConn.TableExists(LOGGEDOUT))
                {
                    string sResource = "Dorneno.Configuration.Resources.CreateLoggedOutTable.sql";
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResource))
                    {
                        if (stream != null)
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                m_App.DataConn.ProcessSqlStream(reader);
                            }

                            if (m_App.DataConn.TableExists(LOGGEDOUT))
                            {
                                Log("Created LOGGEDOUT table");
                            }
                            else
                            {
                                Log("Failed to create LOGGEDOUT table");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// When COLLABORATIONDATA is absent, creates the collaboration tables from the script for
        /// the current provider. When it exists, only the DOCUMENTID column is added to
        /// COLLABORATIONFILES, if it is missing.
        /// </summary>
        private void CreateCollaborationTables()
        {
            try
            {
                if (!m_App.DataConn.TableExists(COLLABORATIONDATA))
                {
                    string sResource = m_App.DataConn.DbType == DbProvider.Oracle ? "Dorneno.Configuration.Resources.CollaborationTables_Oracle.sql" : "Dorneno.Configuration.Resources.CollaborationTables.sql";
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResource))
                    {
                        if (stream != null)
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                m_App.DataConn.ProcessSqlStream(reader);
                            }

                            if (m_App.DataConn.TableExists(COLLABORATIONDATA))
                            {
                                Log("Created COLLABORATIONDATA table");
                            }
                            else
                            {
                                Log("Failed to create COLLABORATIONDATA table");
                            }
                        }
                    }
                }
                else if (!m_App.DataConn.ColumnExists("DOCUMENTID", "COLLABORATIONFILES", "FILEID"))
                {
                    m_App.DataConn.SqlExec("ALTER TABLE COLLABORATIONFILES ADD DOCUMENTID CHAR(32)");
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// Runs the provider-specific script that creates the audit document type when
        /// collaboration is enabled and Config has no book key yet. The key is read again
        /// afterwards to report the outcome.
        /// </summary>
        private void AddCollaborationAuditDocumentToDatabase()
        {
            try
            {
                if (m_App.Config.CollaborationEnabled && string.IsNullOrEmpty(m_App.Config.CollaborationAuditDocumentBookKey))
                {
                    string sResource = m_App.DataConn.DbType == DbProvider.Oracle ? "Dorneno.Configuration.Resources.CollaborationAuditDocumentType_Oracle.sql" : "Dorneno.Configuration.Resources.CollaborationAuditDocumentType.sql";
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResource))
                    {
                        if (stream != null)
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                m_App.DataConn.ProcessSqlStream(reader);
                            }

                            if (!string.IsNullOrEmpty(m_App.Config.CollaborationAuditDocumentBookKey))
                            {
                                Log("Created Collaboration Document Type for Audit with key: " + m_App.Config.CollaborationAuditDocumentBookKey);
                            }
                            else
                            {
                                Log("Failed to create Collaboration Document Type for Audit");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// Acts only when the aspx site folder exists. Deletes ClientAccessPolicy.xml, the obsolete
        /// and admin files and the precompiled resource folders, and creates web.config from the
        /// embedded copy if it is missing. Outside containers it also adjusts the
        /// Content-Security-Policy lines and adds URL rewrite rules.
        /// </summary>
        private void ConfigureWebRoot()
        {
            try
            {
                if (Directory.Exists(AspxRootDir))
                {
                    string sClientAccessPolicy = Path.Combine(m_App.Config.IndexAspPath, "ClientAccessPolicy.xml");
                    if (File.Exists(sClientAccessPolicy))
                    {
                        Log("Deleting " + sClientAccessPolicy + " for security reasons");
                        DornenoFSO.DeleteFile(sClientAccessPolicy);
                        if (File.Exists(sClientAccessPolicy))
                        {
                            Log("Failed to delete " + sClientAccessPolicy);
                        }
                    }

                    DeleteObsoleteFiles(OBSOLETE_10523_ASSEMBLY, OBSOLETE_10523_FILES);
                    DeleteObsoleteAdminFiles();
                    RemoveAppResourcesForPreCompiledSite();

                    string sWebConfigPath = Path.Combine(m_App.Config.IndexAspPath, "web.config");
                    // A site is treated as hosted when a fixed domain fragment appears in
                    // MideTecSite after its first character; hosted sites also count as HTTPS.
                    bool bHostedSite = m_App.Config.MideTecSite.IndexOf(".webhosting.example", StringComparison.InvariantCultureIgnoreCase) > 0;
                    // An existing web.config is never replaced; only a missing one is created from
                    // the embedded resource, and a failure is logged without stopping the
                    // remaining steps.
                    if (Directory.Exists(m_App.Config.IndexAspPath) && !File.Exists(sWebConfigPath))
                    {
                        try
                        {
                            string sResource = "Dorneno.Configuration.Resources.web.config";
                            using (Stream source = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResource))
                            using (Stream target = File.Create(sWebConfigPath))
                            {
                                source.CopyTo(target);
                            }
                        }
                        catch (Exception e)
                        {
                            Log(e);
                        }
                    }

                    // Containers skip the web.config edits.
                    if (File.Exists(sWebConfigPath) && !DornenoGlobal.RunningInContainer())
                    {
                        RemoveContentSecurityPolicy(sWebConfigPath);
                        bool bHttpsSite = bHostedSite || m_App.Config.MideTecSite.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase);
                        // When the rewrite module must be installed first, the install and the
                        // rule edit run on a separate thread, so startup does not wait for
                        // msiexec.
                        if (bHostedSite || UrlRewriteModuleIsInstalled)
                        {
                            AddRewriteRules(sWebConfigPath, bHttpsSite);
                        }
                        else
                        {
                            UrlRewriteParams parameters = new UrlRewriteParams
                            {
                                TempPath = m_App.Config.TempPath,
                                WebConfigPath = sWebConfigPath,
                                HttpsSite = bHttpsSite
                            };
                            Thread thread = new Thread(AttemptToInstallUrlRewriteModuleAndAddRewriteRules);
                            thread.Start(parameters);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// Applies only to the root web.config: it uncomments the remove line for
        /// Content-Security-Policy and comments out its add line. The file is rewritten in its
        /// detected encoding only when some line changed.
        /// </summary>
        private void RemoveContentSecurityPolicy(string sWebConfigPath)
        {
            try
            {
                if (IsRootWebConfig(sWebConfigPath))
                {
                    StringBuilder sbWebConfig = new StringBuilder();
                    Encoding encoding;
                    using (StreamReader reader = DornenoGlobal.OpenStreamReaderWithEncoding(sWebConfigPath, out encoding))
                    {
                        bool bChanged = false;
                        string sLine;
                        while ((sLine = reader.ReadLine()) != null)
                        {
                            if (AddOrRemoveComment(ref sLine, "<remove name=\"Content-Security-Policy\"", false))
                            {
                                bChanged = true;
                            }
                            if (AddOrRemoveComment(ref sLine, "<add name=\"Content-Security-Policy\"", true))
                            {
                                bChanged = true;
                            }
                            sbWebConfig.AppendLine(sLine);
                        }

                        if (bChanged)
                        {
                            DornenoFSO.WriteText(sWebConfigPath, sbWebConfig.ToString(), false, encoding);
                            Log("Content Security Policy block commented out " + sWebConfigPath);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// Rebuilds a line that holds sStartTag, up to the next "/&gt;": any "&lt;!--" before the
        /// tag is dropped, and with bAddComment the tag is wrapped in new comment markers. Example:
        /// `  &lt;!--&lt;remove name="Content-Security-Policy" /&gt;--&gt;` with false becomes `
        /// &lt;remove name="Content-Security-Policy" /&gt;`. An add line that is already wrapped is
        /// rebuilt identically and returns false. Any text after "/&gt;" on the line is discarded.
        /// </summary>
        private bool AddOrRemoveComment(ref string sLine, string sStartTag, bool bAddComment)
        {
            int iStart = sLine.IndexOf(sStartTag);
            if (iStart >= 0)
            {
                int iEnd = sLine.IndexOf("/>", iStart + sStartTag.Length);
                // A tag with no closing "/>" later on the line is left as it is.
                if (iEnd > iStart)
                {
                    iEnd += "/>".Length;
                    string sOriginalLine = sLine;
                    string sPrefix = sLine.Substring(0, iStart).Replace("<!--", string.Empty);
                    sLine = sLine.Substring(iStart, iEnd - iStart);
                    if (bAddComment)
                    {
                        sLine = sPrefix + "<!--" + sLine + "-->";
                    }
                    else
                    {
                        sLine = sPrefix + sLine;
                    }

                    if (string.Compare(sOriginalLine, sLine) != 0)
                    {
                        Trace.WriteLine("Changed comment for web.config: " + sLine.Trim());
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the ObsoleteAdminFiles list relative to the admin folder under IndexAspPath.
        /// </summary>
        private void DeleteObsoleteAdminFiles()
        {
            string sAdminDir = Path.Combine(m_App.Config.IndexAspPath, "admin");
            if (Directory.Exists(sAdminDir))
            {
                DeleteFilesInList(sAdminDir, OBSOLETE_ADMIN_FILES);
            }
        }

        /// <summary>
        /// In a precompiled site the App_*Resources folders at any depth are deleted; a failure on
        /// one folder is logged and the others are still processed.
        /// </summary>
        private void RemoveAppResourcesForPreCompiledSite()
        {
            try
            {
                if (IsPrecompiled(AspxRootDir))
                {
                    Trace.WriteLine("Precompiled site: " + AspxRootDir);
                    string[] resourceDirs = Directory.GetDirectories(AspxRootDir, "App_*Resources", SearchOption.AllDirectories);
                    if (resourceDirs != null)
                    {
                        foreach (string sDir in resourceDirs)
                        {
                            try
                            {
                                Directory.Delete(sDir, true);
                                Log("Deleted directory: " + sDir);
                            }
                            catch (Exception e)
                            {
                                Log(e);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// A site counts as precompiled when PrecompiledApp.config is in its root folder.
        /// </summary>
        private static bool IsPrecompiled(string sSiteRootDir)
        {
            return File.Exists(Path.Combine(sSiteRootDir, "PrecompiledApp.config"));
        }

        /// <summary>
        /// Applies the obsolete-file list only when EvdaBex.dll exists in bin and the obsolete
        /// assembly is either absent or has a lower file version.
        /// </summary>
        private void DeleteObsoleteFiles(string sObsoleteAssembly, string sFileListResource)
        {
            try
            {
                string sBinDir = Path.Combine(AspxRootDir, "bin");
                if (Directory.Exists(sBinDir))
                {
                    string sEvdaBexAssembly = Path.Combine(sBinDir, "EvdaBex.dll");
                    if (File.Exists(sEvdaBexAssembly))
                    {
                        sObsoleteAssembly = Path.Combine(sBinDir, sObsoleteAssembly);
                        // A missing obsolete assembly counts as a reason to delete the listed
                        // files, as does an EvdaBex.dll with a higher file version than the
                        // obsolete assembly.
                        bool bDelete = !File.Exists(sObsoleteAssembly);
                        if (!bDelete)
                        {
                            bDelete = VersionCompare(sEvdaBexAssembly, sObsoleteAssembly) > 0;
                        }

                        if (bDelete)
                        {
                            DeleteFilesInList(AspxRootDir, sFileListResource);
                        }
                    }

                    // The ckeditor cleanup runs whenever the bin directory exists, whether or not
                    // EvdaBex.dll is present.
                    DeleteCkEditorFiles(AspxRootDir);
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// Removes the ckeditor folder, then any files named in CKEditorFiles.txt under the site
        /// root.
        /// </summary>
        private void DeleteCkEditorFiles(string sAspxRootDir)
        {
            string sCkEditorDir = Path.Combine(sAspxRootDir, "ckeditor");
            if (DornenoFSO.DirectoryExists(sCkEditorDir))
            {
                DornenoFSO.DeleteDirectory(sCkEditorDir);
            }
            DeleteFilesInList(sAspxRootDir, "CKEditorFiles.txt");
        }

        /// <summary>
        /// Each line of the embedded list is a path relative to sRootDirectory. Only files that
        /// exist are deleted, and a missing list resource does nothing.
        /// </summary>
        private void DeleteFilesInList(string sRootDirectory, string sFileListResource)
        {
            try
            {
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(RESOURCESPREFIX + sFileListResource))
                {
                    if (stream != null)
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            string sLine;
                            while ((sLine = reader.ReadLine()) != null)
                            {
                                string sFile = Path.Combine(sRootDirectory, sLine);
                                if (File.Exists(sFile))
                                {
                                    Log("Deleting obsolete " + sFile);
                                    if (DornenoFSO.DeleteFile(sFile) && sFile.EndsWith(".dll", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        ApplicationPoolShouldBeRecycled = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        private static int VersionCompare(string sAssembly1, string sAssembly2)
        {
            string sVersion1 = FormattedVersion(sAssembly1, 5);
            string sVersion2 = FormattedVersion(sAssembly2, 5);
            return string.Compare(sVersion1, sVersion2);
        }

        private static string FormattedVersion(string sAssembly, int iDigits = 5)
        {
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(sAssembly);
            return string.Format("{0}.{1}.{2}.{3}",
                versionInfo.FileMajorPart.ToString().PadLeft(iDigits, '0'),
                versionInfo.FileMinorPart.ToString().PadLeft(iDigits, '0'),
                versionInfo.FileBuildPart.ToString().PadLeft(iDigits, '0'),
                versionInfo.FilePrivatePart.ToString().PadLeft(iDigits, '0'));
        }

        /// <summary>
        /// Thread entry that installs the URL rewrite module. It copies the embedded MSI to a temp
        /// file, runs msiexec quietly for up to 60 seconds and deletes the file. If the module's
        /// registry key then exists, it adds the rewrite rules; any other outcome, including a
        /// wrong parameter type, ends with the failure message.
        /// </summary>
        private static void AttemptToInstallUrlRewriteModuleAndAddRewriteRules(object oParameters)
        {
            try
            {
                if (oParameters is UrlRewriteParams)
                {
                    UrlRewriteParams parameters = oParameters as UrlRewriteParams;
                    Log("IIS URL rewrite module is not is not installed, attempting to install it ...");
                    string sMsiPath = EvtaDorFile.GetTempFileName(parameters.TempPath, ".msi");
                    using (Stream source = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Configuration.Resources.rewrite_amd64.msi"))
                    using (Stream target = File.Create(sMsiPath))
                    {
                        source.CopyTo(target);
                    }

                    // /qn runs the installer without any UI; the path is quoted so that spaces in
                    // it survive.
                    ProcessStartInfo startInfo = new ProcessStartInfo("msiexec.exe", "/qn /i \"" + sMsiPath + "\"");
                    using (Process process = new Process { StartInfo = startInfo })
                    {
                        process.Start();
                        process.WaitForExit(60000);
                    }
                    DornenoFSO.DeleteFile(sMsiPath);

                    if (UrlRewriteModuleIsInstalled)
                    {
                        Log("Successfully installed IIS URL Rewrite module.");
                        AddRewriteRules(parameters.WebConfigPath, parameters.HttpsSite);
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
            Log("Failed to install URL Rewrite module. Please download and install from https://www.microsoft.com/en-us/download/details.aspx?id=47337");
        }

        /// <summary>
        /// A root web.config is one whose path contains neither \aspxsite\ nor \admin\; the test
        /// matches backslash separators only.
        /// </summary>
        private static bool IsRootWebConfig(string sWebConfigPath)
        {
            try
            {
                return sWebConfigPath.IndexOf("\\aspxsite\\", StringComparison.OrdinalIgnoreCase) < 0 && sWebConfigPath.IndexOf("\\admin\\", StringComparison.OrdinalIgnoreCase) < 0;
            }
            catch (Exception e)
            {
                Log(e);
            }
            return false;
        }

        /// <summary>
        /// Inserts the rewrite block just before the first &lt;/system.webServer&gt; line of the
        /// root web.config. If any line already contains &lt;rewrite&gt;, the method returns before
        /// writing, so the file is unchanged. If the block resource is missing, nothing is inserted
        /// and nothing is written.
        /// </summary>
        private static void AddRewriteRules(string sWebConfigPath, bool bHttpsSite)
        {
            try
            {
                if (IsRootWebConfig(sWebConfigPath))
                {
                    StringBuilder sbWebConfig = new StringBuilder();
                    Encoding encoding;
                    bool bAdded = false;
                    using (StreamReader reader = DornenoGlobal.OpenStreamReaderWithEncoding(sWebConfigPath, out encoding))
                    {
                        string sLine;
                        while ((sLine = reader.ReadLine()) != null)
                        {
                            if (sLine.IndexOf("<rewrite>") >= 0)
                            {
                                Trace.WriteLine("<rewrite> already present in " + sWebConfigPath);
                                return;
                            }
                            // The block is tried at each closing tag until one insertion succeeds.
                            if (!bAdded && sLine.IndexOf("</system.webServer>") >= 0 && AppendRewriteBlock(sbWebConfig, bHttpsSite))
                            {
                                bAdded = true;
                            }
                            sbWebConfig.AppendLine(sLine);
                        }

                        if (bAdded)
                        {
                            DornenoFSO.WriteText(sWebConfigPath, sbWebConfig.ToString(), false, encoding);
                            Log("<rewrite> block added to " + sWebConfigPath);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
        }

        /// <summary>
        /// Picks the HTTPS or HTTP rewrite template according to bHttpsSite and appends it whole;
        /// false means the resource was missing or could not be read.
        /// </summary>
        private static bool AppendRewriteBlock(StringBuilder sbWebConfig, bool bHttpsSite)
        {
            try
            {
                string sResource = "Dorneno.Configuration.Resources.web.config-rewrite-" + (bHttpsSite ? "https.txt" : "http.txt");
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResource))
                {
                    if (stream != null)
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            sbWebConfig.AppendLine(reader.ReadToEnd());
                        }
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
            return false;
        }

        /// <summary>
        /// The module counts as installed when its registry key exists; any error counts as not
        /// installed.
        /// </summary>
        private static bool UrlRewriteModuleIsInstalled
        {
            get
            {
                try
                {
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\IIS Extensions\\URL Rewrite", false))
                    {
                        return key != null;
                    }
                }
                catch (Exception e)
                {
                    Log(e);
                }
                return false;
            }
        }

        /// <summary>
        /// An exception goes to Trace, and its message and stack trace go to standard error.
        /// </summary>
        private static void Log(Exception ex)
        {
            Trace.Write(ex);
            Console.Error.WriteLine(ex.Message);
            Console.Error.WriteLine(ex.StackTrace);
        }

        /// <summary>
        /// A plain message goes to Trace and to standard output.
        /// </summary>
        private static void Log(string s)
        {
            Trace.WriteLine(s);
            Console.WriteLine(s);
        }

        private static bool ShouldRecycle(ApplicationPool appPool, string sAppPool)
        {
            if (sAppPool != null)
            {
                return string.Compare(appPool.Name, sAppPool, true) == 0;
            }
            // With no pool name given, every pool whose name starts with "Dorneno", in any case,
            // is recycled; a given name must match fully, ignoring case.
            return appPool.Name.StartsWith("Dorneno", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Overwrites sAppSettingsConfig with an appSettings element holding one add entry per
        /// matching environment variable, with keys and values escaped by SecurityElement.Escape.
        /// The same pairs are returned in appSettings. On an exception the error goes to standard
        /// error, and appSettings keeps the entries added so far.
        /// </summary>
        public static bool WriteAppSettingsConfigFromEnvironment(string sAppSettingsConfig, out NameValueCollection appSettings)
        {
            bool bWritten = false;
            appSettings = new NameValueCollection();
            try
            {
                using (StreamWriter writer = new StreamWriter(sAppSettingsConfig, false))
                {
                    writer.WriteLine("<?xml version=\"1.0\"?>\r\n<appSettings>");
                    foreach (string sEnvVar in Environment.GetEnvironmentVariables().Keys)
                    {
                        // Only variables with the DORRITIA_ or ELASTIC_APM_ prefix become app settings;
                        // every other environment variable is skipped, and if none match the file
                        // still holds an empty appSettings element and the method returns false.
                        if (sEnvVar.StartsWith(DORRITIA_) || sEnvVar.StartsWith(APM_))
                        {
                            Console.WriteLine("Detected environment variable {0}", sEnvVar);
                            string sKey = ConvertEnvVarToAppSettingName(sEnvVar);
                            string sValue = Environment.GetEnvironmentVariable(sEnvVar);
                            writer.WriteLine(string.Format("  <add key=\"{0}\" value=\"{1}\" />", SecurityElement.Escape(sKey), SecurityElement.Escape(sValue)));
                            appSettings.Add(sKey, sValue);
                            bWritten = true;
                        }
                    }
                    writer.WriteLine("</appSettings>");
                }
                Log(string.Format("Environment variables written to {0}", sAppSettingsConfig));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error writing appsettings.config file: " + e.Message);
            }
            return bWritten;
        }

        /// <summary>
        /// Example: ELASTIC_APM_SERVER_URL loses its prefix to give SERVER_URL, which splits into
        /// SERVER and URL. Each part is lower-cased, passed through FirstUpper and appended after
        /// ElasticApm:. Null or empty input gives null, and a name with neither prefix comes back
        /// unchanged.
        /// </summary>
        internal static string ConvertEnvVarToAppSettingName(string sEnvVarName)
        {
            if (string.IsNullOrEmpty(sEnvVarName))
            {
                return null;
            }

            if (sEnvVarName.StartsWith(DORRITIA_))
            {
                // DORRITIA_ names only lose the prefix, so DORRITIA_USEADFS becomes USEADFS with its case
                // kept.
                return sEnvVarName.Substring(DORRITIA_.Length);
            }

            if (sEnvVarName.StartsWith(APM_))
            {
                sEnvVarName = sEnvVarName.Substring(APM_.Length);
                string sName = "ElasticApm:";
                foreach (string sPart in sEnvVarName.Split('_'))
                {
                    sName += DornenoGlobal.FirstUpper(sPart.ToLower());
                }
                return sName;
            }

            return sEnvVarName;
        }

        /// <summary>
        /// Logs a message and hands the copy to CopyFilesToTargetDirectory, returning whatever it
        /// reports.
        /// </summary>
        public static bool CopyCustomButtonFiles(string sSourceDirectory, string sTargetDirectory)
        {
            Console.WriteLine("Copying custom button files.");
            return DornenoGlobal.CopyFilesToTargetDirectory(sSourceDirectory, sTargetDirectory);
        }

        /// <summary>
        /// Carries the three values the install thread needs, because a thread start passes a
        /// single object argument.
        /// </summary>
        private class UrlRewriteParams
        {
            public string TempPath;
            public string WebConfigPath;
            public bool HttpsSite;
        }
    }
}
