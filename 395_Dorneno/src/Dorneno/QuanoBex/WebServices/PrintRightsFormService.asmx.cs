/*
 * Serves the data behind a rights print form. Each web method first validates the caller's token,
 * which fills m_App, and then either returns book or item-profile lists as XML or packs the chosen
 * selections into one pipe-separated string. GetBooks and GetItemProfiles do one of two things.
 * For the key ALL they hand-build a top-level list limited to nodes the user may control. For any
 * other key they load child rows and add flag columns such as CHECKED. PrintRights expands
 * container selections into concrete keys, reusing the public GetItemProfiles for item-profile
 * groups. When select-all is set and no keys are given, it fills in user or user-profile keys
 * itself. Errors are written to the trace and yield an empty string.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.XPath;
using System.Text;
using System.Web.Script.Services;
using Dorneno.DornenoApp;
using System.Data;

namespace Dorneno.QuanoBex.WebServices
{
	/// <summary>
	///Summary description for PrintRightsFormService
	/// </summary>
	[WebService(Namespace = "http://www.vendor.example/QuanoBex/WebServices")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	[ScriptService]

	public class PrintRightsFormService : WebService
	{
		/// <summary>
		/// Application context filled by InitAndAuthorizeApp; each web method calls that first, and
		/// the private helpers rely on it being set for the current request.
		/// </summary>
		private App m_App;

		public PrintRightsFormService()
		{

		}
		/// <summary>
		/// Passes m_App by reference to QuanoBexGlobal so the field is filled for this request; a
		/// false result makes each caller return its empty default.
		/// </summary>
		private bool InitAndAuthorizeApp(string sToken)
		{
			return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, this.Context);
		}

		[WebMethod]
		public string GetBooks(string sToken, string sParentKey, bool bChecked /** For filter purpose.*/)
		{
			string sRets = string.Empty;
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return sRets;
				}
				// ALL, in any casing, asks for the top-level list built from the user's
				// permissions instead of from stored children; any other value is treated as a
				// parent key.
				if (string.Compare(sParentKey, "ALL", true) == 0)
				{
					sRets = GetAllBooks(bChecked);
				}
				else
				{
					bool bChild;
					System.Data.DataTable dtChild = null;
					// Loads the children through a list named BOOKS|<parentKey>, sorted by TEXT1
					// ascending.
					dtChild = QuanoBexGlobal.GetListDataAsTable(m_App, "BOOKS" + "|" + sParentKey, "", "", "TEXT1", "ASC", false);
					dtChild.Columns.Add("HASCHILDREN", typeof(bool));
					dtChild.Columns.Add("IMAGE", typeof(string));
					// Existing rows take a column's default when the column is added, so every row
					// starts with CHECKED equal to bChecked.
					System.Data.DataColumn dc = new DataColumn("CHECKED", typeof(bool));
					dc.DefaultValue = bChecked;
					dtChild.Columns.Add(dc);
					foreach (DataRow dr in dtChild.Rows)
					{
						// HASCHILDREN comes from one container check per child row on its
						// ITEM_KEY; IMAGE copies the row's ITEMTYPE_KEY2 after ConvertNullAndTrim.
						bChild = m_App.Item.HasChildContainers(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"])); 
						dr["HASCHILDREN"] = bChild;
						dr["IMAGE"] = EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]);
						
					}
					sRets = QuanoBexGlobal.DataTableToXml(dtChild);
				}
			}
			catch (Exception ex)
			{
				// Failures are only traced; the caller then gets an empty string, the same as
				// after a failed token check.
				System.Diagnostics.Trace.WriteLine(ex);
			}
			
			return sRets;

		}

		[WebMethod]
		public string GetItemProfiles(string sToken,string sItemProfileType, bool bChecked /** For filter purpose.*/)
		{
			string sRet = string.Empty;
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return sRet;
				}
				// ALL returns the permission-filtered group list from GetAllItemProfiles; any
				// other value, such as ITEMPROFILES|ADDRESS taken from that list's ITEM_KEY, loads
				// the profiles of that one group.
				if (string.Compare(sItemProfileType, "ALL", true) == 0)
				{
					sRet = GetAllItemProfiles(bChecked);
				}
				else
				{
					DataTable dt = GetItemProfiles(sItemProfileType);
					//create a column with checked defaulting to bChecked
					if (dt != null)
					{
						// Unlike GetBooks, only a CHECKED column is added here, and the rows keep
						// the list's own columns.
						System.Data.DataColumn dc = new DataColumn("CHECKED", typeof(bool));
						dc.DefaultValue = bChecked;
						dt.Columns.Add(dc);
						sRet = QuanoBexGlobal.DataTableToXml(dt);
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return sRet;
		}

		/// <summary>
		/// Loads the list named by sItemProfileType sorted by PROFILE_NAME; a null or empty type
		/// yields an empty table rather than null. Exceptions are traced and rethrown so the
		/// calling web method's own handler decides the result.
		/// </summary>
		private DataTable GetItemProfiles(string sItemProfileType)
		{
			DataTable dtRet = new DataTable();
			try
			{
				if (!string.IsNullOrEmpty(sItemProfileType))
				{
					dtRet = QuanoBexGlobal.GetListDataAsTable(m_App, sItemProfileType, string.Empty, string.Empty, "PROFILE_NAME", "ASC", false);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				throw;
			}
			return dtRet;
		}

		/// <summary>
		/// parameters:
		/// ContainerItems: seperated by comma, each as key|flag. A flag of "0" also adds all child books.
		/// ItemKeys: Seperated by comma.
		/// RightsFor: type of rights to print (USER, USERPROFILE, PROFILEUSERS, ...).
		/// bSelectAll -- indicates whether the selectALL button has been clicked.
		/// </summary>
		[WebMethod]
		public string PrintRights(string sToken, string sContainerItems, string sItemKeys, string sRightsFor, string sGroupBy, bool bSelectAll)
		{
			string sRet = string.Empty;
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return sRet;
				}
				// Collects the expanded container keys as a comma-separated list, which also
				// serves as the duplicate check for containers already added.
				string sNewContainerKeys = string.Empty;
				if (sContainerItems.Length > 0)
				{
					// Each comma entry is key|flag. An entry without a pipe contributes nothing,
					// and if sNewContainerKeys stays empty the raw sContainerItems is passed
					// through at the end.
					string[] arrContText = sContainerItems.Split(',');
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					System.Text.StringBuilder sbStrict = new System.Text.StringBuilder();
					if (arrContText.Length >= 1)
					{
						foreach (string s in arrContText)
						{
							string[] arrValues = s.Split('|');
							if (arrValues.Length > 1) // has container key and additional value to filter in strict mode
							{
                                // Item-profile groups arrive as ITEMPROFILES|<group>, the ITEM_KEY
                                // form built by GetAllItemProfiles; every other key is treated as
                                // a book container.
                                if (arrValues[0] != "ITEMPROFILES")
                                {
                                    if (arrValues[1] == "0")//include the child books.
                                    {
                                        // Wrapping both sides in commas makes this a whole-key
                                        // test, so a list holding B12 does not match key B1; a
                                        // container already collected, directly or as a child of
                                        // an earlier one, is skipped.
                                        if (!("," + sNewContainerKeys + ",").Contains("," + arrValues[0] + ","))
                                        {
                                            // Fetches the container's book tree as XML into sb
                                            // using the ReadFastStrict style.
                                            m_App.Item.GetBooksAsXML(arrValues[0], null, null, ref sb, Item.BooksXmlStyle.ReadFastStrict);
                                            string sNewXml = EvdaBex.DornenoGlobal.ConvertNullAndTrim(sb);
                                            // Adds a BOOKS root only when the returned XML lacks
                                            // one, so LoadXml gets a single root even when several
                                            // or no BOOK elements come back.
                                            if (!sNewXml.StartsWith("<BOOKS>"))
                                            {
                                                sbStrict.Append("<BOOKS>");
                                            }
                                            sbStrict.Append(sNewXml);
                                            if (!sNewXml.EndsWith("</BOOKS>"))
                                            {
                                                sbStrict.Append("</BOOKS>");
                                            }
                                            sNewXml = sbStrict.ToString();
                                            XmlDocument tmpDoc = new XmlDocument();
                                            tmpDoc.LoadXml(sNewXml);
                                            XmlNodeList lstBookNodes = tmpDoc.GetElementsByTagName("BOOK");
                                            int iBook = lstBookNodes.Count;
                                            // The container key goes in before its BOOK
                                            // descendants, so B1|0 with children C1 and C2 grows
                                            // the list by B1,C1,C2.
                                            EvdaBex.DornenoGlobal.AddStringToList(ref sNewContainerKeys, arrValues[0], ",");
                                            if (iBook > 0)
                                            {
                                                for (int i = 0; i < lstBookNodes.Count; i++)
                                                {
                                                    System.Xml.XmlNode tmpNode = lstBookNodes[i];
                                                    EvdaBex.DornenoGlobal.AddStringToList(ref sNewContainerKeys, EvdaBex.DornenoGlobal.GetAttributeValue(ref tmpNode, "ITEM_KEY"), ",");
                                                }
                                            }
                                        }
                                        // Fresh builders so the next container's XML is not added
                                        // onto this one's.
                                        sb = new StringBuilder();
                                        sbStrict = new StringBuilder();
                                    }
                                    else
                                    {
                                        // Any flag other than 0 keeps just the container itself,
                                        // without its child books.
                                        EvdaBex.DornenoGlobal.AddStringToList(ref sNewContainerKeys, arrValues[0], ",");
                                    }
                                }
                                // Itemprofiles
                                else
                                {
                                    // Reuses the web method, which checks the token again and,
                                    // since the key is not ALL, loads that group's profiles with
                                    // CHECKED set from bSelectAll; the first child element of each
                                    // returned row is taken as the key.
                                    string sItemPrfl = EvdaBex.DornenoGlobal.ConvertNullAndTrim(GetItemProfiles(sToken, arrValues[0] + "|" + arrValues[1],bSelectAll));
                                    XmlDocument tmpDoc = new XmlDocument();
                                    tmpDoc.LoadXml(sItemPrfl);
                                    XmlNodeList lstNode = tmpDoc.GetElementsByTagName("row");
                                    if (lstNode.Count > 0)
									{
										for (int i = 0; i < lstNode.Count; i++)
										{
											System.Xml.XmlNode tmpNode = lstNode[i];
											EvdaBex.DornenoGlobal.AddStringToList(ref sNewContainerKeys, tmpNode.FirstChild.InnerText, ",");
										}
									}
                                }
							}

						}
					}
				}
				// For PROFILEUSERS the selected profile keys are replaced by the users linked to
				// them, with pipes turned into commas to match the comma-separated item keys.
				if (string.Compare(sRightsFor, "PROFILEUSERS", true) == 0)
				{
					sItemKeys = EvdaBex.DornenoUserProfile.FindLinkedUsers(m_App, sItemKeys).Replace('|', ',');
				}
				DataTable dtitemKeys = new DataTable();
				// Select-all with no explicit keys fills in the ITEM_KEY of every row from the
				// user-name data set (USER) or the USERPROFILES list (USERPROFILE); any other
				// sRightsFor leaves the table empty and adds nothing.
				if (bSelectAll && sItemKeys.Length == 0)
				{
					//fetch all user or user profile keys and put them into the itemkeys string
					if (string.Compare(sRightsFor, "USER", true) == 0)
					{
                        DataSet dsUsers = m_App.Item.GetDataSetWithUserNames(false);
						if (dsUsers != null && dsUsers.Tables.Count >0)
						{
							dtitemKeys = dsUsers.Tables[0];
						}
					}
					else if (string.Compare(sRightsFor, "USERPROFILE", true) == 0)
					{
						dtitemKeys = GetItemProfiles("USERPROFILES");
					}

					for (int i = 0; i < dtitemKeys.Rows.Count; i++)
					{
						EvdaBex.DornenoGlobal.AddStringToList(ref sItemKeys, EvdaBex.DornenoGlobal.ConvertNullAndTrim(dtitemKeys.Rows[i]["ITEM_KEY"]), ",");
					}
				}
				
				// The result has four pipe-separated fields, containers|items|rightsFor|groupBy,
				// for example B1,C1,C2|U1,U2|USER| followed by sGroupBy.
				sRet = (sNewContainerKeys.Length == 0 ? sContainerItems : sNewContainerKeys) + "|" + sItemKeys + "|" + sRightsFor + "|" + sGroupBy;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			
			return sRet;
		}

		/// <summary>
		/// Builds the top-level book list by hand as XML: a cols header naming each column and its
		/// type, then one row per book type the user may control under ONDERHOUDMENU. Each array
		/// entry is resourceKey|key|profileKey|image, and the six slots match the six possible
		/// entries. iIndex ends at the last filled slot, or -1 when none is allowed, which gives an
		/// empty rows element. DSPITEM and LBCATALOG also need their feature enabled in config.
		/// </summary>
		private string GetAllBooks(bool bChecked)
		{
			string sRet = string.Empty;
			try
			{
				string[] sVals;
				int iIndex = -1;
				string[] sBooksArr = new string[6];
				if (m_App.User.MayControlAdminNode("ADDRESS", "ONDERHOUDMENU"))
					sBooksArr[++iIndex] = "MENU_APP_MANAGEMENT_BOOKS_ADDRESS" + "|" + "ADDRESS" + "|" + "ADDRESSDEF" + "|" + "ADDRESS";
				if (m_App.User.MayControlAdminNode("CONTACT", "ONDERHOUDMENU"))
					sBooksArr[++iIndex] = "MENU_APP_MANAGEMENT_BOOKS_CONTACT" + "|" + "CONTACT" + "|" + "CONTACTDEF" + "|" + "CONTACT";
				if (m_App.User.MayControlAdminNode("DOCUMENT", "ONDERHOUDMENU"))
					sBooksArr[++iIndex] = "MENU_APP_MANAGEMENT_BOOKS_DOCUMENT" + "|" + "DOCUMENT" + "|" + "DOCUMENTDEF" + "|" + "DOCUMENT";
				if (m_App.User.MayControlAdminNode("FOLDER", "ONDERHOUDMENU"))
					sBooksArr[++iIndex] = "MENU_APP_MANAGEMENT_BOOKS_FOLDER" + "|" + "FOLDER" + "|" + "FOLDERDEF" + "|" + "FOLDER";
				if (m_App.Config.DSPEnabled && m_App.User.MayControlAdminNode("DSPITEM", "ONDERHOUDMENU"))
					sBooksArr[++iIndex] = "MENU_APP_MANAGEMENT_BOOKS_DSPITEM" + "|" + "DSPITEM" + "|" + "DSPITEMDEF" + "|" + "DSPBOOKS";
				if (m_App.Config.LibraryEnabled && m_App.User.MayControlAdminNode("LBCATALOG", "ONDERHOUDMENU"))
					sBooksArr[++iIndex] = "MENU_APP_MANAGEMENT_BOOKS_LBCATALOG" + "|" + "LBCATALOG" + "|" + "LBCATALOGDEF" + "|" + "LBCATALOG";
				sRet = "<?xml version='1.0' encoding='utf-16'?>";
				sRet += "<ITEMS>";
				sRet += "<cols>" +
						"<col name='IT_SEQUENCE' type='Int32' />" +
						"<col name='TEXT1' type='String' />" +
						"<col name='ITEM_KEY' type='String' />" +
						"<col name='ITEMTYPE_KEY' type='String' />" +
						"<col name='IT_PARENT_KEY' type='String' />" +
						"<col name='ITEMPROFILE_KEY2' type='String' />" +
						"<col name='ITEMTYPE_KEY2' type='String' />" +
						"<col name='BOL9' type='String' />"+
						"<col name='HASCHILDREN' type='Boolean' />" +
						"<col name='CHECKED' type='Boolean'/>"+
						"<col name='IMAGE' type='String'/>" +
				"</cols>";
				sRet += "<rows>";
				for (int i = 0;i <= iIndex;i++)
				{
					// sVals[1] fills ITEM_KEY, ITEMTYPE_KEY2 and IT_PARENT_KEY alike, so each
					// top-level row's key is its own type name, for example DOCUMENT; TEXT1 is the
					// resource text for sVals[0].
					sVals = sBooksArr[i].Split('|');
					sRet += "<row>";
					sRet += "<TEXT1>" + Dorneno.QuanoBex.Resources.LoadString(sVals[0]) + "</TEXT1>";
					sRet += "<ITEM_KEY>" + sVals[1] + "</ITEM_KEY>";
					sRet += "<ITEMTYPE_KEY2>" + sVals[1] + "</ITEMTYPE_KEY2>";
					sRet += "<IT_PARENT_KEY>" + sVals[1] + "</IT_PARENT_KEY>";
					sRet += "<ITEMPROFILE_KEY2>" + sVals[2] + "</ITEMPROFILE_KEY2>";
					sRet += "<IMAGE>" + sVals[3] + "</IMAGE>";
					sRet += "<ITEMTYPE_KEY>CONTAINER</ITEMTYPE_KEY>";
					// Every row is marked as a CONTAINER with children, BOL9 is sent as null, and
					// CHECKED carries 1 or 0 from bChecked.
					sRet += "<BOL9 isnull='1' />";
					sRet += "<HASCHILDREN>1</HASCHILDREN>";
					sRet += "<CHECKED isnull='1'>" + (bChecked ? 1 : 0).ToString() + "</CHECKED>";//for filtering purpose
					sRet += "</row>";
				}
				sRet += "</rows>";
				sRet += "</ITEMS>";
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		    
            return sRet;
		}

		/// <summary>
		/// Public but not marked as a WebMethod, so it is reached through GetItemProfiles after
		/// authorization. It uses the same hand-built layout as GetAllBooks for item-profile
		/// groups: up to seven entries in an eight-slot array, gated by MayControlAdminNode under
		/// _ITEMPROFILES and, for DSPITEM and LBCATALOG, also by config. ITEM_KEY and IT_PARENT_KEY
		/// are ITEMPROFILES|&lt;group&gt;, for example ITEMPROFILES|DOCUMENT. GetItemProfiles
		/// accepts that value as a list name, and PrintRights splits it on its pipe.
		/// </summary>
		public string GetAllItemProfiles(bool bChecked)
		{
			string sRet = string.Empty;
			try
			{
				string[] sVals;
				int iIndex = -1;
				string[] sItemProfilesArr = new string[8];
                if (m_App.User.MayControlAdminNode("_DEFPROFILES", "_ITEMPROFILES"))
					sItemProfilesArr[++iIndex] = "MENU_APP_MANAGEMENT_DEFAULTPROFILES" + "|" + "ITEMPROFILES" + "|" + "DEFAULT";
				if (m_App.User.MayControlAdminNode("ADDRESSPROFILE", "_ITEMPROFILES"))
					sItemProfilesArr[++iIndex] = "MENU_APP_MANAGEMENT_ITEMPROFILES_ADDRESS" + "|" + "ITEMPROFILES" + "|" + "ADDRESS";
				if (m_App.User.MayControlAdminNode("CONTACTPROFILE", "_ITEMPROFILES"))
					sItemProfilesArr[++iIndex] = "MENU_APP_MANAGEMENT_ITEMPROFILES_CONTACT" + "|" + "ITEMPROFILES" + "|" + "CONTACT";
				if (m_App.User.MayControlAdminNode("DOCUMENTPROFILE", "_ITEMPROFILES"))
					sItemProfilesArr[++iIndex] = "MENU_APP_MANAGEMENT_ITEMPROFILES_DOCUMENT" + "|" + "ITEMPROFILES" + "|" + "DOCUMENT";
				if (m_App.User.MayControlAdminNode("FOLDERPROFILE", "_ITEMPROFILES"))
					sItemProfilesArr[++iIndex] = "MENU_APP_MANAGEMENT_ITEMPROFILES_FOLDER" + "|" + "ITEMPROFILES" + "|" + "FOLDER";
				if (m_App.Config.DSPEnabled && m_App.User.MayControlAdminNode("DSPITEMPROFILE", "_ITEMPROFILES"))
					sItemProfilesArr[++iIndex] = "MENU_APP_MANAGEMENT_ITEMPROFILES_DSPITEM" + "|" + "ITEMPROFILES" + "|" + "DSPITEM";
				if (m_App.Config.LibraryEnabled && m_App.User.MayControlAdminNode("LBCATALOGPROFILE", "_ITEMPROFILES"))
					sItemProfilesArr[++iIndex] = "MENU_APP_MANAGEMENT_ITEMPROFILES_LBCATALOG" + "|" + "ITEMPROFILES" + "|" + "LBCATALOG";
				sRet = "<?xml version='1.0' encoding='utf-16'?>";
				sRet += "<ITEMS>";
				sRet += "<cols>" +
						"<col name='PROFILE_NAME' type='String' />" +
						"<col name='ITEM_KEY' type='String' />" +
						"<col name='IT_PARENT_KEY' type='String' />" +
						"<col name='HASCHILDREN' type='Boolean' />" +
						"<col name='CHECKED' type='Boolean'/>" +
				"</cols>";
				sRet += "<rows>";
				for (int i = 0;i <= iIndex;i++)
				{
					sVals = sItemProfilesArr[i].Split('|');
					sRet += "<row>";
					sRet += "<PROFILE_NAME>" + Dorneno.QuanoBex.Resources.LoadString(sVals[0]) + "</PROFILE_NAME>";
					sRet += "<ITEM_KEY>" + sVals[1] + "|" + sVals[2] + "</ITEM_KEY>";
					sRet += "<IT_PARENT_KEY>" + sVals[1] + "|" + sVals[2] + "</IT_PARENT_KEY>";
					sRet += "<HASCHILDREN>1</HASCHILDREN>";
					sRet += "<CHECKED isnull='1'>" + (bChecked ? 1 : 0).ToString() + "</CHECKED>";//for filtering purpose
					sRet += "</row>";
				}
				sRet += "</rows>";
				sRet += "</ITEMS>";
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
            return sRet;
		}
	}
}
