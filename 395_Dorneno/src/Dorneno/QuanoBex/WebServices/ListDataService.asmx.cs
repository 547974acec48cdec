/*
 * An ASMX web service, also callable from client script, that lets a list control read and change
 * administrative list data, admin containers and saved list state. Each protected method first
 * passes the caller's token to InitAndAuthorizeApp, which fills the shared m_App field; the calls
 * that follow in that method then run against that m_App. Lists are built by a DornenoListProvider
 * that is chosen by the list type string, set up with sort, filter and container values, and then
 * queried. Results go back as XML strings made by QuanoBexGlobal.DataTableToXml, often packed into
 * two-element string arrays. Most methods trace exceptions and return null, an empty string, false
 * or nothing instead of a fault. SetAppStatusForBackToList saves the filter or container per menu
 * key and stack level, and GetListControlStatus reads it back and deletes it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

using System.Web.Services;

using System.Diagnostics;
using System.Collections.Generic;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// ScriptService lets client-side script call these web methods as well as SOAP clients.
    /// </summary>
    [WebService(Namespace = "http://www.vendor.example/QuanoBex/WebServices")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class ListDataService : System.Web.Services.WebService
    {
        /// <summary>
        /// Set through the ref argument in InitAndAuthorizeApp; it is only meaningful after that
        /// call returned true within the same request.
        /// </summary>
        private DornenoApp.App m_App;

        /// <summary>
        /// m_App stays unset until a web method passes the token check.
        /// </summary>
        public ListDataService() { }

        /// <summary>
        /// Performs no token check; the result depends only on the remote IP taken from the current
        /// HTTP context.
        /// </summary>
        [WebMethod]
        public string GetToken()
        {
            //Return the token associated with the given IP
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(this.Context));
        }

        /// <summary>
        /// m_App is passed by ref so QuanoBexGlobal can create or replace the app instance; the
        /// bool result gates every protected web method.
        /// </summary>
        private bool InitAndAuthorizeApp(string sToken)
        {
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, this.Context);
        }

        /// <summary>
        /// Returns the provider's admin container table as XML; null means the token was rejected
        /// and an empty string means an exception was traced.
        /// </summary>
        [WebMethod]
        public string GetAdminContainers(string sToken, string sListType)
        {
            try
            {
                //Check the token
                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }

                // sListType selects the concrete provider; GetListProfile and GetData pass the
                // same string form to this factory.
                DornenoListProvider ListProvider = DornenoListProvider.CreateListProvider(sListType, m_App);
                return QuanoBexGlobal.DataTableToXml(ListProvider.GetAdminContainers());
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return String.Empty;
        }

        /// <summary>
        /// Same flow as GetAdminContainers, but returns the provider's list profile table as XML.
        /// </summary>
        [WebMethod]
        public string GetListProfile(string sToken, string sListType)
        {
            try
            {
                //Check the token
                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }

                DornenoListProvider ListProvider = DornenoListProvider.CreateListProvider(sListType, m_App);
                return QuanoBexGlobal.DataTableToXml(ListProvider.GetListProfile());
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return String.Empty;
        }

        /// <summary>
        /// Needs no list type; sTableKey, iLevel and sLevelList go unchanged to DornenoTableValues,
        /// and the resulting table is returned as XML.
        /// </summary>
        [WebMethod]
        public string GetTableValues(string sToken, string sTableKey, int iLevel, string sLevelList)
        {
            try
            {
                //Check the token
                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }
                
                DornenoTableValues TableValues = new DornenoTableValues(m_App);
                return QuanoBexGlobal.DataTableToXml(TableValues.GetTableValues(sTableKey, iLevel, sLevelList));
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns a two-element array: the admin container key echoed back and the list data as
        /// XML; a rejected token or an exception gives null.
        /// </summary>
        [WebMethod]
        public string[] GetData(string sToken, string sListType, string sAdminContainer, string sFilter, string sSortColumn, string sSortDirection, string sChangesToBePreserved)
        {
            try
            {
                //Check the token
                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }

                // Sort, filter and container values go to the factory and are then set again on
                // the provider below, so the properties end up holding these values whatever the
                // factory does with them.
                DornenoListProvider ListProvider = DornenoListProvider.CreateListProvider(sListType, m_App, sSortColumn, sSortDirection, sFilter, sAdminContainer);
                // sChangesToBePreserved must not be null: its Length is read here and again below,
                // and a null would throw and make the method return null.
                if (sChangesToBePreserved.Length > 0) 
                {
                    ListProvider.ChangesToBePreserved = sChangesToBePreserved;
                }

                ListProvider.SortField = sSortColumn;
                // Only the exact uppercase string DESC sorts descending; desc, an empty string or
                // any other value sorts ascending.
                ListProvider.SortDescending = sSortDirection == "DESC";

                // An empty filter keeps whatever filter the provider already holds; a non-empty
                // one replaces it completely.
                if (sFilter.Length > 0)
                {
                    ListProvider.Filter.ClearFilter();
                    //sFilter comes in the following form: <root><FIELD FIELDNAME="EXTERNAL_REFERENCE">100</FIELD><FIELD FIELDNAME="SHORT_TITLE">hjkl</FIELD></root>
                    XmlDocument filter = DornenoGlobal.CreateXmlDocument(sFilter, true, true);
                    // A null document leaves the filter cleared, so the provider ends up with no
                    // filter fields.
                    if (filter != null)
                    {
                        foreach (XmlNode oField in filter.DocumentElement.ChildNodes)
                        {
                            // Each child element needs a FIELDNAME attribute, otherwise
                            // GetNamedItem returns null and the access throws. For example, <FIELD
                            // FIELDNAME="STATUS">final</FIELD> adds the filter STATUS = final.
                            ListProvider.Filter.AddFilter(oField.Attributes.GetNamedItem("FIELDNAME").Value, oField.InnerText);
                        }
                    }
                }

                ListProvider.AdminContainer = sAdminContainer;

                // A list type may carry a second part after a pipe. ITEMPROFILES|X gives the
                // itemType X, while a plain type gives an empty itemType.
                string[] saItems = sListType.Split('|');

                string itemType = string.Empty;
                if (saItems.Length > 1)
                {
                    itemType = saItems[1];
                }

                // The shared-case-type check runs even for an empty itemType.
                ListProvider.IsZTCSharedCasetypeProfile = IsSharedCaseTypeProfile(itemType);

                DataTable oDataTable = ListProvider.GetData();

                // The extra columns are added only on a first load, when no preserved changes were
                // sent; otherwise the table goes back as the provider built it.
                if (oDataTable != null && sChangesToBePreserved.Length == 0)
                {
                    DataColumn rowStateCol = new DataColumn("ROWSTATE", System.Type.GetType("System.Int32"));
                    // Adding a column with a default value fills ROWSTATE with 0 in every row that
                    // already exists.
                    rowStateCol.DefaultValue = 0;
                    oDataTable.Columns.Add(rowStateCol);
                    //SIR 124327 - Add column for the new datagrid
                    if (string.Compare(itemType, "PROCESSOUTCOMETABLE", true) == 0)
                    {
                        // The item type test ignores case; each row of such a table gets LOCKED
                        // set to the string 1.
                        DataColumn oLockedTable = new DataColumn("LOCKED", System.Type.GetType("System.String"));
                        oLockedTable.DefaultValue = "1";
                        oDataTable.Columns.Add(oLockedTable);
                    }                        
                }

                // oDataTable may be null at this point and is handed to DataTableToXml as it is.
                string[] saReturnContainerAndData = { sAdminContainer, QuanoBexGlobal.DataTableToXml(oDataTable) };
                return saReturnContainerAndData;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return null;
        }

		/// <summary>
		/// Loads sItemProfileKey as a document-and-folder profile. Returns true only when the
		/// profile's item type is exactly FOLDER and at least one linked container resolves to a
		/// container flagged ZTCSharedCaseType.
		/// </summary>
		private bool IsSharedCaseTypeProfile(string sItemProfileKey)
		{
			bool bIsSharedCaseTypeProfile = false;
			DornenoProfile oProfile = new DornenoProfile(m_App, sItemProfileKey, DornenoProfile.ProfileType.DOCUMENTANDFOLDER);
			// The comparison is case-sensitive, so an item type of folder in lowercase gives
			// false.
			if (string.Compare(oProfile.ItemType, "FOLDER") == 0)
			{
				List<string> listContainers = oProfile.GetLinkedContainers();
				if (listContainers != null && listContainers.Count > 0)
				{
					// Stops at the first flagged container; keys that resolve to null are skipped.
					for (int i = 0; i < listContainers.Count; i++)
					{
						// Each key is null-converted and trimmed before the lookup.
						IGaltaNia iContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(listContainers[i]), m_App);
						if (iContainer != null)
						{
							// A second object is built from the resolved ItemKey to read the
							// ZTCSharedCaseType flag.
							GaltaNiaContainer oContainer = new GaltaNiaContainer(iContainer.ItemKey, m_App);
							if (oContainer.ZTCSharedCaseType)
							{
								bIsSharedCaseTypeProfile = true;
								break;
							}
						}
					}
				}
			}
			return bIsSharedCaseTypeProfile;
		}
        /// <summary>
        /// Returns nothing to the caller, so a rejected token or a traced exception cannot be told
        /// apart from a normal return.
        /// </summary>
        [WebMethod]
        public void DeleteData(string sToken, string sListType, string sItemKey)
        {
            try
            {
                //Check the token
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return;
                }

                DornenoListProvider ListProvider = DornenoListProvider.CreateListProvider(sListType, m_App, "", "", "", "");

            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// For every key in sItems, maps sListType to the kind string that AddNonItemToContainer
        /// receives. The first matching branch wins, and any unmatched type is added as ITEM.
        /// </summary>
        [WebMethod]
        public void AddItemsToAdminContainer(string sToken, string sAdminContainer, string sItems, string sListType)
        {
            try
            {
                //Check the token
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return;
                }

                GaltaNiaAdminContainer adminContainer = new GaltaNiaAdminContainer(sAdminContainer, m_App);
                //sItems comes in the following form: <root><ITEM key="E62E8B3B-8291-42C1-ABF8-0E2EBE96DB26" /><ITEM key="30276EE1-F50B-42B0-B155-79F01D562927" /></root>
                XmlDocument items = DornenoGlobal.CreateXmlDocument(sItems, true, true);
                // A null document is traced and ends the call before anything is added.
                if (items == null)
                {
                    Trace.WriteLine("AddItemsToAdminContainer:XML is null.");
                    return;
                }

                foreach (XmlNode oItem in items.DocumentElement.ChildNodes)
                {
                    // Each child element needs a key attribute; a missing one throws, which stops
                    // the loop so the later items are not added.
                    string sKey = DornenoGlobal.ConvertNullAndTrim(oItem.Attributes.GetNamedItem("key").Value);

                    // USERPROFILES must match exactly and with the same case, while the later
                    // branches test only a prefix: CATCHWORDS matches CATCHWORD and FORMULAS
                    // matches FORMULA. ITEMPROFILES without the pipe falls through to ITEM.
                    if (string.Compare(sListType, "USERPROFILES") == 0)
                    {
                        adminContainer.AddNonItemToContainer(sKey, "USERPROFILE");
                    }
                    else if (sListType.StartsWith("ITEMPROFILES|"))
                    {
                        adminContainer.AddNonItemToContainer(sKey, "ITEMPROFILE");
                    }
                    else if (sListType.StartsWith("CATCHWORD"))
                    {
                        adminContainer.AddNonItemToContainer(sKey, "CATCHWORD");
                    }
                    else if (sListType.StartsWith("FORMULA"))
                    {
                        adminContainer.AddNonItemToContainer(sKey, "FORMULA");
                    }
                    else if (sListType.StartsWith("ENTITYDEFINITION"))
                    {
                        adminContainer.AddNonItemToContainer(sKey, "ENTITYDEFINITION");
                    }
                    else if (sListType.StartsWith("EVENTSUBSCRIPTION"))
                    {
                        adminContainer.AddNonItemToContainer(sKey, "EVENTSUBSCRIPTION");
                    }
                    else if (sListType.StartsWith("EDISUBSCRIPTION"))
                    {
                        adminContainer.AddNonItemToContainer(sKey, "EDISUBSCRIPTION");
                    }
                    else if (sListType.StartsWith("SYSTEMCONFIGURATION"))
                    {
                        // System configuration lists store their entries under the kind
                        // CONNECTSYSTEMS.
                        adminContainer.AddNonItemToContainer(sKey, "CONNECTSYSTEMS");
                    }
                    else
                    {
                        adminContainer.AddNonItemToContainer(sKey, "ITEM");
                    }
                }

            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Wraps the creation in an audit transaction. If CreateAdminContainer throws, the commit
        /// is skipped and false is returned; if only the commit throws, the value already set in
        /// bRetVal is returned.
        /// </summary>
        [WebMethod]
        public bool CreateAdminContainer(string sToken, string sListType, string sAdminContainerName)
        {
            bool bRetVal = false;
            try
            {
                //Check the token
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return bRetVal;
                }

                // The audit transaction is opened under the fixed key NEWADMINCONTAINER rather
                // than a container key.
                m_App.Audit.Data.StartAuditTransaction("NEWADMINCONTAINER", "ITEM");
                QuanoBexContainer adminContainer = new QuanoBexContainer(m_App);
                // The prefix test is case-sensitive. Disposal lists store a value in NUM1:
                // DISPOSALLIST|DESTROYED stores 100, DISPOSALLIST|TEMPLATE stores 0 and other
                // disposal lists store 50.
                if (sListType.StartsWith("DISPOSALLIST|"))
                {
                    // An AdminContainer of type DISPOSALLIST has the 'Number 1' field filled with the
                    // 'min. dispposition level'.
                    string numberField = "NUM1"; // name of the field 'Number 1'
                    string values = GetValues(sListType);

                    bRetVal = adminContainer.CreateAdminContainer(sListType, sAdminContainerName, numberField, values);
                }
                else
                {
                    bRetVal = adminContainer.CreateAdminContainer(sListType, sAdminContainerName);
                }
                // Reached only when creation did not throw; the commit happens even when
                // CreateAdminContainer returned false.
                m_App.Audit.Data.CommitAuditTransaction();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return bRetVal;
        }
        /// <summary>
        /// If StartAuditTransaction throws, the exception is traced and the delete never runs; the
        /// caller gets no result in either case.
        /// </summary>
        [WebMethod]
        public void DeleteAdminContainer(string sToken, string sAdminContainerKey)
        {
            try
            {
                //Check the token
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return;
                }

                //try to add the AuditEntry to see if the Delete operation
                //is allowed.
                m_App.Audit.Data.StartAuditTransaction(sAdminContainerKey, "ITEM");
                QuanoBexContainer adminContainer = new QuanoBexContainer(m_App);
                adminContainer.DeleteAdminContainer(sAdminContainerKey);
                // The commit follows the delete, so a delete that throws leaves the transaction
                // uncommitted.
                m_App.Audit.Data.CommitAuditTransaction();

            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }
        /// <summary>
        /// Returns the rename result. A rejected token, or an exception thrown before the rename
        /// returns, gives false.
        /// </summary>
        [WebMethod]
        public bool RenameAdminContainer(string sToken, string sAdminContainerKey, string sAdminContainerName)
        {
            bool bRetVal = false; 
            try
            {
                //Check the token
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return false;
                }

                m_App.Audit.Data.StartAuditTransaction(sAdminContainerKey, "ITEM");
                QuanoBexContainer adminContainer = new QuanoBexContainer(m_App);
                bRetVal = adminContainer.RenameAdminContainer(sAdminContainerKey, sAdminContainerName);
                m_App.Audit.Data.CommitAuditTransaction();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Sets up sort and filter the same way as GetData, without preserved changes or extra
        /// columns. Unlike GetData, slot 0 holds the item data XML and slot 1 the admin container
        /// XML.
        /// </summary>
        [WebMethod]
        public string[] GetItemDataAndAdminContainers(string sToken, string sListType, string sAdminContainer, string sFilter, string sSortColumn, string sSortDirection)
        {
            try
            {
                //Check the token
                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }

                DornenoListProvider ListProvider = DornenoListProvider.CreateListProvider(sListType, m_App, sSortColumn, sSortDirection, sFilter, sAdminContainer);

                ListProvider.SortField = sSortColumn;
                ListProvider.SortDescending = sSortDirection == "DESC";

                if (sFilter.Length > 0)
                {
                    ListProvider.Filter.ClearFilter();
                    XmlDocument filter = DornenoGlobal.CreateXmlDocument(sFilter, true, true);
                    if (filter != null)
                    {
                        foreach (XmlNode oField in filter.DocumentElement.ChildNodes)
                        {
                            ListProvider.Filter.AddFilter(oField.Attributes.GetNamedItem("FIELDNAME").Value, oField.InnerText);
                        }
                    }
                }

                ListProvider.AdminContainer = sAdminContainer;

                // Both tables come from the same provider, read after the sort, filter and
                // container settings were applied.
                DataTable oItems = ListProvider.GetData();
                DataTable oAdminContainers = ListProvider.GetAdminContainers();

                string[] saItemsAndAdminContainers = { QuanoBexGlobal.DataTableToXml(oItems), QuanoBexGlobal.DataTableToXml(oAdminContainers) };
                return saItemsAndAdminContainers;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return null;
        }

        /// <summary>
        /// Reads the saved status for a menu and stack level and removes it, so a second call
        /// returns an empty pair. Slot 0 names the kind of state (CONTAINER, TREE or FILTER) and
        /// slot 1 carries its value; both stay null when nothing was saved or the token is
        /// rejected.
        /// </summary>
        [WebMethod]
        public string[] GetListControlStatus(string sToken, string sMenuKey, int iStackLevel)
        {
            DataTable dtSessionVariables = new DataTable();
            string[] arSessionHandling = new string[2];
            try
            {
                //Check the token
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    // Returns the two-element array with null entries, not null itself.
                    return arSessionHandling;
                }

                dtSessionVariables = m_App.User.GetAppStatusAsTable(sMenuKey, iStackLevel);

                if (dtSessionVariables.Rows.Count > 0)
                {
                    // Rows are deleted before they are interpreted; dtSessionVariables still holds
                    // them, but an exception below loses the saved state.
                    m_App.User.DeleteAppStatus(sMenuKey, iStackLevel);
                    //Extract the session variables 
                    string sSessionVariable = DornenoGlobal.ConvertNullAndTrim(dtSessionVariables.Rows[0]["SESSION_VARIABLE"]);
                    // Only the first row's variable decides the kind, so a container or tree row
                    // hides any other rows stored with it.
                    switch (sSessionVariable)
                    {
                        case "ADM_LIST_CONTAINER":
                            arSessionHandling[0] = "CONTAINER";
                            arSessionHandling[1] = DornenoGlobal.ConvertNullAndTrim(dtSessionVariables.Rows[0]["SESSION_VALUE"]);
                            break;
                        case "ADM_TREE_EXPANDED":
                            arSessionHandling[0] = "TREE";
                            break;
                        // Any other variable is taken as filter state, and every row, not only the
                        // first, becomes a FIELD element.
                        default:
                            arSessionHandling[0] = "FILTER";
                            
                            //<root><FIELD FIELDNAME="STATUS" NAME="Status type">final</FIELD></root> 
                            XmlDocument doc = new XmlDocument();
                            XmlElement root = doc.CreateElement("root");

                            for (int i = 0; i < dtSessionVariables.Rows.Count; i++)
                            {
                                string sName = DornenoGlobal.ConvertNullAndTrim(dtSessionVariables.Rows[i]["SESSION_VARIABLE"]);
                                string sSessionValue = DornenoGlobal.ConvertNullAndTrim(dtSessionVariables.Rows[i]["SESSION_VALUE"]);
                                // Values saved by SetAppStatusForBackToList look like value|label.
                                // For example, final|Status type gives the text final and the NAME
                                // Status type, while a value with no pipe or several pipes is kept
                                // whole and gets no NAME.
                                string[] saValue = sSessionValue.Split('|');

                                XmlElement field = doc.CreateElement("FIELD");
                                if (saValue.Length == 2)
                                {
                                    sSessionValue = saValue[0];
                                    field.SetAttribute("NAME", saValue[1]);
                                }

                                field.InnerText = sSessionValue;

                                // Strips the prefix added by SetAppStatusForBackToList, so
                                // ADM_LIST_FILTER_STATUS becomes the FIELDNAME STATUS.
                                field.SetAttribute("FIELDNAME", sName.Replace("ADM_LIST_FILTER_", ""));
                                root.AppendChild(field);
                            }

                            doc.AppendChild(root);

                            // The result has the root/FIELD shape that GetData accepts as sFilter,
                            // with NAME attributes added.
                            arSessionHandling[1] = doc.InnerXml;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return arSessionHandling;
        }

        /// <summary>
        /// Writes one variable as given, with no format checks; GetListControlStatus later reads
        /// such values back.
        /// </summary>
        [WebMethod]
        public void SetAppStatus(string sToken, string sMenuKey, int iStackLevel, string sSessionVariable, string sSessionValue)
        {
            try
            {
                //Check the token
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return;
                }

                m_App.User.SetAppStatus(sMenuKey, iStackLevel, sSessionVariable, sSessionValue);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Saves list state at stack level 0 only, in the format GetListControlStatus reads back;
        /// an unknown sFilterType saves nothing.
        /// </summary>
        [WebMethod]
        public void SetAppStatusForBackToList(string sToken, string sMenuKey, string sFilterType, string sValue)
        {
            //Set all session var's for the back to list button in overviews and admin services

            try
            {
                //Check the token
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return;
                }

                int iStackLevel = 0;
                string sSessionVariable = "";
                string sSessionValue = "";

                switch (sFilterType)
                {
                    case "FILTER":
                        XmlDocument filter = DornenoGlobal.CreateXmlDocument(sValue, true, true);
                        if (filter != null)
                        {
                            // Uses the XPath root/FIELD, so the document element must be named
                            // root; GetData instead accepts any document element.
                            foreach (XmlNode oField in filter.SelectNodes("root/FIELD"))
                            {
                                sSessionVariable = "";
                                string sFieldName = oField.Attributes.GetNamedItem("FIELDNAME").Value;
                                // FIELDNAME and NAME are both required; a missing one throws and
                                // stops saving the remaining fields.
                                string sFieldLabel = oField.Attributes.GetNamedItem("NAME").Value;
                                string sFieldValue = oField.InnerText;

                                sSessionVariable = "ADM_LIST_FILTER_" + sFieldName;
                                // For FIELDNAME STATUS, NAME Status type and text final, this
                                // stores ADM_LIST_FILTER_STATUS = final|Status type.
                                sSessionValue = sFieldValue + "|" + sFieldLabel;
                                
                                m_App.User.SetAppStatus(sMenuKey, iStackLevel, sSessionVariable, sSessionValue);
                            }
                        }
                        else
                            Trace.WriteLine("SetAppStatusForBackToList:XML is null.");
                        break;

                    // The value is saved as given under ADM_LIST_CONTAINER, which
                    // GetListControlStatus returns as a CONTAINER entry.
                    case "CONTAINER":
                        sSessionVariable = "ADM_LIST_CONTAINER";
                        sSessionValue = sValue;
                        m_App.User.SetAppStatus(sMenuKey, iStackLevel, sSessionVariable, sSessionValue);

                        break;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Chooses a form service by the exact, case-sensitive item type and passes the same token
        /// on to it. An unknown type returns an empty string.
        /// </summary>
        [WebMethod]
        public string NewItem(string sToken, string sItemType)
        {
            string sReturnVal = String.Empty;

            try
            {
                //Check the token
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return sReturnVal;
                }

                switch (sItemType)
                {
                    case "USERS":
                        UserFormService oUserFormService = new UserFormService();
                        sReturnVal = oUserFormService.NewUser(sToken);
                        break;
                    case "USERPROFILES":
                        UserProfileService oProfileService = new UserProfileService();
                        sReturnVal = oProfileService.NewUserProfile(sToken);
                        break;
                    case "FORMULAS":
                        FormulaFormService oFormulaFormService = new FormulaFormService();
                        sReturnVal = oFormulaFormService.NewFormula(sToken);
                        break;
                    case "TEMPLATES":
                        TemplateFormService oTemplateFormService = new TemplateFormService();
                        sReturnVal = oTemplateFormService.NewTemplate(sToken);
                        break;
                case "TEMPLATEBLOCKS":
                    TemplateBlockFormService oTemplateBlockFormService = new TemplateBlockFormService();
                    sReturnVal = oTemplateBlockFormService.NewTemplateBlock(sToken);
                    break;
                case "TABLES":
                        TableFormService oTableFormService = new TableFormService();
                        sReturnVal = oTableFormService.NewTable(sToken);
                        break;
                    case "CATCHWORD":
                        CatchwordFormService oCatchWordFormService = new CatchwordFormService();
                        break;
                    case "USERROLES":
                        UserRolesFormService oUserRoleFormService = new UserRolesFormService();
                        sReturnVal = oUserRoleFormService.NewUserRole(sToken);
                        break;
                    case "MAILBOXES":
                        MailboxFormService oMailboxFormService = new MailboxFormService();
                        sReturnVal = oMailboxFormService.NewMailbox(sToken);
                        break;
                    case "EXCELOVERVIEWS":
                        ExcelOverviewFormService oExcelOverviewFormService = new ExcelOverviewFormService();
                        sReturnVal = oExcelOverviewFormService.NewExcelOverview(sToken);
                        break;
                    //SIR 110645
                    case "CHECKLIST":
                        ChecklistFormService oChecklistFormService = new ChecklistFormService();
                        sReturnVal = oChecklistFormService.NewChecklist(sToken);
                        break;

                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return sReturnVal;
        }

        /// <summary>
        /// All arguments go unchanged to OverviewFormService.NewReport. An empty string results
        /// from a rejected token, an exception, or an empty result from NewReport.
        /// </summary>
        [WebMethod]
        public string NewReportItem(string sToken, string sReportType, string sReportName, int iReportLayout)
        {
            string sReturnVal = String.Empty;

            try
            {
                //Check the token
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return sReturnVal;
                }

                OverviewFormService oOverviewFormService = new OverviewFormService();
                sReturnVal = oOverviewFormService.NewReport(sToken, sReportType, sReportName, iReportLayout);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return sReturnVal;
        }

        /// <summary>
        /// Returns singular and plural display names for a list type, falling back to generic item
        /// names and then to Object and Objects.
        /// </summary>
        [WebMethod]
        public string[] GetListItemDornenoString(string sToken, string sListType)
        {
            string[] sReturnVal = { string.Empty, string.Empty };
            string sDornenoString = string.Empty;
            DornenoString oDornenoString = null;
            try
            {
                //Check the token
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return sReturnVal;
                }
                // Item profile types carry a suffix after the pipe; the suffix is dropped so all
                // of them share one label.
                if (sListType.ToUpper().StartsWith("ITEMPROFILES|"))
                {
                    sListType = "ITEMPROFILES";
                }

                // The match ignores case. An unmatched type leaves sDornenoString empty, and any
                // empty text that results falls through to the fallbacks below.
                switch (sListType.ToUpper())
                {
                    case "OVERVIEWS":
                        sDornenoString = "STR_REPORT";
                        break;
                    case "USERS":
                        sDornenoString = "STR_USERINFO";
                        break;
                    case "USERPROFILES":
                        sDornenoString = "STR_USERPROFILE";
                        break;
                    case "ADMINISTRATORLEVELS":
                        sDornenoString = "STR_ADMINLEVEL";
                        break;
                    case "ITEMPROFILES":
                        sDornenoString = "STR_ITEMPROFILE";
                        break;

                    case "FORMULAS":
                        sDornenoString = "STR_FORMUAL";
                        break;
                    case "CATCHWORDS":
                        sDornenoString = "STR_CATCHWORD";
                        break;
                    case "TEMPLATES":
                        sDornenoString = "STR_TEMPLATE";
                        break;
                    case "TEMPLATEBLOCKS":
                        sDornenoString = "STR_TEMPLATEBLOCK";
                        break;
                    case "USERROLES":
                        sDornenoString = "STR_USERROLE";
                        break;
                    case "WORKFLOWS":
                        sDornenoString = "STR_WORKFLOW";
                        break;
                }

                oDornenoString = new DornenoString(m_App, sDornenoString);
                // Ampersands are removed from both texts.
                sReturnVal[0] = oDornenoString.ToString("SINGULAR").Replace("&", String.Empty);
                sReturnVal[1] = oDornenoString.ToString("PLURAL").Replace("&", String.Empty);

            }
            catch (Exception e)
            {
                // The fallbacks below still run after a traced exception, so a failure here still
                // gives names.
                Trace.Write(e);
            }

            // Fallbacks apply per slot, so a missing plural alone is replaced without changing the
            // singular.
            if (sReturnVal[0].Length == 0)
            {
                sReturnVal[0] = Resources.LoadString("STR_ITEM_SINGULAR");
            }

            if (sReturnVal[1].Length == 0)
            {
                sReturnVal[1] = Resources.LoadString("STR_ITEM_PLURAL");
            }

            // Last resort when the resource lookup also gave empty text.
            if (sReturnVal[0].Length == 0)
            {
                sReturnVal[0] = "Object";
            }

            if (sReturnVal[1].Length == 0)
            {
                sReturnVal[1] = "Objects";
            }

            return sReturnVal;
        }

        /// <summary>
        /// The token check sits outside the try, so an exception from it reaches the caller. A
        /// failed configuration read falls back to 100, and a rejected token gives an empty string.
        /// </summary>
        [WebMethod]
        public string GetQuanoBexMaxListLength(string sToken)
        {
            if (!this.InitAndAuthorizeApp(sToken))
            {
                return string.Empty;
            }

            int iMaxListLength = 100;
            try
            {
                iMaxListLength = m_App.Config.QuanoBexMaxListLength;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return iMaxListLength.ToString();
        }

        /// <summary>
        /// Performs no token check itself; the token goes straight to TemplateFormService with an
        /// empty second argument.
        /// </summary>
        [WebMethod(Description = "Initialize Template Editor in order to load it via DDC.")]
        public bool InitTemplateEditor(string sToken)
        {
            TemplateFormService oTemplateFormService = new TemplateFormService();
            return oTemplateFormService.InitTemplateEditor(sToken, string.Empty);
        }

        /// <summary>
        /// True for any item whose type is not exactly WORKFLOW; a workflow is accessible only
        /// while its BOL2 field converts to false. A rejected token gives false, and there is no
        /// try, so exceptions reach the caller.
        /// </summary>
        [WebMethod(Description = "Returns true if the item is alowed to be shown.")]
        public bool IsItemAccessible(string sToken, string sItemKey)
        {
            if (!this.InitAndAuthorizeApp(sToken)) return false;
            return ((string.Compare(m_App.Item.GetItemType(sItemKey), "WORKFLOW") != 0) 
                    ||
                    !DornenoGlobal.ConvertNullToBool(m_App.Item.QueryField("BOL2", sItemKey))
                   );   
        }

        /// <summary>
        /// Maps a disposal list type, ignoring case, to the NUM1 value that CreateAdminContainer
        /// stores. Every branch overwrites the empty start value, so the result is always 0, 100 or
        /// 50.
        /// </summary>
        private string GetValues(string sListType)
        {
            string sValues = string.Empty; // default is no record can be modified and the button childs will be disabled
            if (string.Compare("DISPOSALLIST|TEMPLATE", sListType, true) == 0)
            {
                sValues = "0"; // Only this record can be modified and the button childs will be disabled
            }
            else if (string.Compare("DISPOSALLIST|DESTROYED", sListType, true) == 0)
            {
                sValues = "100"; // All record can be modified and the button childs will be enabled
            }
            else
            {
                sValues = "50"; // All records with 0 and 50 will enable the childs
            }
            return sValues;
        }
    }
}
