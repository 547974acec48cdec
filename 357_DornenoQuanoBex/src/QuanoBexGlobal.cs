/*
 * Static helper layer for the QuanoBex administration web application. It works against one
 * process-wide App held in a static field, and most members read that field instead of taking an
 * instance. It builds a cached JavaScript table of item type names from the database,
 * authenticates administrators from Basic headers, session cookies, membership users and per-IP
 * tokens, and handles logout and redirect for each sign-in scheme. Book full paths, book
 * selections and exclusive-overview flags are memoised in the ASP.NET cache under keys of the form
 * "<key>-<suffix>". It also assembles the admin menu XML, turns rights XML into bit fields on a
 * user's data row, and builds small lookup tables for drop-downs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Caching;
using System.Web.Security;
using System.Xml;
using System.Xml.XPath;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoRpt;
using WelteRia;
using Dorneno.Saml2;
using GaltaNiaUser = Dorneno.GaltaNias.OGaltaNiaUser;
using Font = System.Drawing.Font;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// Holds no instance state: every member is static, so Application and the cache reference are
    /// shared by all requests in the application domain.
    /// </summary>
    public class QuanoBexGlobal
    {
        private const string QUANOBEX_HASHTOKEN = "HASH_TOKEN_PLACEHOLDER";
        /// <summary>
        /// Cache used by every memoising helper here; ASPNETCache fills it lazily from
        /// HttpRuntime.Cache unless a caller assigns another one.
        /// </summary>
        private static Cache m_ASPNetCache;
        /// <summary>
        /// File name checked by IsAppSettingExist, resolved against the application's physical root
        /// folder.
        /// </summary>
        private const string APPSETTINGS_PATH = @"APPSETTINGS.CONFIG";
        /// <summary>
        /// Process-wide App exposed through Application; helpers such as UpdateWorkflowRights,
        /// GetCustomFunctionTypesAsTable and the custom button rights step read this field
        /// directly, so it must be assigned before they run.
        /// </summary>
        private static App m_App;

        public static App Application
        {
            get { return m_App; }
            set { m_App = value; }
        }

        /// <summary>
        /// Copies the item type name script into s, regenerating it first when the cached copy is
        /// stale. The writer is flushed but never closed, because closing a StreamWriter also
        /// closes the stream it wraps, and s belongs to the caller. Any failure is only traced, so
        /// s may then receive nothing.
        /// </summary>
        public static void GetItemTypeNameJS(Stream s, HttpContext ctxContext)
        {
            try
            {
                var sw = new StreamWriter(s);
                string sTarget = ctxContext.Server.MapPath("Cache/ItemTypesStrings.js");

                // The cached file is reused only while all three conditions hold: it exists, it is
                // longer than 200 bytes, and it was written less than one day ago. A 150-byte
                // file, or one written 25 hours ago, is rebuilt.
                if (!(DornenoFSO.FileExists(sTarget) && DornenoFSO.FileLength(sTarget) > 200 && DornenoFSO.GetLastWriteTime(sTarget).AddDays(1) > DateTime.Now))
                {
                    // RebuildItemTypeNameJS opens the file with a StreamWriter, which fails if the
                    // Cache folder does not exist yet.
                    if (!Directory.Exists(Path.GetDirectoryName(sTarget)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
                    }

                    RebuildItemTypeNameJS(sTarget);
                }
                
                // Reads back the whole file, whether just rebuilt or still valid, so the response
                // content always comes from disk.
                var sr = new StreamReader(sTarget);
                sw.Write(sr.ReadToEnd());
                sw.Flush();
                sr.Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Lists every DLL in the Modules folder as rows of [file name without extension, module
        /// name from GetModuleName]. Returns null when the folder holds no DLLs and when anything
        /// throws, for instance when Modules is missing, so callers must check for null rather than
        /// for an empty array.
        /// </summary>
        public static string[,] EnumeratePlugins(HttpContext ctx)
        {
            try
            {
                string[] sFiles = Directory.GetFiles(ctx.Server.MapPath("Modules"), "*.dll");
                if (sFiles.Length == 0) return null;

                // One row per DLL file, in the order Directory.GetFiles returned them.
                string[,] plugIns = new string[sFiles.Length, 2];

                for (int i = 0; i < sFiles.Length; i++)
                {
                    plugIns[i, 0] = Path.GetFileNameWithoutExtension(sFiles[i]);
                    plugIns[i, 1] = GetModuleName(sFiles[i]);
                }

                return plugIns;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Takes a full path to an assembly file, since Assembly.LoadFile needs an absolute path.
        /// </summary>
        public static string GetModuleName(string sDLLFile)
        {
            System.Reflection.Assembly assembly = null;
            try
            {
                assembly = System.Reflection.Assembly.LoadFile(sDLLFile);
            }
            catch
            {
            }

            // A file that cannot be loaded as an assembly yields an empty name instead of an
            // exception.
            if (assembly == null) return "";

            Type[] types = assembly.GetTypes();

            foreach (Type type in types)
            {
                try
                {
                    string sInterface = string.Empty;
                }
                catch
                {
                }
            }

            return "";
        }

        /// <summary>
        /// Writes a JavaScript function init_itemtypes that fills _hashItemTypes with one
        /// StringResource per item type key. It runs in two passes: first every row of ITEMTYPE,
        /// then the DRAG_SINGULAR and DRAG_PLURAL translations from DORNENO_STRING. Each key is
        /// written twice, once as the plain key with plural texts and once with the "_SINGULAR"
        /// suffix. The file is created or overwritten; on any exception the error is only traced
        /// and the file may be left incomplete.
        /// </summary>
        private static void RebuildItemTypeNameJS(string sTargetFile)
        {
            try
            {
                var sw = new StreamWriter(sTargetFile);

                sw.WriteLine("function init_itemtypes() {");
                sw.WriteLine("  _hashItemTypes = new Hashtable();");

                // Retrieve all item types
                DataSet dsTypes = new DataSet();
                // First pass: each item type's STRING_KEY is resolved through GetDornenoString for
                // the six languages EN, NL, DE, FR, HI and ES.
                Application.DataConn.SqlQuery("SELECT ITEMTYPE_KEY, STRING_KEY FROM ITEMTYPE", dsTypes, "ITEMTYPE");
                if (dsTypes.Tables.Count > 0)
                {
                    foreach (DataRow drType in dsTypes.Tables[0].Rows)
                    {
                        // Values are trimmed, and database nulls become strings, so the Replace
                        // calls in the writer always get a string.
                        var sType = DornenoGlobal.ConvertNullAndTrim(drType["ITEMTYPE_KEY"]);
                        var sStringKey = DornenoGlobal.ConvertNullAndTrim(drType["STRING_KEY"]);

                        // Write item type singular + plural values
                        WriteSingularPluralKeyValuesInItemTypeJS(ref sw, sType,
                            Application.GetDornenoString(sStringKey, "EN", "PLURAL"),
                            Application.GetDornenoString(sStringKey, "NL", "PLURAL"),
                            Application.GetDornenoString(sStringKey, "DE", "PLURAL"),
                            Application.GetDornenoString(sStringKey, "FR", "PLURAL"),
                            Application.GetDornenoString(sStringKey, "HI", "PLURAL"),
                            Application.GetDornenoString(sStringKey, "ES", "PLURAL"));
                        // The same item type is written again under "<type>_SINGULAR", so FOLDER
                        // also gets FOLDER_SINGULAR.
                        WriteSingularPluralKeyValuesInItemTypeJS(ref sw, sType + "_SINGULAR",
                            Application.GetDornenoString(sStringKey, "EN", "SINGULAR"),
                            Application.GetDornenoString(sStringKey, "NL", "SINGULAR"),
                            Application.GetDornenoString(sStringKey, "DE", "SINGULAR"),
                            Application.GetDornenoString(sStringKey, "FR", "SINGULAR"),
                            Application.GetDornenoString(sStringKey, "HI", "SINGULAR"),
                            Application.GetDornenoString(sStringKey, "ES", "SINGULAR"));
                    }
                }
                
                // Retrieve all dorneno staff translations from db
                dsTypes = new DataSet();
                // Second pass. The ORDER BY STRING_KEY keeps all rows of one key next to each
                // other. The grouping loop below relies on this to collect one key's twelve
                // translations before writing them.
                Application.DataConn.SqlQuery("SELECT STRING_KEY,LANGUAGE_CODE,STRING_TYPE, DESCRIPTION FROM DORNENO_STRING WHERE STRING_TYPE IN ('DRAG_SINGULAR','DRAG_PLURAL') ORDER BY STRING_KEY, STRING_TYPE", dsTypes, "DECOSSTRING",
                    Db.Index.DornenoStringIndex);

                if (dsTypes.Tables.Count > 0)
                {
                    // sStringKeyOrig is the key of the group being collected; while it is empty no
                    // group has started, so nothing is flushed on the first row.
                    string sStringKeyOrig = string.Empty;
                    string sTypeKey = string.Empty;

                    // Twelve accumulators, one per language and number, reset whenever a new key
                    // begins; a language with no row stays empty in the output.
                    string sPluralEN = string.Empty;
                    string sPluralNL = string.Empty;
                    string sPluralDE = string.Empty;
                    string sPluralFR = string.Empty;
                    string sPluralHI = string.Empty;
                    string sPluralES = string.Empty;

                    string sSingularEN = string.Empty;
                    string sSingularNL = string.Empty;
                    string sSingularDE = string.Empty;
                    string sSingularFR = string.Empty;
                    string sSingularHI = string.Empty;
                    string sSingularES = string.Empty;

                    string sStringKeyTmp = string.Empty;
                    string sSTypeTmp = string.Empty;
                    string sLanguageTmp = string.Empty;
                    string sDescription = string.Empty;

                    foreach (DataRow drDornenoString in dsTypes.Tables[0].Rows)
                    {
                        // A row that fails is traced and skipped, so one bad row does not abort
                        // the rest of the pass.
                        try
                        {
                            // Retrieve values of current row
                            sStringKeyTmp = DornenoGlobal.ConvertNullAndTrim(drDornenoString["STRING_KEY"]);
                            sLanguageTmp = DornenoGlobal.ConvertNullAndTrim(drDornenoString["LANGUAGE_CODE"]);
                            sDescription = DornenoGlobal.ConvertNullAndTrim(drDornenoString["DESCRIPTION"]);
                            sSTypeTmp = DornenoGlobal.ConvertNullAndTrim(drDornenoString["STRING_TYPE"]);

                            // Keys are compared case-insensitively, so "str_case" and "STR_CASE"
                            // fall in the same group.
                            if (string.Compare(sStringKeyTmp, sStringKeyOrig, true) != 0)
                            {
                                // Finalize last singular & plural
                                if (sStringKeyOrig.Length > 0)
                                {
                                    // Flushes the previous key's collected texts before the
                                    // accumulators are cleared for the new key.
                                    WriteSingularPluralKeyValuesInItemTypeJS(ref sw, sTypeKey + "_SINGULAR",
                                        sSingularEN, sSingularNL, sSingularDE, sSingularFR, sSingularHI, sSingularES);
                                    WriteSingularPluralKeyValuesInItemTypeJS(ref sw, sTypeKey,
                                        sPluralEN, sPluralNL, sPluralDE, sPluralFR, sPluralHI, sPluralES);
                                }

                                // Clear previous stringvars
                                sTypeKey = string.Empty;
                                sPluralEN = string.Empty;
                                sPluralNL = string.Empty;
                                sPluralDE = string.Empty;
                                sPluralFR = string.Empty;
                                sPluralHI = string.Empty;
                                sPluralES = string.Empty;
                                sSingularEN = string.Empty;
                                sSingularNL = string.Empty;
                                sSingularDE = string.Empty;
                                sSingularFR = string.Empty;
                                sSingularHI = string.Empty;
                                sSingularES = string.Empty;

                                // Fill stringvars
                                sStringKeyOrig = sStringKeyTmp;
                                // The JavaScript key is the string key without "STR_":
                                // STR_CASEFILE becomes CASEFILE, and its singular entry
                                // CASEFILE_SINGULAR.
                                sTypeKey = sStringKeyTmp.Replace("STR_", string.Empty);
                            }

                            // Any STRING_TYPE containing SINGULAR counts as singular; every other
                            // row the query returned, which is DRAG_PLURAL, counts as plural.
                            if (sSTypeTmp.IndexOf("SINGULAR") >= 0) // DRAG_SINGULAR
                            {
                                // Language codes match case-insensitively; rows in languages
                                // outside the six listed are ignored.
                                if (string.Compare(sLanguageTmp, "EN", true) == 0) sSingularEN = sDescription;
                                else if (string.Compare(sLanguageTmp, "NL", true) == 0) sSingularNL = sDescription;
                                else if (string.Compare(sLanguageTmp, "DE", true) == 0) sSingularDE = sDescription;
                                else if (string.Compare(sLanguageTmp, "FR", true) == 0) sSingularFR = sDescription;
                                else if (string.Compare(sLanguageTmp, "HI", true) == 0) sSingularHI = sDescription;
                                else if (string.Compare(sLanguageTmp, "ES", true) == 0) sSingularES = sDescription;
                            }
                            else // DRAG_PLURAL
                            {
                                if (string.Compare(sLanguageTmp, "EN", true) == 0) sPluralEN = sDescription;
                                else if (string.Compare(sLanguageTmp, "NL", true) == 0) sPluralNL = sDescription;
                                else if (string.Compare(sLanguageTmp, "DE", true) == 0) sPluralDE = sDescription;
                                else if (string.Compare(sLanguageTmp, "FR", true) == 0) sPluralFR = sDescription;
                                else if (string.Compare(sLanguageTmp, "HI", true) == 0) sPluralHI = sDescription;
                                else if (string.Compare(sLanguageTmp, "ES", true) == 0) sPluralES = sDescription;
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.Write(ex);
                        }
                    }

                    // Finalize last singular & plural
                    if (sStringKeyOrig.Length > 0)
                    {
                        // The last group has no following key to trigger its flush, so it is
                        // written here after the loop.
                        WriteSingularPluralKeyValuesInItemTypeJS(ref sw, sTypeKey + "_SINGULAR",
                            sSingularEN, sSingularNL, sSingularDE, sSingularFR, sSingularHI, sSingularES);
                        WriteSingularPluralKeyValuesInItemTypeJS(ref sw, sTypeKey,
                            sPluralEN, sPluralNL, sPluralDE, sPluralFR, sPluralHI, sPluralES);
                    }
                }

                // Closes the init_itemtypes function body; reached only when no exception escaped
                // the two passes.
                sw.WriteLine("}");

                sw.Flush();
                sw.Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Emits one line of the form _hashItemTypes.put('KEY',new
        /// StringResource('nl','en','de','fr','hi','es')); with the Dutch text first, although the
        /// parameters begin with English. Each text has every "&amp;" removed and its first letter
        /// upper-cased by FirstUpper, then goes through JSEncode before being placed between single
        /// quotes. The key itself is written as given, and the writer is passed by ref but never
        /// reassigned here.
        /// </summary>
        private static void WriteSingularPluralKeyValuesInItemTypeJS(ref StreamWriter sw, string sItemType, 
            string sDescEN, string sDescNL, string sDescDE, string sDescFR, string sDescHI, string sDescES)
        {
            try
            {
                sw.Write("_hashItemTypes.put('");
                sw.Write(sItemType);
                sw.Write("',new StringResource('");
                sw.Write(DornenoGlobal.JSEncode(DornenoGlobal.FirstUpper(sDescNL.Replace("&", ""))));
                sw.Write("','");
                sw.Write(DornenoGlobal.JSEncode(DornenoGlobal.FirstUpper(sDescEN.Replace("&", ""))));
                sw.Write("','");
                sw.Write(DornenoGlobal.JSEncode(DornenoGlobal.FirstUpper(sDescDE.Replace("&", ""))));
                sw.Write("','");
                sw.Write(DornenoGlobal.JSEncode(DornenoGlobal.FirstUpper(sDescFR.Replace("&", ""))));
                sw.Write("','");
                sw.Write(DornenoGlobal.JSEncode(DornenoGlobal.FirstUpper(sDescHI.Replace("&",""))));
                sw.Write("','");
                sw.Write(DornenoGlobal.JSEncode(DornenoGlobal.FirstUpper(sDescES.Replace("&", ""))));
                sw.Write("'));" + System.Environment.NewLine);

                // Flushing after each entry keeps the entries already written on disk if a later
                // one throws.
                sw.Flush();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Appends the lines of the "quanobex_trace" cookie to a per-user, per-day log file under
        /// Logs. Lines are separated by CR, and fields within a line by pipes.
        /// </summary>
        public static void ExtractUserTracing(App mApp, HttpContext ctxContext)
        {
            try
            {
                // Check if QuanoBex usertracing Cookie is set to True
                HttpCookie ctmpUserTracing = ctxContext.Request.Cookies["quanobex_trace"];
                // With no cookie, or with an empty value, nothing is written and no log file is
                // created.
                if (ctmpUserTracing != null)
                {
                    string sUserTraceValue = ctmpUserTracing.Value;
                    if (sUserTraceValue.Length > 0)
                    {
                        // File names follow QuanoBex-<USERNAME>-<yyyyMMdd>.log with the name
                        // upper-cased, so user admin gets one QuanoBex-ADMIN file per day.
                        string sLogFile = "QuanoBex-" + mApp.User.UserName.ToUpper() + "-" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                        sLogFile = ctxContext.Server.MapPath("Logs\\" + sLogFile);

                        // Opened in append mode, so repeated requests on the same day add to one
                        // file.
                        StreamWriter sw = new StreamWriter(sLogFile, true);

                        string[] aUserTraceValue = sUserTraceValue.Split('\r');

                        foreach (string sTrc in aUserTraceValue)
                        {
                            string[] aTrc = sTrc.Split('|');

                            // Each line needs at least seven pipe fields. Field 0 is copied as is,
                            // fields 1 to 5 are parsed as integers and padded to two digits, and
                            // field 6 follows a tab. For example, "X|3|7|9|5|2|Saved" is written
                            // as "X0307090502", a tab and "Saved". A line with fewer fields or a
                            // non-numeric part throws and lands in the catch below.
                            sw.WriteLine(aTrc[0] + Convert.ToInt32(aTrc[1]).ToString("00") + Convert.ToInt32(aTrc[2]).ToString("00") + Convert.ToInt32(aTrc[3]).ToString("00") + Convert.ToInt32(aTrc[4]).ToString("00") + Convert.ToInt32(aTrc[5]).ToString("00") + "\t" + aTrc[6]);
                        }

                        sw.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Authenticates an administrator for the current request. A D5AdminSessionID cookie counts
        /// only when a Basic Authorization header is also present and the cookie matches the value
        /// derived from the header's user name and the caller's remote IP. Without a match it falls
        /// back to a full login through IsLoginCorrect. Returns false when no Basic header is sent,
        /// or on any exception.
        /// </summary>
        public static bool CheckLogin (App mApp, HttpContext ctxContext)
        {
            try
            {
                HttpCookie cAdminSessionCookie = ctxContext.Request.Cookies["D5AdminSessionID"];
                string sAuthHeader = ctxContext.Request.Headers["Authorization"];
                string[] userInfo = null;
                if (sAuthHeader != null && sAuthHeader.Length > 0 && sAuthHeader.IndexOf("Basic") == 0)
                {
                    // Substring(6) drops the "Basic " prefix; the rest is decoded from Base64 as
                    // ASCII and split on ':' into user name and password.
                    byte[] bin = Convert.FromBase64String(sAuthHeader.Substring(6));

                    userInfo = System.Text.Encoding.ASCII.GetString(bin).Split(':');
                }
                bool bDuplicateSession = false;
                // userInfo is checked before userInfo[0] is read, so a cookie without a header
                // never indexes a null array.
                if (cAdminSessionCookie != null 
                    && userInfo != null 
                    && cAdminSessionCookie.Value == GetSessionCookieValue(userInfo[0], DornenoGlobal.GetRemoteIP(ctxContext)))
                {
                    System.Diagnostics.Trace.WriteLine("Authenticated from cookie");

                    // On the cookie path the App's user is built from the name alone; the password
                    // is not checked again.
                    mApp.User = new DornenoUser(mApp, userInfo[0]);
                    return true;
                }

                if (bDuplicateSession == false)
                {
                    if (userInfo != null)
                    {
                        // On success IsLoginCorrect also renews the session cookie, so the next
                        // request can take the cookie path.
                        return IsLoginCorrect(mApp, ctxContext, userInfo);
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine("Userinfo is null");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Variant for callers that read the Authorization header themselves. A header that is not
        /// Basic leaves userInfo null, and IsLoginCorrect then fails inside its own try and returns
        /// false. Invalid Base64 is caught here and also gives false.
        /// </summary>
        public static bool CheckLogin(App oApp, string sAuthHeader, HttpContext ctxContext)
        {
            string[] userInfo = null;
            string sAuthorizationHeader = sAuthHeader;

            bool isAuthenticated = false;

            try
            {
                if (sAuthorizationHeader != null && sAuthorizationHeader.Length > 0)
                {
                    if (sAuthorizationHeader.IndexOf("Basic") == 0)
                        userInfo = System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(sAuthorizationHeader.Substring(6))).Split(':');
                    isAuthenticated = IsLoginCorrect(oApp, ctxContext, userInfo);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return isAuthenticated;
        }

        /// <summary>
        /// Succeeds only when the App exists, at least two credential parts are given, Login
        /// returns Success and the logged-in user is an administrator. A successful admin login
        /// issues the D5AdminSessionID cookie with a 15-minute expiry. CheckLogin accepts that
        /// cookie on later requests that carry the same user name and come from the same IP.
        /// </summary>
        private static bool IsLoginCorrect(App oApp, HttpContext ctxContext, string[] sUserCredentials)
        {
            bool bIsAuthenticated = false;

            try
            {

                if (oApp != null)
                {
                    // Only parts 0 and 1 are used, as user name and password.
                    if (sUserCredentials.Length >= 2)
                    {
                        if (oApp.User.Login(sUserCredentials[0], sUserCredentials[1]) == LoginResult.Success)
                        {
                            if (oApp.User.IsAdminUser())
                            {
                                // The cookie value comes from the same GetSessionCookieValue that
                                // CheckLogin compares against, so issuing and checking stay in
                                // step.
                                DornenoGlobal.SetCookie("D5AdminSessionID", GetSessionCookieValue(sUserCredentials[0], DornenoGlobal.GetRemoteIP(ctxContext)), DateTime.Now.AddMinutes(15));
                                bIsAuthenticated = true;
                            }
                            else
                            {
                                System.Diagnostics.Trace.WriteLine("User " + sUserCredentials[0] + " is not an Administrator!");
                            }
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("Login failed for user " + sUserCredentials[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bIsAuthenticated;
        }

        /// <summary>
        /// Single source of the admin session cookie value, used both when issuing and when
        /// checking it.
        /// </summary>
        private static string GetSessionCookieValue(string sUserName, string sIPAddress)
        {
            return DornenoGlobal.GetSessionCookieValue(sUserName, sIPAddress);
        }

        /// <summary>
        /// Returns an empty string when the request's identity is not authenticated. Otherwise the
        /// token is derived from the IP and the user name of the shared Application, not from the
        /// request's identity.
        /// </summary>
        public static string GetTokenFromIP(string sIPAddress)
        {
            if (HttpContext.Current.User.Identity.IsAuthenticated)
                return DornenoGlobal.GetTokenFromIP(sIPAddress, Application.User.UserName);

            return string.Empty;
        }

        /// <summary>
        /// Authorises a web service call: it returns true only when the membership user is approved
        /// and the supplied token equals the one derived from the caller's IP. When the user is
        /// approved, oApp is replaced by the App attached to that membership user; otherwise oApp
        /// is left as passed in. Exceptions, for example when Membership.GetUser returns no user,
        /// are traced and give false.
        /// </summary>
        public static bool InitAndAuthorizeApp(ref App oApp, string sToken, HttpContext oContext)
        {
            // An empty token, a missing context or an unauthenticated request ends here before any
            // lookup, except for the BackgroundService StatusXML endpoint.
            if (InvalidContextOrToken(oContext, sToken) == true) return false;

            bool isAuthenticated = false;
            bool isAuthorized = false;

            try
            {
                MembershipUser user = Membership.GetUser();

                if (user.IsApproved)
                {
                    oApp = ((DornenoMembershipUser)user).DornenoApplication;
                    isAuthenticated = true;
                }

                string sTokenFromServer = GetTokenFromIP(DornenoGlobal.GetRemoteIP(oContext));

                // Plain string equality: a token issued for another IP or user produces a
                // different server value and fails.
                if (sToken == sTokenFromServer) isAuthorized = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return isAuthenticated && isAuthorized;
        }

        /// <summary>
        /// True means the request must be rejected. An unauthenticated request passes only when its
        /// local path ends with /WebServices/BackgroundService.asmx/StatusXML, compared
        /// case-insensitively.
        /// </summary>
        private static bool InvalidContextOrToken(HttpContext oContext, string sToken)
        {
            if (string.IsNullOrEmpty(sToken) || oContext == null)
            {
                return true;
            }

            if (oContext.User.Identity.IsAuthenticated == false)
            {
                if (
                    !oContext.Request.Url.LocalPath.EndsWith("/WebServices/BackgroundService.asmx/StatusXML",
                    StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sets both the formatting culture and the UI culture of the current thread to the user's
        /// language, and does nothing when the Application user has no item key. The culture name
        /// comes from GetLanguageForCulture, so unknown languages become en-US.
        /// </summary>
        private static void SetCurrentCulture()
        {
            try
            {
                if (Application.User.UserItemKey.Length > 0)
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(GetLanguageForCulture(Application.User.Language));
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(GetLanguageForCulture(Application.User.Language));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Variant that relies on the ASP.NET identity instead of the membership user.
        /// Authentication is taken from the context only when sAuthHeader is non-empty, and then
        /// oApp becomes the shared Application. A null sAuthHeader throws on Length, which is
        /// caught and gives false.
        /// </summary>
        public static bool InitAndAuthorizeApp(ref App oApp, string sToken, string sAuthHeader, HttpContext oContext)
        {
            bool bIsAuthenticated = false;
            bool bIsAuthorized = false;

            try
            {
                if (sAuthHeader.Length > 0)
                {
                    bIsAuthenticated = oContext.User.Identity.IsAuthenticated;
                    oApp = Application;
                }

                string sTokenFromServer = GetTokenFromIP(DornenoGlobal.GetRemoteIP(oContext));

                // The token check runs even when the header is empty, but true still needs both
                // flags.
                if (sToken == sTokenFromServer)
                    bIsAuthorized = true;

                // If request is authenticated then set the current culture to user language this ensures that string resources are fetched for correct language
                if (bIsAuthenticated)
                {
                    // The culture is set only after authentication, since SetCurrentCulture reads
                    // the Application user's language.
                    SetCurrentCulture();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bIsAuthenticated && bIsAuthorized;
        }

        /// <summary>
        /// Delegates to DornenoGlobal.DataTableToXml.
        /// </summary>
        public static string DataTableToXml(DataTable dt)
        {
            return DornenoGlobal.DataTableToXml(dt);
        }

        private static bool DataColumnToXml(DataRow drow, DataColumn dc, XmlWriter xw)
        {
            return DornenoGlobal.DataColumnToXml(drow, dc, xw);
        }

        /// <summary>
        /// Read from the configuration of the CommonWeb App, not from the shared Application.
        /// </summary>
        public static string BackgroundServiceUrl
        {
            get { return Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.BackgroundServiceUrl; }
        }

        /// <summary>
        /// Reports whether the background service object can be obtained over .NET Remoting through
        /// a fresh TCP channel. Any exception counts as not running.
        /// </summary>
        public static bool BackgroundServiceRunning()
        {
            bool bRunning = false;
            bool bChannelRegistered = false;
            var oChannel = new System.Runtime.Remoting.Channels.Tcp.TcpChannel();

            try
            {
                var svrBackGroundService = DornenoGlobal.GetBackgroundServiceObject(oChannel, out bChannelRegistered, Dorneno.EvdaBex.CommonWeb.DornenoApp);
                bRunning = svrBackGroundService != null;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                bRunning = false;
            }
            finally
            {
                // The channel is unregistered only if GetBackgroundServiceObject registered it.
                // .NET Remoting refuses to register a channel name twice, so a channel left
                // registered could make the next check's registration fail.
                try
                {
                    if (bChannelRegistered)
                        System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(oChannel);
                }
                catch { }
            }
            return bRunning;
        }

        /// <summary>
        /// Builds a list through DornenoListProvider and returns its data table. Returns null when
        /// the list type has no provider or when anything throws. sFilter must not be null; the
        /// shorter overloads pass empty strings.
        /// </summary>
        public static DataTable GetListDataAsTable(App oApp, string sListType, string sAdminContainer, string sFilter, string sSortColumn, string sSortDirection, bool bDeduplicateList = false)
        {
            DataTable dtReturn = null;

            try
            {
                DornenoListProvider oListProvider = DornenoListProvider.CreateListProvider(sListType, oApp, sSortColumn, sSortDirection, sFilter, sAdminContainer);

                if (oListProvider != null)
                {
                    // CHECKLIST lists include archived entries; the list type comparison ignores
                    // case.
                    if (string.Compare(sListType, "CHECKLIST", true) == 0)
                    {
                        oListProvider.IncludeArchived = true;
                    }
                    oListProvider.SortField = sSortColumn;
                    // Only "desc", in any case, sorts descending; an empty or other value sorts
                    // ascending.
                    oListProvider.SortDescending = (string.Compare(sSortDirection, "desc", true) == 0);
                    oListProvider.DeduplicateList = bDeduplicateList;

                    // The filter is XML whose document element holds one child per condition, each
                    // with a FIELDNAME attribute and the value as inner text. Any existing
                    // conditions are cleared first, so only the supplied ones apply. A child
                    // without FIELDNAME throws, and the whole call then returns null.
                    if (sFilter.Length > 0)
                    {
                        oListProvider.Filter.ClearFilter();
                        XmlDocument xdFilter = DornenoGlobal.CreateXmlDocument(sFilter, true, true);
                        if (xdFilter != null)
                        {
                            foreach (XmlNode xnFilter in xdFilter.DocumentElement.ChildNodes)
                            {
                                oListProvider.Filter.AddFilter(xnFilter.Attributes.GetNamedItem("FIELDNAME").Value, xnFilter.InnerText);
                            }
                        }
                    }

                    oListProvider.AdminContainer = sAdminContainer;

                    // AdminContainer is set again right before GetData, although the factory also
                    // received it.
                    dtReturn = oListProvider.GetData();

                    if (oListProvider.DeduplicateList)
                    {
                        // Deduplication runs on the returned table, keyed on the sort column.
                        dtReturn = DornenoGlobal.DeduplicateDataTable(sSortColumn, dtReturn, true);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return dtReturn;
        }

        /// <summary>
        /// Shorthand with no container, no filter and ascending sort.
        /// </summary>
        public static DataTable GetListDataAsTable(App oApp, string sListType, string sSortColumn)
        {
            return GetListDataAsTable(oApp, sListType, string.Empty, string.Empty, sSortColumn, string.Empty);
        }

        /// <summary>
        /// Moves user rights rows from one workflow key to another. Returns true when no rows
        /// reference the old key; otherwise it returns true only when the UPDATE changed at least
        /// one row. Exceptions give false. Both keys pass through SqlEncode before being
        /// concatenated into the SQL, and the method uses m_App, so Application must be set.
        /// </summary>
        public static bool UpdateWorkflowRights(string sOldWorkflowKey, string sNewWorkflowKey)
        {
            bool bSuccess = false;

            try
            {
                string sSql = "SELECT COUNT(*) FROM ITEMPROFILE_USER WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(sOldWorkflowKey);

                if (m_App.DataConn.SqlFirstNum(sSql) > 0)
                {
                    sSql = "UPDATE ITEMPROFILE_USER SET ITEM_KEY = " + m_App.DataConn.SqlEncode(sNewWorkflowKey) + " WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(sOldWorkflowKey);
                    bSuccess = (m_App.DataConn.SqlExec(sSql, Db.Index.ItemprofileUserIndex52) > 0);
                }
                else
                {
                    bSuccess = true; // If there is no right relatins, they does not need to be updated.
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bSuccess;
        }

        /// <summary>
        /// Same as the three-argument overload, with an explicit sort direction.
        /// </summary>
        public static DataTable GetListDataAsTable(App oApp, string sListType, string sSortColumn, string sSortDirection)
        {
            return GetListDataAsTable(oApp, sListType, string.Empty, string.Empty, sSortColumn, sSortDirection);
        }

        /// <summary>
        /// Maps a two-letter language code to a culture name, ignoring case. Null or empty counts
        /// as EN, and any code not listed, HI included, also gives en-US.
        /// </summary>
        public static string GetLanguageForCulture(string slang)
        {
            if (slang == null || slang.Length == 0)
            {
                slang = "EN";
            }
            switch (slang.ToUpper())
            {
                case "NL":
                    return "nl-NL";
                case "DE":
                    return "de-DE";
                case "FR":
                    return "fr-FR";
                case "EN":
                    return "en-US";
                case "ES":
                    return "es-ES";
                default:
                    return "en-US";
            }
        }


        /// <summary>
        /// Applies newly linked user profiles to a user and commits the user whenever there is one
        /// and the profile string is non-empty. Rights are rebuilt from the profiles in three
        /// cases: overwriting is configured, the user had no profile key, or the stored key with
        /// its outer pipes trimmed exactly equals the new value. For example, a stored "|P1|"
        /// matches "P1". Otherwise only the timestamp changes.
        /// </summary>
        public static void UpdateUserRightsFromUserProfile(GaltaNiaUser diUser, string sNewlyLinkedUserProfiles)
        {
            try
            {
                if (diUser != null && sNewlyLinkedUserProfiles.Length > 0)
                {
                    // Conditions to determine if user rights are initialized from user profiles or not:
                    if (Application.Config.OverwriteUserRightsWhenLinkingUserProfile || diUser.UserProfileKey.Length == 0 || string.Compare(diUser.UserProfileKey.Trim('|'), sNewlyLinkedUserProfiles) == 0)
                    {
                        diUser.UpdateUserRightsFromUserProfiles(sNewlyLinkedUserProfiles);
                    }

                    // The timestamp is refreshed even when rights were not touched, so every call
                    // writes the user back.
                    diUser.ItemDataRow["ITEM_TIMESTAMP"] = DornenoGlobal.TimestampString();
                    diUser.Commit();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Ends the session in this order: App logout, forms sign-out, expiring the forms cookie,
        /// removing the SAML cookies when SAML is set to drop the session instead of logging out,
        /// and finally clearing the session, whose errors are ignored.
        /// </summary>
        public static void Logout()
        {
            Application.User.LogOut();
            // Setting Expires a year in the past on the response cookie makes the browser discard
            // it.
            FormsAuthentication.SignOut();

            // We have to manually clear the FormsAuthentication cookie
            HttpContext.Current.Response.Cookies[FormsAuthentication.FormsCookieName].Expires = DateTime.Now.AddYears(-1);
            
            // We have to clear SAML cookie
            if(Application.Config.UseSaml && Application.Config.SamlRemoveSessionInsteadOfLogout)
            {
                // Both SAML cookies are cleared together, as session cookies with null values.
                DornenoGlobal.SetCookie("SAuth", null, true);
                DornenoGlobal.SetCookie("SAuth1", null, true);
            }
            
            // Clear session cookie
            try
            {
                // Runs last, after the cookies are set on the response, so a failure here cannot
                // stop them from being sent.
                CommonWeb.ClearSession();
            }
            catch { }
        }

        /// <summary>
        /// Saves the logout check, ends the session and redirects to the logout handler of the
        /// first enabled scheme, checked in this order: ADFS, OIDC, SAML, then the plain Login.aspx
        /// page. A LoginResult other than None is passed as ?r=&lt;number&gt;, so a value of 3
        /// gives "?r=3"; Login.aspx never receives it.
        /// </summary>
        public static void LogoutAndRedirect(LoginResult lr = LoginResult.None)
        {
            // LogoutCheck is saved before Logout runs, while the user is still logged in.
            Application.User.LogoutCheck.Save();
            Logout();

            string sParams = lr == LoginResult.None ? string.Empty : "?r=" + (int)lr;

            if (Application.Config.UseAdfs)
            {
                HttpContext.Current.Response.Redirect("AdfsLogout.ashx" + sParams);
            }
            else if (Application.Config.UseOidc)
            {
                HttpContext.Current.Response.Redirect("OidcLogout.ashx" + sParams);
            }
            else if (Application.Config.UseSaml)
            {
                if (Application.Config.SamlRemoveSessionInsteadOfLogout)
                {
                    // Logout already did this under the same settings; it is repeated right before
                    // the SAML logout call.
                    DornenoGlobal.SetCookie("SAuth", null, true);
                    DornenoGlobal.SetCookie("SAuth1", null, true);
                }

                Dorneno.Saml2.Config.Logout(sParams);
            }
            else
            {
                HttpContext.Current.Response.Redirect("Login.aspx");
            }
        }

        /// <summary>
        /// True when APPSETTINGS.CONFIG exists in the application's physical root; needs a current
        /// HTTP request.
        /// </summary>
        public static bool IsAppSettingExist
        {
            get { return DornenoFSO.FileExists(DornenoGlobal.AssemblePath(HttpContext.Current.Request.PhysicalApplicationPath, APPSETTINGS_PATH)); }
        }
        
        /// <summary>
        /// Caches without any dependency.
        /// </summary>
        public static bool CacheAdd(string sCacheKey, object ObjectToCache)
        {
            return CacheAdd(sCacheKey, ObjectToCache, string.Empty);
        }

        /// <summary>
        /// Inserts sCacheKey, replacing any existing entry. When sDependentCacheKey is given, the
        /// entry is tied to that other cache key through CacheDependency, so changing or removing
        /// that key also evicts this entry. Returns false only when the insert throws.
        /// </summary>
        public static bool CacheAdd(string sCacheKey, object ObjectToCache, string sDependentCacheKey)
        {
            bool bReturn = false;

            CacheDependency cacheDependency = null;

            try
            {
                if (!string.IsNullOrEmpty(sDependentCacheKey) && sDependentCacheKey.Length > 0)
                {
                    cacheDependency = new CacheDependency(null, new string[] { sDependentCacheKey });
                }

                if (cacheDependency == null)
                {
                    ASPNETCache.Insert(sCacheKey, ObjectToCache);
                }
                else
                {
                    ASPNETCache.Insert(sCacheKey, ObjectToCache, cacheDependency);
                }

                bReturn = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bReturn;
        }

        /// <summary>
        /// Falls back lazily to HttpRuntime.Cache, which works outside a request too. Assigning a
        /// value replaces the cache for every helper in this class.
        /// </summary>
        public static Cache ASPNETCache
        {
            get
            {
                if (m_ASPNetCache == null)
                {
                    m_ASPNetCache = HttpRuntime.Cache;
                }

                return m_ASPNetCache;
            }
            set
            {
                m_ASPNetCache = value;
            }
        }

        /// <summary>
        /// Reads DEFAULTBOOKTYPE from appSettings and trims it; a missing, blank or unreadable
        /// value gives FOLDER.
        /// </summary>
        public static string DefaultBookType
        {
            get
            {
                string sDefaultBookType = string.Empty;

                try
                {
                    if (System.Configuration.ConfigurationManager.AppSettings["DEFAULTBOOKTYPE"] != null)
                    {
                        sDefaultBookType = System.Configuration.ConfigurationManager.AppSettings["DEFAULTBOOKTYPE"].Trim();
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                    sDefaultBookType = string.Empty;
                }

                if (sDefaultBookType.Length == 0) sDefaultBookType = "FOLDER";

                return sDefaultBookType;
            }
        }

        /// <summary>
        /// Decides whether a menu node or resource is allowed by the licence and the configuration.
        /// With an expired licence only APPMGMT, MENURIGHT_1026 and WELCOME pass, compared
        /// case-insensitively. Otherwise the node value is matched case-sensitively against the
        /// switch below. Any value not listed is allowed, and an exception also leaves the answer
        /// true.
        /// </summary>
        public static bool HaveLicense(string sNodeValue)
        {
            bool bValue = true;

            try
            {
                // Is license expired? Resource test
                if (Application.Config.License.LicenseExpired)
                {
                    return string.Compare(sNodeValue, "APPMGMT", true) == 0 ||
                           string.Compare(sNodeValue, "MENURIGHT_1026", true) == 0 ||
                           string.Compare(sNodeValue, "WELCOME", true) == 0; //To retreive license alert Resource
                }

                switch (sNodeValue)
                {
                    // Installation rights
                    case "_ADMINLEVELS": bValue = string.Compare(Application.User.AdminLevel, "SUPERADMINLEVEL") == 0; break;
                    // Products
                    case "_WORKFLOWS":
                    // Several node values share one setting: _WORKFLOWS, WORKFLOWPROFILE and
                    // CHECKLIST all follow UseWorkflow.
                    case "WORKFLOWPROFILE": bValue = Application.Config.UseWorkflow; break;
                    case "_EMAILROOT":
                    case "_EMAIL": bValue = Application.Config.EmailEnabled; break;
                    // Inverted: the personal book node is allowed only when
                    // HasPersonalDocumentBooks is false.
                    case "BOOK_PERSONAL": bValue = !Application.Config.HasPersonalDocumentBooks; break;
                    case "BOOKS|DSPITEM":
                    case "DSPITEMPROFILE": bValue = Application.Config.DSPEnabled; break;
                    case "BOOKS|LBCATALOG":
                    case "LBCATALOGPROFILE": bValue = Application.Config.LibraryEnabled; break;
                    // Also inverted: activity profiles are allowed only when workflow is off.
                    case "ACTIVITYPROFILE": bValue = !Application.Config.UseWorkflow; break;
                    case "CONTACTPROFILE": bValue = Application.Config.AllowMultiConBook; break;
                    case "CHECKLIST": bValue = Application.Config.UseWorkflow; break;
                    case "CONNECTIVITY": bValue = Application.Config.ConnectEnabled; break;
                    case "VALIDATIONSETS": bValue = Application.Config.ValidationsEnabled; break;
                    case "CUSTOMFUNCTIONS": bValue = Application.Config.FunctionsEnabled; break;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bValue;
        }

        /// <summary>
        /// Delegates to Application.Item.
        /// </summary>
        public static bool IsRootContainer(string sBookKey)
        {
            return Application.Item.IsRootContainer(sBookKey);
        }

        /// <summary>
        /// Returns the pipe-separated chain of ancestor keys of a book, root side first and ending
        /// with the book's parent, for example "ROOT|A|B" for a book under B. Paths already in the
        /// hashtable cached under sCacheKey are reused: when a cached path contains the parent, its
        /// prefix up to the parent is taken. Otherwise the grandparent is prepended and the method
        /// recurses until a root container is reached. Returns an empty string when the book has no
        /// parent, or on error.
        /// </summary>
        public static string GetBookFullPath (string sBookKey, string sCacheKey)
        {
            string sBookFullPath = string.Empty;

            try
            {
                string sBookParentKey = Application.Item.GetItemParent(sBookKey);
                // Taken only for cache keys that contain OVERVIEWBOOKPATHCACHE after the first
                // character and whose part before the first "-" is an exclusive overview report
                // key.
                if (sCacheKey.IndexOf("OVERVIEWBOOKPATHCACHE") > 0 && ExclusiveDocumentOverview(sCacheKey.Substring(0, sCacheKey.IndexOf("-"))))
                {
                    // For exclusive documents overview, we need to find the exclusive folder book
                    if (string.Compare(sBookParentKey, "DOCUMENT", true) == 0 || string.Compare(Application.Item.GetItemType2(sBookParentKey), "DOCUMENT", true) == 0)
                    {
                        // A book under DOCUMENT, either directly or through its parent's type, is
                        // placed under its exclusive folder book instead.
                        sBookParentKey = GetExclusiveFolderBookKey (sBookKey);
                    }
                }

                if (sBookParentKey.Length > 0)
                {
                    sBookFullPath = sBookParentKey;

                    // A parent that is a root container ends the path, so the result is that key
                    // alone.
                    if (IsRootContainer(sBookParentKey) == false)
                    {
                        // Check if parent is in cache
                        Hashtable hTable = (Hashtable)ASPNETCache[sCacheKey];
                        bool bFound = false;
                        if (hTable != null)
                        {
                            foreach (string sValue in hTable.Values)
                            {
                                int iIndex = sValue.IndexOf(sBookParentKey);

                                if (iIndex >= 0)
                                {
                                    // Steps back over the pipe in front of the parent. For a
                                    // cached "R|A|B" and parent A, index 2 becomes 1, giving "R" +
                                    // "|A" = "R|A". When the parent starts the cached string, the
                                    // index stays 0 and the result begins with "|".
                                    if (iIndex > 0)
                                    {
                                        iIndex -= 1;
                                    }

                                    sBookFullPath = sValue.Substring(0, iIndex) + "|" + sBookParentKey;
                                    bFound = true;
                                    break;
                                }
                            }
                        }
                        if (!bFound)
                        {
                            sBookParentKey = DornenoGlobal.ConvertNullAndTrim(Application.Item.GetItemParent(sBookParentKey));

                            if (sBookParentKey.Length > 0)
                            {
                                sBookFullPath = sBookParentKey + "|" + sBookFullPath;

                                if (IsRootContainer(sBookParentKey) == false)
                                {
                                    // The recursion returns the ancestors above the grandparent,
                                    // which are joined in front, as in "R" + "|" + "A|B".
                                    sBookFullPath = GetBookFullPath (sBookParentKey, sCacheKey) + "|" + sBookFullPath;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return sBookFullPath;
        }

        /// <summary>
        /// No extensions are excluded.
        /// </summary>
        public static DataTable GetTemplatesByExtension(App oApp, string sExtension)
        {
            return GetTemplatesByExtension(oApp, sExtension, string.Empty);
        }

        /// <summary>
        /// Returns only ITEM_KEY and TEXT1 of the templates for one extension, sorted by TEXT1
        /// through the provider; templates with an empty name are dropped. Returns null when the
        /// provider gives no table or throws. A provider of another type fails the cast, which is
        /// also caught.
        /// </summary>
        public static DataTable GetTemplatesByExtension(App oApp, string sExtension, string sExcludeExtensions)
        {
            DataTable dtReturn = null;

            try
            {
                DornenoListProviderTemplates oListProvider = (DornenoListProviderTemplates)DornenoListProvider.CreateListProvider("TEMPLATES|" + sExtension.ToUpper(), oApp);

                oListProvider.SortField = "TEXT1";

                if (sExcludeExtensions.Length > 0)
                {
                    oListProvider.ExcludeTemplateExtensions = sExcludeExtensions;
                }

                var dtLoadableTemplate = oListProvider.GetData();

                if (dtLoadableTemplate != null)
                {
                    dtReturn = new DataTable();
                    dtReturn.Columns.Add("ITEM_KEY", typeof(string));
                    dtReturn.Columns.Add("TEXT1", typeof(string));

                    string sTemplateName = string.Empty;

                    foreach (DataRow drTemplate in dtLoadableTemplate.Rows)
                    {
                        sTemplateName = DornenoGlobal.ConvertNullAndTrim(drTemplate["TEXT1"]);

                        if (sTemplateName.Length > 0)
                        {
                            var drNew = dtReturn.NewRow();
                            drNew["ITEM_KEY"] = DornenoGlobal.ConvertNullAndTrim(drTemplate["ITEM_KEY"]);
                            drNew["TEXT1"] = sTemplateName;
                            dtReturn.Rows.Add(drNew);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return dtReturn;
        }

        /// <summary>
        /// True when any cached full path for the item contains sBookKey, which tells the caller to
        /// open that tree node. The match is plain IndexOf, so a key that is part of a longer key
        /// also matches.
        /// </summary>
        public static bool IsAutoExpanded(string sBookKey, string sItemKey, string sCacheKeySuffix)
        {
            bool bAutoExpanded = false;
            try
            {
                Hashtable htBookNames = (Hashtable)ASPNETCache[sItemKey + "-" + sCacheKeySuffix];

                if (htBookNames != null)
                {
                    foreach (string sBookName in htBookNames.Values)
                    {
                        if (sBookName.IndexOf(sBookKey) >= 0)
                        {
                            bAutoExpanded = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
            return bAutoExpanded;
        }

        /// <summary>
        /// Adds missing full paths for the selected books to the hashtable cached under "&lt;item
        /// key&gt;-&lt;suffix&gt;". A new hashtable goes into the cache before it is filled; the
        /// in-process cache holds the object itself, so entries added afterwards are visible
        /// through the cache.
        /// </summary>
        public static void CacheSelectedBooksWithFullPath(List<string> lstSelectedBooks, string sObjectItemKey, string sCacheKeySuffix)
        {
            try
            {
                if (lstSelectedBooks != null && lstSelectedBooks.Count > 0)
                {
                    int iIndex;

                    //loop through checked items & add to cache.
                    Hashtable htBookNames = (Hashtable)ASPNETCache[sObjectItemKey + "-" + sCacheKeySuffix];
                    if (htBookNames == null)
                    {
                        htBookNames = new Hashtable();
                        CacheAdd(sObjectItemKey + "-" + sCacheKeySuffix, htBookNames);
                    }

                    for (iIndex = 0; iIndex < lstSelectedBooks.Count; iIndex++)
                    {
                        string sBookKey = DornenoGlobal.ConvertNullAndTrim(lstSelectedBooks[iIndex]);

                        string sFullPath = DornenoGlobal.ConvertNullAndTrim(htBookNames[sBookKey]);

                        // An empty or missing path triggers a lookup. GetBookFullPath gets the
                        // same cache key, so paths already cached for sibling books shorten its
                        // search.
                        if (sFullPath.Length == 0)
                        {
                            // Book name not found in cache, so need to find now
                            sFullPath = GetBookFullPath(sBookKey, sObjectItemKey + "-" + sCacheKeySuffix);

                            // Remove it and re-add to refresh it..because if there is no item in current collection, error will return if you directly set it..
                            htBookNames.Remove(sBookKey);

                            // Add or set the value again.
                            htBookNames.Add(sBookKey, sFullPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Removes deselected book keys from the cached full-path hashtable; Hashtable.Remove
        /// ignores keys that are not present. Nothing happens when the list is null or empty, the
        /// item key is empty, or no hashtable is cached.
        /// </summary>
        public static void RemoveCachedBooksWithFullPath(List<string> lstUnSelectedBookKeys, string sItemProfileKey, string sCacheKeySuffix)
        {
            try
            {
                if (lstUnSelectedBookKeys != null && sItemProfileKey.Length > 0)
                {
                    int iIndex;

                    // Get cached book names
                    Hashtable htBookNames = (Hashtable)ASPNETCache[sItemProfileKey + "-" + sCacheKeySuffix];

                    // Remove unchecked items from the cached List
                    if (htBookNames != null && lstUnSelectedBookKeys.Count > 0)
                    {
                        // Do if there's anything to remove in the cached List obj
                        for (iIndex = 0; iIndex < lstUnSelectedBookKeys.Count; iIndex++)
                        {
                            htBookNames.Remove(lstUnSelectedBookKeys[iIndex]);
                        }

                        // refresh cached list
                        ASPNETCache[sItemProfileKey + "-" + sCacheKeySuffix] = htBookNames;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Passes through to DornenoGlobal.SetCookie.
        /// </summary>
        public static void SetCookie(string sName, string sValue, bool bSessionCookie)
        {
            DornenoGlobal.SetCookie(sName, sValue, bSessionCookie);
        }

        /// <summary>
        /// Returns the D5AdminUserLanguage cookie, rewriting it when it is missing, holds no value,
        /// or its value is not two characters long. When exactly one language is configured
        /// (Languages is two characters long and one of NL, EN, FR, DE, HI, ES), that language is
        /// forced. Before the cookie is written, a value that is not two characters long or is not
        /// in the configured languages is replaced by the default language.
        /// </summary>
        public static HttpCookie GetUserLanguageCookie(string sValue)
        {
            HttpCookie cUserLang = HttpContext.Current.Request.Cookies["D5AdminUserLanguage"];

            try
            {
                bool bWriteCookie = (cUserLang == null || cUserLang.Value == null || cUserLang.Value.Length != 2);

                if (bWriteCookie)
                {
                    cUserLang = new HttpCookie("D5AdminUserLanguage", sValue);
                }
                // When only one language is configured in languageconfig.midetec.config, we should ensure that
                // the cookie has the language. Else if another language is configured new strings are unavailable.
                if (Application.Config.Languages.Length == 2 && "NL|EN|FR|DE|HI|ES".IndexOf(Application.Config.Languages) >= 0)
                {
                    sValue = Application.Config.Languages;

                    if (string.Compare(cUserLang.Value, sValue) != 0)
                    {
                        cUserLang.Value = sValue;
                        bWriteCookie = true;
                    }
                }
                if (bWriteCookie)
                {
                    // For example, a requested FR not contained in Languages is replaced by
                    // DefaultLanguage before the cookie is written.
                    if (sValue.Length != 2 || Application.Config.Languages.IndexOf(sValue) < 0)
                    {
                        sValue = Application.Config.DefaultLanguage;
                    }
                    SetCookie("D5AdminUserLanguage", sValue, false);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return cUserLang;
        }

        /// <summary>
        /// Builds the pipe-separated rights path of an AppMenu node by climbing through its
        /// parents. Rights keys in the fixed set start a path of their own, while other keys are
        /// appended to their parent's path. A node without a rights key adds nothing and stops the
        /// climb. The result always ends with "|": a node X under APPMGMT, with an empty start,
        /// gives "APPMGMT|X|".
        /// </summary>
        public static string GetPathFromAppMenu(XmlNode xnCurrentNode, string sParentKey)
        {
            string sReturn = string.Empty;

            try
            {
                // Comment nodes carry no rights, so the walk continues from their parent.
                if (xnCurrentNode.NodeType == XmlNodeType.Comment)
                    return GetPathFromAppMenu(xnCurrentNode.ParentNode, sParentKey);

                TreeNodeItem oItem = new TreeNodeItem();

                // Get the Right based on Node Id
                oItem.ParseFromXmlNode(xnCurrentNode, null);

                sReturn = oItem.RightsCheckKey;

                if (sReturn != null && sReturn.Length > 0)
                {
                    // The pipes around the key make this a whole-word match, so "APP" does not
                    // match APPMGMT.
                    if ("|_USERMGMT|APPMGMT|OVERVIEWMGMT|_WORKFLOWS|_EMAIL|DBMGMT|AUDIT|".IndexOf("|" + sReturn + "|") > -1)
                    {
                        sParentKey += sReturn;
                        //Does Not Inherit Parent Rights. Rights are Hard Coded into the AppMenu
                    }
                    else
                    {
                        // The parent's path, which already ends in "|", comes first and this key
                        // is appended to it.
                        sParentKey = GetPathFromAppMenu(xnCurrentNode.ParentNode, sParentKey) + sReturn;
                    }
                }

                if (sParentKey.EndsWith("|") == false)
                    sParentKey += "|";
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return sParentKey;
        }

        /// <summary>
        /// Loads the AppMenu.xml embedded in the given assembly as "&lt;assembly
        /// name&gt;.AppMenu.xml" and adds menu nodes for the configured root item types. Returns
        /// null when the assembly is null, the resource is missing or loading fails.
        /// </summary>
        public static XmlDocument GetAppMenuXmlDocumentObject(System.Reflection.Assembly oAssembly)
        {
            XmlDocument xdReturn = null;

            try
            {
                if (oAssembly != null)
                {
                    //Get a Reference to the Embedded AppMenu.XML (General for all customers)
                    Stream st = null;
                    st = oAssembly.GetManifestResourceStream(oAssembly.GetName().Name + ".AppMenu.xml");

                    if (st != null)
                    {
                        xdReturn = new XmlDocument();
                        xdReturn.Load(st);
                        AddCustomItemTypesIntoAppMenu(xdReturn);
                        st.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return xdReturn;
        }

        /// <summary>
        /// For each root item type this adds a books entry and an item profile entry. When workflow
        /// is enabled, it also adds a workflow entry for types listed in WorkflowMainItemTypes.
        /// Empty parts of the pipe list are skipped, and the insert helper skips existing ids, so
        /// the menu never gets the same node twice.
        /// </summary>
        private static void AddCustomItemTypesIntoAppMenu(XmlDocument xdAppMenu)
        {
            try
            {
                if (xdAppMenu != null)
                {
                    string[] sRootTypes = Application.Item.RootItemTypes.Split('|');
                    foreach (string sRootType in sRootTypes)
                    {
                        if (sRootType.Length > 0)
                        {
                            // String keys follow STR_M_<type>BOOKS and STR_M_<type>PROFILE, and
                            // the URLs pass the type as proftype.
                            AddNewItemTypeIntoAppMenuXml(xdAppMenu, "MENU_APP_MANAGEMENT_BOOKS", sRootType, "BOOK|" + sRootType,
                                                         "STR_M_" + sRootType + "BOOKS", "book.aspx?proftype=" + sRootType, null);
                            AddNewItemTypeIntoAppMenuXml(xdAppMenu, "MENU_APP_MANAGEMENT_ITEMPROFILES", sRootType, sRootType + "PROFILE",
                                                         "STR_M_" + sRootType + "PROFILE", "itemprofile.aspx?proftype=" + sRootType, null);
                            // The surrounding pipes make this a whole-name match. Position 4
                            // places the workflow entry as the fourth child of
                            // MENU_PROC_MANAGEMENT.
                            if (Application.Config.UseWorkflow && Application.WorkflowMainItemTypes.IndexOf("|" + sRootType + "|") >= 0)
                            {
                                // Only a workflow for item types, excluded DSPITEM
                                AddNewItemTypeIntoAppMenuXml(xdAppMenu, "MENU_PROC_MANAGEMENT", "WORKFLOW_" + sRootType, "_" + sRootType + "WORKFLOWS",
                                                                "STR_M_" + sRootType + "WORKFLOW", "workflow.aspx?Wftype=" + sRootType, null, 4);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        
        /// <summary>
        /// Appends at the end of the parent menu.
        /// </summary>
        private static bool AddNewItemTypeIntoAppMenuXml(XmlDocument xdAppMenu, string sParentMenuId, string sRootItemType, string sNewNodeValue, string sStringKey, string sNavigateUrl, string sNodeImage)
        {
            return AddNewItemTypeIntoAppMenuXml(xdAppMenu, sParentMenuId, sRootItemType, sNewNodeValue, sStringKey, sNavigateUrl, sNodeImage, -1);
        }

        /// <summary>
        /// Adds a treenode with id "&lt;parent id&gt;_&lt;type&gt;" and value, navigateurl,
        /// stringkey and imageurl attributes under the treenode whose id is sParentMenuId. Returns
        /// false when the parent is not found, when a child with that id already exists, or on
        /// error, so calling it twice adds only one node.
        /// </summary>
        private static bool AddNewItemTypeIntoAppMenuXml(XmlDocument xdAppMenu, string sParentMenuId, string sRootItemType, string sNewNodeValue, string sStringKey, string sNavigateUrl, string sNodeImage, int iPosition)
        {
            XmlNode xnCurrentNode = null;
            bool bReturn = false;

            try
            {
                // The first treenode with this id anywhere in the document is used as the parent.
                xnCurrentNode = xdAppMenu.SelectSingleNode("//treenode[@id='" + sParentMenuId + "']");

                if (xnCurrentNode != null)
                {
                    // Only direct children of the parent are checked for an existing node.
                    if (xnCurrentNode.SelectSingleNode("treenode[@id='" + sParentMenuId + "_" + sRootItemType + "']") == null)
                    {
                        XmlElement oNewNode = xdAppMenu.CreateElement("treenode");

                        XmlAttribute oAttribute = xdAppMenu.CreateAttribute("id");
                        oAttribute.Value = sParentMenuId + "_" + sRootItemType;
                        oNewNode.Attributes.Append(oAttribute);

                        oAttribute = xdAppMenu.CreateAttribute("value");
                        oAttribute.Value = sNewNodeValue;
                        oNewNode.Attributes.Append(oAttribute);

                        oAttribute = xdAppMenu.CreateAttribute("navigateurl");
                        oAttribute.Value = sNavigateUrl;
                        oNewNode.Attributes.Append(oAttribute);

                        oAttribute = xdAppMenu.CreateAttribute("stringkey");
                        oAttribute.Value = sStringKey;
                        oNewNode.Attributes.Append(oAttribute);

                        oAttribute = xdAppMenu.CreateAttribute("imageurl");
                        oAttribute.Value = sNodeImage;
                        oNewNode.Attributes.Append(oAttribute);

                        // Add new element before the indicated child
                        if (iPosition == -1)
                        {
                            xnCurrentNode.AppendChild(oNewNode); // On the bottom
                        }
                        else
                        {
                            // iPosition is 1-based: 4 inserts before ChildNodes[3], so the new
                            // node becomes the fourth child, counting comment nodes too. With
                            // fewer children the reference node is null and InsertBefore appends
                            // at the end.
                            xnCurrentNode.InsertBefore(oNewNode, xnCurrentNode.ChildNodes[iPosition - 1]);
                        }

                        bReturn = true;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            
            return bReturn;
        }

        /// <summary>
        /// Uses a default maximum length of 50.
        /// </summary>
        public static DataRow AddDefaultItemField (DataTable dtTarget, string sFieldName)
        {
            return AddDefaultItemField(dtTarget, sFieldName, 50);
        }

        /// <summary>
        /// Delegates to DornenoField.
        /// </summary>
        public static DataRow AddDefaultItemField(DataTable dtTarget, string sFieldName, int iMaxLength)
        {
            return DornenoField.AddDefaultItemField(dtTarget, sFieldName, iMaxLength);
        }

        /// <summary>
        /// True only when the database has no full-text search, IndexRoot names an existing
        /// directory, and SOAP with a DDC server name is not in use.
        /// </summary>
        public static bool IsFulltextReindexEnabled
        {
            get
            {
                bool bReindexEnabled = false;
                bool bUseSoap = Application.Config.UseSoap && Application.Config.DDCServerName.Length > 0;


                if (Application.DataConn.FullTextEnabled)
                {
                    bReindexEnabled = true;
                }
                else if (Application.Config.IndexRoot.Length > 0)
                {
                    bReindexEnabled = DornenoFSO.DirectoryExists(Application.Config.IndexRoot);
                }
                return bReindexEnabled && !bUseSoap && !Application.DataConn.FullTextEnabled;
            }
        }

        /// <summary>
        /// Token for a key, bound to the current user's AccessCookie. IsAccessTokenValid checks
        /// against the same value, so issuing and checking must happen for the same user and remote
        /// IP.
        /// </summary>
        public static string GetAccessToken(string sPrimaryKey)
        {
            return DornenoGlobal.GetAccessToken(sPrimaryKey, AccessCookie);
        }

        /// <summary>
        /// Fails when AccessCookie differs from the one the token was made with, for instance after
        /// the user's IP changes.
        /// </summary>
        public static bool IsAccessTokenValid(string sTokenFromClient, string sPrimaryKey)
        {
            return DornenoGlobal.IsAccessTokenValid(sTokenFromClient, sPrimaryKey, AccessCookie);
        }

        /// <summary>
        /// Access value for the current user and remote IP, with every pipe removed. Null when the
        /// Application user has no item key or an error occurs.
        /// </summary>
        public static string AccessCookie
        {
            get
            {
                try
                {
                    if (Application.User.UserItemKey.Length > 0)
                    {
                        return DornenoGlobal.GetAccessCookie(Application.User.UserName, DornenoGlobal.GetRemoteIP(HttpContext.Current)).Replace("|", string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                }

                return null;
            }
        }

        /// <summary>
        /// Turns the OVERVIEW_TYPES resource, a pipe list of "text" or "text:EMAIL" entries, into
        /// TEXT/VALUE rows. VALUE is the 1-based position in the full list, so hidden entries leave
        /// gaps: "A|B:EMAIL|C" with email disabled gives A=1 and C=3. Returns null for an empty
        /// resource, and exceptions are not caught here.
        /// </summary>
        public static DataTable GetOverviewLayoutTypesAsTable()
        {
            DataTable dtFill = null;
            string sViews = Resources.LoadString("OVERVIEW_TYPES");

            if (sViews.Length > 0)
            {
                dtFill = new DataTable("LAYOUTTYPES");
                dtFill.Columns.Add("TEXT", typeof(string));
                dtFill.Columns.Add("VALUE", typeof(string));

                DataRow drAdd = null;
                string[] aViews = sViews.Split('|');
                for (int i1 = 0; i1 < aViews.Length; i1++)
                {
                    bool bpostfilter = true;
                    string[] aPostFilter = aViews[i1].Split(':');
                    string sPostFilter = string.Empty;
                    if (aPostFilter.Length == 2)
                    {
                        sPostFilter = DornenoGlobal.ConvertNullAndTrim(aPostFilter[1]);

                        // Only a second part of EMAIL, in any case, hides the entry; other
                        // suffixes are ignored.
                        if (sPostFilter.ToUpper() == "EMAIL")
                        {
                            // Email related views
                            bpostfilter = Application.Config.EmailEnabled;
                        }
                    }

                    // The variable is reused for the trimmed text before the colon.
                    sPostFilter = DornenoGlobal.ConvertNullAndTrim(aPostFilter[0]);

                    if (bpostfilter)
                    {
                        drAdd = dtFill.NewRow();
                        drAdd["TEXT"] = sPostFilter;
                        drAdd["VALUE"] = (i1 + 1).ToString();
                        dtFill.Rows.Add(drAdd);
                    }
                }

                dtFill.AcceptChanges();
            }
            return dtFill;
        }

        /// <summary>
        /// Builds TEXT/VALUE rows from the OVERVIEW_ITEMTYPES resource, whose entries are
        /// "text:TYPE" separated by pipes. LBCATALOG and DSPITEM entries are hidden when those
        /// modules are off. Custom root item types not covered by the built-in overviews are added
        /// with their STR_M_&lt;type&gt;OVERVIEW text in the current language, and the table is
        /// returned sorted by TEXT. Returns null for an empty resource or on error.
        /// </summary>
        public static DataTable GetOverviewTypesAsTable()
        {
            DataTable dtFill = null;

            try
            {
                string sOverviewTypes = Resources.LoadString("OVERVIEW_ITEMTYPES");

                if (sOverviewTypes.Length > 0)
                {
                    dtFill = new DataTable("REPORTTYPE");
                    dtFill.Columns.Add("TEXT", typeof(string));
                    dtFill.Columns.Add("VALUE", typeof(string));

                    DataRow drAdd = null;
                    string[] aOverviews = sOverviewTypes.Split('|');
                    string[] aOverview;
                    string sITem = string.Empty;
                    foreach (string sOverview in aOverviews)
                    {
                        bool bpostfilter = true;

                        aOverview = sOverview.Split(':');
                        if (aOverview.Length > 0)
                        {
                            sITem = DornenoGlobal.ConvertNullAndTrim(aOverview[1]);
                            switch (sITem.ToUpper())
                            {
                                case "LBCATALOG":
                                    bpostfilter = Application.Config.LibraryEnabled;
                                    break;
                                case "DSPITEM":
                                    bpostfilter = Application.Config.DSPEnabled;
                                    break;
                            }

                            if (bpostfilter)
                            {
                                drAdd = dtFill.NewRow();
                                drAdd["TEXT"] = DornenoGlobal.ConvertNullAndTrim(aOverview[0]);
                                drAdd["VALUE"] = sITem;
                                dtFill.Rows.Add(drAdd);
                            }
                        }
                    }

                    string[] aRootTypes = Application.Item.RootItemTypes.Split('|');
                    foreach (string sRootType in aRootTypes)
                    {
                        // The pipe-wrapped list names the types that already have built-in
                        // overview entries; only other root types are added.
                        if (string.IsNullOrEmpty(sRootType) == false && "|DOCUMENT|FOLDER|ADDRESS|CONTACT|DSPITEM|LBCATALOG|".IndexOf("|" + sRootType + "|") < 0)
                        {
                            drAdd = dtFill.NewRow();
                            drAdd["TEXT"] = DornenoGlobal.FirstUpper(Application.GetDornenoString("STR_M_" + sRootType + "OVERVIEW", Resources.Language));
                            drAdd["VALUE"] = sRootType;
                            dtFill.Rows.Add(drAdd);
                        }
                    }

                    dtFill.AcceptChanges();

                    // DefaultView.ToTable copies the rows in sorted order, and dtFill is replaced
                    // by that copy.
                    dtFill.DefaultView.Sort = "TEXT";
                    dtFill = dtFill.DefaultView.ToTable();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return dtFill;
        }

        /// <summary>
        /// Same pattern as GetOverviewTypesAsTable, applied to VALIDATIONSET_ITEMTYPES and without
        /// module filtering. Custom root types other than DOCUMENT, FOLDER, ADDRESS and CONTACT get
        /// their STR_M_&lt;type&gt;VALIDATIONSET text. Sorted by TEXT; null for an empty resource
        /// or on error.
        /// </summary>
        public static DataTable GetValidationTypesAsTable()
        {
            DataTable dtFill = null;

            try
            {
                string sValidationTypes = Resources.LoadString("VALIDATIONSET_ITEMTYPES");

                if (sValidationTypes.Length > 0)
                {
                    dtFill = new DataTable("VALIDATIONSETTYPE");
                    dtFill.Columns.Add("TEXT", typeof(string));
                    dtFill.Columns.Add("VALUE", typeof(string));

                    DataRow drAdd = null;
                    string[] aValidationSets = sValidationTypes.Split('|');
                    string[] aValidationSet;
                    string sType = string.Empty;
                    foreach (string sValidationSet in aValidationSets)
                    {
                        bool bpostfilter = true;

                        aValidationSet = sValidationSet.Split(':');
                        if (aValidationSet.Length > 0)
                        {
                            sType = DornenoGlobal.ConvertNullAndTrim(aValidationSet[1]);

                            if (bpostfilter)
                            {
                                drAdd = dtFill.NewRow();
                                drAdd["TEXT"] = DornenoGlobal.ConvertNullAndTrim(aValidationSet[0]);
                                drAdd["VALUE"] = sType;
                                dtFill.Rows.Add(drAdd);
                            }
                        }
                    }

                    string[] aRootTypes = Application.Item.RootItemTypes.Split('|');
                    foreach (string sRootType in aRootTypes)
                    {
                        if (string.IsNullOrEmpty(sRootType) == false && "|DOCUMENT|FOLDER|ADDRESS|CONTACT|".IndexOf("|" + sRootType + "|") < 0)
                        {
                            drAdd = dtFill.NewRow();
                            drAdd["TEXT"] = DornenoGlobal.FirstUpper(Application.GetDornenoString("STR_M_" + sRootType + "VALIDATIONSET", Resources.Language));
                            drAdd["VALUE"] = sRootType;
                            dtFill.Rows.Add(drAdd);
                        }
                    }

                    dtFill.AcceptChanges();

                    dtFill.DefaultView.Sort = "TEXT";
                    dtFill = dtFill.DefaultView.ToTable();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return dtFill;
        }

        /// <summary>
        /// One ITEMTYPE row per non-empty root item type, sorted by that column. Types the App may
        /// use show their translated name without "&amp;": DOCUMENT through STR_DOC, others through
        /// STR_&lt;type&gt;. Other types show the raw key. Uses m_App.
        /// </summary>
        public static DataTable GetCustomFunctionTypesAsTable()
        {
            DataTable dtFill = null;

            try
            {
                dtFill = new DataTable("CUSTOMFUNCTIONTTYPE");
                dtFill.Columns.Add("ITEMTYPE", typeof(string));
                DataRow drAdd = null;

                string[] aRootTypes = Application.Item.RootItemTypes.Split('|');
                foreach (string sRootType in aRootTypes)
                {
                    if (string.IsNullOrEmpty(sRootType) == false)
                    {
                        string sValue = sRootType;

                        drAdd = dtFill.NewRow();

                        if (sRootType.Length > 0 && m_App.CanUseRootItemType(sRootType))
                        {
                            sValue = string.Compare(sRootType, "DOCUMENT") == 0 ? "STR_DOC" : "STR_" + sRootType;
                            sValue = DornenoGlobal.FirstUpper(m_App.GetDornenoString(sValue)).Replace("&", string.Empty);
                        }

                        drAdd["ITEMTYPE"] = sValue;
                        dtFill.Rows.Add(drAdd);
                    }
                }

                dtFill.AcceptChanges();

                dtFill.DefaultView.Sort = "ITEMTYPE";
                dtFill = dtFill.DefaultView.ToTable();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return dtFill;
        }

        /// <summary>
        /// Delegates to Application.Item.
        /// </summary>
        public static DataTable GetTemplateTypesAsTable()
        {
            return Application.Item.GetTemplateTypesAsTable();
        }

        /// <summary>
        /// When the 131072 bit differs between the old and the new rights, the user's cached .QRY
        /// files for FOLDER are cleaned up. It must be called before the row's NUM4 is overwritten,
        /// as ProcessActionButtonRightsFromXml does.
        /// </summary>
        public static void ExecuteEditProcessedItemRightChanges(int iCurrentRights, int iNewRights, string sUserName)
        {
            try
            {
                bool bCurrent = (iCurrentRights & 131072) == 131072;
                bool bNew = (iNewRights & 131072) == 131072;
                if (bCurrent != bNew)
                {
                    Application.CleanUpCacheDir(sUserName, ".QRY", "FOLDER");
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Points di at the item described by a list ROW node. Rows whose RowState is Added or
        /// NewRow create a new item under sParentKey; all other rows just set di.ItemKey. A missing
        /// RowState counts as NoChange. Returns false when di or the node is null, when the row has
        /// no ITEM_KEY element, or when an exception occurs.
        /// </summary>
        public static bool InitItemFromListRowNode(GaltaNia.GaltaNia di, XmlNode xnItemRowNode, string sParentKey, string sItemType)
        {
            bool bSuccess = false;
            string sItemKey = string.Empty;
            ListRowState eState = ListRowState.NoChange;
            bool bIsNewItem = false;

            try
            {
                if (di != null && xnItemRowNode != null)
                {
                    XmlNode xnItemKey = xnItemRowNode.SelectSingleNode("ITEM_KEY");

                    if (xnItemKey != null)
                    {
                        sItemKey = DornenoGlobal.ConvertNullAndTrim(xnItemKey.InnerText);

                        XmlNode xnState = xnItemRowNode.SelectSingleNode("RowState");

                        if (xnState != null)
                        {
                            // RowState holds the enum's integer value as text.
                            eState = (ListRowState)DornenoGlobal.ConvertNullToInt32(xnState.InnerText);
                            bIsNewItem = eState == ListRowState.Added || eState == ListRowState.NewRow;
                        }

                        if (bIsNewItem)
                        {
                            sItemKey = DornenoGlobal.DornenoGetUID(); // Use a new key if we add a user or group to a user/group list. But do not use a new key if the key is provided. This guarantees that current key is used if the object already exists.
                            di.NewItem(sParentKey, sItemType, sItemKey);
                        }
                        else
                        {
                            di.ItemKey = sItemKey;
                        }

                        bSuccess = true;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bSuccess;
        }


        /// <summary>
        /// Deletes every ROW with RowState -1 under any sBaseNodeType element, reusing di for each
        /// key. Rows are taken in descending numeric IT_SEQUENCE order, so higher sequence numbers
        /// are deleted first. Rows without ITEM_KEY are skipped.
        /// </summary>
        public static bool DeleteItems(XmlNode xnItems, string sBaseNodeType, GaltaNia.GaltaNia di)
        {
            bool bSuccess = false;

            try
            {
                //Use the second method to delete user and groups. This is the secure way to do so because in some rows the user key can be in
                //another element (e.g. responsible user and responsible group)
                XPathNavigator xpn = xnItems.CreateNavigator();

                XPathExpression xpe = xpn.Compile("//" + sBaseNodeType + "/ROW[RowState=-1]");
                xpe.AddSort("IT_SEQUENCE", XmlSortOrder.Descending, XmlCaseOrder.None, string.Empty, XmlDataType.Number);

                XPathNodeIterator xpni = xpn.Select(xpe);
                string hNodeValue = string.Empty;
                XPathNavigator xpnav = null;

                foreach (XPathNavigator itm in xpni)
                {
                    xpnav = itm.SelectSingleNode("ITEM_KEY");

                    if (xpnav != null)
                    {
                        di.ItemKey = DornenoGlobal.ConvertNullAndTrim(xpnav.Value);
                        di.DeleteItem();
                        xpnav = null;
                    }
                }

                return bSuccess;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bSuccess;
        }

        /// <summary>
        /// Applies rights XML to diUser's data row only when the node has changed="1"; the row is
        /// not committed here. Returns true once the update has run, and false when the node is
        /// unchanged or on error.
        /// </summary>
        public static bool UpdateUserRightsByXml(GaltaNiaUser diUser, XmlNode xnUserNode)
        {
            bool bRet = false;
            try
            {
                if (xnUserNode.Attributes["changed"] != null && xnUserNode.Attributes["changed"].Value == "1")
                {

                    DornenoUser tmpUser = new DornenoUser(diUser.Application, diUser.UserName);
                    UpdateUserItemDataRowByRightsXml(tmpUser, diUser.ItemDataRow, xnUserNode);
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bRet;
        }

        /// <summary>
        /// Runs each rights section processor on the same data row in a fixed order; every step
        /// except the custom button step writes into the row, and that step links or unlinks items
        /// directly. The selections start with "//", so each section is found anywhere in the
        /// document containing xnRights, not only below it.
        /// </summary>
        public static void UpdateUserItemDataRowByRightsXml(DornenoUser user, DataRow drItemDataRow, XmlNode xnRights)
        {
            try
            {
                XPathNavigator navUser = xnRights.CreateNavigator();

                ProcessAdminRightsFromXml(user, drItemDataRow, navUser);
                ProcessBulkRightsFromXml(user, drItemDataRow, navUser);
                ProcessChangeActionHandlerRightFromXml(drItemDataRow, navUser);
                ProcessActionButtonRightsFromXml(user, drItemDataRow, navUser);
                ProcessSpecialRightsFromXml(user, drItemDataRow, navUser);
                ProcessCustomButtonRightsFromXml(user, navUser);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Each CUSTOMBTN_RIGHTS/RIGHT value has the form "flag|function key", with 1 to grant and
        /// 0 to revoke. A granted function that is not yet linked to the user gets a CFUSRINFO
        /// link, and a revoked one that is linked is unlinked. Any error stops the loop for the
        /// remaining rights.
        /// </summary>
        private static void ProcessCustomButtonRightsFromXml(DornenoUser user, XPathNavigator navUser)
        {
            bool bDelegateUser = false;
            try
            {
                //<CUSTOMBTN_RIGHTS>
                //  <RIGHT bit="1"> 1|2b974e61-...  </RIGHT>
                //  <RIGHT bit="2"> 0|be12e6f3-...  </RIGHT>
                //</CUSTOMBTN_RIGHTS>

                foreach (XPathNavigator navCustomFunction in navUser.Select("//CUSTOMBTN_RIGHTS/RIGHT"))
                {
                    string[] sSetRight = navCustomFunction.Value.Split('|');

                    bool sSetFunctionKeyFound = false;
                    // The flag text goes through Convert.ToInt32 and then ToBoolean, so "0"
                    // revokes and any other number grants.
                    bool sIsAllowed = Convert.ToBoolean(Convert.ToInt32(sSetRight[0]));
                    string sFunctionKey = sSetRight[1];
                    string sFunctionType = m_App.Item.GetItemType(sFunctionKey);

                    IGaltaNia newuser = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(user.UserItemKey, m_App);

                    string sBRelItemType = "CFUSRINFO";
                    string sWhereClause = "CHILD_KEY = " + m_App.DataConn.SqlEncode(sFunctionKey);
                    //User rights need to be fully replaced. We can just update or append. New evaluation is what it is.
                    string[] sFunctionTypes = newuser.GetRelItemKeys(sFunctionType, sBRelItemType, !bDelegateUser, sWhereClause);
                    // GetRelItemKeys is filtered to links whose child is this function, so a match
                    // means the right is already stored.
                    if (sFunctionTypes != null)
                    {

                        for (int i = 0; i < sFunctionTypes.Length; i++)
                        {
                            if (string.Compare(sFunctionKey, sFunctionTypes[i]) == 0)
                            {
                                sSetFunctionKeyFound = true;
                                //Remove it directly if Control Is UnChecked
                                //Since what is checked is Only stored but not what is UnChecked

                                if (!sIsAllowed)
                                {
                                    newuser.UnlinkItemByKey(sFunctionTypes[0], sBRelItemType, bDelegateUser);
                                }
                            }
                        }
                    }
                    // A link is added only when none was found, so granting twice does not create
                    // a duplicate link.
                    if (sFunctionKey.Length > 0 && sSetFunctionKeyFound == false)
                    {
                        if (sIsAllowed)
                        {
                            newuser.LinkItemByKey(sFunctionKey, sBRelItemType, bDelegateUser, sFunctionType);
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Maps SPECIAL_RIGHTS/RIGHT entries to fields by position. A bit attribute n selects
        /// position n+1, and without the attribute the position counts up from 1. Position 1 sets
        /// BOL1, position 2 sets BOL7 and position 3 toggles flag 64 in NUM5; other positions are
        /// ignored. A value of "2" leaves the field unchanged.
        /// </summary>
        private static void ProcessSpecialRightsFromXml(DornenoUser user, DataRow drItemDataRow, XPathNavigator navUser)
        {
            int iBit = 1;
            
            foreach (XPathNavigator navSpecial in navUser.Select("//SPECIAL_RIGHTS/RIGHT"))
            {
                // With bBitWiseFlag false, the bit attribute becomes an ordinal: bit="2" gives 3.
                iBit = ProcessBitFlagFromXml(navSpecial, iBit, false);

                if (navSpecial.Value == "2")
                {
                    iBit++;
                    continue;
                }
                else
                {
                    if (iBit == 1) // Edit user info
                    {
                        // When the rights being edited belong to the logged-in user, the edit user
                        // info right stays on whatever the XML says.
                        if (user.UserItemKey == user.Application.User.UserItemKey)
                            drItemDataRow["BOL1"] = "1";
                        else
                            drItemDataRow["BOL1"] = navSpecial.Value;
                    }
                    else if (iBit == 2) // Delegate to colleague
                    {
                        drItemDataRow["BOL7"] = navSpecial.Value;
                    }
                    else if (iBit == 3) // View other user folders
                    {
                        // NUM5 is first cut to its low ten bits with & 1023, and then only the 64
                        // flag is set or cleared.
                        int iVal = (DornenoGlobal.ConvertNullToInt32(drItemDataRow["NUM5"])) & 1023;
                        if (navSpecial.Value == "1")
                        {
                            iVal |= 64;
                        }
                        else
                        {
                            iVal &= ~64;
                        }
                        drItemDataRow["NUM5"] = iVal;
                    }

                    iBit++;
                    continue;
                }
            }
        }

        /// <summary>
        /// Rebuilds NUM4 from ACTBTN_RIGHTS/RIGHT. Each entry maps to one bit: the bit doubles per
        /// entry unless a bit attribute n gives 2 to the power n, and a value of "2" keeps the
        /// bit's current state in NUM4. Bits without an entry end up cleared, because the value is
        /// built from zero. NUM4 is written only when at least one entry exists.
        /// </summary>
        private static void ProcessActionButtonRightsFromXml(DornenoUser user, DataRow drItemDataRow, XPathNavigator navUser)
        {
            int iVal = 0;
            int iBit = 1;
            bool bChanged = false;
            foreach (XPathNavigator navActionButton in navUser.Select("//ACTBTN_RIGHTS/RIGHT"))
            {
                bChanged = true;
                iBit = ProcessBitFlagFromXml(navActionButton, iBit);

                string sRight = navActionButton.Value;
                if (sRight == "2")
                {
                    int iTmpAcc = DornenoGlobal.ConvertNullToInt32(drItemDataRow["NUM4"]);
                    // Reads back the current state of this bit so that "2" keeps it; iBit 4 with
                    // NUM4 6 finds the bit set.
                    sRight = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.ConvertNullToInt32((iBit & iTmpAcc) != 0));
                }
                if (sRight == "1")
                {
                    iVal |= iBit;
                }
                iBit *= 2;
            }
            if (bChanged)
            {
                // Must see the old NUM4 before the next line overwrites it.
                ExecuteEditProcessedItemRightChanges(DornenoGlobal.ConvertNullToInt32(drItemDataRow["NUM4"]), iVal, user.UserName);

                drItemDataRow["NUM4"] = iVal;
            }


        }

        /// <summary>
        /// Only the first CHANGE_ACTION_HANDLER/RIGHT is used; its value is copied into BOL4 unless
        /// it is "2".
        /// </summary>
        private static void ProcessChangeActionHandlerRightFromXml(DataRow drItemDataRow, XPathNavigator navUser)
        {
            // Change action handler right must not be changed when 2=No Change. Mantis 13984
            XPathNavigator navChangeActionHandlerRight = navUser.SelectSingleNode("//CHANGE_ACTION_HANDLER/RIGHT");

            if (navChangeActionHandlerRight != null && navChangeActionHandlerRight.Value != "2")
            {
                drItemDataRow["BOL4"] = navChangeActionHandlerRight.Value;
            }
        }

        /// <summary>
        /// Rebuilds NUM2 from BULK_RIGHTS/RIGHT the same way as the action button rights. The
        /// difference is that a bit is kept only when MayAddBulkActionRight allows that flag; a
        /// disallowed bit stays cleared even if it was set before.
        /// </summary>
        private static void ProcessBulkRightsFromXml(DornenoUser user, DataRow drItemDataRow, XPathNavigator navUser)
        {
            QuanoBexRights mRights = new QuanoBexRights(user.Application);
            int iVal = 0;

            int iBit = 1; // No need to evalute
            bool bChanged = false;

            // BULK_RIGHTS/RIGHT
            foreach (XPathNavigator navBulkRights in navUser.Select("//BULK_RIGHTS/RIGHT"))
            {
                bChanged = true;
                iBit = ProcessBitFlagFromXml(navBulkRights, iBit);

                // The bit value is read as a PritaNorRights flag, so bit positions must match that
                // enumeration.
                DornenoUser.PritaNorRights eFlags = (DornenoUser.PritaNorRights)iBit;
                if (mRights.MayAddBulkActionRight(eFlags))
                {
                    string sRight = navBulkRights.Value;
                    if (sRight == "2")
                    {
                        int iTmpAcc = DornenoGlobal.ConvertNullToInt32(drItemDataRow["NUM2"]);
                        sRight = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.ConvertNullToInt32((iBit & iTmpAcc) != 0));
                    }

                    if (sRight == "1")
                    {
                        iVal |= iBit;
                    }
                }

                iBit *= 2;
            }
            if (bChanged)
            {
                drItemDataRow["NUM2"] = iVal;
            }

        }

        /// <summary>
        /// Rebuilds NUM1 from ADMIN_RIGHTS/RIGHT entries. Without bit attributes the entries map to
        /// bits 1, 2 and 4, then 2048, 4096 and so on, because the sequence jumps from 8 to 2048.
        /// After the loop, fixed bits are added: 1120 for every user, 512 for DDSP users and 408
        /// for view client or DDWE users. The result is still written only when an entry was seen.
        /// </summary>
        private static void ProcessAdminRightsFromXml(DornenoUser user, DataRow drItemDataRow, XPathNavigator navUser)
        {
            int iVal = 0;
            int iBit = 1; // No need to evaluate IsAdminUSer.. since only admin users are done
            bool bChanged = false;
            foreach (XPathNavigator navAdminRights in navUser.Select("//ADMIN_RIGHTS/RIGHT"))
            {
                bChanged = true;
                iBit = ProcessBitFlagFromXml(navAdminRights, iBit);

                string sRight = navAdminRights.Value;
                if (sRight == "2")             // 2 = state is unknown
                {
                    int iTmpAcc = DornenoGlobal.ConvertNullToInt32(drItemDataRow["NUM1"]);
                    sRight = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.ConvertNullToInt32((iBit & iTmpAcc) != 0));
                }
                if (sRight == "1")
                {
                    iVal |= iBit;
                }
                iBit *= 2;
                // The jump applies only to the counted sequence; a bit attribute on the next entry
                // sets the bit directly.
                if (iBit == 8)
                {
                    iBit = 2048; // This steps will skip unneccessary rights evaluation
                }
            }

            iVal |= (1120); //headcode

            if (user.IsDDSPUser())
                iVal |= 512;

            if (user.IsViewclient() || user.IsDDWEUser())
                iVal |= 408;

            if (bChanged)
            {
                drItemDataRow["NUM1"] = iVal;
            }
        }

        /// <summary>
        /// Returns the bit value named by the node's bit attribute, or iBit unchanged when the
        /// attribute is missing or empty. With bBitWiseFlag the result is 2 to the power n, so
        /// bit="3" gives 8; otherwise it is n+1, so bit="3" gives 4. A value that fails to parse is
        /// traced and iBit is returned, and zero or a negative value gives 1.
        /// </summary>
        private static int ProcessBitFlagFromXml(XPathNavigator nav, int iBit, bool bBitWiseFlag = true)
        {
            try
            {
                //Parse the To Value of the Flag
                string strBit = nav.GetAttribute("bit", nav.NamespaceURI);
                if (string.IsNullOrEmpty(strBit))
                    return iBit;

                int iValue = (int)DornenoGlobal.ConvertStrToNum(strBit);
                iBit = 1;
                for (int i = 0; i < iValue; i++)
                {
                    if (bBitWiseFlag)
                        iBit = iBit * 2;
                    else
                        iBit++;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return iBit;
        }

        /// <summary>
        /// Puts the item type's default profile row (ITEM_KEY, PROFILE_NAME) in front of dt by
        /// merging dt into the query result. When no default profile row is found, dt is returned
        /// unchanged.
        /// </summary>
        public static DataTable AddDefaultProfile(DataTable dt, string sItemType)
        {
            DataSet dsDefaultProfile = new DataSet();
            DataTable dtReturnWithDefaultProfile = null;
            string sSql= "SELECT ITEMPROFILE_KEY AS ITEM_KEY, PROFILE_NAME FROM ITEMPROFILE WHERE ITEMPROFILE_KEY=" 
                + Application.DataConn.SqlEncode(DornenoProfile.GetDefaultProfileByType(sItemType));
            Application.DataConn.SqlQuery(sSql, dsDefaultProfile, "ITEMPROFILE");

            if (dsDefaultProfile != null && dsDefaultProfile.Tables.Count > 0 && dsDefaultProfile.Tables[0].Rows.Count > 0)
            {
                dtReturnWithDefaultProfile = dsDefaultProfile.Tables[0];
                // Merge appends dt's rows to the table holding the default profile row, so that
                // row stays first.
                dtReturnWithDefaultProfile.Merge(dt);
            }
            else
            {
                return dt;
            }

            return dtReturnWithDefaultProfile;
        }

        /// <summary>
        /// Tells whether a report key is of type EXCLUSIVEDOCUMENTOVERVIEW and caches the answer
        /// under "&lt;key&gt;-EXCLUSIVEDOCUMENTOVERVIEW". The cached value is a boxed bool, so a
        /// cached false is not null and is reused too. An empty key gives false without any lookup.
        /// </summary>
        public static bool ExclusiveDocumentOverview(string sReportKey)
        {
            bool bExclusive = false;
            try
            {
                if (sReportKey.Length > 0)
                {
                    if (ASPNETCache[sReportKey + "-EXCLUSIVEDOCUMENTOVERVIEW"] == null)
                    {
                        bExclusive = string.Compare(Application.Item.GetItemType2(sReportKey), "EXCLUSIVEDOCUMENTOVERVIEW", true) == 0;

                        CacheAdd(sReportKey + "-EXCLUSIVEDOCUMENTOVERVIEW", bExclusive);
                    }
                    else
                    {
                        bExclusive = DornenoGlobal.ConvertNullToBool(ASPNETCache[sReportKey + "-EXCLUSIVEDOCUMENTOVERVIEW"]);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bExclusive;
        }

        /// <summary>
        /// Returns the key of a container's exclusive parent folder book, cached under
        /// "&lt;key&gt;-EXCLUSIVEPARENTFOLDERBOOK". Only keys that are found get cached, so a book
        /// without one is looked up again on every call. An empty book key reads the cache and
        /// gives an empty string.
        /// </summary>
        private static string GetExclusiveFolderBookKey(string sBookKey)
        {
            string sExclusiveFolderBookKey = string.Empty;
            try
            {
                if (sBookKey.Length > 0 && ASPNETCache[sBookKey + "-EXCLUSIVEPARENTFOLDERBOOK"] == null)
                {
                    IGaltaNiaContainer diContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, Application, "CONTAINER") as IGaltaNiaContainer;

                    if (diContainer != null && diContainer.ExclusiveParentFolderBook != null)
                    {
                        sExclusiveFolderBookKey = diContainer.ExclusiveParentFolderBook.ItemKey;
                        CacheAdd(sBookKey + "-EXCLUSIVEPARENTFOLDERBOOK", sExclusiveFolderBookKey);
                    }
                }
                else
                {
                    sExclusiveFolderBookKey = DornenoGlobal.ConvertNullAndTrim(ASPNETCache[sBookKey + "-EXCLUSIVEPARENTFOLDERBOOK"]);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return sExclusiveFolderBookKey;
        }

        /// <summary>
        /// Formats a font as "Name [ Style ] size": "Arial [ Regular ] 10", "Arial [ Bold ] 10", or
        /// "Arial [ Bold  Italic ] 12" for bold italic. StringToFont reads this format back. The
        /// size text comes from ConvertNumToStr, and a null font gives an empty string.
        /// </summary>
        public static string FontToString(Font fntObj)
        {
            string s = string.Empty;
            try
            {
                s = fntObj.Name;

                s = s + " [" + (!fntObj.Bold && !fntObj.Italic ? @" Regular " : "");

                s = s + (fntObj.Bold ? " Bold " : "");
                s = s + (fntObj.Italic ? " Italic " : "");
                s = s + "]" + " " + DornenoGlobal.ConvertNumToStr(fntObj.Size);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return s;
        }

        /// <summary>
        /// Parses the FontToString format. The name is the trimmed text before "[", the size is the
        /// number after "]", and bold or italic are set when those words appear anywhere in the
        /// string, ignoring case. Returns null when the text has no "[" or the font cannot be
        /// created.
        /// </summary>
        public static Font StringToFont(string sValue)
        {
            int iSpecs;
            float iFontSize;
            Font fnt = null;

            try
            {
                // The name is everything before the first "[", so the "[" must come right after
                // the font name.
                string sName = sValue.Substring(0, sValue.IndexOf("[")).Trim();

                //get styles
                iSpecs = sValue.IndexOf("]") - sValue.IndexOf("[") + 1;
                sValue.Substring(sValue.IndexOf("["), iSpecs).Trim();

                //get size
                iFontSize = (float)DornenoGlobal.ConvertStrToNum(sValue.Substring(sValue.IndexOf("]") + 1));

                System.Drawing.FontStyle sFontStyle;

                //refresh styles
                sFontStyle = sValue.ToUpper().IndexOf("BOLD") < 0 ? System.Drawing.FontStyle.Regular : System.Drawing.FontStyle.Bold;
                // Italic is OR-ed onto the bold or regular style chosen above, so "Bold  Italic"
                // yields both flags.
                sFontStyle = sFontStyle | (sValue.ToUpper().IndexOf("ITALIC") < 0 ? System.Drawing.FontStyle.Regular : System.Drawing.FontStyle.Italic);

                // For example, "Arial [ Bold ] 10" gives an Arial font, size 10, bold.
                fnt = new Font(sName, iFontSize, sFontStyle);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return fnt;
        }
    }
}
