/*
 * Lists user profiles. When AdfsUserProfiles is set in the configuration, the list has a second
 * column with the ADFS group name. GetData starts from the query returned by
 * DornenoUserProfile.GetAllUserProfilesQuery, runs it through the shared filter, sort and
 * container handling for the USERPROFILE table, and executes it. It returns the first table, or
 * null when the query fails or returns no table.
 */
using System;
using System.Text;
using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;


namespace Dorneno.QuanoBex
{
    class DornenoListProviderUserProfiles : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            FieldInfo fieldPfName = new FieldInfo("PROFILE_NAME", Resources.LoadString("LIST_COLUMNHEADER_USERPROFILES_PROFILE_NAME"), "", "PROFILE_NAME", 255, 100);

            if (m_App.Config.AdfsUserProfiles)
            {
                // In ADFS mode the profile name column gets a shorter display length to make room
                // for the group column.
                fieldPfName.MaxDisplayLength = 70;
                // The group column shows ADFSGROUP_NAME but sorts on NAME. Its title is the
                // ADFSGROUP string with trailing colons removed.
                FieldInfo fieldGroupName = new FieldInfo("ADFSGROUP_NAME", Resources.LoadString("ADFSGROUP").TrimEnd(':'), "", "NAME", 255, 60);
                return new FieldInfo[] {
                    fieldPfName, fieldGroupName
                };
            }

            return new FieldInfo[] {
                fieldPfName
            };
        }

        public override DataTable GetData()
        {
            try
            {
                DornenoUserProfile dUp = new DornenoUserProfile();
                dUp.Application = m_App;
                StringBuilder sbSql = new StringBuilder();
                if (m_App.Config.AdfsUserProfiles)
                {
                    // Both branches get the same base query. They differ only in the alias passed
                    // to the shared handler: "U" in ADFS mode and an empty alias otherwise.
                    sbSql = dUp.GetAllUserProfilesQuery(null);
                    HandleFilterSortAndContainer(sbSql, false, "USERPROFILE", "U");
                }
                else
                {
                    sbSql = dUp.GetAllUserProfilesQuery(null);
                    HandleFilterSortAndContainer(sbSql, false, "USERPROFILE", string.Empty);
                }
                DataSet ds = new DataSet();
                m_App.DataConn.SqlQuery(sbSql.ToString(), ds, "USERPROFILES", Dorneno.DornenoApp.Db.Index.Idx_USERPROFILE_NAME, "USERPROFILE");
                if (ds.Tables.Count > 0)
                {
                    // The table is returned as it is, without going through
                    // GetDataTableWithChangesToBePreserved.
                    return ds.Tables[0];
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }

        public override string ParentKey
        {
            get { return "_USERPROFILES"; }
        }

        /// <summary>
        /// With a container key, only that container's profiles are counted. Without one, every
        /// profile except PROFILE1 is counted. Any error is traced and gives 0.
        /// </summary>
        public override int CountChildren(string sAdminContainerKey)
        {
            int ic = 0;

            try
            {
                if (sAdminContainerKey.Length > 0)
                {
                    ic = m_App.Item.CountChildrenOfAdminContainer("USERPROFILE", sAdminContainerKey, false);
                }
                else
                {
                    ic = m_App.DataConn.SqlFirstNum("SELECT COUNT(*) FROM USERPROFILE WHERE USERPROFILE_KEY <> 'PROFILE1'");
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return ic;
        }

        public override string SortField
        {
            get
            {
                m_sSortField = base.SortField;
                // The base value is copied into m_sSortField, and an empty value becomes
                // PROFILE_NAME.
                if (m_sSortField.Length <= 0)
                    m_sSortField = "PROFILE_NAME";
                return m_sSortField;
            }
            set
            {
                base.SortField = value;
            }
        }
    }
}
