/*
 * Maps between the document store's items (a file blob, its parent document and that document's
 * container) and the ZGW single information object model, in both directions.
 * ToEnkelvoudigInformatieObject builds the read model: it starts from JSON kept in the document
 * memo or from the request body, then overlays fields taken from the document, the container, the
 * file, the chosen file version, the hash, the signing data and the lock status. SetBlobGaltaNia,
 * SetDocumentGaltaNia and ToGaltaNia write model fields back onto items, and
 * ToEnkelvoudigInformatieObjectWithLockData rebuilds the read model after an update. URLs come
 * from the uriDict entries "drcRootUri" and "zaaktypenUrl", so a missing key throws
 * KeyNotFoundException, and item keys must parse as GUIDs.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using Dorneno.SigningService.Client;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Drc.Interfaces;
using Dorneno.Zgw.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using static Dorneno.DornenoApp.Signing;

namespace Dorneno.Zgw.Drc.Mappers
{
    public static class EnkelvoudigInformatieMapper
    {
        /// <summary>
        /// Field names handed to the MappersCommon field-map getters and setters; the same name is
        /// used for reading and writing a field, so renaming one changes both directions.
        /// </summary>
        public const string Creatiedatum = "ITEM_CREATED";
        public const string Titel = "SUBJECT1";
        public const string FileTitel = "TEXT1";
        public const string Vertrouwelijkheidaanduiding = "TEXT4";
        public const string Auteur = "ITEM_CREATED_BY";
        public const string Beschrijving = "beschrijving";
        public const string Ontvangstdatum = "ontvangstdatum";
        public const string Verzenddatum = "verzenddatum";
        /// <summary>
        /// Path segment appended to an object's URL to form its content download URL, used by both
        /// the read model and ToEnkelvoudigInformatieObjectData.
        /// </summary>
        public const string Download = "download";               
        /// <summary>
        /// App status key for the checkout record; IsEnkelvoudigInformatieObjectLocked treats a
        /// non-blank SESSION_VALUE under this key as locked.
        /// </summary>
        public const string ENKELVOUDIGINFORMATIEOBJECTCHECKOUT = "ENKELVOUDIGINFORMATIEOBJECTCHECKOUT";

        /// <summary>
        /// Maps a Dorneno Blob Item used to convert to an Enkelvoudig Informatie Object Expanded object.
        /// If item is an exclusive document, we take the whole data from the memo field (rather TL data) in Dorneno.        
        /// </summary>
        /// <param name="blobItem">Dorneno blob attachment item</param>
        /// <param name="app">Dorneno Application engine.</param>
        /// <param name="versie">Optional version version parameter.</param>
        /// <param name="registratieOp">Optional registration date of version parameter.</param>
        /// <param name="uriDict">Uri dictionary containing URIs for other zgw services, injected from ZgwMiddleware</param>
        /// <returns>informatieobject.EnkelvoudigInformatieObjectExpanded object</returns>
        public static EnkelvoudigInformatieObjectExpanded ToEnkelvoudigInformatieObject(this IGaltaNiaBlob blobItem, App app, int? versie, string registratieOp, Dictionary<string, string> uriDict, EnkelvoudigInformatieObjectData body = null)
        {
            // Starts as an empty object so that the path with neither memo nor body still yields
            // an object that the field overlays below can fill.
            EnkelvoudigInformatieObjectExpanded informatieObject = new EnkelvoudigInformatieObjectExpanded();
            // The blob's parent is fetched as a document and the document's parent as a container;
            // the code below dereferences both without null checks, so it requires both lookups to
            // return items of those kinds.
            var document = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blobItem.ParentItem, app, "DOCUMENT") as IGaltaNiaDocument;
            var container = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(document.ParentItem, app, "CONTAINER") as IGaltaNiaContainer;
            // Case-insensitive match of the container key against the configured key, so "ABC" and
            // "abc" count as the same book; this flag picks both the memo-only path and the
            // Guid.Empty type URL.
            bool isExclDocBook = string.Compare(DornenoGlobal.ConvertNullAndTrim(app.Config.ZtcRootExclusiveDocumentBookKey), container.ItemKey, true) == 0;
            // In the exclusive book with a memo, the stored JSON is the whole source and the
            // document and container overlays are skipped; only the file-level fields from the URL
            // onward are replaced.
            if (isExclDocBook && !(string.IsNullOrEmpty(document.Memo)))
            {
                // The ?? fallback keeps a non-null object when the memo deserializes to null.
                informatieObject = Utility.DeserializeObject<EnkelvoudigInformatieObjectExpanded>(document.Memo, true) ?? new EnkelvoudigInformatieObjectExpanded();                
            }
            else
            {
               
                // Outside that case, the memo is used only when no body is given, the body is
                // copied whenever it is given (even if a memo exists), and with neither the empty
                // object stays.
                if (!(string.IsNullOrEmpty(document.Memo)) && body == null)
                {
                    informatieObject = Utility.DeserializeObject<EnkelvoudigInformatieObjectExpanded>(document.Memo, true) ?? new EnkelvoudigInformatieObjectExpanded();
                }
                else
                {
                    if (body != null)
                    {
                        informatieObject.CopyPropertiesFrom(body);
                    }
                }
               
                // These assignments overwrite whatever the memo or body held, so organisation,
                // title, author, send date and language always come from the document; the
                // language is fixed to "dut".
                informatieObject.Bronorganisatie = document.GetOURSINForItem();
                informatieObject.Titel = MappersCommon.GetStringDornenoFieldValueFromFieldMap(document, Titel);
                informatieObject.Auteur = MappersCommon.GetStringDornenoFieldValueFromFieldMap(document, Auteur);
                informatieObject.Verzenddatum = MappersCommon.GetDateDornenoFieldValueFromFieldMap(document, Verzenddatum, false);
                informatieObject.Taal = "dut";
                // Reached only for the exclusive book without a memo, which has no case type to
                // look up, so the type URL is built with Guid.Empty.
                if (isExclDocBook)
                {
                    informatieObject.Informatieobjecttype = Utility.BuildEntityUrl(uriDict["zaaktypenUrl"], Guid.Empty, "informatieobjecttypen");
                }
                else
                {
                    // The container's TEXT1 value is the document type name matched below against
                    // case type document descriptions.
                    string dcoumentType = MappersCommon.GetStringDornenoFieldValueFromFieldMap(container, FileTitel);
                    // Finds the first case type document whose description equals the container
                    // title, ignoring case; any missing level in the null-conditional chain gives
                    // null, and then the type set by the memo or body is kept.
                    CaseTypeDocument ctd = ZtcCommon.GetZtcCaseTypeInfo(container.ExclusiveParentFolderBook.MetaDataItem)?.CaseType?.CaseTypeDocuments?.CaseTypeDocument?.Where(cd => string.Compare(cd.CaseTypeDocumentData.Description, dcoumentType, true) == 0).FirstOrDefault();
                    if (ctd != null)
                    {
                        // new Guid throws FormatException when DocumentId is not a GUID string.
                        informatieObject.Informatieobjecttype = Utility.BuildEntityUrl(uriDict["zaaktypenUrl"], new Guid(ctd.CaseTypeDocumentData.DocumentId), "informatieobjecttypen");
                    }
                    // Confidentiality is taken from the container's metadata item and can be null
                    // when that value does not parse.
                    informatieObject.Vertrouwelijkheidaanduiding = GetVertrouwelijkheidaanduiding(container);
                }
            }
            // The object URL is the registry root plus the blob key; new Guid throws
            // FormatException if the key is not a GUID.
            informatieObject.Url = DornenoGlobal.ConvertNullAndTrim(Utility.BuildEntityUrl(uriDict["drcRootUri"], new Guid(blobItem.ItemKey), "enkelvoudiginformatieobjecten"));
            informatieObject.Identificatie = blobItem.ItemKey;
            // The creation date is the file's own field, where the create and the update write it; the explicit cast
            // throws if it is empty.
            informatieObject.Creatiedatum = (DateTimeOffset)MappersCommon.GetDateDornenoFieldValueFromFieldMap(blobItem, Creatiedatum, true);
            // The format is derived from the file extension and replaces any format from the memo
            // or body.
            informatieObject.Formaat = DornenoGlobal.GetContentTypeFromExtension(blobItem.FileName);
            // Sets Versie, BeginRegistratie and Bestandsomvang for the requested version or date;
            // it throws BadRequestException for an unknown explicit versie, so none of the fields
            // after it are filled.
            SetPropertiesRelatedToFileVersion(informatieObject, blobItem, versie, registratieOp);
            informatieObject.Bestandsnaam = DornenoGlobal.ConvertNullAndTrim(Path.GetFileName(blobItem.GetFileName()));
            // Carries versie and registratieOp into the download URL so that the content fetched
            // matches the version the object describes.
            informatieObject.Inhoud = DornenoGlobal.ConvertNullAndTrim(GeneratInhoundUrl(Utility.BuildEntityUrl(uriDict["drcRootUri"], new Guid(blobItem.ItemKey), "enkelvoudiginformatieobjecten", Download), versie, registratieOp));
            informatieObject.Ontvangstdatum = MappersCommon.GetDateDornenoFieldValueFromFieldMap(document, Ontvangstdatum, false);
            informatieObject.Integriteit = GetIntegriteit(blobItem);
            informatieObject.Ondertekening = GetOndertekening(blobItem);
            // Lock status is looked up per call from app status, not read from the memo or body.
            informatieObject.Locked = IsEnkelvoudigInformatieObjectLocked(blobItem.ItemKey, app);
            // Stays null, not an empty list, when the blob returns no part array.
            informatieObject.Bestandsdelen = AddFileParts(blobItem, uriDict);
            return informatieObject;
        }      
        
        /// <summary>
        ///Determine if informatieobject is locked for editing. 
        /// </summary>
        /// <param name="blobItemKey">Item blob key</param>
        /// <param name="app">Dorneno Application Item</param>
        /// <returns></returns>
        private static bool IsEnkelvoudigInformatieObjectLocked(string blobItemKey, App app)
        {
            // Looks up the checkout record by blob key and document kind; no row or a blank
            // session value both count as unlocked.
            DataRow dr = app.User.GetAppStatusAsDataRow(blobItemKey, (int)Item.AppStatusItemKinds.AppDocument, ENKELVOUDIGINFORMATIEOBJECTCHECKOUT);
            return (dr != null && !string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(dr["SESSION_VALUE"])));
        }
        
        /// <summary>
        /// Generats informatieobject download url
        /// </summary>
        /// <param name="uri">Resource endpoints router</param>
        /// <param name="versie">File version</param>
        /// <param name="registratieOp">Document registration date</param>
        /// <returns>Downalod file url</returns>
        private static Uri GeneratInhoundUrl(Uri uri, int? versie, string registratieOp)
        {
            // With versie 2 and no registratieOp, only a versie query parameter with value 2 is
            // added; when both are given, both are added, and registratieOp is passed through as
            // the caller wrote it.
            string url = DornenoGlobal.ConvertNullAndTrim(uri);
            url = versie.HasValue ? Utility.AddQueryParams(url, "versie", DornenoGlobal.ConvertNullAndTrim(versie.Value)) : url;            
            url = !string.IsNullOrEmpty(registratieOp) ? Utility.AddQueryParams(url, "registratieOp", registratieOp) : url;
            // new Uri throws UriFormatException if the built string is not an absolute URI.
            return new Uri(url);
        }       

        /// <summary>
        /// Sync EnkelvoudigInformatieObject with Dorneno Item.
        /// </summary>
        /// <param name="enkelvoudigInformatieObjectData">EnkelvoudigInformatieObject</param>
        /// <param name="galtaNia">Dorneno Item to be synced with passed EnkelvoudigInformatieObject</param>
        public static void ToGaltaNia(this EnkelvoudigInformatieObjectData enkelvoudigInformatieObjectData, IGaltaNia galtaNia)
        {
            // Writes only the title, straight into the item's data row by column name rather than
            // through the field-map helper; nothing is saved here.
            galtaNia.ItemDataRow[Titel] = enkelvoudigInformatieObjectData.Titel;                        
        }
        
        /// <summary>
        /// Updat Blob Item
        /// </summary>
        /// <param name="enkelvoudigInformatieObjectData">Enkelvoudig Informatie Object data</param>
        /// <param name="galtaNiaBlob">Dorneno Blob Item</param>
        /// <param name="isPartialUpdate">Is partial update</param>
        public static void SetBlobGaltaNia(this EnkelvoudigInformatieObjectWithLockData enkelvoudigInformatieObjectData, IGaltaNiaBlob galtaNiaBlob, bool isPartialUpdate)
        {
            // Only the creation date is written to the blob, which is where
            // ToEnkelvoudigInformatieObject reads Creatiedatum back from; the partial-update flag
            // and the two extra flags are passed through unchanged.
            galtaNiaBlob.SetItemFieldForFieldMap(enkelvoudigInformatieObjectData.Creatiedatum, Creatiedatum, isPartialUpdate, true, true);
        }
        
        /// <summary>
        /// Update Dorneno Document Item
        /// </summary>
        /// <param name="enkelvoudigInformatieObjectData">Enkelvoudig Informatie Object data</param>
        /// <param name="galtaNiaDocument">Dorneno Dorneno Item</param>
        /// <param name="isPartialUpdate">Is partial update</param>
        public static void SetDocumentGaltaNia(this EnkelvoudigInformatieObjectWithLockData enkelvoudigInformatieObjectData, IGaltaNiaDocument galtaNiaDocument, bool isPartialUpdate)
        {
            // Title, receive date and send date go to the document item under the same field names
            // the read path uses, so they come back on the next read.
            galtaNiaDocument.SetItemFieldForFieldMap(enkelvoudigInformatieObjectData.Titel, Titel, isPartialUpdate, true);
            galtaNiaDocument.SetItemFieldForFieldMap(enkelvoudigInformatieObjectData.Ontvangstdatum, Ontvangstdatum, isPartialUpdate, false, false);
            galtaNiaDocument.SetItemFieldForFieldMap(enkelvoudigInformatieObjectData.Verzenddatum, Verzenddatum, isPartialUpdate, false, false);
        }

        /// <summary>
        /// Complete enkelvoudigInfromatieObject based given parameters
        /// </summary>
        /// <param name="blobItem">File item</param>
        /// <param name="enkelvoudigInformatieObjectData">EnkelvoudigInformatieObject object</param>
        /// <param name="uriDict">Uri dictionary containing URIs for other zgw services, injected from ZgwMiddleware</param>
        /// <param name="mimeType">Mime type</param>
        public static void ToEnkelvoudigInformatieObjectData(this IGaltaNiaBlob blobItem, EnkelvoudigInformatieObject enkelvoudigInformatieObjectData, Dictionary<string, string> uriDict, string mimeType)
        {
            // Fills the server-managed fields of a request model from the stored file; unlike the
            // read path it always uses the latest version number and the file's modified date,
            // takes the format from the caller and builds the download URL without query
            // parameters.
            enkelvoudigInformatieObjectData.Identificatie = blobItem.ItemKey;
            enkelvoudigInformatieObjectData.Inhoud = Utility.BuildEntityUrl(uriDict["drcRootUri"], new Guid(blobItem.ItemKey), "enkelvoudiginformatieobjecten", Download).ToString();
            enkelvoudigInformatieObjectData.Bestandsomvang = DornenoGlobal.ConvertNullToInt32(blobItem.GetFileSize());
            enkelvoudigInformatieObjectData.BeginRegistratie = (DateTimeOffset)blobItem.GetFileModifiedDate();
            enkelvoudigInformatieObjectData.Versie = DornenoGlobal.ConvertNullToInt32(blobItem.GetLastVersionNumber());
            enkelvoudigInformatieObjectData.Formaat = mimeType;
            enkelvoudigInformatieObjectData.Url = DornenoGlobal.ConvertNullAndTrim(Utility.BuildEntityUrl(uriDict["drcRootUri"], new Guid(blobItem.ItemKey), "enkelvoudiginformatieobjecten"));
            enkelvoudigInformatieObjectData.Bestandsdelen = AddFileParts(blobItem, uriDict);
        }        

        /// <summary>
        /// Produces one part entry per blob part in the order the blob returns them; an empty array
        /// gives an empty list, a null array gives null.
        /// </summary>
        private static List<BestandsDeel> AddFileParts(IGaltaNiaBlob blobItem, Dictionary<string, string> uriDict)
        {
            IGaltaNiaBlobPart[] blobParts = blobItem.GetBlobParts();
            if (blobParts != null)
            {
                List<BestandsDeel> bestandsDeelList = new List<BestandsDeel>();
                foreach (IGaltaNiaBlobPart blobPart in blobParts)
                {
                    bestandsDeelList.Add(blobPart.ToBestandsDeel(uriDict));
                }
                return bestandsDeelList;
            }
            return null;
        }        

        /// <summary>
        /// Set part of blob specific values to BestandsDeel
        /// </summary>
        /// <param name="blobPart">Blob part item</param>
        /// <param name="uriDict">Uri dictionary</param>
        /// <returns></returns>
        public static BestandsDeel ToBestandsDeel(this IGaltaNiaBlobPart blobPart, Dictionary<string, string> uriDict)
        {
            // Each part URL is built from the part's own key under "bestandsdelen", so part keys
            // must also parse as GUIDs.
            return new BestandsDeel()
            {
                Url = Utility.BuildEntityUrl(uriDict["drcRootUri"], new Guid(blobPart.ItemKey), "bestandsdelen", null),
                Omvang = blobPart.Size,
                Voltooid = blobPart.Complete,
                Volgnummer = blobPart.PartSequence
            };
        }

        /// <summary>
        /// Sets the file version related properties of EnkelvoudigInfromatieObject
        /// </summary>
        /// <param name="enkelvoudigInformatieObject">EnkelvoudigInformatieObject object</param>
        /// <param name="blobItem">File Item</param>
        /// <param name="versie">Versie</param>
        /// <param name="registratieOp">Registratie op datum</param>
        private static void SetPropertiesRelatedToFileVersion(EnkelvoudigInformatieObject enkelvoudigInformatieObject, IGaltaNiaBlob blobItem, int? versie, string registratieOp)
        {            
            // The version rows come from the blob; the lookups below read Tables[0] without
            // checking, so they need at least one table.
            DataSet ds = blobItem.GetFileVersionDataSet();
            // Versie is reset to 0 so that when no row is found (unparseable registratieOp, empty
            // table, missing last version) the result shows 0 while BeginRegistratie and
            // Bestandsomvang keep any values from the memo or body.
            enkelvoudigInformatieObject.Versie = 0;
            if (!versie.HasValue) // Versie override param is not set, so in this case get it per registratieOp
            {
                if (!string.IsNullOrEmpty(registratieOp)) // Get it per registratieOp
                {
                    // DateTime.TryParse uses the current culture; a string it cannot parse falls
                    // through silently with Versie 0 instead of raising an error.
                    if (DateTime.TryParse(registratieOp, out DateTime targetRegDate)) // Parse datetime
                    {
                        // Picks the row with the smallest absolute distance, so it can pick a
                        // version modified after the requested moment: rows at 10:00 and 12:00
                        // with 11:30 requested give distances of 90 and 30 minutes, so the 12:00
                        // row wins; on a tie the later row in table order wins because the
                        // comparison is <=.
                        var tRow = DrcMapperCommon.GetVersionFileRowByClosestModifiedDate(ds, targetRegDate);
                        // Found file version                        
                        if (tRow != null) 
                        {
                            enkelvoudigInformatieObject.Versie = DornenoGlobal.ConvertNullToInt32(tRow["VersionMajor"]);
                            enkelvoudigInformatieObject.BeginRegistratie = (DateTimeOffset)DornenoGlobal.ConvertNullToDate(tRow["LastModified"]);                            
                            string filePath = DornenoGlobal.ConvertNullAndTrim(tRow["FilePath"]);
                            // The size is the length of that version's file on disk, not the size
                            // of the blob's current file.
                            enkelvoudigInformatieObject.Bestandsomvang = DornenoGlobal.ConvertNullToInt32(DornenoFSO.FileLength(filePath));
                            return;
                        }                        
                    }
                }                
                else // Get last version since is a lack of registratieOp
                {
                    // Without versie or registratieOp the blob's latest version number selects the
                    // row.
                    int lastversion = DornenoGlobal.ConvertNullToInt32(blobItem.GetLastVersionNumber());
                    DataRow row = ds.GetDataRowForASpecificFileVersion(lastversion);
                    if (row != null)
                    {
                        enkelvoudigInformatieObject.Versie = DornenoGlobal.ConvertNullToInt32(row["VersionMajor"]);
                        enkelvoudigInformatieObject.BeginRegistratie = (DateTimeOffset)DornenoGlobal.ConvertNullToDate(row["LastModified"]);                        
                        string filePath = DornenoGlobal.ConvertNullAndTrim(row["FilePath"]);
                        enkelvoudigInformatieObject.Bestandsomvang = DornenoGlobal.ConvertNullToInt32(DornenoFSO.FileLength(filePath));
                        return;
                    }
                }                
            }
            else
            {
                // An explicit versie that matches no row is a client error, unlike the other
                // branches, which fall back to Versie 0.
                bool fv = false;
                DataRow row = ds.GetDataRowForASpecificFileVersion(versie.Value);
                if (row != null)
                {
                    enkelvoudigInformatieObject.Versie = DornenoGlobal.ConvertNullToInt32(row["VersionMajor"]);
                    enkelvoudigInformatieObject.BeginRegistratie = (DateTimeOffset)DornenoGlobal.ConvertNullToDate(row["LastModified"]);
                    string filePath = DornenoGlobal.ConvertNullAndTrim(row["FilePath"]);
                    enkelvoudigInformatieObject.Bestandsomvang = DornenoGlobal.ConvertNullToInt32(DornenoFSO.FileLength(filePath));
                    fv = true;
                }
                if (!fv)
                {
                    throw new BadRequestException("Document version passed in request is not found");
                }
            }
        }

        /// <summary>
        /// Get row for a specific file version
        /// </summary>
        /// <param name="ds">File version dataset</param>
        /// <param name="versie">Searched version number</param>
        /// <returns></returns>
        private static DataRow GetDataRowForASpecificFileVersion(this DataSet ds, int versie)
        {
            // Returns the first row whose VersionMajor equals the number, or null; only the major
            // part is compared, so with several rows of the same major the earliest in table order
            // is returned.
            DataRow retDR = null;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (DornenoGlobal.ConvertNullToInt32(dr["VersionMajor"]) == versie)
                {
                    retDR = dr;
                    break;
                }
            }
            return retDR; 
        }

        /// <summary>
        /// Get file ondertekening
        /// </summary>
        /// <param name="blobItem">File item</param>
        /// <returns>Ondertekening</returns>
        private static Ondertekening GetOndertekening(IGaltaNiaBlob blobItem)
        {
            // Any exception in this block, such as missing signing XML, XML or JSON that fails to
            // parse, or no SIGNINFO node leaving the node null, is caught and the result stays
            // null.
            Ondertekening ondertekening = null;            
            try
            {
                // Configuration picks the source: signing service data stored in the item memo, or
                // the presence of a signed PDF.
                if (blobItem.Application.Config.SigningServiceEnabled)  // With new signing service    
                {
                    if (Signing.HasSigningInfo(blobItem, false))
                    {
                        string xmlSigning = blobItem.Application.Item.GetMemoDataFromXml(blobItem.ItemKey, Item.MemoNode.mnSigning, string.Empty);
                        XmlDocument SigningFields = new XmlDocument();
                        SigningFields.LoadXml(xmlSigning);                        
                        // Only the out node is used; the returned info type is ignored.
                        GetSigningInfoType(SigningFields, out XmlNode xnSigningInfo);
                        // The SIGNINFO node's text is JSON from the signing service client, and a
                        // signing date is reported only when Signed has a value.
                        Dorneno.SigningService.Client.Document inf = JsonConvert.DeserializeObject<Dorneno.SigningService.Client.Document>(xnSigningInfo.InnerText);
                        if (inf.Signed.HasValue)
                        {
                            ondertekening = new Ondertekening();
                            ondertekening.Soort = OndertekeningSoort.Digitaal;
                            ondertekening.Datum = inf.Signed.Value;                            
                        }
                    }
                }
                else // OLD signing server is used
                {
                    if (blobItem.HasSignedPDF)
                    {
                        // When the signed PDF replaces the original file, the signing date is the
                        // blob's own modified date; otherwise it is the modified date of the
                        // separate signed blob.
                        IGaltaNiaBlob pdfAttachment = blobItem.Application.Config.SignedPdfReplacesOriginalFile ? blobItem : blobItem.SignedBlob;
                        ondertekening = new Ondertekening();
                        ondertekening.Soort = OndertekeningSoort.Digitaal;
                        ondertekening.Datum = (DateTimeOffset)pdfAttachment.GetFileModifiedDate();                        
                    }
                }
            }
            catch (Exception ) { } // Do not throw any error in this area, send just empty ondertekeing object.            
            return ondertekening;
        }

        /// <summary>
        /// Get the signing info node and its type from the signing xml
        /// </summary>
        /// <param name="XmlData">Signing xml</param>
        /// <param name="xnSigningInfo">Found signing info node; null if not found</param>
        /// <returns>Signing info type</returns>
        private static Signing.InfoType GetSigningInfoType(XmlDocument XmlData, out XmlNode xnSigningInfo)
        {
            // Accepts SIGNINFO either as the root element or as the root's first child; when
            // neither matches, the node is null and the enum default is returned.
            Signing.InfoType infoType = default(Signing.InfoType);
            xnSigningInfo = null;
            if (XmlData.DocumentElement.LocalName == "SIGNINFO")
            {
                xnSigningInfo = XmlData.DocumentElement;
            }
            else if (XmlData.DocumentElement.HasChildNodes && XmlData.DocumentElement.FirstChild.LocalName == "SIGNINFO")
            {
                xnSigningInfo = XmlData.DocumentElement.FirstChild;
            }
            if (xnSigningInfo != null)
            {
                // A found node defaults to SigningService unless it has a type attribute, which is
                // parsed ignoring case; an unknown type makes Enum.TryParse set the enum default
                // rather than keep SigningService.
                infoType = Signing.InfoType.SigningService;
                string type = DornenoGlobal.GetAttributeValueFromNode(xnSigningInfo, "type", null);
                if (!string.IsNullOrEmpty(type))
                {
                    Enum.TryParse(type, true, out infoType);
                }
            }
            return infoType;
        }

        /// <summary>
        /// The hash is read from the field named in configuration and reported as SHA-256 exactly
        /// as stored; nothing is computed here, and both a non-empty hash and a real ITEM_TIMESTAMP
        /// (not MinValue) are needed, otherwise the result is null.
        /// </summary>
        private static Integriteit GetIntegriteit(IGaltaNia galtaNia)
        {
            Integriteit retVal = null;            
            var hash = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, galtaNia.Application.Config.FileHashField);
            var itemTime = MappersCommon.GetDateDornenoFieldValueFromFieldMap(galtaNia, "ITEM_TIMESTAMP");
            if (!String.IsNullOrEmpty(hash) && itemTime.HasValue && itemTime.Value != DateTime.MinValue)
            {
                // This DateTimeOffset constructor takes the offset from the DateTime's Kind,
                // treating Unspecified values as local time.
                DateTimeOffset value = new DateTimeOffset(itemTime.Value);
                retVal = new Integriteit()
                {
                    Algoritme = IntegriteitAlgoritme.Sha_256,
                    Datum = value,
                    Waarde = hash,                    
                };
            }
            return retVal;
        }        

        /// <summary>
        /// Returns null for a missing container or a value that does not parse, so the model's
        /// confidentiality stays unset.
        /// </summary>
        private static EnkelvoudigInformatieObjectVertrouwelijkheidaanduiding? GetVertrouwelijkheidaanduiding(IGaltaNiaContainer itemContainer)
        {
            if (itemContainer is null)
            {
                return null;
            }
            // Spaces become underscores before a case-sensitive enum parse, so "a b" is matched as
            // "a_b".
            if (Enum.TryParse(MappersCommon.GetStringDornenoFieldValueFromFieldMap(itemContainer.MetaDataItem, Vertrouwelijkheidaanduiding).Replace(" ", "_"), out EnkelvoudigInformatieObjectVertrouwelijkheidaanduiding res))
            {
                return res;
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the read model after an update: a partial update passes no body so the stored
        /// memo is used, a full update passes the body so its fields are copied in, except in the
        /// exclusive book where a memo always wins.
        /// </summary>
        public static EnkelvoudigInformatieObject ToEnkelvoudigInformatieObjectWithLockData(this IGaltaNiaBlob blobItem, EnkelvoudigInformatieObjectWithLockData body, App app, Dictionary<string, string> uriDict, bool isPartialUpdate)
        {
            var model = blobItem.ToEnkelvoudigInformatieObject(app, null, null, uriDict, isPartialUpdate ? null : body);
            // The lock value is blanked and Link repeats the download URL; new Uri throws if
            // Inhoud is not an absolute URI.
            model.Lock = string.Empty;
            model.Link = new Uri(model.Inhoud);
            // Round-trips confidentiality through its text form; text that does not parse,
            // including an unset value, makes TryParse yield the enum's zero value, so the
            // returned model never carries a null here.
            Enum.TryParse(DornenoGlobal.ConvertNullAndTrim(model.Vertrouwelijkheidaanduiding), out EnkelvoudigInformatieObjectVertrouwelijkheidaanduiding vertrouwelijkheidaanduiding);
            model.Vertrouwelijkheidaanduiding = vertrouwelijkheidaanduiding;
            return model;           
        }
    }
}
