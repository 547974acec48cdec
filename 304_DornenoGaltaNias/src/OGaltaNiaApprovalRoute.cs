/*
 * Returns the approval-route items for the current user and an organizational unit as a DataSet.
 * The result is cached in two places under one key: in memory for 15 minutes and as XML in the
 * application's persistent cache. GetApprovalRoutes tries the memory cache first, then the stored
 * XML, and queries the database only when both miss. How it queries and filters depends on whether
 * the default right is exactly 240 and on the NoAccessHasPriority setting. PrioritizeNoAccess is
 * its helper; it removes each route that any of the user's profiles holds with the '1N' right.
 */
using System;
using System.Text;
using Dorneno.DornenoApp;
using System.Data;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using System.Data.Common;
using System.IO;
using System.Xml;
using System.Security.Cryptography;

namespace Dorneno.GaltaNias
{
    public class OGaltaNiaApprovalRoute : OGaltaNia, Dorneno.GaltaNia.IGaltaNiaApprovalRoute
    {
        public OGaltaNiaApprovalRoute()
        {
        }

        /// <summary>
        /// Binds the instance to the given application, whose Config, User, Cache and DataConn
        /// members GetApprovalRoutes reads.
        /// </summary>
        public OGaltaNiaApprovalRoute(App app)
        {
            Application = app;
        }

