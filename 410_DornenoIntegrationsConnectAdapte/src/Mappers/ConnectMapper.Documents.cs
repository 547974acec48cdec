/*
 * Converts documents between the core DocumentDto and the Connect-side Document and CaseDocument
 * entities, in both directions. Inbound, the public mapping copies only identifying fields, while
 * the private full mapping also converts dates through one-argument GetValue and reads four named
 * extended properties. Outbound, two MapToConnectEntity overloads fill a destination entity the
 * caller supplies and then return it. They keep its identifiers when already set, pass most other
 * values through two-argument GetValue with the destination's current value, and replace its
 * extended properties with a list built from the DTO. ExtractAndMapExtendedProperties rebuilds an
 * entity's extended properties from an XML message by property name.
 */
namespace Dorneno.Integrations.ConnectAdapter.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Xml;

    using global::VelviVia.Entities;
    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.Common;
    using Dorneno.Integrations.ConnectCommon;
    using Dorneno.Integrations.VelviVia;
    using ILog = log4net.ILog;
    using LogManager = log4net.LogManager;

    /// <summary>
    /// Class for handling mapping
    /// </summary>
    public partial class ConnectMapper
    {
        #region Static Variables

        /// <summary>
        /// gets static instance of logger.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(ConnectMapper));

        /// <summary>
        /// Contains list of extended properties for the case
        /// </summary>
        private static readonly IList<string> CaseKnownExtendedProperties = new ReadOnlyCollection<string>(new List<string>
                                                                         {
                                                                             "MarkSource"
                                                                             , "FeedBack"
                                                                             ,"Location"
                                                                             ,"Sleutelverzendend"
                                                                             ,"ResponsiblePerson"
                                                                             ,"EmailAddress"
                                                                             ,"OrganisationCode"
                                                                             ,"PhoneNumber"
                                                                             ,"Explanation"
                                                                             ,"RequestName"
                                                                             ,"PaymentStatus"
                                                                             ,"PaymentID"
                                                                             ,"ResultExplanation"
                                                                             ,"VisibleFor"
                                                                         });

        /// <summary>
        /// Contains list of extended properties for the document
        /// </summary>
        private static readonly IList<string> DocumentKnownExtendedProperties = new ReadOnlyCollection<string>(
            new List<string>
                {
                    "IsPublished",
                    "Author",
                    "Memo",
                    "Status"
                });

        /// <summary>
        /// Contains list of extended properties for the employee
        /// </summary>
        private static readonly IList<string> EmployeeKnownExtendedProperties = new ReadOnlyCollection<string>(
            new List<string>
                {
                    "Toelichting",
                    "Roepnaam",
                    "DatumUitDienst",
                    "Functie"
                });

        /// <summary>
        /// Contains list of extended properties for the organisational unit
        /// </summary>
        private static readonly IList<string> OrganisationalUnitKnownExtendedProperties = new ReadOnlyCollection<string>(
            new List<string>
                {
                    "NaamVerkort",
                    "Omschrijving",
                    "Toelichting"
                });

        #endregion

        #region Public Methods

        /// <summary>
        /// Maps the DcDocument entity to core entity.
        /// </summary>
        /// <param name="dcDocument">The source document entity.</param>
        /// <returns>DocumentDto .</returns>
        public DocumentDto MapToCoreEntity(Document dcDocument)
        {
            // Only the identifying fields are copied here: Mark, DornenoUniqueID, ExternalId and
            // Identifier; dates, descriptions and extended properties are left at DTO defaults.
            // dcDocument must be non-null, because its first property read dereferences it.
            logger.Debug("MapToCoreEntity(DcDocument): Start");
            var document = new DocumentDto();
            
            // Used for notifications document number
            document.Number = dcDocument.Mark;
            logger.DebugFormat("Number is {0}", document.Number);

            // The pairing is crosswise: DornenoUniqueID fills ItemKey, and Identifier fills
            // UniqueId a few lines below. The outbound mappings write UniqueId back into
            // Identifier, so a document's Identifier survives a round trip through the DTO.
            document.ItemKey = dcDocument.DornenoUniqueID;
            logger.DebugFormat("ItemKey is {0}", document.ItemKey);

            document.ExternalId = dcDocument.ExternalId;
            logger.DebugFormat("ExternalId is {0}", document.ExternalId);

            document.UniqueId = dcDocument.Identifier;
            logger.DebugFormat("UniqueId is {0}", document.UniqueId);

            logger.Debug("MapToStUFZKNEntity(DcDocument): End");
            return document;
        }    

        /// <summary>
        /// Maps the DcDocument entity to StUF document entity.
        /// </summary>
        /// <param name="dcDocument">The source document entity.</param>
        /// <returns>StUFDocument .</returns>
        private DocumentDto PrivateMapToStUFZKNEntity(Document dcDocument)
        {
            // A fresh DTO is built from the source entity alone, with no existing destination
            // values. This is unlike the outbound overloads, which overlay onto an entity the
            // caller passes in.
            logger.Debug("MapToStUFZKNEntity(DcDocument): Start");
            var document = new DocumentDto();
            // All four date fields go through the one-argument GetValue. Whatever conversion
            // applies between the entity's date representation and the DTO's is decided there and
            // not in this method.
            document.CreatedDate = GetValue(dcDocument.DateCreated);
            logger.DebugFormat("Document CreatedDate is {0}", document.CreatedDate);

            // The entity's DocumentType becomes the Description of a new DocumentTypeDto, and the
            // outbound mappings read exactly that Description back. A DTO is therefore always
            // given a non-null DocumentType here, even when the source type is null.
            document.DocumentType = new DocumentTypeDto { Description = dcDocument.DocumentType };
            logger.DebugFormat("DocumentType.Description is {0}", document.DocumentType.Description);

            document.DocumentDate = GetValue(dcDocument.DocumentDate);
            logger.DebugFormat("Document DocumentDate is {0}", document.DocumentDate);

            document.DateReceived = GetValue(dcDocument.DateReceived);
            logger.DebugFormat("Document DateReceived is {0}", document.DateReceived);

            document.SentDate = GetValue(dcDocument.DateSent);
            logger.DebugFormat("Document SentDate is {0}", document.SentDate);

            document.Description = dcDocument.Subject;
            logger.DebugFormat("Document Description is {0}", document.Description);

            document.Number = dcDocument.Mark;
            logger.DebugFormat("Document Number is {0}", document.Number);

            document.ItemKey = dcDocument.DornenoUniqueID;
            logger.DebugFormat("Document ItemKey {0}", document.ItemKey);

            document.EntityUrl = dcDocument.EntityUrl;
            logger.DebugFormat("Document EntityUrl {0}", document.EntityUrl);

            document.IsProcessed = dcDocument.IsProcessed;
            logger.DebugFormat("Document IsProcessed {0}", document.IsProcessed);

            document.ExternalId = dcDocument.ExternalId;
            logger.DebugFormat("Document ExternalId {0}", document.ExternalId);

            document.ExternalIdentifierType = dcDocument.ExternalIdentifierType;
            logger.DebugFormat("ExternalIdentifierType is {0}", document.ExternalIdentifierType);

            document.IsArchived = dcDocument.IsArchived;
            logger.DebugFormat("IsArchived is {0}", document.IsArchived);
            
            document.LastModifiedBy = dcDocument.LastModifiedBy;
            logger.DebugFormat("LastModifiedBy is {0}", document.LastModifiedBy);

            document.UniqueId = dcDocument.Identifier;
            logger.DebugFormat("UniqueId is {0}", document.UniqueId);

            document.Barcode = dcDocument.Barcode;
            logger.DebugFormat("Barcode is {0}", document.Barcode);

            // Extended properties are read only when the collection is non-null and has at least
            // one entry. Otherwise IsPublished, Author, Memo, Status and ExtendedProperties keep
            // their DTO defaults.
            if (dcDocument.ExtendedProperties != null && dcDocument.ExtendedProperties.Any())
            {
                var extendedProperties = dcDocument.ExtendedProperties;

                document.IsPublished = extendedProperties.GetExtendedPropertyBooleanValue(
                    "IsPublished");

                document.Author = extendedProperties.GetExtendedPropertyStringValue(
                    "Author");
                logger.DebugFormat("Author is {0}", document.Author);

                document.Memo = extendedProperties.GetExtendedPropertyStringValue(
                    "Memo");
                logger.DebugFormat("Memo is {0}", document.Memo);

                document.Status = extendedProperties.GetExtendedPropertyStringValue(
                    "Status");
                logger.DebugFormat("Status : '{0}'", document.Status);
                
                // The second argument is DocumentKnownExtendedProperties, which holds exactly the
                // four names read into dedicated fields just above: IsPublished, Author, Memo and
                // Status.
                document.ExtendedProperties = GetExtraElements(
                    extendedProperties,
                    DocumentKnownExtendedProperties);
            }

            // FileList is set to an empty list rather than null. No files are copied from the
            // source entity here.
            document.FileList = new List<FileDto>();
            logger.Debug("MapToStUFZKNEntity(DcDocument): End");
            return document;
        }

        /// <summary>
        /// Maps the Core DocumentDto to DC Document
        /// </summary>
        /// <param name="documentEntity">The source document entity.</param>
        /// <param name="dcDocument">The destination document entity.</param>
        /// <returns>Document.</returns>
        public Document MapToConnectEntity(DocumentDto documentEntity, Document dcDocument)
        {
            // The passed-in dcDocument is modified in place and returned. CollectionIdentifier is
            // only logged in this overload, whereas the CaseDocument overload fills it from
            // configuration when it is blank.
            logger.Debug("MapToConnectEntity: Starts");
            // DocumentType is touched only when the DTO carries a type object. With a null
            // DocumentType, the destination's existing value stays as it was.
            if (documentEntity.DocumentType != null)
            {
                dcDocument.DocumentType = this.GetValue(documentEntity.DocumentType.Description, dcDocument.DocumentType);
                logger.DebugFormat("DocumentType is {0}", dcDocument.DocumentType);
            }

            logger.DebugFormat("Document CollectionIdentifier is {0}", dcDocument.CollectionIdentifier);

            // Identifier, ExternalId and ExternalIdentifierType follow the same rule: each is
            // copied from the DTO only when the destination value is null, empty or whitespace.
            // For example, an Identifier of "  " is replaced by UniqueId, while an Identifier
            // already set to "D-1" is kept even when UniqueId differs.
            if (string.IsNullOrWhiteSpace(dcDocument.Identifier))
            {
                dcDocument.Identifier = documentEntity.UniqueId;
            }

            logger.DebugFormat("Document Identifier is {0}", dcDocument.Identifier);

            if (string.IsNullOrWhiteSpace(dcDocument.ExternalId))
            {
                dcDocument.ExternalId = documentEntity.ExternalId;
            }

            logger.DebugFormat("ExternalId is {0}", dcDocument.ExternalId);

            if (string.IsNullOrWhiteSpace(dcDocument.ExternalIdentifierType))
            {
                dcDocument.ExternalIdentifierType = documentEntity.ExternalIdentifierType;
            }

            logger.DebugFormat("ExternalIdentifierType is {0}", dcDocument.ExternalIdentifierType);

            // Each of these calls passes the DTO value first and the destination's current value
            // second. How the two are combined is decided inside GetValue.
            dcDocument.DocumentDate = this.GetValue(documentEntity.DocumentDate, dcDocument.DocumentDate);
            logger.DebugFormat("DocumentDate is {0}", dcDocument.DocumentDate);

            dcDocument.DateReceived = this.GetValue(documentEntity.DateReceived, dcDocument.DateReceived);
            logger.DebugFormat("DateReceived is {0}", dcDocument.DateReceived);
            
            dcDocument.DateSent = this.GetValue(documentEntity.SentDate, dcDocument.DateSent);
            logger.DebugFormat("SentDate is {0}", documentEntity.SentDate);
            
            dcDocument.Subject = this.GetValue(documentEntity.Description, dcDocument.Subject);
            logger.DebugFormat("Subject is {0}", dcDocument.Subject);

            dcDocument.ExternalReference = this.GetValue(documentEntity.ExternalReference, dcDocument.ExternalReference);
            logger.DebugFormat("ExternalReference is {0}", dcDocument.ExternalReference);

            // IsProcessed is assigned directly rather than through GetValue. The DTO's value
            // therefore overwrites the destination's value unconditionally.
            dcDocument.IsProcessed = documentEntity.IsProcessed;
            logger.DebugFormat("IsProcessed is {0}", dcDocument.IsProcessed);

            dcDocument.ForPublication = this.GetValue(documentEntity.ForPublication, dcDocument.ForPublication);
            logger.DebugFormat("ForPublication is {0}", dcDocument.ForPublication);

            dcDocument.Source = this.GetValue(documentEntity.Source, dcDocument.Source);
            logger.DebugFormat("Source is {0}", dcDocument.Source);

            dcDocument.Language = this.GetValue(documentEntity.Language, dcDocument.Language);
            logger.DebugFormat("Language is {0}", dcDocument.Language);

            // XmlData is replaced only when the DTO carries a message with non-whitespace content.
            // Otherwise any XmlData already on the destination is left untouched.
            if (!string.IsNullOrWhiteSpace(documentEntity.XmlMessage))
            {
                logger.Debug("Adding XML data");

                // Removing the Xml Version Declaration part
                dcDocument.XmlData = GetXmlStringWithOutDeclaration(documentEntity.XmlMessage);
            }

            // This new list replaces the destination's ExtendedProperties at the end, so
            // properties the destination held before are dropped. If every DTO field checked below
            // is null, the destination ends with an empty list. At most six entries are added
            // here, and Status is not among them, unlike in the CaseDocument overload.
            var resultList = new List<ExtendedPropertyValue>();
            // Only null is excluded, so an empty string is still added as a property value. The
            // key spellings "ContactEmailaddress" and "ContactPhonenumber" are used exactly as
            // written here.
            if (documentEntity.ContactEmailAddress != null)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "ContactEmailaddress",
                        documentEntity.ContactEmailAddress));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "ContactEmailaddress",
                    documentEntity.ContactEmailAddress);
            }

            if (documentEntity.ContactPhoneNumber != null)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "ContactPhonenumber",
                        documentEntity.ContactPhoneNumber));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "ContactPhonenumber",
                    documentEntity.ContactPhoneNumber);
            }

            // Description reaches the entity twice: as Subject through GetValue above and as a
            // "Description" extended property here.
            if (documentEntity.Description != null)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "Description",
                        documentEntity.Description));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "Description",
                    documentEntity.Description);
            }

            // IsPublished is nullable and is added only when it has a value. It is the one
            // property created with the ExtendedPropertyEnum.Boolean type argument; the others use
            // the overload that takes only a name and a value.
            if (documentEntity.IsPublished.HasValue)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "IsPublished",
                        documentEntity.IsPublished,
                        ExtendedPropertyEnum.Boolean));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "IsPublished",
                    documentEntity.IsPublished);
            }

            if (documentEntity.Author != null)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "Author",
                        documentEntity.Author));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "Author",
                    documentEntity.Author);
            }

            if (documentEntity.Memo != null)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "Memo",
                        documentEntity.Memo));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "Memo",
                    documentEntity.Memo);
            }

            // The assignment replaces the whole collection rather than appending to it, as
            // described where resultList is created.
            dcDocument.ExtendedProperties = resultList;
            logger.Debug("MapToConnectEntity: Ends");
            return dcDocument;
        }            

        /// <summary>
        /// Extracts the and maps extended properties.
        /// </summary>
        /// <param name="dcDocument">The dc document.</param>
        /// <param name="xmlMessage">The XML message.</param>
        public void ExtractAndMapExtendedProperties(Document dcDocument, string xmlMessage)
        {
            // The entity's existing extended properties serve as a template of names. For each
            // name, ExtractNodeValue looks it up in xmlMessage, and only names that yield a
            // non-whitespace value are carried into the new list. A null ExtendedProperties
            // collection leaves the entity unchanged.
            logger.Debug("ExtractAndMapExtendedProperties:Start");

            // Extended properties
            if (dcDocument.ExtendedProperties != null)
            {
                logger.DebugFormat(
                    "Extended property count is {0}",
                    dcDocument.ExtendedProperties.Count());

                var list = new List<ExtendedPropertyValue>();
                foreach (var extendedPropertyValue in dcDocument.ExtendedProperties)
                {
                    // Null entries in the collection are skipped and never reach ExtractNodeValue.
                    if (extendedPropertyValue == null)
                    {
                        continue;
                    }

                    var value = ExtractNodeValue(extendedPropertyValue.Name, xmlMessage);
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        logger.DebugFormat("Extended property value is {0}", value);

                        // Only the name and the extracted text are passed on, so the new entry is
                        // built from a string value. Nothing else from the original entry is
                        // passed to SetExtendedProperties.
                        list.Add(
                            VelviViaUtilities.SetExtendedProperties(
                                extendedPropertyValue.Name,
                                value));

                        logger.DebugFormat("{0} Extended property added", extendedPropertyValue.Name);
                    }
                }

                // The collection is replaced only when at least one value was found. For
                // properties A, B and C where the XML yields values for A and C, the result is A
                // and C with B dropped. If no name yields a value, the original A, B and C stay as
                // they were.
                if (list.Count > 0)
                {
                    dcDocument.ExtendedProperties = list;
                }
            }

            logger.Debug("ExtractAndMapExtendedProperties:End");
        }

        /// <summary>
        /// Maps the Core DocumentDto to DC Document
        /// </summary>
        /// <param name="documentEntity">The source document entity.</param>
        /// <param name="dcCaseDocument">The destination document entity.</param>
        /// <param name="dcCase">The DC case.</param>
        /// <returns>CaseDocument.</returns>
        public CaseDocument MapToConnectEntity(DocumentDto documentEntity, CaseDocument dcCaseDocument, Case dcCase)
        {
            // This overload mirrors the Document overload, with three differences. It links the
            // case first, it fills a blank CollectionIdentifier from configuration, and it adds a
            // Status extended property.
            logger.Debug("MapToConnectEntity: Starts");
            // The case is assigned unconditionally, so a null dcCase overwrites any case already
            // linked to the destination.
            dcCaseDocument.Case = dcCase;

            if (documentEntity.DocumentType != null)
            {
                dcCaseDocument.DocumentType = this.GetValue(documentEntity.DocumentType.Description, dcCaseDocument.DocumentType);
                logger.DebugFormat("DocumentType is {0}", dcCaseDocument.DocumentType);
            }

            // A blank CollectionIdentifier (null, empty or whitespace) takes the value of
            // configurationProvider.DocumentCollectionIdentifier, while an existing value is kept.
            if (string.IsNullOrWhiteSpace(dcCaseDocument.CollectionIdentifier))
            {
                dcCaseDocument.CollectionIdentifier = this.configurationProvider.DocumentCollectionIdentifier;
            }

            logger.DebugFormat("Document CollectionIdentifier is {0}", dcCaseDocument.CollectionIdentifier);

            // As in the Document overload, identifiers are filled from the DTO only when the
            // destination value is blank, so existing identifiers win.
            if (string.IsNullOrWhiteSpace(dcCaseDocument.Identifier))
            {
                dcCaseDocument.Identifier = documentEntity.UniqueId;
            }

            logger.DebugFormat("Document Identifier is {0}", dcCaseDocument.Identifier);

            if (string.IsNullOrWhiteSpace(dcCaseDocument.ExternalId))
            {
                dcCaseDocument.ExternalId = documentEntity.ExternalId;
            }

            logger.DebugFormat("ExternalId is {0}", dcCaseDocument.ExternalId);

            if (string.IsNullOrWhiteSpace(dcCaseDocument.ExternalIdentifierType))
            {
                dcCaseDocument.ExternalIdentifierType = documentEntity.ExternalIdentifierType;
            }

            logger.DebugFormat("ExternalIdentifierType is {0}", dcCaseDocument.ExternalIdentifierType);

            dcCaseDocument.DocumentDate = this.GetValue(documentEntity.DocumentDate, dcCaseDocument.DocumentDate);
            logger.DebugFormat("DocumentDate is {0}", dcCaseDocument.DocumentDate);

            dcCaseDocument.DateReceived = this.GetValue(documentEntity.DateReceived, dcCaseDocument.DateReceived);
            logger.DebugFormat("DateReceived is {0}", dcCaseDocument.DateReceived);

            dcCaseDocument.DateSent = this.GetValue(documentEntity.SentDate, dcCaseDocument.DateSent);
            logger.DebugFormat("SentDate is {0}", documentEntity.SentDate);

            dcCaseDocument.Subject = this.GetValue(documentEntity.Description, dcCaseDocument.Subject);
            logger.DebugFormat("Subject is {0}", dcCaseDocument.Subject);

            dcCaseDocument.ExternalReference = this.GetValue(documentEntity.ExternalReference, dcCaseDocument.ExternalReference);
            logger.DebugFormat("ExternalReference is {0}", dcCaseDocument.ExternalReference);

            // IsProcessed is copied directly without GetValue, so the DTO always decides the
            // value.
            dcCaseDocument.IsProcessed = documentEntity.IsProcessed;
            logger.DebugFormat("IsProcessed is {0}", dcCaseDocument.IsProcessed);

            dcCaseDocument.ForPublication = this.GetValue(documentEntity.ForPublication, dcCaseDocument.ForPublication);
            logger.DebugFormat("ForPublication is {0}", dcCaseDocument.ForPublication);

            dcCaseDocument.Source = this.GetValue(documentEntity.Source, dcCaseDocument.Source);
            logger.DebugFormat("Source is {0}", dcCaseDocument.Source);

            dcCaseDocument.Language = this.GetValue(documentEntity.Language, dcCaseDocument.Language);
            logger.DebugFormat("Language is {0}", dcCaseDocument.Language);

            // XmlData changes only for a non-whitespace message, with the declaration removed by
            // GetXmlStringWithOutDeclaration.
            if (!string.IsNullOrWhiteSpace(documentEntity.XmlMessage))
            {
                logger.Debug("Adding XML data");

                // Removing the Xml Version Declaration part
                dcCaseDocument.XmlData = GetXmlStringWithOutDeclaration(documentEntity.XmlMessage);
            }

            // The list built here replaces the case document's extended properties entirely. It
            // can hold up to seven entries, including Status.
            var resultList = new List<ExtendedPropertyValue>();
            if (documentEntity.ContactEmailAddress != null)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "ContactEmailaddress",
                        documentEntity.ContactEmailAddress));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "ContactEmailaddress",
                    documentEntity.ContactEmailAddress);
            }

            if (documentEntity.ContactPhoneNumber != null)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "ContactPhonenumber",
                        documentEntity.ContactPhoneNumber));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "ContactPhonenumber",
                    documentEntity.ContactPhoneNumber);
            }

            if (documentEntity.Description != null)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "Description",
                        documentEntity.Description));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "Description",
                    documentEntity.Description);
            }

            if (documentEntity.IsPublished.HasValue)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "IsPublished",
                        documentEntity.IsPublished,
                        ExtendedPropertyEnum.Boolean));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "IsPublished",
                    documentEntity.IsPublished);
            }

            if (documentEntity.Author != null)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "Author",
                        documentEntity.Author));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "Author",
                    documentEntity.Author);
            }

            // Status is checked with IsNullOrEmpty, while the other fields are checked only for
            // null. An empty Status is therefore skipped, but an empty Author or Memo is still
            // added with an empty value.
            if (!string.IsNullOrEmpty(documentEntity.Status))
            {                
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "Status",
                        documentEntity.Status));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "Status",
                    documentEntity.Status);
            }

            if (documentEntity.Memo != null)
            {
                resultList.Add(
                    VelviViaUtilities.SetExtendedProperties(
                        "Memo",
                        documentEntity.Memo));
                logger.DebugFormat(
                    "Extended Property {0}  is added with value {1}",
                    "Memo",
                    documentEntity.Memo);
            }

            // Any extended properties the case document held before are discarded here. When no
            // DTO field qualifies, the case document is left with an empty list.
            dcCaseDocument.ExtendedProperties = resultList;
            logger.Debug("MapToConnectEntity: Ends");
            return dcCaseDocument;
        }        
        #endregion
    }
}
