/*
 * An ASP.NET web service whose script-callable methods read, create, edit, name-check and delete
 * template block items. Each web method first authorizes the caller's token through
 * InitAndAuthorizeApp, which fills m_App; it then builds a template block item, gives it m_App and
 * a key, and acts on it. Deletes, saves and creations run between StartAuditTransaction and
 * CommitAuditTransaction on m_App's audit data. Exceptions go to Trace and turn into a default
 * result (false, an empty string or an array of nulls), so nothing is thrown back to the client.
 */
using System;
using System.Data;
using System.Xml;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Script.Services;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex.WebServices
{
    [WebService(Namespace = "http://admin.example/QuanoBex/WebServices")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class TemplateBlockFormService : System.Web.Services.WebService
    {
        /// <summary>
        /// Filled through the ref argument in InitAndAuthorizeApp; every web method except GetToken
        /// uses it only after that call succeeds.
        /// </summary>
        private Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Set by SaveTemplateBlockData before SaveTemplateBlockGeneralInfo writes into it, so the
        /// helper must not run before the item is created.
        /// </summary>
        private GaltaNiaTemplateBlock m_TemplateBlock;

        public TemplateBlockFormService()
        {
        }

        [WebMethod]
        public string GetToken()
        {
            // The token depends only on the caller's remote IP address as read from the request
            // context.
            return (QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context)));
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // A token containing '|' is split and only its first two pieces are passed, so "a|b|c"
            // gives "a" and "b"; a null token throws here and the caller's catch handles it.
            if (sToken.IndexOf("|") != -1)
            {
                string[] tokens = sToken.Split('|');
                return (QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, tokens[0], tokens[1], Context));
            }
            return (QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context));
        }

        /// <summary>
        /// Filters the app's comma-separated item field list, dropping fields that start with IT or
        /// BOL, contain DATE, or are MEMO, PROCESSED, STRING_KEY or BARCODE.
        /// </summary>
        private string[] GetItemFields()
        {
            string sItemFields = String.Empty;
            string sItemField;
            string[] sItemFieldArray;

            try
            {
                sItemFieldArray = m_App.Item.ItemFields.Split(',');
                for (int i = 0; i < sItemFieldArray.Length; i++)
                {
                    sItemField = sItemFieldArray[i].Trim();
                    // For "ITEM_KEY, MARK, START_DATE, MEMO, COLOR" only MARK and COLOR pass. A
                    // name shorter than three characters makes Substring throw, and the catch then
                    // returns null for the whole list.
                    if ((sItemField.Substring(0, 2) != "IT") && (sItemField.Substring(0, 3) != "BOL") &&
                        (sItemField.IndexOf("DATE") == -1) && ("|MEMO|PROCESSED|STRING_KEY|BARCODE|".IndexOf("|" + sItemField + "|") == -1))
                    {
                        sItemFields += (sItemFields.Length > 0 ? "," : "") + sItemField;
                    }
                }
                // If no field passes, the result is an array holding one empty string.
                return (sItemFields.Split(','));
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (null);
        }

        #region TemplateBlock
        [WebMethod]
        public object[] GetTemplateBlockGeneralInfo(string sToken, string sTemplateBlockItemKey)
        {
            // Slot 0 gets the item's table as XML and slot 1 its memo; when authorization fails or
            // an exception occurs, both slots stay null.
            object[] oReturnValue = new object[2];
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    GaltaNia.GaltaNia item = Dorneno.GaltaNia.GaltaNia.GetItemFromType("TEMPLATEBLOCK");
                    item.Application = m_App;
                    item.ItemKey = sTemplateBlockItemKey;
                    // The whole table containing the item's row is serialized, not only that row.
                    DataTable dataTable = item.ItemDataRow.Table; 
                    oReturnValue[0] = QuanoBexGlobal.DataTableToXml(dataTable);
                    oReturnValue[1] = item.Memo;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (oReturnValue);
        }

        [WebMethod]
        public bool DeleteTemplateBlock(string sToken, string sTemplateBlockKey)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The audit transaction is committed only after DeleteItem returns; if an
                    // exception occurs first, the commit is skipped and false is returned.
                    m_App.Audit.Data.StartAuditTransaction(sTemplateBlockKey, "ITEM");
                    GaltaNiaTemplateBlock oItem = new GaltaNiaTemplateBlock();
                    oItem.ItemKey = sTemplateBlockKey;
                    oItem.Application = m_App;
                    oItem.DeleteItem();
                    m_App.Audit.Data.CommitAuditTransaction((Dorneno.DornenoApp.AuditTransactionData)null);
                    return (true);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (false);
        }

        [WebMethod]
        public bool SaveTemplateBlockData(string sToken, string sItemKey, string sXML)
        {
            try
            {
                bool bTransactionNeeded = false;
                if (!InitAndAuthorizeApp(sToken))
                {
                    return false;
                }
                XmlDocument xmlTemplateBlock = DornenoGlobal.CreateXmlDocument(sXML, true, true);
                if (xmlTemplateBlock == null)
                {
                    Trace.WriteLine("SaveTemplateBlockData:XML is null.");
                    return false;
                }

                m_App.Audit.Data.StartAuditTransaction(sItemKey, "ITEM");
                m_TemplateBlock = new GaltaNiaTemplateBlock();
                m_TemplateBlock.ItemKey = sItemKey;
                m_TemplateBlock.Application = m_App;

                // Only children of the document's first node are scanned, and the break means only
                // the first MAIN element, matched case-insensitively, is saved.
                foreach (XmlNode node in xmlTemplateBlock.ChildNodes[0].ChildNodes)
                {
                    if (node.Name.ToUpper() == "MAIN")
                    {
                        bTransactionNeeded |= SaveTemplateBlockGeneralInfo(node);
                        break;
                    }
                }

                // The item is committed only when MAIN was marked changed. The audit transaction
                // is still committed, and true returned, when nothing changed or no MAIN element
                // exists.
                if (bTransactionNeeded)
                {
                    m_TemplateBlock.Commit();
                }

                m_App.Audit.Data.CommitAuditTransaction((Dorneno.DornenoApp.AuditTransactionData)null);
                return (true);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (false);
        }

        private bool SaveTemplateBlockGeneralInfo(XmlNode templateBlockNode)
        {
            try
            {
                // A MAIN element without a "changed" attribute throws here; the catch returns
                // false, so the caller skips the item commit.
                if (templateBlockNode.Attributes["changed"].Value == "1")
                {
                    foreach (XmlNode node in templateBlockNode.ChildNodes)
                    {
                        // Child names are compared case-sensitively here, unlike the MAIN match
                        // above.
                        switch (node.Name)
                        {
                            case "MEMO":
                                m_TemplateBlock.Memo = DornenoGlobal.ConvertNullAndTrim(node.InnerText);
                                break;
                            case "MARK":
                                // If the replacement yields "_my_block_", one leading and one
                                // trailing underscore are removed, giving "my_block"; a doubled
                                // underscore at either end keeps one.
                                string sMark = DornenoGlobal.ReplaceNonAlphaNumericChars(node.InnerText, "_");
                                if (sMark.StartsWith("_"))
                                {
                                    sMark = sMark.Substring(1);
                                }
                                if (sMark.EndsWith("_"))
                                {
                                    sMark = sMark.Substring(0, sMark.Length - 1);
                                }
                                DornenoGlobal.TextValueToDataColumn(node.Name, sMark, m_TemplateBlock.ItemDataRow);
                                break;
                            default:
                                // Any other element is written to the row column that has the
                                // element's name.
                                DornenoGlobal.TextValueToDataColumn(node.Name, node.InnerText, m_TemplateBlock.ItemDataRow);
                                break;
                        }
                    }
                    return true;
                }
                return false;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (false);
        }


        [WebMethod]
        public string NewTemplateBlock(string sToken)
        {
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return (string.Empty);
                }

                // The new item has no key yet, so the transaction is opened under a fixed label
                // and SetTransactionItemKey attaches the real key after the commit.
                m_App.Audit.Data.StartAuditTransaction("NEWTEMPLATEBLOCK", "ITEM");
                m_TemplateBlock = new GaltaNiaTemplateBlock();
                m_TemplateBlock.Application = m_App;
                m_TemplateBlock.NewItem("TEMPLATEBLOCKS", "TEMPLATEBLOCK");
                m_TemplateBlock.ItemDataRow["MARK"] = Resources.LoadString("NEWTEMPLATEBLOCK");
                m_TemplateBlock.Commit();
                m_App.Audit.Data.SetTransactionItemKey(m_TemplateBlock.ItemKey);
                m_App.Audit.Data.CommitAuditTransaction((Dorneno.DornenoApp.AuditTransactionData)null);
                // Default admin rights are set after the audit commit; if this throws, the block
                // is already stored but an empty string is returned.
                m_App.ItemAdminLevel.SetDefaultAdminLevelRights(m_TemplateBlock.ItemKey);
                return (m_TemplateBlock.ItemKey);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (string.Empty);
        }

        [WebMethod]
        public bool IsTemplateBlockNameExist(string sToken, string sTemplateBlockName, string sTemplateBlockItemKey)
        {
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return (false);
                }
                m_TemplateBlock = new GaltaNiaTemplateBlock();
                m_TemplateBlock.Application = m_App;
                m_TemplateBlock.ItemKey = sTemplateBlockItemKey;
                // A false result means the name was not found, authorization failed or the check
                // threw, and callers cannot tell these cases apart.
                return (m_TemplateBlock.IsTemplateBlockNameExist(sTemplateBlockName));
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (false);
        }        

        #endregion
    }
}