        /// <summary>
        /// Returns an empty set when the user has no profile key, because then nothing is queried
        /// or cached. On any exception the error is traced and the set held at that moment is
        /// returned, which is null if the failure comes after the memory cache missed.
        /// </summary>
        public DataSet GetApprovalRoutes(string sOrganizationalUnitId)
        {
            DataSet dsApprovalRoutes = new DataSet(); // Cached
            try
            {
                int iCurrentRight = Application.Config.DefaultRight;
                string sUserProfileKey = Application.User.UserProfileKey;
                bool bAdvancedConfigRight = iCurrentRight == 240;
                // For right 240 and unit OU1 the key is AR_240_, then the CRC32 of the raw profile
                // key, then _OU1. An empty unit id leaves the key ending in an underscore.
                string sCacheKey = "AR_" + iCurrentRight.ToString() + "_" + NortaLia.DornenoCrc32(sUserProfileKey) + "_" + sOrganizationalUnitId;
                // The cast yields null both when the entry is missing and when it is not a
                // DataSet, and either case falls through to the stored XML.
                dsApprovalRoutes = Application.Cache.ExpiringCache[sCacheKey] as DataSet;
                if (dsApprovalRoutes == null)
                {
                    // The second level is the XML written at the end of this method, looked up by
                    // the same key and the user name.
                    string sBuffer = Application.Cache.Get(sCacheKey, Application.User.UserName);
                    if (string.IsNullOrEmpty(sBuffer))
                    {
                        dsApprovalRoutes = null;
                    }
                    else
                    {
                        // The stored text is read back as UTF-8 bytes. Any parse error sets the
                        // set to null so a partly read set is never returned.
                        using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(sBuffer)))
                        {
                            try
                            {
                                dsApprovalRoutes = new DataSet();
                                XmlReader reader = XmlReader.Create(stream);
                                dsApprovalRoutes.ReadXml(reader);
                            }
                            catch
                            {
                                dsApprovalRoutes = null;
                            }
                        }
                        // Nothing is inserted here when parsing failed, so the set stays null
                        // and the query below runs.
                        if (dsApprovalRoutes != null)
                            Application.Cache.ExpiringCache.Insert(sCacheKey, dsApprovalRoutes, null, DateTime.Now.AddMinutes(15), System.Web.Caching.Cache.NoSlidingExpiration);
                    }
                }
                // Reached when both caches missed or the stored XML was empty or unreadable.
                if (dsApprovalRoutes == null)
                {
                    dsApprovalRoutes = new DataSet();
                    string sSql = string.Empty;
                    DataSet dsAllowedApprovalRoutes = new DataSet();
                    if (!string.IsNullOrEmpty(sUserProfileKey))
                    {
                        // The profile key is stripped of one leading and one trailing pipe and
                        // split on the rest. For example "|A|B|" gives A and B, each passed
                        // through SqlEncode and joined with ", " into the IN list.
                        if (sUserProfileKey.StartsWith("|"))
                        {
                            sUserProfileKey = sUserProfileKey.Substring(1);
                        }
                        if (sUserProfileKey.EndsWith("|"))
                        {
                            sUserProfileKey = sUserProfileKey.Substring(0, sUserProfileKey.Length - 1);
                        }
                        string[] asProfileKeys = sUserProfileKey.Split('|');
                        for (int iKey = 0; iKey < asProfileKeys.Length; iKey++)
                        {
                            asProfileKeys[iKey] = Application.DataConn.SqlEncode(asProfileKeys[iKey]);
                        }
                        sUserProfileKey = string.Join(", ", asProfileKeys);
                        // DISTINCT runs over key, right and name, so one route can still appear
                        // once for each different right granted through the user's profiles.
                        sSql = "SELECT DISTINCT U.ITEM_KEY, U.ITEMRIGHT_KEY, I.TEXT1 FROM ITEMPROFILE_USER U, ITEM I WHERE I.ITEM_KEY = U.ITEM_KEY " +
                            " AND I.ITEMTYPE_KEY = 'APPROVALROUTE' AND I.ITEM_DELETED IS NULL AND I.BOL1 IS NULL AND U.USERPROFILE_KEY IN (" + sUserProfileKey + ")";
                        // Without a unit id only routes with an empty SALUTATION match. Otherwise
                        // SALUTATION is compared case-insensitively, with both sides uppercased.
                        if (string.IsNullOrEmpty(sOrganizationalUnitId))
                        {
                            sSql += " AND SALUTATION IS NULL ";
                        }
                        else
                        {
                            sSql += " AND " + Application.DataConn.UpperWhenNeeded("SALUTATION") + " = " + Application.DataConn.SqlEncode(sOrganizationalUnitId.ToUpper());
                        }

                        if (bAdvancedConfigRight)
                        {
                            if (Application.Config.NoAccessHasPriority)
                            {
                                // Every right, including '1N', is fetched so PrioritizeNoAccess
                                // can drop whole routes that carry '1N' for any profile.
                                sSql += " ORDER BY TEXT1";
                                Application.DataConn.SqlQuery(sSql, dsAllowedApprovalRoutes, "APPROVALROUTE", Index.CASEINSENSCOLNAME_ITEMRIGHT, "U");
                                dsApprovalRoutes = PrioritizeNoAccess(dsAllowedApprovalRoutes);
                            }
                            else
                            {
                                // Only the individual '1N' rows are left out here. A route granted
                                // '1N' by one profile and another right by a second profile
                                // therefore stays in the list through the second row.
                                sSql += " AND U.ITEMRIGHT_KEY <> '1N' ORDER BY TEXT1";
                                Application.DataConn.SqlQuery(sSql, dsAllowedApprovalRoutes, "APPROVALROUTE", Index.CASEINSENSCOLNAME_ITEMRIGHT, "U");
                                dsApprovalRoutes = dsAllowedApprovalRoutes;
                            }
                        }
                        else
                        {
                            // For every other right the list starts from all approval items under
                            // the unit, not filtered by profile. The profile rows are used only to
                            // subtract routes marked '1N'.
                            DataSet dsAllAllowedAppRoutes = new DataSet();
                            string sAllAllowedAppRoutesSql = "SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE IT_PARENT_KEY ='APPROVAL' AND ITEM_DELETED IS NULL AND BOL1 IS NULL ";
                            if (string.IsNullOrEmpty(sOrganizationalUnitId))
                            {
                                sAllAllowedAppRoutesSql += " AND SALUTATION IS NULL ";
                            }
                            else
                            {
                                sAllAllowedAppRoutesSql += " AND " + Application.DataConn.UpperWhenNeeded("SALUTATION") + " = " + Application.DataConn.SqlEncode(sOrganizationalUnitId.ToUpper());
                            }
                            sAllAllowedAppRoutesSql += " ORDER BY TEXT1 ";
                            Application.DataConn.SqlQuery(sAllAllowedAppRoutesSql, dsAllAllowedAppRoutes, "ALLAPPROVALROUTE", Index.CASEINSENSCOLNAME);

                            if (Application.Config.NoAccessHasPriority && dsAllAllowedAppRoutes != null && dsAllAllowedAppRoutes.Tables.Count > 0 &&
                                dsAllAllowedAppRoutes.Tables[0].Rows.Count > 0)
                            {
                                // sSql still holds the profile query built above and is now
                                // limited to '1N' rows.
                                sSql += " AND U.ITEMRIGHT_KEY = '1N' ORDER BY TEXT1";
                                Application.DataConn.SqlQuery(sSql, dsAllowedApprovalRoutes, "APPROVALROUTE", Index.CASEINSENSCOLNAME_ITEMRIGHT);
                                if (dsAllowedApprovalRoutes != null && dsAllowedApprovalRoutes.Tables.Count > 0 &&
                                    dsAllowedApprovalRoutes.Tables[0].Rows.Count > 0)
                                {
                                    DataTable dtAppRoutes = new DataTable();
                                    dtAppRoutes.Columns.Add("ITEM_KEY", typeof(string));
                                    dtAppRoutes.Columns.Add("TEXT1", typeof(string));
                                    DataView dv2 = dsAllowedApprovalRoutes.Tables[0].DefaultView;
                                    // A route is kept only when the filtered view finds no '1N'
                                    // row with its key. For example, routes K1 and K2 with a '1N'
                                    // row for K1 give a table holding only K2, with just the
                                    // ITEM_KEY and TEXT1 columns.
                                    foreach (DataRow row in dsAllAllowedAppRoutes.Tables[0].Rows)
                                    {
                                        dv2.RowFilter = " ITEM_KEY=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]));
                                        if (dv2.Count == 0)
                                        {
                                            dtAppRoutes.ImportRow(row);
                                        }
                                    }
                                    dsApprovalRoutes.Tables.Add(dtAppRoutes);
                                }
                                else
                                {
                                    // The profiles have no '1N' rows, so every route under the
                                    // unit is returned.
                                    dsApprovalRoutes = dsAllAllowedAppRoutes;
                                }
                            }
                            else
                            {
                                dsApprovalRoutes = dsAllAllowedAppRoutes;
                            }
                        }
                        // The result goes to both cache levels under the same key, so the next
                        // call with this key returns without a query until the entries expire or
                        // are removed.
                        StringWriter buffer = new StringWriter();
                        dsApprovalRoutes.WriteXml(buffer);
                        Application.Cache.Add(buffer.ToString(), sCacheKey, "APPROVALROUTES", Application.User.UserName, null);
                        Application.Cache.ExpiringCache.Insert(sCacheKey, dsApprovalRoutes, null, DateTime.Now.AddMinutes(15), System.Web.Caching.Cache.NoSlidingExpiration);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return dsApprovalRoutes;
        }

        /// <summary>
        /// Removes every item that has at least one '1N' row, including that item's rows with other
        /// rights. An input without rows gives an empty set, and an input without any '1N' row is
        /// returned as it is.
        /// </summary>
        private DataSet PrioritizeNoAccess(DataSet dsApprovalRoutes)
        {
            DataSet dsResult = new DataSet(); // Not cached
            if (dsApprovalRoutes != null && dsApprovalRoutes.Tables.Count > 0 && dsApprovalRoutes.Tables[0].Rows.Count > 0)
            {
                DataTable dtPrioritizedApprovalRoutes = new DataTable();
                DataView dv1 = dsApprovalRoutes.Tables[0].DefaultView;
                // The default view of the input table is reused as the lookup. Its filter is
                // narrowed to '1N' first to test whether any such row exists at all.
                dv1.Sort = "ITEMRIGHT_KEY";
                dv1.RowFilter = "ITEMRIGHT_KEY = '1N'";
                if (dv1.Count > 0)
                {
                    dtPrioritizedApprovalRoutes.Columns.Add("ITEM_KEY", typeof(string));
                    dtPrioritizedApprovalRoutes.Columns.Add("TEXT1", typeof(string));
                    // Each row is checked against a '1N' row with the same key. For rows
                    // (K1,'1N'), (K1,'RW') and (K2,'RW'), only the K2 row is imported into the
                    // result.
                    foreach (DataRow row in dsApprovalRoutes.Tables[0].Rows)
                    {
                        dv1.RowFilter = "ITEMRIGHT_KEY='1N' AND ITEM_KEY=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]));
                        if (dv1.Count == 0)
                        {
                            DataRow rowPrioritizedDataRow = dtPrioritizedApprovalRoutes.NewRow();
                            rowPrioritizedDataRow["ITEM_KEY"] = DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]);
                            rowPrioritizedDataRow["TEXT1"] = DornenoGlobal.ConvertNullAndTrim(row["TEXT1"]);
                            dtPrioritizedApprovalRoutes.ImportRow(row);
                        }
                    }
                }
                else
                {
                    // The filter is cleared because the input set itself is returned here, and its
                    // default view would otherwise still hide every row but the '1N' ones.
                    dv1.RowFilter = string.Empty;
                    return dsApprovalRoutes;
                }
                // Reached only when '1N' rows existed. The result table may be empty if every item
                // had one.
                dsResult.Tables.Add(dtPrioritizedApprovalRoutes);
            }
            return dsResult;
        }
    }
}
