/*
 * Lists user roles, which are the USRROLE items under ROLES. When AdfsUserProfiles is set, the
 * list also shows the ADFS group linked through ITEMPROFILE_KEY2 for the configured AdfsUrl.
 * GetData builds the SELECT, restricts it by the user's admin level, and then applies the shared
 * filter, sort and container handling, passing the ITEM alias "I" when the join is used. It
 * returns the first table, or null on failure.
 */
using System;
using System.Text;
using System.Data;
using System.Diagnostics;

namespace Dorneno.QuanoBex
{
    class DornenoListProviderUserRoles : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            FieldInfo fieldUserRole = new FieldInfo("SUBJECT1", Resources.LoadString("LIST_COLUMNHEADER_USERROLES_NAME"), "", "SUBJECT1", 255, 50);
            if (m_App.Config.AdfsUserProfiles)
            {
                // The group column shows ADFSGROUP_NAME but sorts on NAME. Its title is the
                // ADFSGROUP string with trailing colons removed.
                FieldInfo fieldGroupName = new FieldInfo("ADFSGROUP_NAME", Resources.LoadString("ADFSGROUP").TrimEnd(':'), "", "NAME", 255, 60);
                return new FieldInfo[] {
                    fieldUserRole, fieldGroupName
                };
            }
            return new FieldInfo[] {
                fieldUserRole
            };
        }

        public override DataTable GetData()
        {
            try
            {
                bool bInit = false;
                StringBuilder sbSql = new StringBuilder();

                if (m_App.Config.AdfsUserProfiles)
                {
                    sbSql.Append("SELECT I.SUBJECT1, I.ITEM_KEY, A.NAME AS ADFSGROUP_NAME FROM ITEM I LEFT OUTER JOIN ADFSGROUP A ON I.ITEMPROFILE_KEY2 = A.ADFSGROUP_KEY AND A.ADFSURL=" + m_App.DataConn.SqlEncode(m_App.Config.AdfsUrl) + " AND A.ADFSGROUP_DELETED IS NULL WHERE I.IT_PARENT_KEY = 'ROLES' AND I.ITEMTYPE_KEY = 'USRROLE' AND I.ITEM_DELETED IS NULL");
                }
                else
                {
                    sbSql.Append("SELECT SUBJECT1, ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = 'ROLES' AND ITEMTYPE_KEY = 'USRROLE' AND ITEM_DELETED IS NULL");
                }

                // The admin level restriction is appended before the shared filter and sort.
                HandleAdminLevel(sbSql, "ITEM_KEY", m_App.User.AdminLevel, ref bInit);

                if (m_App.Config.AdfsUserProfiles)
                {
                    // The alias "I" matches the alias of ITEM in the joined query above.
                    HandleFilterSortAndContainer(sbSql, true, "ITEM", "I");
                }
                else
                {
                    HandleFilterSortAndContainer(sbSql, true);
                }

                DataSet ds = new DataSet();
                m_App.DataConn.SqlQuery(sbSql.ToString(), ds, "USERROLES", Dorneno.DornenoApp.Db.Index.Filtering);
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }

        public override int CountChildren(string sAdminContainerKey)
        {
            // Only an exact empty string counts every role. A key made only of whitespace goes to
            // the container count, and a null key goes there too.
            if (sAdminContainerKey == "")
			{
				return m_App.Item.CountChildren("ROLES", "USRROLE");
			}
			else
			{
				return m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false);
			}
        }

        public override string SortField
        {
            get
            {
                // The base value is copied into m_sSortField, and an empty value becomes SUBJECT1.
                m_sSortField = base.SortField;
                if (m_sSortField.Length <= 0)
                    m_sSortField = "SUBJECT1";
                return m_sSortField;
            }
            set
            {
                base.SortField = value;
            }
        }

        public override string ParentKey
        {
            get { return "ROLES"; }
        }
    }
}
