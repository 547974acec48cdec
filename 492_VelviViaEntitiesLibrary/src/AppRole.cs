/*
 * Reads roles for the application: the names of all defined roles, and the role that links one
 * entity to another with its dates. GetRole resolves the main item and takes its role data set. It
 * then uses the table named after the linked entity's mapped type, finds the linked item's row by
 * ITEM_KEY, and reads the role from that row's relation extension.
 */
namespace VelviVia.Entities.Library
{
	using System;
	using System.Data;

	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	using VelviVia.Mapping;
   using VelviVia.Exceptions;

   public class AppRole
	{
		App m_App;

		public AppRole(App oApp)
		{
			m_App = oApp;
		}

		private App Application
		{
			get
			{
				return m_App;
			}
		}

		/// <summary>
		/// Returns the trimmed DISPLAYMEMBER of each role row in table order, or null when there
		/// are no rows or loading fails.
		/// </summary>
		public string[] GetPossibleRoles()
		{
			string[] sPossibleRoles = null;
			try
			{
				DataSet dsRoles = Dorneno.DornenoApp.ItemRole.GetRoles(m_App, false, false);

				if (dsRoles != null && dsRoles.Tables.Count > 0 && dsRoles.Tables[0].Rows.Count > 0)
				{
					int iIndex = 0;

					sPossibleRoles = new string[dsRoles.Tables[0].Rows.Count];

                    foreach (DataRow dataRow in dsRoles.Tables[0].Rows)
					{
                        sPossibleRoles[iIndex++] = DornenoGlobal.ConvertNullAndTrim(dataRow["DISPLAYMEMBER"]);
					}
				}
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return sPossibleRoles;
		}

		/// <summary>
		/// The invalid-item-type business exception is thrown to the caller. Otherwise a Role is
		/// returned, left empty when any lookup finds nothing or fails.
		/// </summary>
		public Role GetRole(Entity oMainItem, Entity oLinkedItem, VelviVia.Mapping.ConnectSystem oConnectSystem)
		{
			Role oRole = new Role();

			try
			{
				IGaltaNia oDornenoMainItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(oMainItem.DornenoUniqueID,Application);

				if (oDornenoMainItem != null)
				{
					DataSet dsRoles = oDornenoMainItem.GetRoleDataSet();

					if (dsRoles != null && dsRoles.Tables.Count > 0)
					{
						AppEntity oAppEntity = AppEntity.GetAppEntityFromEntity(Application,oLinkedItem,oConnectSystem,null,false);
						if(oAppEntity!=null)
						{
							string sGaltaNiaType = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oAppEntity.Mapping.GaltaNiaType);
                            if (sGaltaNiaType.Length > 0 && !Application.Item.IsValidItemTypeForRole(sGaltaNiaType))
                                throw new BussinessException(BussinessExceptionType.InValidItemTypeForRole, Application.User.Language);

							if (dsRoles.Tables[sGaltaNiaType].Rows.Count > 0)
							{
								DataRow drRole = GetDataRowByPrimaryKey(dsRoles.Tables[sGaltaNiaType],oLinkedItem.DornenoUniqueID);

								if (drRole != null)
								{
									SetRoleDatesByItemRelExtensionKey(oRole, Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(drRole["ITEMREL_EXTENSION_KEY"]));
								}
							}
						}
					}
				}
			}
            catch (BussinessException oBe)
            {
                throw oBe;
            }
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return oRole;
		}

		private DataRow GetDataRowByPrimaryKey(DataTable dt,string sPrimayKey)
		{
			DataRow drFound = null;

			try
			{
				// Rows.Find needs the primary key, and the setting stays on the passed table.
				// Duplicate ITEM_KEY values make the assignment throw, which returns null.
				dt.PrimaryKey = new DataColumn[] {dt.Columns["ITEM_KEY"]};
				drFound = dt.Rows.Find(sPrimayKey);
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e);
			}
			return drFound;
		}

		private void SetRoleDatesByItemRelExtensionKey(Role oRole,string sItemRelExtensionKey)
		{
			try
			{
				// An empty extension key leaves the role unchanged.
				if (sItemRelExtensionKey.Length > 0)
				{
					IGaltaNiaRelExtension oRelItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemRelExtensionKey, Application) as IGaltaNiaRelExtension;
					if (oRelItem != null)
					{
						oRole.StartDate = oRelItem.StartDate;
						oRole.EndDate = oRelItem.EndDate;
						oRole.Name = oRelItem.Role;
					}
				}
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e);
			}
		}
	}
}
