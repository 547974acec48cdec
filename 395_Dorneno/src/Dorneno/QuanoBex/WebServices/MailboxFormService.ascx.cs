/*
 * Serves a script-callable web API for reading, saving, creating and deleting mailbox items,
 * exchanging their data as XML strings. Every call except GetToken first passes its token to
 * InitAndAuthorizeApp, which fills the shared m_App; all later work goes through that object.
 * Reads build an XML document from a GaltaNiaMailBox and mask stored passwords. Saves parse CHANGE
 * nodes from the client XML and apply them field by field through UpdateMailboxValue, then commit.
 * Saves, deletes and creation run inside an audit transaction on m_App, and errors are traced and
 * turned into each method's default result.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using static Dorneno.TorraDex.Common;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// Webservice to facilitate QuanoBex
    /// Provides a CRUD-like Api for the dfields
    /// </summary>
    [WebService(Namespace = "http://services.example/QuanoBex/WebServices")]
    [System.Web.Script.Services.ScriptService]
    public class MailboxFormService : System.Web.Services.WebService
    {
        /// <summary>
        /// Filled by InitAndAuthorizeApp through a ref argument, so it is only usable after that
        /// call has returned true in the same web method.
        /// </summary>
        private App m_App = null;
        /// <summary>
        /// Sent to the client instead of any non-empty password. When the same text comes back in a
        /// save, the stored password is left unchanged, so the real value never makes the round
        /// trip.
        /// </summary>
        private const string sPasswordMask = "*****************";

        /// <summary>
        /// Gives the client a token derived from its remote IP address; the client passes it back
        /// as sToken to the other web methods.
        /// </summary>
        [WebMethod]
        public string GetToken()
        {
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        /// <summary>
        /// Returns false when the token is not accepted; callers then return their default result
        /// without touching m_App.
        /// </summary>
        private bool InitAndAuthorizeApp(string sToken)
        {
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        /// <summary>
        /// Returns the mailbox as a MAILBOX XML string, or an empty string when authorization fails
        /// or any step throws.
        /// </summary>
        [WebMethod]
        public string GetMailboxInfo(string sToken, string sItemKey)
        {
            string sResult = string.Empty;
            // The key arrives XML-encoded and is decoded before the mailbox is loaded.
            sItemKey = DornenoGlobal.XmlDecode(sItemKey);
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                    return sResult;

                GaltaNiaMailBox di_Mailbox = new GaltaNiaMailBox(sItemKey, m_App);

                XmlDocument xmlDoc = new XmlDocument();
                XmlNode xmlNode = xmlDoc.CreateNode(XmlNodeType.Element, "MAILBOX", "");
                XmlElement xmlElement = null;

                // First the mailbox info
                xmlElement = xmlDoc.CreateElement("DECOSMAILBOXSERVER");
                // The elements from here through PORTNUMBER are always written, even when the
                // mailbox has no item row.
                xmlElement.InnerText = di_Mailbox.DornenoMailboxServer;
                xmlNode.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("DECOSMAILBOXADDRESS");
                // Taken from the application's email settings rather than from the loaded mailbox
                // object.
                xmlElement.InnerText = DornenoGlobal.ConvertNullAndTrim(m_App.Email.DornenoMailBoxAddress());
                xmlNode.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("SMTPSERVER");
                xmlElement.InnerText = di_Mailbox.SMTPServer;
                xmlNode.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("SMTPUSER");
                xmlElement.InnerText = di_Mailbox.SMTPUser;
                xmlNode.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("SMTPPASSWORD");
                // Only the presence of a password is revealed: an empty password gives an empty
                // element and any other gives the mask.
                if (di_Mailbox.SMTPPassword.Length == 0)
                    xmlElement.InnerText = string.Empty;
                else
                    xmlElement.InnerText = sPasswordMask;
                xmlNode.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("ISSECUREDMAILBOX");
                xmlElement.InnerText = DornenoGlobal.ConvertNullAndTrim(di_Mailbox.IsSecuredMailbox);
                xmlNode.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("PORTNUMBER");
                xmlElement.InnerText = di_Mailbox.PortNumber.ToString();
                xmlNode.AppendChild(xmlElement);

                // The remaining elements need a stored item row, so an unknown key yields only the
                // server and SMTP fields.
                if (di_Mailbox.ItemDataRow != null)
                {
                    xmlElement = xmlDoc.CreateElement("EMAILADDRESS");
                    xmlElement.InnerText = di_Mailbox.EmailAddress;
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("NAMESHOWNINEMAIL");
                    xmlElement.InnerText = di_Mailbox.NameShownInEmail;
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("ISUSEDECOSMAILBOX");
                    xmlElement.InnerText = DornenoGlobal.ConvertNullAndTrim(di_Mailbox.IsUseDornenoMailbox);
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("ISDOCUMENTBOOKTOSTOREEMAIL");
                    xmlElement.InnerText = DornenoGlobal.ConvertNullAndTrim(di_Mailbox.IsDocumentBookToStoreEmailIn);
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("DOCUMENTBOOKKEY");
                    xmlElement.InnerText = di_Mailbox.DocumentBookKey;
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("DOCUMENTBOOKNAME");
                    xmlElement.InnerText = di_Mailbox.DocumentBookName;
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("FILEFOLDER");
                    xmlElement.InnerText = di_Mailbox.FileFolder;
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("REGISTEREDMAILBOXNAME");
                    xmlElement.InnerText = di_Mailbox.RegisteredMailboxName;
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("REGISTEREDMAILBOXSERVER");
                    xmlElement.InnerText = di_Mailbox.RegisteredMailboxServer;
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("PASSWORD");
                    // Masked the same way as the SMTP password above.
                    if (di_Mailbox.Password.Length == 0)
                        xmlElement.InnerText = string.Empty;
                    else
                        xmlElement.InnerText = sPasswordMask;
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("COPYCONTAINERKEY");
                    xmlElement.InnerText = di_Mailbox.CopyContainerKey;
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("COPYCONTAINERNAME");
                    xmlElement.InnerText = di_Mailbox.CopyContainerName;
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("ISEMAILHANDLERSETPASSWORD");
                    xmlElement.InnerText = DornenoGlobal.ConvertNullAndTrim(di_Mailbox.IsEmailHandlerSetPassword);
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("DELETEREGISTEREDMESSAGEFROMMAILBOX");
                    xmlElement.InnerText = DornenoGlobal.ConvertNullAndTrim(di_Mailbox.IsDeleteRegisteredMessageFromMailbox);
                    xmlNode.AppendChild(xmlElement);

                    xmlElement = xmlDoc.CreateElement("ISEXCHANGEONLINE");
                    xmlElement.InnerText = DornenoGlobal.ConvertNullAndTrim(di_Mailbox.IsExchangeOnline);
                    xmlNode.AppendChild(xmlElement);
                }

                xmlDoc.AppendChild(xmlNode);
                // OuterXml has no XML declaration, only the MAILBOX element and its children.
                sResult = xmlDoc.OuterXml;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return sResult;
        }

        /// <summary>
        /// Returns the mailbox's sender settings under a SETTINGS root, which also holds a child
        /// element named SETTINGS. It returns "0", not an empty string, when authorization fails or
        /// an error is traced.
        /// </summary>
        [WebMethod]
        public string GetMailboxSettings(string sToken, string sItemKey)
        {
            string sResult = "0";
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                    return sResult;

                GaltaNiaMailBox di_Mailbox = new GaltaNiaMailBox(sItemKey, m_App);

                XmlDocument xmlDoc = new XmlDocument();
                XmlNode xmlNode = xmlDoc.CreateNode(XmlNodeType.Element, "SETTINGS", "");
                XmlElement xmlElement = null;

                xmlElement = xmlDoc.CreateElement("ALLOWEDSENDERS");
                xmlElement.InnerText = DornenoGlobal.ConvertNullAndTrim(di_Mailbox.AllowedSenders);
                xmlNode.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("ISINFORMSENDER");
                xmlElement.InnerText = DornenoGlobal.ConvertNullAndTrim(di_Mailbox.IsInformSenders);
                xmlNode.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("THESEEMAILADDRESSES");
                xmlElement.InnerText = DornenoGlobal.ConvertNullAndTrim(di_Mailbox.TheseEmailAddresses);
                xmlNode.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("SETTINGS");
                xmlElement.InnerText = DornenoGlobal.ConvertNullAndTrim(di_Mailbox.Settings);
                xmlNode.AppendChild(xmlElement);

                xmlDoc.AppendChild(xmlNode);
                sResult = xmlDoc.OuterXml;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return sResult;
        }

        /// <summary>
        /// Applies client edits to one mailbox and returns "true|" plus the resulting item key when
        /// something changed, otherwise "false|" plus the key. The XML is read as a root whose
        /// MAILBOX and SETTINGS children each hold CHANGE nodes with FIELD and VALUE children.
        /// </summary>
        [WebMethod]
        public string SaveMailboxData(string sToken, string sItemKey, string sXML)
        {
            bool bChanged = false;
            // Built before decoding, so the failure result echoes the key exactly as received.
            string sResult = "false|" + sItemKey;

            sItemKey = DornenoGlobal.XmlDecode(sItemKey);

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                    return sResult;

                // A null document means the XML could not be turned into a document, and the call
                // ends with the failure result.
                XmlDocument xmlDoc = DornenoGlobal.CreateXmlDocument(sXML, true, true);
                if (xmlDoc == null) 
                    return sResult;

                // The audit transaction is started before any mailbox value is changed and
                // committed after the key rewrite below.
                m_App.Audit.Data.StartAuditTransaction(sItemKey, "ITEM");

                GaltaNiaMailBox di_Mailbox = new GaltaNiaMailBox();
                di_Mailbox.Application = m_App;
                di_Mailbox.ItemKey = DornenoGlobal.ConvertNullAndTrim(sItemKey);

                // No row for the key means there is nothing to update, so the failure result is
                // returned.
                if (di_Mailbox.ItemDataRow == null) return sResult;

                // Other child names are ignored. Both known names go through the same handler, and
                // the OR keeps bChanged true once any node reports a change.
                foreach (XmlNode xmlNode in xmlDoc.ChildNodes[0].ChildNodes)
                {
                    switch (xmlNode.Name)
                    {
                        case "MAILBOX":
                            bChanged |= SaveMailboxInfo(sItemKey, ref di_Mailbox, xmlNode);
                            break;
                        case "SETTINGS":
                            bChanged |= SaveMailboxInfo(sItemKey, ref di_Mailbox, xmlNode);
                            break;
                    }
                }

                if (bChanged)
                {
                    // Only a save with at least one change commits; otherwise the mailbox is not
                    // written and the result stays "false|".
                    di_Mailbox.Commit();
                    // Rebuilt after the commit so the application's email settings are read again
                    // with the saved mailbox data.
                    m_App.Email = new DornenoApp.Email.AppEmail(m_App);
                    // Read back from the row because a new email address may have rewritten
                    // ITEM_KEY. For example, if old key K1 gets an address for which
                    // EmailAddressKey returns K2, the row now holds K2 and the method returns
                    // "true|K2".
                    di_Mailbox.ItemKey = DornenoGlobal.ConvertNullAndTrim(di_Mailbox.ItemDataRow["ITEM_KEY"]);

                    // The comparison ignores case, so a key that differs only in letter case is
                    // not treated as renamed.
                    if (string.Compare(sItemKey, di_Mailbox.ItemKey, true) != 0)
                    {
                        // A renamed item gets default admin-level rights under its new key, and
                        // USRINFO relations that pointed to the old key as child are moved to the
                        // new key.
                        m_App.ItemAdminLevel.SetDefaultAdminLevelRights(di_Mailbox.ItemKey);
                        string sSql = "UPDATE ITEMREL SET CHILD_KEY=" + m_App.DataConn.SqlEncode(di_Mailbox.ItemKey) + " WHERE ITEMREL_DELETED IS NULL AND PARENT_TYPE='USRINFO' AND CHILD_KEY=" + m_App.DataConn.SqlEncode(sItemKey);
                        m_App.DataConn.SqlExec(sSql);
                    }

                    sResult = "true|" + di_Mailbox.ItemKey;
                }

                m_App.Audit.Data.CommitAuditTransaction();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return sResult;
        }

        /// <summary>
        /// Returns true when the node held at least one CHANGE entry, even if the values equal the
        /// stored ones, or when the Exchange Online rule below fills in a name. An exception ends
        /// the loop, and the changes made before it stay on the object.
        /// </summary>
        private bool SaveMailboxInfo(string sItemKey, ref GaltaNiaMailBox di_Mailbox, XmlNode emailNode)
        {
            bool bResult = false;
            try
            {
                if (di_Mailbox.ItemDataRow == null) return bResult;

                foreach (XmlNode xmlNode in emailNode.ChildNodes)
                {
                    if (xmlNode.Name.ToUpper() == "CHANGE")
                    {
                        // A CHANGE node without FIELD or VALUE throws here; the catch below then
                        // stops processing the rest of this node.
                        string sProperty = xmlNode.SelectSingleNode("FIELD").InnerText;
                        UpdateMailboxValue(sProperty, xmlNode.SelectSingleNode("VALUE").InnerText, ref di_Mailbox);
                        bResult = true;
                    }
                }
                // Special for ExchangeOnline
                if (di_Mailbox.IsExchangeOnline && string.IsNullOrEmpty(di_Mailbox.RegisteredMailboxName))
                {
                    di_Mailbox.RegisteredMailboxName = di_Mailbox.EmailAddress;
                    bResult = true;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return bResult;
        }

        /// <summary>
        /// Maps one form field name, upper-cased so matching ignores case, onto a mailbox property;
        /// unknown names are ignored. Errors are traced here, so one bad value does not stop the
        /// other fields from being applied.
        /// </summary>
        private void UpdateMailboxValue(string sProperty, string sValue, ref GaltaNiaMailBox di_Mailbox)
        {
            try
            {
                // Paired radio names write the same flag with opposite values: RDOUSEDECOSMAILBOX
                // and RDOREGISTERMAILBOX share one flag, and RDODOCUMENTBOOK and RDOATTACHMENTS
                // share another. When both names of a pair are sent, the one processed last wins.
                switch (sProperty.ToUpper())
                {
                    case "TXTEMAILADDRESS":
                        di_Mailbox.DornenoMailboxEmail = sValue;
                        string sItem_Key = String.Empty;
                        // The mailbox with key EMAIL_.DORNENO only takes the new address on the
                        // object. Its TEXT1 and ITEM_KEY are never rewritten.
                        if (String.Compare(di_Mailbox.ItemKey, "EMAIL_.DORNENO", true) == 0)
                            break;
                        // TEXT1 gets the new address, and ITEM_KEY is replaced only when the key
                        // derived from the address differs, ignoring case, from the current key.
                        di_Mailbox.ItemDataRow["TEXT1"] = sValue;
                        sItem_Key = m_App.Email.EmailAddressKey(sValue);
                        if (String.Compare(di_Mailbox.ItemKey, sItem_Key, true) == 0)
                            break;
                        di_Mailbox.ItemDataRow["ITEM_KEY"] = sItem_Key;
                        break;
                    case "TXTNAMESHOWN":
                        di_Mailbox.NameShownInEmail = sValue;
                        break;
                    case "RDOUSEDECOSMAILBOX":
                        di_Mailbox.IsUseDornenoMailbox = DornenoGlobal.ConvertNullToBool(sValue);
                        break;
                    case "RDOREGISTERMAILBOX":
                        di_Mailbox.IsUseDornenoMailbox = !DornenoGlobal.ConvertNullToBool(sValue);
                        break;
                    case "RDODOCUMENTBOOK":
                        di_Mailbox.IsDocumentBookToStoreEmailIn = DornenoGlobal.ConvertNullToBool(sValue);
                        break;
                    case "RDOATTACHMENTS":
                        di_Mailbox.IsDocumentBookToStoreEmailIn = !DornenoGlobal.ConvertNullToBool(sValue);
                        break;
                    case "DOCUMENTBOOKSTOSTOREEMAIL":
                        di_Mailbox.DocumentBookKey = sValue;
                        break;
                    case "TXTFILEFOLDER":
                        di_Mailbox.FileFolder = sValue;
                        break;
                    case "TXTMAILBOXNAME":
                        di_Mailbox.RegisteredMailboxName = sValue;
                        break;
                    case "TXTMAILSERVER":
                        di_Mailbox.RegisteredMailboxServer = sValue;
                        break;
                    case "TXTPASSWORD":
                        // A value equal to the mask, ignoring case, is the unchanged text sent by
                        // GetMailboxInfo, so the stored password is kept.
                        if (string.Compare(sValue, sPasswordMask, true) == 0)
                            break;
                        di_Mailbox.Password = sValue;
                        break;
                    case "DOCUMENTBOOKSTOSTORECOPY":
                        di_Mailbox.CopyContainerKey = sValue;
                        break;
                    case "CHKEMAILHANDLER":
                        di_Mailbox.IsEmailHandlerSetPassword = DornenoGlobal.ConvertNullToBool(sValue);
                        break;
                    case "CHKDELETEREGISTEREDMESSAGES":
                        di_Mailbox.IsDeleteRegisteredMessageFromMailbox = DornenoGlobal.ConvertNullToBool(sValue);
                        break;
                    // Both checkbox names set the same Exchange Online flag, so the last one
                    // processed wins.
                    case "CHKEXCHANGEONLINESMTP":
                    case "CHKEXCHANGEONLINEMAILBOX":
                        di_Mailbox.IsExchangeOnline = DornenoGlobal.ConvertNullToBool(sValue);
                        break;
                    case "TXTSERVERFOROUTGOINGMAIL":
                        di_Mailbox.SMTPServer = sValue;
                        break;
                    case "TXTSMTPUSER":
                        di_Mailbox.SMTPUser = sValue;
                        break;
                    case "TXTSMTPPASSWORD":
                        // Same mask check as the mailbox password, here keeping the stored SMTP
                        // password.
                        if (string.Compare(sValue, sPasswordMask, true) == 0)
                            break;
                        di_Mailbox.SMTPPassword = sValue;
                        break;
                    case "TXTTHESEEMAILADDRESSES":
                        // This form field is written to Memo.
                        di_Mailbox.Memo = sValue;
                        break;
                    case "RDOALLOWEDSENDERS":
                        di_Mailbox.AllowedSenders = sValue;
                        break;
                    case "CHKINFORMSENDER":
                        di_Mailbox.IsInformSenders = DornenoGlobal.ConvertNullToBool(sValue);
                        break;
                    case "SETTINGS":
                        di_Mailbox.Settings = sValue;
                        break;
                    case "CHKSECUREDMAILBOX":
                        di_Mailbox.IsSecuredMailbox = DornenoGlobal.ConvertNullToBool(sValue);
                        break;
                    case "TXTPORTNUMBER":
                        // The port text goes through ConvertNullToInt32 before being stored.
                        di_Mailbox.PortNumber = DornenoGlobal.ConvertNullToInt32(sValue);
                        break;
                }
            }
            catch (Exception e)
            {
              System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Deletes the item through the general item object with the current time as the deletion
        /// moment, inside an audit transaction. It returns true only when authorization succeeds
        /// and nothing throws.
        /// </summary>
        [WebMethod]
        public bool DeleteMailboxInfo(string sToken, string sItemKey)
        {
            bool bResult = false;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                    return bResult;
                
                m_App.Audit.Data.StartAuditTransaction(sItemKey, "ITEM");

                GaltaNiaGeneral diGeneral = new GaltaNiaGeneral();
                diGeneral.Application = m_App;
                diGeneral.ItemKey = DornenoGlobal.ConvertNullAndTrim(sItemKey);

                diGeneral.DeleteItem(DateTime.Now);

                m_App.Audit.Data.CommitAuditTransaction();

                bResult = true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return bResult;
        }

        /// <summary>
        /// Creates a new mailbox with a fixed initial address and returns the new item key, or an
        /// empty string when authorization fails or an error is traced.
        /// </summary>
        [WebMethod]
        public string NewMailbox(string sToken)
        {
            string sResult = string.Empty;

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                    return string.Empty;

                // The transaction is opened under the literal key NEWMAILBOX because the real key
                // exists only after CreateEmailBook returns. SetTransactionItemKey then attaches
                // the created key before the commit.
                m_App.Audit.Data.StartAuditTransaction("NEWMAILBOX", "ITEM");
                sResult = m_App.Email.CreateEmailBook("NewEmail@mailbox.example");
                m_App.Audit.Data.SetTransactionItemKey(sResult);
                m_App.Audit.Data.CommitAuditTransaction();

                return sResult;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return sResult;
        }
    }
}
