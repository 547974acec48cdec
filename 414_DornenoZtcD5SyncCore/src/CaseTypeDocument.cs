using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Ztc.D5SyncCore.WorkflowEntities;
using Dorneno.Ztc.DornenoInterop;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>
    /// Synchorizes document types with the folder Exclusieve documentboeken
    /// </summary>
    public class CaseTypeDocument
    {
        private App m_App;

        /// <summary>
        /// Initializes a new instance of the <see cref="CaseTypeDocument"/> class.
        /// </summary>
        /// <param name="app">The app.</param>
        public CaseTypeDocument(App app)
        {
            m_App = app;
        }

        /// <summary>
        /// Creates the or update case type documents.
        /// </summary>
        /// <param name="dic">The dic.</param>
        /// <param name="sCaseTypeVersionId">The s case type version id.</param>
        /// <param name="xdPublishedXmlDoc">The xd published XML document.</param>
        internal void CreateOrUpdateCaseTypeDocuments(IGaltaNiaContainer dic, string sCaseTypeVersionId, XmlDocument xdPublishedXmlDoc, bool bCreateStatusNotificationDocument, bool bNewCaseTypeCreated)
        {
            try
            {
                XmlNodeList xnCaseTypeDocuments = xdPublishedXmlDoc.SelectNodes("/CaseType/CaseTypeDocuments/CaseTypeDocument/Document");
                XmlNodeList xnAccessRoles = xdPublishedXmlDoc.SelectNodes("/CaseType/AccessRights/AccessRight");

                if (dic != null && !string.IsNullOrWhiteSpace(sCaseTypeVersionId))
                {
                    if (xnCaseTypeDocuments != null)
                    {
                        List<string> oMappedCaseTypeDocuments = MappingField.GetAllCaseTypeDocuments(sCaseTypeVersionId);
                        bool bExclusiveBooksHaveChanged = false;
                        foreach (XmlNode xnDocNode in xnCaseTypeDocuments)
                        {
                            try
                            {
                                string sDescription = DornenoGlobal.GetAttributeValueFromNode(xnDocNode, "Description");
                                string sDocumentDirection = DornenoGlobal.GetAttributeValueFromNode(xnDocNode, "Direction");
                                string sZtcDocId = DornenoGlobal.GetAttributeValueFromNode(xnDocNode, "Id");
                                string sDocModelUrl = DornenoGlobal.GetAttributeValueFromNode(xnDocNode, "ModelUrl");
                                string sBoardRole = DornenoGlobal.GetAttributeValueFromNode(xnDocNode, "BoardRole");
                                string sCustomerTemplateId = DornenoGlobal.GetAttributeValueFromNode(xnDocNode, "ProposalTemplateId");
                                // Dashes are stripped from both ids so they compare equal across
                                // formatting. A template id equal to the customer id means no
                                // proposal template should be linked.
                                sCustomerTemplateId = sCustomerTemplateId != null ? sCustomerTemplateId.Replace("-", string.Empty) : null;
                                // CustomerId is null-checked the same way as the template id.
                                string sCustomerId = DornenoGlobal.GetAttributeValueFromNode(xnDocNode, "CustomerId");
                                sCustomerId = sCustomerId != null ? sCustomerId.Replace("-", string.Empty) : null;
                                bool bIsDecisionMakingDocument = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xnDocNode, "InitiatesDecisionMakingProcess"));
                                if (bIsDecisionMakingDocument && m_App.Config.DecisionMakingEnabled)
                                {
                                    // only allow this if config is set to true
                                    sDocumentDirection = "DecisionMaking";
                                }
                                else if (bIsDecisionMakingDocument && !m_App.Config.DecisionMakingEnabled)
                                {
                                    Trace.WriteLine("DecisionMaking is not enabled, check the Organizational Unit", "WARNING");
                                }
                                // The whole published document is re-parsed on every pass only to
                                // read the case type description.
                                XmlDocument oXmlDocFile = new XmlDocument();
                                oXmlDocFile.LoadXml(xnDocNode.OwnerDocument.InnerXml);
                                string sCaseTypeDescription = DornenoGlobal.GetAttributeValueFromNode(oXmlDocFile.SelectSingleNode("/CaseType"), "Description");

                                string sTemplateDescription = sDocModelUrl;
                                string extension = System.IO.Path.GetExtension(sDocModelUrl);
                                if (!string.IsNullOrEmpty(extension))
                                {
                                    sTemplateDescription = string.Concat(sCaseTypeDescription, " - ", sDescription);
                                }

                                // Documents that fail the entity check, or that have no direction,
                                // are deactivated rather than synced.
                                if (Global.IsValidEntity(xnDocNode) && !String.IsNullOrEmpty(sDocumentDirection))
                                {
                                    IGaltaNiaContainer dicExistingOrCreatedExclusiveDocumentBook = null;

                                    // The workflow is responsible for creating/updating or removing the document metadata in such a way that it matches the fields of the zaaktype document
                                    ZtcCaseDocumentWorkflow oZtcCaseDocumentWorkflow = new ZtcCaseDocumentWorkflow(m_App);
                                    oZtcCaseDocumentWorkflow.ZtcDocumentXmlNode = xnDocNode;

                                    //Determine case type document mapp
                                    string sExclusiveDocBookKey = string.Empty;
                                    // A new case type always gets fresh books. Otherwise a new
                                    // book is made only when the stored mapping fails the
                                    // round-trip check and no book with the same title exists
                                    // under dic. Short-circuiting matters: the name search, which
                                    // also rewrites the mapping, runs only after the mapping check
                                    // fails.
                                    if (bNewCaseTypeCreated || (DocumentMappedCorrectlyAndExitsInDatabase(sCaseTypeVersionId, sZtcDocId, ref sExclusiveDocBookKey, oMappedCaseTypeDocuments, m_App) == false
                                        && FindExistingDocumentBookByName(sCaseTypeVersionId, sZtcDocId, dic, sDescription, ref sExclusiveDocBookKey) == false))
                                    {
                                        //Create new exclusive document book if there's no mapping 
                                        if (!String.IsNullOrWhiteSpace(sDescription) && !String.IsNullOrWhiteSpace(sDocumentDirection))
                                        {
                                            dicExistingOrCreatedExclusiveDocumentBook = this.CreateNewExclusiveDocumentBook(dic, sDescription, sDocumentDirection, xnDocNode);
                                            if (dicExistingOrCreatedExclusiveDocumentBook != null)
                                            {
                                                bExclusiveBooksHaveChanged = true;
                                                // Add mapping between zaaktype document and exclusive doc book
                                                MappingField.AddDocument(sCaseTypeVersionId, sZtcDocId, dicExistingOrCreatedExclusiveDocumentBook.ItemKey);
                                                oMappedCaseTypeDocuments.Remove(sZtcDocId);
                                                oZtcCaseDocumentWorkflow.CaseDocumentBook = dicExistingOrCreatedExclusiveDocumentBook;
                                                oZtcCaseDocumentWorkflow.CreateOrLinkWorkflow();
                                                // A new book links a proposal template only when one
                                                // is given and it differs from the customer id.
                                                if (String.Compare(sCustomerTemplateId, sCustomerId) != 0 && !String.IsNullOrEmpty(sCustomerTemplateId))
                                                {
                                                    // the proposaltemplate will be set no matter what
                                                    dicExistingOrCreatedExclusiveDocumentBook.LinkItemByKey(sCustomerTemplateId, DornenoConstants.ItemRelationDefinition.EXCLDOCBOOKCUSTTEMPLATE, false, DornenoConstants.ItemType.TEMPLATE);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The document was matched, so it is taken off the
                                        // leftover list. Any ids still in the list after the loop
                                        // count as gone from the catalogue and are deactivated.
                                        oMappedCaseTypeDocuments.Remove(sZtcDocId);
                                    }

                                    //Update properties of exclusive document book if it has been created/found
                                    if (null == dicExistingOrCreatedExclusiveDocumentBook && sExclusiveDocBookKey.Length > 0)
                                    {
                                        // If null != dicExistingExclusiveDocumentBook then it has been already created/found and therefore we don't need to find it again
                                        dicExistingOrCreatedExclusiveDocumentBook = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sExclusiveDocBookKey, m_App, DornenoConstants.ItemType.CONTAINER) as IGaltaNiaContainer;
                                        oZtcCaseDocumentWorkflow.CaseDocumentBook = dicExistingOrCreatedExclusiveDocumentBook;
                                        oZtcCaseDocumentWorkflow.CreateOrLinkWorkflow();
                                        if (!String.IsNullOrEmpty(sCustomerTemplateId))
                                        {
                                            // the proposaltemplate will be set no matter what
                                            string[] rels = dicExistingOrCreatedExclusiveDocumentBook.GetRelItemKeys(DornenoConstants.ItemType.TEMPLATE, DornenoConstants.ItemRelationDefinition.EXCLDOCBOOKCUSTTEMPLATE, true);
                                            // The template equals the customer id, so only the
                                            // first linked template is unlinked.
                                            if (String.Compare(sCustomerTemplateId, sCustomerId) == 0)
                                            {
                                                if (rels != null && rels.Length > 0)
                                                {
                                                    dicExistingOrCreatedExclusiveDocumentBook.UnlinkItemByKey(rels[0], DornenoConstants.ItemRelationDefinition.EXCLDOCBOOKCUSTTEMPLATE, false);
                                                }
                                            }
                                            else
                                            {
                                                if (rels == null || rels.Length == 0)
                                                {
                                                    dicExistingOrCreatedExclusiveDocumentBook.LinkItemByKey(sCustomerTemplateId, DornenoConstants.ItemRelationDefinition.EXCLDOCBOOKCUSTTEMPLATE, false, DornenoConstants.ItemType.TEMPLATE);
                                                }
                                                else
                                                {
                                                    // Only the first existing relation is compared and
                                                    // replaced, so any extra relations are left in
                                                    // place.
                                                    if (String.Compare(rels[0], sCustomerTemplateId) != 0)
                                                    {
                                                        dicExistingOrCreatedExclusiveDocumentBook.UnlinkItemByKey(rels[0], DornenoConstants.ItemRelationDefinition.EXCLDOCBOOKCUSTTEMPLATE, false);
                                                        dicExistingOrCreatedExclusiveDocumentBook.LinkItemByKey(sCustomerTemplateId, DornenoConstants.ItemRelationDefinition.EXCLDOCBOOKCUSTTEMPLATE, false, DornenoConstants.ItemType.TEMPLATE);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (dicExistingOrCreatedExclusiveDocumentBook != null)
                                    {

                                        MetaData oMetaData = new MetaData(m_App);
                                        // TEXT1 holds the book title. It is synced to the
                                        // catalogue description whenever the two differ.
                                        string sTitel = DornenoGlobal.ConvertNullAndTrim(dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["TEXT1"]);
                                        bool bItemIsChanged = false;
                                        if (String.Compare(sTitel, sDescription) != 0)
                                        {
                                            //Update exclusive document book titel
                                            dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["TEXT1"] = sDescription;
                                            bItemIsChanged = true;
                                        }

                                        //Set default properties for new exclusive document book
                                        int iNumValue = DornenoGlobal.ConvertNullToInt32(dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["NUM1"]);
                                        if (bIsDecisionMakingDocument)
                                        {
                                            iNumValue = iNumValue | (int)DornenoConstants.ExclusiveDocumentBookFlags.IsDecisionMakingDocumentBook;
                                            dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["NUM1"] = iNumValue;

                                            // if there is something to be found, we don't have to do it again since it was saved already
                                            // just take it from the database
                                            if (!String.IsNullOrEmpty(sBoardRole))
                                            {
                                                string sBoardRoleKey = string.Empty;
                                                // The board role key is written only when the role
                                                // already exists. Otherwise any earlier TEXT5 value
                                                // stays as it is.
                                                if (MappingField.HandlingRoleExists(sBoardRole, out sBoardRoleKey))
                                                {
                                                    dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["TEXT5"] = sBoardRoleKey;
                                                }
                                            }
                                            else
                                            {
                                                dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["TEXT5"] = DBNull.Value;
                                            }

                                            // Clears the profile only for a book that was found,
                                            // not one created in this pass. The profile check
                                            // below then always finds an empty key and writes the
                                            // profile again.
                                            if (!bExclusiveBooksHaveChanged)
                                            {
                                                dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["ITEMPROFILE_KEY2"] = string.Empty;
                                            }

                                            bItemIsChanged = true;
                                        }
                                        else
                                        {
                                            // there are 2 options here
                                            if (dicExistingOrCreatedExclusiveDocumentBook.DecisionMakingDocumentBook)
                                            {
                                                //The document book was a decisionmakingdocument before, so undo the flag
                                                iNumValue = iNumValue & ~(int)DornenoConstants.ExclusiveDocumentBookFlags.IsDecisionMakingDocumentBook;
                                                dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["NUM1"] = iNumValue;

                                                // clear these, they may be set before
                                                dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["ITEMPROFILE_KEY2"] = string.Empty;
                                                dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["TEXT5"] = string.Empty;
                                                bItemIsChanged = true;
                                            }
                                        }

                                        // also set profile for new or existing exclusive document containers
                                        string sExclusiveDocBookProfileKey = DornenoGlobal.ConvertNullAndTrim(dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["ITEMPROFILE_KEY2"]);
                                        string sCaseTypeProfileKey = CasesProfile.GetProfileKey(sDocumentDirection, xnDocNode);
                                        // An empty key always counts as a change, even when the
                                        // computed profile key is also empty.
                                        if (sExclusiveDocBookProfileKey.Length == 0 || String.Compare(sExclusiveDocBookProfileKey, sCaseTypeProfileKey) != 0)
                                        {
                                            dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["ITEMPROFILE_KEY2"] = sCaseTypeProfileKey;
                                            bItemIsChanged = true;
                                        }

                                        //Create and reset document template if model url has changed
                                        if (!String.IsNullOrWhiteSpace(sDocModelUrl))
                                        {
                                            // Runs every sync when a model URL exists. An existing
                                            // template with the same description is reused, so the
                                            // template is not duplicated.
                                            IGaltaNiaTemplate dciDocumentTemplate = CreateDocumentTemplate(sTemplateDescription, extension, sDocModelUrl);
                                            dicExistingOrCreatedExclusiveDocumentBook.ItemDataRow["URL"] = dciDocumentTemplate.ItemKey;
                                            //Create a template relation between the document template and document container
                                            dciDocumentTemplate.InsertTemplateRelation("CONTAINER_KEY", dicExistingOrCreatedExclusiveDocumentBook.ItemKey);
                                            bItemIsChanged = true;

                                            //Check if its a admin container we need to link to.
                                            AdminContainer.AddD5ItemToAdminContainer("DOCUMENTTEMPLATE", dciDocumentTemplate.ItemKey, DornenoConstants.ItemType.ITEM, m_App);
                                        }
                                        else
                                        {
                                            Trace.WriteLine("Default document template for exclusive document book [" + sDescription + " - " + sDocumentDirection + "] is not created as Document.ModelUrl is empty");
                                        }

                                        // A new case type always commits, even if no field
                                        // changed.
                                        if (bItemIsChanged || bNewCaseTypeCreated)
                                        {
                                            // Commit direct na all wijzigen uit te voeren
                                            dicExistingOrCreatedExclusiveDocumentBook.Commit();
                                        }

                                        // Metadata sync runs after the commit, so it works on the
                                        // saved book.
                                        oMetaData.SyncMetaDataItem(dicExistingOrCreatedExclusiveDocumentBook, MappingField.DocumentTypeBookMetaDataItemProfile, xnDocNode.Attributes, null);
                                    }

                                    //Activate book if it exists
                                    this.ActivateDocumentBook(sCaseTypeVersionId, sZtcDocId, dicExistingOrCreatedExclusiveDocumentBook , xnAccessRoles);
                                }
                                else
                                {
                                    //Deactivate book of of it exists
                                    this.DeActivateDocumentBook(sCaseTypeVersionId, sZtcDocId, xnAccessRoles);
                                }
                            }
                            catch (Exception ex)
                            {
                                Trace.Write(ex);
                            }
                        }

                        //  Case document books will be not found in CaseTypeDocument, remove them from doctype
                        foreach (string sZtcDocId in oMappedCaseTypeDocuments)
                        {
                            // The status notification book is never in the catalogue, so it is
                            // excluded from the deactivation of leftover ids.
                            if (String.Compare("STATUS_NOTIFICATION_CASE_DOCUMENT_BOOK", sZtcDocId, true) != 0)
                            {
                                this.DeActivateDocumentBook(sCaseTypeVersionId, sZtcDocId, xnAccessRoles);
                            }
                        }
                    }

                    // The book is created only on request, but the mapping is repaired either way.
                    // The first exclusive book whose title matches the localized name, ignoring
                    // case, is mapped.
                    if (MappingField.DocumentExists(sCaseTypeVersionId, "STATUS_NOTIFICATION_CASE_DOCUMENT_BOOK") == false)
                    {
                        //Create status notification document book is mission from mapping
                        string sStatusNotificationDocumentBookDescription = Global.LoadString("STATUS_NOTIFICATION_CASE_DOCUMENT_BOOK_NAME");
                        if (bCreateStatusNotificationDocument)
                        {
                            IGaltaNiaContainer oStatusNotificationDocumentBook = CreateNewExclusiveDocumentBook(dic, sStatusNotificationDocumentBookDescription, "StatusNotification", null);
                            UserProfile oUserProfile = new UserProfile(m_App);
                            // The result of CreateNewExclusiveDocumentBook is null-checked
                            // here, as in the document loop above.
                            if (oStatusNotificationDocumentBook != null)
                            {
                                oUserProfile.AssignRights(oStatusNotificationDocumentBook.ItemKey);
                            }
                        }

                        //Loop through exclusive document book
                        foreach (IGaltaNiaContainer oExclusiveDocumentBook in dic.ExclusiveDocumentBooks.Values)
                        {
                            if (String.Compare(DornenoGlobal.ConvertNullAndTrim(oExclusiveDocumentBook.ItemDataRow["TEXT1"]), sStatusNotificationDocumentBookDescription, true) == 0)
                            {
                                MappingField.AddDocument(sCaseTypeVersionId, "STATUS_NOTIFICATION_CASE_DOCUMENT_BOOK", oExclusiveDocumentBook.ItemKey);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Documents the mapped correctly and exits in database.
        /// </summary>
        /// <param name="sCaseTypeVersionId">The s case type version id.</param>
        /// <param name="sZtcDocId">The s ztc doc id.</param>
        /// <param name="sExclusiveDocBookKey">Key of the s exclusive doc book.</param>
        /// <param name="oMappedCaseTypeDocuments">The o mapped case type documents.</param>
        /// <param name="app">The application.</param>
        /// <returns></returns>
        private bool DocumentMappedCorrectlyAndExitsInDatabase(string sCaseTypeVersionId, string sZtcDocId, ref string sExclusiveDocBookKey, List<string> oMappedCaseTypeDocuments, App app)
        {
            return DocumentMappedCorrect(sCaseTypeVersionId, sZtcDocId, ref sExclusiveDocBookKey) && 
                DocumentExistInDatabase(sCaseTypeVersionId, sZtcDocId, sExclusiveDocBookKey, oMappedCaseTypeDocuments, this.m_App);
        }

        /// <summary>
        /// Documents the exist in database.
        /// </summary>
        /// <param name="sCaseTypeId">The s case type id.</param>
        /// <param name="sZtcDocId">The s ZTC document id.</param>
        /// <param name="sExclusiveDocBookKey">Key of the s exclusive document book.</param>
        /// <param name="oMappedCaseTypeDocuments">The o mapped case type documents.</param>
        /// <param name="app">The application.</param>
        /// <returns></returns>
        private static bool DocumentExistInDatabase(string sCaseTypeId, string sZtcDocId, string sExclusiveDocBookKey, List<string> oMappedCaseTypeDocuments, App app)
        {
            if (String.IsNullOrEmpty(sExclusiveDocBookKey))
            {
                return false;
            }

            // A case type document has always one exclusive document book mapped which is created by the Case Sets (ZTC)
            if (!(GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sExclusiveDocBookKey, app, DornenoConstants.ItemType.CONTAINER) as IGaltaNiaContainer).ExistsOrDeleted)
            {
                //The user can manually delete the exclusive document book so we also have to remove the mapping from the database
                MappingField.RemoveEntity(sCaseTypeId, sZtcDocId, "document");
                oMappedCaseTypeDocuments.Remove(sZtcDocId);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Documents the mapped correct.
        /// </summary>
        /// <param name="sCaseTypeVersionId">The s case type version id.</param>
        /// <param name="sZtcDocId">The s ztc doc id.</param>
        /// <param name="sExclusiveDocBookKey">Key of the s exclusive doc book.</param>
        /// <returns></returns>
        private static bool DocumentMappedCorrect(string sCaseTypeVersionId, string sZtcDocId, ref string sExclusiveDocBookKey)
        {
            if (MappingField.DocumentExists(sCaseTypeVersionId, sZtcDocId, ref sExclusiveDocBookKey, true))
            {
                // The database mapping is always correct if there are no duplicated ztc document type ids within the same case type, but someone could mess up the ztc ids!
                string sCheckZtcDocId = String.Empty;
                // Reverse lookup by book key. The false flag appears to switch the lookup
                // direction, so sCheckZtcDocId receives the doc id that the book is mapped to.
                if (MappingField.DocumentExists(sCaseTypeVersionId, sExclusiveDocBookKey, ref sCheckZtcDocId, false))
                {
                    if (String.Compare(sCheckZtcDocId, sZtcDocId, true) == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Finds the existing document book by name if one exists.
        /// </summary>
        /// <param name="sZtcDocId">The s ztc doc id.</param>
        private bool FindExistingDocumentBookByName(string sCaseTypeVersionId, string sZtcDocId, IGaltaNiaContainer dic, string sDescription, ref string sExclusiveDocBookKey)
        {
            // Title match is case-insensitive: the column is upper-cased in SQL where the data
            // connection needs it, and it is compared with the upper-cased description. Only the
            // first hit is used.
            string[] sFoundExclusiveDocumentBooks = dic.GetRelItemKeys(DornenoConstants.ItemType.CONTAINER, DornenoConstants.ItemRelationDefinition.FOLDEXCLDOCBOOK, true, m_App.DataConn.UpperWhenNeeded("TEXT1") + " = " + m_App.DataConn.SqlEncode(sDescription.ToUpper()));
            if (sFoundExclusiveDocumentBooks == null || sFoundExclusiveDocumentBooks.Length == 0)
            {
                return false;
            }

            // Found already existing exclusive document book
            string sExistingZtcDocId = null;
            // If the found book is already mapped to a different doc id, that mapping is removed
            // so the book belongs only to this document.
            if (MappingField.DocumentExists(sCaseTypeVersionId, sFoundExclusiveDocumentBooks[0], ref sExistingZtcDocId, false))
            {
                if (String.Compare(sZtcDocId, sExistingZtcDocId, true) != 0)
                {
                    //Someone created his own exclusive document book so we nee to recreate the reference according the configuration
                    MappingField.RemoveEntity(sCaseTypeVersionId, sExistingZtcDocId, "document");
                }
            }
            MappingField.AddDocument(sCaseTypeVersionId, sZtcDocId, sFoundExclusiveDocumentBooks[0]);

            Trace.WriteLine(string.Format("Duplicate document type found for {0}, document type id {1}, reusing existing book {2}", sDescription, sZtcDocId, sFoundExclusiveDocumentBooks[0]), "WARNING");

            sExclusiveDocBookKey = sFoundExclusiveDocumentBooks[0];
            return true;
        }

        /// <summary>
        /// Deactivates the document book.
        /// </summary>
        /// <param name="sCaseTypeId">The s case type id.</param>
        /// <param name="sZtcDocId">The s ztc doc id.</param>
        /// <param name="xnAccessRoles">The xn access roles.</param>
        /// <returns></returns>
        internal bool DeActivateDocumentBook(string sCaseTypeId, string sZtcDocId, XmlNodeList xnAccessRoles)
        {
            bool bBookChanged = false;
            string sExclusiveDocBookKey = string.Empty;
            if (DocumentMappedCorrect(sCaseTypeId, sZtcDocId, ref sExclusiveDocBookKey))
            {
                // The mapping is only marked as deleted and is kept, so ActivateDocumentBook can
                // restore it later.
                MappingField.MarkDeleted("document", sZtcDocId, true, true);
                IGaltaNiaContainer oBookToDeActivate = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sExclusiveDocBookKey, m_App, DornenoConstants.ItemType.CONTAINER) as IGaltaNiaContainer;
                if (oBookToDeActivate.Exists)
                {
                    // A book that still holds documents is kept but flagged NoProceselocaal. An
                    // empty book is deleted together with its profile, and its mapping is removed.
                    if (oBookToDeActivate.HasChildren(DornenoConstants.ItemType.DOCUMENT))
                    {
                        //Only set property "In het proces-locatieve archief niet gebruiken" if sCurrentCaseTypeId is mapped to sDocumentDescription and has wf with status larger then 0.
                        App.BookProperty bpBookProperties = oBookToDeActivate.BookProperties;
                        // The commit only happens when the flag is not set yet, so repeated runs
                        // do nothing.
                        if ((bpBookProperties & App.BookProperty.NoProceselocaal) == 0)
                        {
                            bpBookProperties |= App.BookProperty.NoProceselocaal;
                            oBookToDeActivate.BookProperties = bpBookProperties;
                            oBookToDeActivate.Commit();
                            bBookChanged = true;
                        }
                    }
                    else
                    {
                        //No workflow assigned to book so we can just delete it
                        bBookChanged = PublishedCaseType.DeleteBookAndProfile(oBookToDeActivate, false);
                        MappingField.RemoveEntity(sCaseTypeId, sZtcDocId, "document");
                    }
                }
            }
            return bBookChanged;
        }

        /// <summary>
        /// Activates the document book.
        /// </summary>
        /// <param name="sCaseTypeId">The s case type id.</param>
        /// <param name="sZtcDocId">The s ztc doc id.</param>
        /// <param name="dic">The document book.</param>
        /// <param name="xnAccessRoles">The xn access roles.</param>
        /// <returns></returns>
        internal bool ActivateDocumentBook(string sCaseTypeId, string sZtcDocId, IGaltaNiaContainer dic, XmlNodeList xnAccessRoles)
        {
            bool bBookChanged = false;
            // The mapping key is read even when it is marked as deleted. The mark is cleared
            // before the book itself is checked.
            string sActivatedBookKey = MappingField.GetDocumentBookKey(sCaseTypeId, sZtcDocId);
            if (!String.IsNullOrWhiteSpace(sActivatedBookKey) && dic != null)
            {
                MappingField.MarkDeleted("document", sZtcDocId, false, true);

                // undelete in case it was previously deleted
                if (!dic.Exists && String.Compare(sActivatedBookKey, dic.ItemKey, true) == 0)
                {
                    dic.UndeleteItem();
                    Trace.WriteLine(string.Format("Undeleted document book {0} with item_key {1} and ztcId {2}", DornenoGlobal.ConvertNullAndTrim(dic.ItemDataRow["TEXT1"]), sActivatedBookKey, sZtcDocId));
                }

                if (String.Compare(sActivatedBookKey, dic.ItemKey, true) == 0)
                {
                    App.BookProperty bpBookProperties = dic.BookProperties;
                    // Clearing NoProceselocaal undoes what DeActivateDocumentBook set.
                    if ((bpBookProperties & App.BookProperty.NoProceselocaal) == App.BookProperty.NoProceselocaal)
                    {
                        bpBookProperties = bpBookProperties & ~App.BookProperty.NoProceselocaal;
                        dic.BookProperties = bpBookProperties;
                        dic.Commit();
                        bBookChanged = true;
                        Trace.WriteLine(string.Format("Document book {0} is (re)activated with item_key {1} and ztcId {2}", DornenoGlobal.ConvertNullAndTrim(dic.ItemDataRow["TEXT1"]), sActivatedBookKey, sZtcDocId));
                    }
                }
                else
                {
                    Trace.WriteLine(string.Format(
                        "Document book {0} has wrong key in mapping {1} != {2} and could not be (re)activated ztcId = {3}", 
                            DornenoGlobal.ConvertNullAndTrim(dic.ItemDataRow["TEXT1"]), sActivatedBookKey, dic.ItemKey, sZtcDocId));
                }
            }
            return bBookChanged;
        }

        /// <summary>
        /// Creates the new exclusive document book.
        /// </summary>
        /// <param name="dic">The dic.</param>
        /// <param name="sDescription">The s description.</param>
        /// <param name="sDirection">The s direction.</param>
        /// <returns></returns>
        private IGaltaNiaContainer CreateNewExclusiveDocumentBook(IGaltaNiaContainer dic, string sDescription, string sDirection, XmlNode oDocNode = null)
        {
            string sProfileKey = CasesProfile.GetProfileKey(sDirection, oDocNode);

            // strip illegal dir chars, like /
            string sOvereenkomst = DornenoGlobal.StripIlligalDirChars(sDescription).Trim();
            // Uses at most the first 4 characters of the cleaned title. For example,
            // "Besluit/brief" becomes "Besl", giving a TEXT2 value like "Besl-XXX", where XXX is
            // the first three characters of the direction value.
            int iEndPos = sOvereenkomst.Length > 4 ? 4 : sOvereenkomst.Length;

            IGaltaNiaContainer dicNew = dic.CreateExclusiveDocumentBook(sDescription, sProfileKey);

            if (dicNew != null)
            {
                // New books always get these two flags, added on top of any NUM1 bits set when the
                // book was created.
                dicNew.ItemDataRow["NUM1"] = DornenoGlobal.ConvertNullToInt32(dicNew.ItemDataRow["NUM1"]) | (int)DornenoConstants.ExclusiveDocumentBookFlags.LinkFreeDocumentContainersAllowed_ExcVoorbladCasenrEntity | (int)DornenoConstants.ExclusiveDocumentBookFlags.AttachmentPolicy_DmsDocumentCheckedOut;
                // GetDocumentDirectionValue must return at least 3 characters, or Substring
                // throws.
                dicNew.ItemDataRow["TEXT2"] = sOvereenkomst.Substring(0, iEndPos) + "-" + Global.GetDocumentDirectionValue(sDirection).Substring(0,3);
                dicNew.Commit();

                //taskid:3703
                dicNew.Application.Cache.InMemoryCache[dicNew.ItemKey + "_BookProperties"] = null;
            }

            return dicNew;
        }

        private IGaltaNiaTemplate CreateDocumentTemplate(string sDescription, string sExtension, string sDocModelUrl)
        {
            //Check if Template already exists by
            IGaltaNiaTemplate dciTemplate = Dorneno.GaltaNias.OGaltaNiaTemplate.GetItemFromTemplateDescription(sDescription, DornenoConstants.ItemType.DOCUMENT, m_App);
            if (dciTemplate == null || !dciTemplate.Exists)
            {
                // Create the new or existing template
                dciTemplate = new Dorneno.GaltaNias.OGaltaNiaTemplate();
                dciTemplate.Application = m_App;
                if (!string.IsNullOrEmpty(sExtension))
                {
                    //taskid 2757 If templates are in the "app document models" folder than use it with 0-path
                    int pos = sDocModelUrl.LastIndexOf("\\");
                    string path = String.Empty;
                    string fileName = String.Empty;
                    if (pos > -1)
                    {
                        // split template path into path/filename
                        path = sDocModelUrl.Substring(0, pos);
                        fileName = sDocModelUrl.Substring(pos + 1);
                    }
                    else
                    {
                        // keep everything in filename
                        fileName = sDocModelUrl;
                    }
                    dciTemplate.NewItem(string.Empty, sDescription, DornenoConstants.ItemType.DOCUMENT, fileName, path, true);
                }
                else
                {
                    dciTemplate.NewItem(sDescription);
                }
            }
            return dciTemplate;
        }

        /// <summary>
        /// Gets the status notification case document book key.
        /// </summary>
        /// <param name="sCaseTypeId">The s case type id.</param>
        /// <returns></returns>
        public static string GetStatusNotificationCaseDocumentBookkey(string sCaseTypeId)
        {
            string sExclusiveDocBookKey = string.Empty;
            // Returns an empty string when no status notification book is mapped.
            MappingField.DocumentExists(sCaseTypeId, "STATUS_NOTIFICATION_CASE_DOCUMENT_BOOK", ref sExclusiveDocBookKey, true);
            return sExclusiveDocBookKey;
        }
    }
}
