using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Drc.Interfaces;
using Dorneno.Zgw.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

/// <summary>
/// Dorneno.Zgw.Common
/// </summary>
namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// Relation and field names shared by the case, decision and document linking code.
    /// </summary>
    public static class ServiceCommon
    {
        #region const values RelTypes
        /// <summary>
        /// DOCUMENT Const value
        /// </summary>
        public const string DOCUMENT = "DOCUMENT";

        /// <summary>
        /// BLOB Const value
        /// </summary>
        public const string BLOB = "BLOB";

        /// <summary>
        /// BLOBPART Const value
        /// </summary>
        public const string BLOBPART = "BLOBPART";

        /// <summary>
        /// FOLDER Const value
        /// </summary>
        public const string FOLDER = "FOLDER";

        /// <summary>
        /// CONTAINER Const value
        /// </summary>
        public const string CONTAINER = "CONTAINER";

        /// <summary>
        /// CDECISION Const value
        /// </summary>
        public const string CDECISION = "CDECISION";

        /// <summary>
        /// COBJECT Const value
        /// </summary>
        public const string COBJECT = "COBJECT";

        /// <summary>
        /// ADDRESS const value
        /// </summary>
        public const string ADDRESS = "ADDRESS";
        #endregion

        #region const values fields
        /// <summary>
        /// Beschrijving const value
        /// </summary>
        public const string Beschrijving = "SUBJECT1";

        /// <summary>
        /// Ontvangstdatum const value
        /// </summary>
        private const string Ontvangstdatum = "DATE8";

        /// <summary>
        /// Verzenddatum const value
        /// </summary>
        private const string Verzenddatum = "DATE7";

        /// <summary>
        /// WORKFLOWINSTANCE const value
        /// </summary>
        public const string WORKFLOWINSTANCE = "WORKFLOWINSTANCE";

        /// <summary>
        /// CASETYPECONFIDENTIALITYFIELD const value
        /// </summary>
        public const string CASETYPECONFIDENTIALITYFIELD = "TEXT9";

        /// <summary>
        /// DOCUMENTYPECONFIDENTIALITYFIELD const value
        /// </summary>
        public const string DOCUMENTYPECONFIDENTIALITYFIELD = "TEXT4";

        /// <summary>
        /// Resultaat const value
        /// </summary>
        public const string Resultaat = "resultaat";

        /// <summary>
        /// CASETYPERESULTTABLEDEFAULTVALUE Empty
        /// </summary>
        public const string CASETYPERESULTTABLEDEFAULTVALUE = "CASETYPERESULTTABLE_DEFAULTVALUE";
        #endregion

        /// <summary>
        /// Gets the dictionary containing linked Blob Items containing this Informatieobject
        /// </summary>
        /// <param name="galtaNia">dorneno document Item</param>
        /// <param name="app">dorneno app object</param>
        /// <param name="isItemParent">true if passed item is a parent i.e.document and reltype passed is 'MyRelType'. false if passed item is parent i.e. bie and reltype passed is 'MyRelType'</param>
        /// <returns>dictionar of blob items</returns>
        public static Dictionary<IGaltaNiaBlob, IGaltaNiaDocument> GetLinkedInformatieObjectInfo(this IGaltaNia galtaNia, App app, bool isItemParent = false)
        {
            Dictionary<IGaltaNiaBlob, IGaltaNiaDocument> blobItemKeyAndDocumentItemKeyDict = new Dictionary<IGaltaNiaBlob, IGaltaNiaDocument>();
            // A null or non-existent item yields an empty dictionary, not an error.
            if (galtaNia == null || !galtaNia.Exists)
            {
                return blobItemKeyAndDocumentItemKeyDict;
            }

            try
            {
                // The relation type is looked up in either direction depending on whether the item
                // is the parent.
                string relType = isItemParent ? app.Item.GetRelType(galtaNia.ItemType, DOCUMENT) : app.Item.GetRelType(DOCUMENT, galtaNia.ItemType);
                string[] itemKeyList = galtaNia.GetRelItemKeys(DOCUMENT, relType, isItemParent);

                if (itemKeyList == null)
                {
                    return blobItemKeyAndDocumentItemKeyDict;
                }

                foreach (var blobItemKey in itemKeyList)
                {
                    // The cast yields null for a non-document key, and the next line would then
                    // throw; that is wrapped by the catch below.
                    IGaltaNiaDocument document = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blobItemKey, app, DOCUMENT) as IGaltaNiaDocument;
                    DataSet blobRows = document.GetBlobItems();

                    // Only the "ITEM" table is read; Tables.Count > 0 does not guarantee it
                    // exists.
                    if (blobRows.Tables.Count > 0)
                    {
                        foreach (DataRow row in blobRows.Tables["ITEM"].Rows)
                        {
                            IGaltaNiaBlob blobItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]), app, BLOB) as IGaltaNiaBlob;
                            // Add throws on a duplicate blob key, which the catch turns into the
                            // generic error.
                            blobItemKeyAndDocumentItemKeyDict.Add(blobItem, document);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The original exception is discarded, so its message and stack trace are lost to
                // callers.
                throw new Exception("Some error occured with fetching InformatieObject relation.");
            }

            return blobItemKeyAndDocumentItemKeyDict;
        }

        /// <summary>
        /// Link Zaak to informationObject i.e. Document
        /// </summary>
        /// <param name="zaakItemKey">Case ItemKey</param>
        /// <param name="blobItem">Blob Item</param>
        /// <param name="app">Dorneno Application object</param>
        /// <param name="zgwUriDict">ZgwUri dictionary</param>
        /// <returns>Informationobject i.e. Document item</returns>
        public static IGaltaNiaDocument LinkZaakToInformationObject(string zaakItemKey, IGaltaNiaBlob blobItem, App app, Dictionary<string, string> zgwUriDict)
        {
            IGaltaNiaFolder caseItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(zaakItemKey, app, FOLDER) as IGaltaNiaFolder;

            // validate zaak informatie object relation, InValidRelationException
            ValidateZaakInformationObjectRelation(caseItem, blobItem, app);
            // Validation must run first: it rejects a document already linked to any case before
            // moving or linking it.
            IGaltaNiaDocument documentItem = LinkZaakToInformationObjectInternal(caseItem, blobItem, app, zgwUriDict);
            documentItem.CopyLinkFields(caseItem.ItemKey);
            // Set just before Commit so the commit keeps the created-value fields of the existing
            // document.
            documentItem.DoNotUpdateItemCreatedNullValue = true;
            documentItem.Commit();
            // The case is recalculated only after the document commit so its macros see the new
            // link.
            caseItem.RecalcAndCommitMathMacros();
            return documentItem;
        }

        /// <summary>
        /// Unlink Zaak to informationObject i.e. Document
        /// </summary>
        /// <param name="uuid">ZaakInformationObject Uuid</param> 
        /// <param name="blobItem">Blob Item</param>
        /// <param name="app">Dorneno Application object</param>
        /// <returns>Informationobject i.e. Document item</returns>
        public static void UnlinkZaakToInformationObject(Guid uuid, IGaltaNiaBlob blobItem, App app)
        {
            IGaltaNiaDocument documentItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blobItem.ParentItem, app, DOCUMENT) as IGaltaNiaDocument;
            if (documentItem == null)
            {
                throw new NotFoundException("InformatieObject not found. Document not found for the given blob item with UUID : " + uuid.ToString());
            }

            string relType = app.Item.GetRelType(FOLDER, DOCUMENT);
            if (relType == null)
            {
                throw new NotFoundException("Object-InformatieObject not found. Relation Type not found for the given blob item with UUID : " + uuid.ToString());
            }

            // Only the first linked folder is used as the case to unlink.
            string[] itemKeyList = documentItem.GetRelItemKeys(FOLDER, relType, false);
            if (itemKeyList == null || !itemKeyList.Any())
            {
                throw new NotFoundException("Zaak-InformatieObject not found. Relation not found for the given blob item with UUID : " + uuid.ToString());
            }

            IGaltaNiaFolder caseItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(itemKeyList[0], app, FOLDER) as IGaltaNiaFolder;
            if (caseItem == null)
            {
                throw new NotFoundException("Zaak-InformatieObject not found. Folder item not found for the given blob item with UUID : " + uuid.ToString());
            }

            try
            {
                // The relation is removed before the move; any failure in either step becomes a
                // BadRequestException.
                documentItem.UnlinkItemByKey(caseItem.ItemKey, relType, true);
                bool isItemMoved = false;
                // A document moved back to the root book no longer needs its stored link variable,
                // so it is deleted only on a successful move.
                if (documentItem.MoveItem(app.Config.ZtcRootExclusiveDocumentBookKey, ref isItemMoved))
                {
                    string destinationFieldVariable = "ZAAKINFORMATIEOBJECT_VAR" + documentItem.ItemKey;
                    app.Config.DeleteGlobalMemo(destinationFieldVariable);
                }
                else
                {
                    throw new NotFoundException("ZtcRootExclusiveDocumentBookKey not found . Passed InformatieObject with UUID : " + uuid.ToString() + "  could not be moved to root document book");
                }
            }
            catch (Exception ex)
            {
                // Inner NotFoundException from the move is rewrapped here, so callers see a bad
                // request, not not found.
                throw new BadRequestException("Zaak-InformatieObject", $"Failed to delete ZaakInformatieObject with UUID: {uuid}. Error: {ex.Message}", "delete-failed");
            }
        }

        /// <summary>
        /// Link Zaak to informationObject i.e. Document
        /// </summary>
        /// <param name="caseItem">Case Item</param>
        /// <param name="blobItem">Blob Item</param>
        /// <param name="app">Dorneno Application object</param>
        /// <param name="zgwUriDict">ZgwUri dictionary</param>
        /// <returns>Informationobject i.e. Document item</returns>
        private static IGaltaNiaDocument LinkZaakToInformationObjectInternal(IGaltaNiaFolder caseItem, IGaltaNiaBlob blobItem, App app, Dictionary<string, string> zgwUriDict)
        {
            IGaltaNiaDocument documentItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blobItem.ParentItem, app, DOCUMENT) as IGaltaNiaDocument;

            // Read informatieobject memo from document
            if (!string.IsNullOrEmpty(documentItem.Memo))
            {
                EnkelvoudigInformatieObjectData enkelvoudigInformatieObject = Utility.DeserializeObject<EnkelvoudigInformatieObjectData>(documentItem.Memo, false, false);

                //// Link to Case folder, which will trigger the mapping BIEZAAK_JOIN
                //// Link to document type based on Informatieobjecttype URL
                Guid documentTypeId = Utility.GetUuidFromUrl(zgwUriDict["zaaktypenUrl"], new Uri(enkelvoudigInformatieObject.Informatieobjecttype), "/informatieobjecttypen/");
                ZtcInfo ztcInfo = ZtcCommon.GetZtcCaseTypeInfo(caseItem);
                if (app.Config.ZGWProfilingEnabled)
                {
                    Trace.WriteLine("ZGW Activity : LinkZaakToInformationObjectInternal --> GetZtcCaseTypeInfoFromVersionId : Using Document Key - " + documentItem.ParentItem);
                }

                // The document type is matched by the UUID taken from the informatieobjecttype URL
                // in the memo.
                var documentType = ZtcCommon.GetZtcCaseTypeInfoFromVersionId(ztcInfo.CaseType.VersionId, app, documentItem.ParentItem).CaseTypeDocuments.CaseTypeDocument.Where(c => c.CaseTypeDocumentData.DocumentId == documentTypeId.ToString()).FirstOrDefault();
                // When no matching document type exists the document is neither moved nor linked
                // to the case, but the dates are still set.
                if (documentType != null)
                {
                    string documentTypeItemKey = documentType.CaseTypeDocumentData.DocumentKey;
                    bool documentMoveSuccess = false;
                    // The move result is ignored; the link to the case is made whether or not the
                    // move succeeded.
                    documentItem.MoveItem(documentTypeItemKey, ref documentMoveSuccess);
                    string relType = app.Item.GetRelType(FOLDER, DOCUMENT);
                    documentItem.LinkItemByKey(caseItem.ItemKey, relType, true, FOLDER);
                }

                documentItem.ItemDataRow[Ontvangstdatum] = DornenoGlobal.ConvertNullToDate(enkelvoudigInformatieObject.Ontvangstdatum);
                documentItem.ItemDataRow[Verzenddatum] = DornenoGlobal.ConvertNullToDate(enkelvoudigInformatieObject.Verzenddatum);
            }

            return documentItem;
        }

        /// <summary>
        /// Validate if link between the passed Zaken - Informatieobject is valid or not.
        /// </summary>
        /// <param name="caseItem">zaken object</param>
        /// <param name="blobItem">Informatieobject</param>
        /// <param name="app">dorneno app object</param>
        /// <exception cref="BadRequestException">bad Request Exception</exception>
        private static void ValidateZaakInformationObjectRelation(IGaltaNiaFolder caseItem, IGaltaNiaBlob blobItem, App app)
        {
            if (caseItem == null || (caseItem != null && !caseItem.Exists))
            {
                throw new BadRequestException("object", $"No zaken object found with Object Uri in JOIN", "invalid-resource");
            }

            if (blobItem == null || (blobItem != null && !blobItem.Exists))
            {
                throw new BadRequestException("informatieobject", $"No infromation object found with Informatieobject Uri in JOIN", "invalid-resource");
            }

            IGaltaNiaDocument documentItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blobItem.ParentItem, app, DOCUMENT) as IGaltaNiaDocument;
            string relType = app.Item.GetRelType(FOLDER, DOCUMENT);
            string[] itemKeyList = documentItem.GetRelItemKeys(FOLDER, relType, false);
            // Any existing folder link is rejected, so a document belongs to at most one case.
            if (itemKeyList != null && itemKeyList.Any())
            {
                throw new BadRequestException("nonFieldErrors", $"Not Allowed, InformatieObject already linked with zaken.", "unique");
            }
        }

        /// <summary>
        /// Gets if it is exclusive document root book or not
        /// </summary>
        /// <param name="containerItem">Case Document Item</param>
        /// <returns>true if it is exclusive document book</returns>
        public static bool IsExclusiveDocumentRootBook(this IGaltaNiaContainer containerItem)
        {
            // Comparison ignores case.
            return string.Compare(containerItem.Application.Config.ZtcRootExclusiveDocumentBookKey, containerItem.ItemKey, true) == 0;
        }

        /// <summary>
        /// Link Besluit to informationObject i.e. Document
        /// </summary>
        /// <param name="decisionItemKey">Decision itemkey</param>
        /// <param name="blobItem">Blob itemkkey</param>
        /// <param name="app">Dorneno app</param>
        ///  /// <param name="zgwUriDict">ZgwUri dictionary</param>
        /// <returns>Document item if linking succeed</returns>
        public static IGaltaNiaDocument LinkBesluitToInformationObject(string decisionItemKey, IGaltaNiaBlob blobItem, App app, Dictionary<string, string> zgwUriDict)
        {
            IGaltaNiaDecision decisionItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(decisionItemKey, app, CDECISION) as IGaltaNiaDecision;

            // validate besluit informatie object relation, NotFoundException/InValidRelationException
            ValidateBesluitInformationObjectRelation(decisionItem, blobItem, app);
            // The document is linked to the decision's case first, then to the decision itself.
            IGaltaNiaDocument documentItem = LinkZaakToInformationObjectInternal(decisionItem.ExclusiveParentFolderItem, blobItem, app, zgwUriDict);
            string bieRelType = app.Item.GetRelType(DOCUMENT, CDECISION);
            documentItem.LinkItemByKey(decisionItemKey, bieRelType, false, CDECISION);

            // copy pth and dossieritem fields to document item to support search
            documentItem.CopyLinkFields(decisionItem.ItemKey);
            documentItem.DoNotUpdateItemCreatedNullValue = true;
            documentItem.Commit();
            decisionItem.RecalcAndCommitMathMacros();

            return documentItem;
        }

        /// <summary>
        /// Validate if link between the passed Besluit - Informatieobject is valid or not.
        /// </summary>
        /// <param name="decisionItem">besluit object</param>
        /// <param name="blobItem">Informatieobject</param>
        /// <param name="app">dorneno app object</param>
        /// <exception cref="NotFoundException">not found exception</exception>
        /// <exception cref="BadRequestException">bad Request Exception</exception>
        private static void ValidateBesluitInformationObjectRelation(IGaltaNiaDecision decisionItem, IGaltaNiaBlob blobItem, App app)
        {
            if (decisionItem == null || (decisionItem != null && !decisionItem.Exists))
            {
                throw new NotFoundException("No decision object found with Object Uri in JOIN");
            }

            if (blobItem == null || (blobItem != null && !blobItem.Exists))
            {
                throw new NotFoundException("No infromation object found with Informatieobject Uri in JOIN");
            }

            IGaltaNiaDocument documentItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blobItem.ParentItem, app, DOCUMENT) as IGaltaNiaDocument;
            string relType = app.Item.GetRelType(FOLDER, DOCUMENT);
            string[] itemKeyList = documentItem.GetRelItemKeys(FOLDER, relType, false);
            // Unlike the case check, an existing link to the decision's own case is allowed, since
            // that case is linked again.
            if (itemKeyList != null && itemKeyList.Any() && !itemKeyList.Contains(decisionItem.ExclusiveParentFolderItem.ItemKey))
            {
                throw new BadRequestException($"Not Allowed. InformatieObject is already linked with another case.");
            }
        }

        /// <summary>
        /// Gets OU from RSIN
        /// </summary>
        /// <param name="rsin">RSIN value</param>
        /// <param name="app">Dorneno app object</param>
        /// <returns>OU</returns>
        public static string GetOUFromRSIN(string rsin, App app)
        {
            string ou = string.Empty;
            var ouTable = app.Item.GetOrganizationalUnitTable(false, false);
            if(ouTable!=null && ouTable.Rows.Count > 0)
            {
                var dataView = new DataView(ouTable);
                // The RSIN is encoded before going into the filter expression; only the first
                // matching row's OU_CODE is used, and no match yields empty.
                dataView.RowFilter = "OU_RSIN=" + app.DataConn.SqlEncode(rsin);
                if (dataView.Count > 0)
                {
                    ou = DornenoGlobal.ConvertNullAndTrim(dataView[0]["OU_CODE"]);
                }
            }

            return ou;
        }

        /// <summary>
        /// checks if case is at Empty or Default result
        /// </summary>
        /// <param name="galtaNia">case Object</param>
        /// <returns>True if case is at Empty or Default result</returns>
        public static bool IsCaseAtEmptyOrDefaultResult(IGaltaNiaFolder galtaNia)
        {
            bool isEmpty = false;
            var resultaat = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, Resultaat);
            var caseEmptyResult = galtaNia.Application.LoadString(CASETYPERESULTTABLEDEFAULTVALUE);

            // The configured default result text counts as empty, compared ignoring case.
            if (string.IsNullOrEmpty(resultaat) || string.Compare(resultaat, caseEmptyResult, true) == 0)
            {
                isEmpty = true;
            }

            return isEmpty;
        }
    }
}
