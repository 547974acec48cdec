/*
 * Script-callable ASMX web service for administering entity definitions: it lists entity types,
 * gathers the data for a creation form, and creates, copies, updates and deletes definitions.
 * Every public method except GetToken first calls InitAndAuthorizeApp with the caller's token,
 * which fills the shared m_App field that all later calls read; if that fails the method returns
 * an empty string, null or false. Copy and create run inside an audit transaction that is started,
 * given the new definition key, and committed. Each method catches exceptions, writes them to
 * Trace and returns its default result. Changing the book key and deleting are refused while EDI
 * subscriptions reference the definition.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Diagnostics;

using Dorneno.DornenoApp;
using VelviVia.Mapping;
using System.Xml;
using System.Data;
using VelviVia.EDI.Subscription;
using VelviVia.Events.Subscription;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;


namespace Dorneno.QuanoBex.WebServices
{
    // The site's pages of these names (global namespace) hide the classes.
    using EntityDefinition = VelviVia.Mapping.EntityDefinition;
    using EDISubscription = VelviVia.EDI.Subscription.EDISubscription;
    /// <summary>
    /// EntityDefinitionService
    /// </summary>
    [WebService (Namespace = "http://www.admin-services.example/QuanoBex/WebServices/")]
    [WebServiceBinding (ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class EntityDefinitionService : System.Web.Services.WebService
    {
        #region member variables

        // object
        private App m_App;

        #endregion

        #region construction/destruction

        // construction
        public EntityDefinitionService()
        {
        }

        #endregion

        #region web callable functions

        /// <summary>
        /// Get token for session.
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public string GetToken()
        {
            // Derives a token from the caller's remote IP address through QuanoBexGlobal; unlike
            // the other web methods it takes no token and does no authorization itself.
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // m_App is passed by ref so the helper can create or replace the app object; every
            // other member reads m_App, so this call must succeed before any of them run.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        /// <summary>
        /// Retrieve entity types
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public string GetEntityTypes(string sToken)
        {
            string s = string.Empty;

            try
            {
                // A failed authorization yields an empty string rather than an empty XML table.
                if (InitAndAuthorizeApp(sToken) == false)
                    return s;

                DataTable dt = (new EntityType(m_App)).GetEntityTypes();

                // Remove entities "FILE","MAILINGCODE"
                foreach (DataRow row in dt.Rows)
                {
                    // The comparison ignores case (third argument true), and ConvertNullAndTrim
                    // turns null keys into empty strings, so a row keyed "file" or "MailingCode"
                    // is also removed; Delete on a row in the Unchanged state only marks it
                    // Deleted, which lets the enumeration go on.
                    if ((string.Compare(DornenoGlobal.ConvertNullAndTrim(row["ENTITYTYPE_KEY"]), "FILE", true)== 0) ||
                        (string.Compare(DornenoGlobal.ConvertNullAndTrim(row["ENTITYTYPE_KEY"]), "MAILINGCODE", true) == 0))
                    {
                        row.Delete();
                    }
                }

                // AcceptChanges removes the rows marked Deleted, so they are left out of the XML
                // produced next.
                dt.AcceptChanges();
                s = QuanoBexGlobal.DataTableToXml(dt);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return s;
        }

        /// <summary>
        /// Get data need when creating a new EntityDefinition
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public string[] GetDataForNewEntityDefinition(string sToken)
        {
            // The result stays null on failed authorization, on an exception, or when there are no
            // connect systems.
            string[] s = null;

            try
            {
                if (InitAndAuthorizeApp(sToken) == false)
                    return null;

                DataTable connectsystems = (new ConnectSystem(m_App)).GetConnectSystems();


                // The array is built only when at least one connect system exists, so a null
                // result also covers the case of an empty system list.
                if ((connectsystems != null) && (connectsystems.Rows.Count > 0))
                {

                    // Fixed slot order: 0 admin containers, 1 entity types, 2 connect systems, 3
                    // all entity definitions, 4 the MARK column size as text.
                    s = new string[5];
                    ListDataService ds = new ListDataService();

                    s[0] = ds.GetAdminContainers(sToken, "ENTITYDEFINITION");
                    // GetEntityTypes runs InitAndAuthorizeApp again with the same token and
                    // applies its FILE and MAILINGCODE filtering to this slot too.
                    s[1] = GetEntityTypes(sToken);
                    s[2] = QuanoBexGlobal.DataTableToXml(connectsystems);
                    s[3] = QuanoBexGlobal.DataTableToXml(GetEntityDefinitions());

                    int nColSize = m_App.DataConn.GetColumnSizeInDatabase("ENTITYDEFINITION", "MARK");

                    // A size of -1 from the database falls back to "80"; a size of 255 is returned
                    // as "255".
                    s[4] = (nColSize == -1) ? "80" : DornenoGlobal.ConvertNullAndTrim(nColSize);

                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return s;
        }

        // Retrieve all entity definitions.
        private DataTable GetEntityDefinitions()
        {
            // Returns null when the query throws; the exception is traced and not passed on to the
            // caller.
            DataTable dt = null;

            try
            {
                dt = (new EntityDefinition(m_App)).GetEntityDefinitions();
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dt;
        }

        [WebMethod]
        public string CopyEntityDefinition(string sToken, string sSaveXml)
        {
            // Stays empty on failed authorization, an empty or unparseable payload, or a failed
            // copy.
            string newEDkey = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken) == false)
                    return string.Empty;

                if (!string.IsNullOrEmpty(sSaveXml))
                {
                    XmlDocument xd = DornenoGlobal.CreateXmlDocument(sSaveXml, true, true);
                    if (xd == null)
                    {
                        Trace.WriteLine("CopyEntityDefinition:XML is null.");
                        return string.Empty;
                    }

                    // The audit transaction begins before the copy and is committed further down
                    // whether or not Copy succeeds.
                    m_App.Audit.Data.StartAuditTransaction("COPYENTITYTDEFINITION", "ENTITYDEFINITION");

                    // The element name is looked up exactly as written here, so the posted XML
                    // must use this spelling.
                    string copyEDKey = DornenoGlobal.GetXmlNodeValue(xd, "//SELECTEDENTITYDEFINTIONKEY");
                    EntityDefinition ed = new EntityDefinition(m_App, copyEDKey, true);

                    // After a successful Copy, ed.EntityDefinitionKey holds the key of the new
                    // copy, which is then added to the admin container named by the ADMINCONTAINER
                    // element.
                    if (ed.Copy())
                    {
                        newEDkey = ed.EntityDefinitionKey;

                        GaltaNiaAdminContainer dac = new GaltaNiaAdminContainer(DornenoGlobal.GetXmlNodeValue(xd, "//ADMINCONTAINER"), m_App);
                        dac.AddNonItemToContainer(newEDkey, "ENTITYDEFINITION");
                    }



                    // When the copy failed, the audit item key is the empty string.
                    m_App.Audit.Data.SetTransactionItemKey(newEDkey);
                    m_App.Audit.Data.CommitAuditTransaction();

                    return newEDkey;
                }


            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return newEDkey;
        }

        [WebMethod]
        public string NewEntityDefinition(string sToken, string sSaveXml)
        {
            string s = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken) == false)
                    return string.Empty;

                if (!string.IsNullOrEmpty(sSaveXml))
                {
                    XmlDocument xd = DornenoGlobal.CreateXmlDocument(sSaveXml, true, true);
                    if (xd == null)
                    {
                        Trace.WriteLine("NewEntityDefinition:XML is null.");
                        return string.Empty;
                    }

                    m_App.Audit.Data.StartAuditTransaction("NEWENTITYTDEFINITION", "ENTITYDEFINITION");

                    // Store entity definition.
                    EntityDefinition ed = new EntityDefinition(m_App);
                    // The new definition takes its entity type, connect system and mapping ID from
                    // the posted XML; the key is read back only after Insert succeeds.
                    ed.EntityTypeKey = DornenoGlobal.GetXmlNodeValue(xd, "//ENTITYTYPE");
                    ed.ConnectSystem.SystemKey = DornenoGlobal.GetXmlNodeValue(xd, "//SYSTEM_KEY");
                    ed.MappingDefinitionID = DornenoGlobal.GetXmlNodeValue(xd, "//MAPPINGID");
                    if (ed.Insert())
                    {
                        s = ed.EntityDefinitionKey;
                        GaltaNiaAdminContainer dac = new GaltaNiaAdminContainer(DornenoGlobal.GetXmlNodeValue(xd, "//ADMINCONTAINER"), m_App);
                        dac.AddNonItemToContainer(s, "ENTITYDEFINITION");
                    }

                    // The transaction is committed even when Insert failed, and the item key is
                    // then empty.
                    m_App.Audit.Data.SetTransactionItemKey(s);
                    m_App.Audit.Data.CommitAuditTransaction();

                    // Default admin level rights are applied after the commit, with the empty key
                    // as well if the insert failed.
                    m_App.ItemAdminLevel.SetDefaultAdminLevelRights(s);
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return s;
        }

        [WebMethod]
        public string SaveEntityDefinition(string sToken, string sSaveXml)
        {
            // Possible results: "true", "ED_BOOK_MODULE_EXISTS", "ED_COLLECTIONIDENTIFIER_EXISTS",
            // "ED_UPDATE_EDIEXISTS", or empty on failed authorization, bad input or an exception.
            string s = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken) == false)
                    return string.Empty;

                if (!string.IsNullOrEmpty(sSaveXml))
                {
                    XmlDocument xd = DornenoGlobal.CreateXmlDocument(sSaveXml, true, true);
                    // Unlike copy and create, a payload that does not parse silently leaves the
                    // result empty.
                    if (xd != null)
                    {
                        EntityDefinition ed = new EntityDefinition(m_App, DornenoGlobal.GetXmlNodeValue(xd, "//ENTITYDEFINITIONKEY"), false);
                        if (ed != null)
                        {
                            bool isUpdateAllowed = true;

                            string sBookKey = DornenoGlobal.GetXmlNodeValue(xd, "//BOOKKEY");
                            // The subscription check runs only when the posted book key differs
                            // from the stored one, compared with case; for example, stored "B1"
                            // and posted "B2" with one EDI subscription gives
                            // "ED_UPDATE_EDIEXISTS".
                            if (string.Compare(sBookKey, ed.DornenoBookKey) != 0)
                            {
                                isUpdateAllowed = !EDISubscriptionExists(ed.EntityDefinitionKey);
                            }

                            if (isUpdateAllowed == true)
                            {

                                ed.Description = DornenoGlobal.GetXmlNodeValue(xd, "//DESCRIPTION");
                                ed.MappingDefinitionID = DornenoGlobal.GetXmlNodeValue(xd, "//MAPPINGID");
                                ed.ConnectSystem.SystemKey = DornenoGlobal.GetXmlNodeValue(xd, "//SYSTEM_KEY");
                                ed.GaltaNiaType = DornenoGlobal.GetXmlNodeValue(xd, "//ITEMTYPE");
                                // The book key is trimmed before it is stored, but the comparison
                                // above used the untrimmed value, so a difference only in
                                // whitespace also triggers the subscription check.
                                ed.DornenoBookKey = DornenoGlobal.ConvertNullAndTrim(sBookKey);
                                ed.IdentifierField = DornenoGlobal.GetXmlNodeValue(xd, "//UNIQUEFIELD");
                                // The posted rights may still be overwritten by the CASETYPE rule
                                // below.
                                ed.Rights = DornenoGlobal.GetXmlNodeValue(xd, "//SYSTEM_RIGHTS");
                                // Is a Casetype being updated?
                                if (string.Compare(ed.EntityTypeKey, "CASETYPE", true) == 0)
                                {
                                    // Applies only when the key resolves to an IGaltaNiaContainer
                                    // whose BookProperties has the auxiliary-book bit set; the
                                    // posted rights are then replaced with "2R".
                                    if (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, m_App, "CONTAINER") is IGaltaNiaContainer oContainer)
                                        // No rights settings on auxiliary books.
                                        if ((oContainer.BookProperties & ItemSetAdmin.ITEM_ADMIN_AUXILIARYBOOK) == ItemSetAdmin.ITEM_ADMIN_AUXILIARYBOOK)
                                        {
                                            ed.Rights = "2R";
                                        }
                                }
                                ed.ExternalIdType = DornenoGlobal.GetXmlNodeValue(xd, "//EXTERNALIDTYPE");

                                if (ed.Update() == true)
                                    s = "true";
                                else
                                {
                                    // The update's failure reason is not reported, so it is
                                    // inferred from the book key alone: an empty key gives
                                    // ED_BOOK_MODULE_EXISTS, any other key
                                    // ED_COLLECTIONIDENTIFIER_EXISTS.
                                    if (ed.DornenoBookKey.Length < 1)
                                        s = "ED_BOOK_MODULE_EXISTS";
                                    else
                                        s = "ED_COLLECTIONIDENTIFIER_EXISTS";
                                }
                            }
                            else
                            {
                                s = "ED_UPDATE_EDIEXISTS";
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return s;
        }

        [WebMethod]
        public bool DeleteEntityDefinition(string sToken, string sEntityDefinitionKey)
        {
            bool b = false;

            try
            {
                if (InitAndAuthorizeApp(sToken) == false)
                    return false;

                // If EDISubscriptionExists hits an exception it returns false, so deletion goes
                // ahead; this path opens no audit transaction.
                if (!EDISubscriptionExists(sEntityDefinitionKey))
                {
                    EntityDefinition ed = new EntityDefinition(m_App, sEntityDefinitionKey, false);

                    b = ed.Delete(false);
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return b;
        }

        private bool EDISubscriptionExists(string sEntityDefinitionKey)
        {
            bool b = false;

            try
            {
                DataTable dt;
                // True only when a non-null table has at least one row; a null table or an
                // exception yields false.
                dt = (new EDISubscription(m_App)).GetEDISubscriptions(sEntityDefinitionKey);

                if (dt != null)
                    b = (dt.Rows.Count > 0);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return b;
        }

        #endregion
    }
}
