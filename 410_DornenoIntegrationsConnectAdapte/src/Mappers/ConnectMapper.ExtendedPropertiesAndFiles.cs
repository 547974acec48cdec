/*
 * Converts between connect entities and DTOs for case types, case status and feedback, files and
 * BAG objects, and provides the address, XML and date helpers these conversions rely on. Extended
 * properties take two paths: ExtractAndMapExtendedProperties fills each property already on a case
 * from a matching node in an XML message, found by ExtractNodeValue and Traverse, while
 * GetDynamicExtendedProperties fills an entity's non-fixed properties from a DTO's name/value
 * dictionary. Both paths pass each template through the private SetExtendedProperties, which picks
 * the value kind from the template's runtime type. All methods share the static logger, and
 * GetDynamicExtendedProperties also reads the per-DTO lists of known property names.
 */
namespace Dorneno.Integrations.ConnectAdapter.Mappers
{
    using Connect = global::VelviVia;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using global::VelviVia.Entities;
    using global::VelviVia.Entities.Government;
    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.VelviVia;

    /// <summary>
    /// Mapping data's from DTO model to Connect model or Connect model to DTO model anytime required.
    /// </summary>
    public partial class ConnectMapper
    {
        #region Methods

        /// <summary>
        /// Map the connect CaseType entity to StUFZKN CaseType DTO.
        /// </summary>
        /// <param name="caseType">CaseType entity.</param>
        /// <returns>Returns StUFZKN CaseType DTO.</returns>
        public CaseTypeDto MapToStUFZKNEntity(CaseType caseType)
        {
            logger.Debug("MapToStUFZKNEntity(CaseType) : Start");
            CaseTypeDto caseTypeDto = new CaseTypeDto();
            // The case type's Identifier becomes the DTO Code, and its Description is copied
            // unchanged.
            caseTypeDto.Code = caseType.Identifier;
            logger.DebugFormat("CaseType Code is {0}", caseTypeDto.Code);
            caseTypeDto.Description = caseType.Description;
            logger.DebugFormat("CaseType Description is {0}", caseTypeDto.Description);
            // Initiators, Subscribers and Confidentiality are set only when the entity has an
            // extended property collection; otherwise they keep the defaults of the new DTO.
            if (caseType.ExtendedProperties != null)
            {
                // The collection is materialised once so the three lookups below reuse one list
                // instead of enumerating the source three times.
                List<ExtendedPropertyValue> extendedProperties = caseType.ExtendedProperties.ToList();
                caseTypeDto.Initiators = extendedProperties.GetExtendedPropertyStringValue("Initiators");
                logger.DebugFormat("Initiators are {0}", caseTypeDto.Initiators);
                caseTypeDto.Subscribers = extendedProperties.GetExtendedPropertyStringValue("Subscribers");
                logger.DebugFormat("Subscribers are {0}", caseTypeDto.Subscribers);
                // Keys are passed exactly as written, including the lowercase "confidentiality"
                // beside the capitalised names above.
                caseTypeDto.Confidentiality = extendedProperties.GetExtendedPropertyStringValue("confidentiality");
                logger.DebugFormat("Confidentiality is {0}", caseTypeDto.Confidentiality);
            }

            // The version id is read from the case type's XML payload, not from its extended
            // properties.
            caseTypeDto.ZtcVersionId = GetVersionIdFromCaseTypeXml(caseType.XmlData);
            logger.Debug("MapToStUFZKNEntity(CaseType) : Ends");
            caseTypeDto.Statusses = caseType.Statusses;
            return caseTypeDto;
        }

        /// <summary>
        /// Map the cases extended properties to connect case entity.
        /// </summary>
        /// <param name="caseEntity"></param>
        /// <param name="dcCase"></param>
        /// <returns></returns>
        public Case MapToConnectEntityForStatus(CaseDto caseEntity, Case dcCase)
        {
            // Both arguments are dereferenced, so neither may be null. The case's
            // ExtendedProperties is replaced by a new list with at most one StatusDescription
            // entry, and any properties the case carried before are discarded. A caller that needs
            // to keep other properties must merge them afterwards.
            logger.Debug("MapToConnectEntityForStatus : Start");
            logger.DebugFormat("CollectionIdentifier is {0}", dcCase.CollectionIdentifier);
            List<ExtendedPropertyValue> extendedProperties = new List<ExtendedPropertyValue>();
            if (caseEntity.Status != null)
            {
                logger.DebugFormat("Status  Code is {0}", caseEntity.Status.Code);
                logger.DebugFormat("Status  Description is {0}", caseEntity.Status.Description);
                // The status code is copied whenever a Status object is present, even if the code
                // is blank. The description becomes a property only when it has non-whitespace
                // text.
                dcCase.Status = caseEntity.Status.Code;
                if (!string.IsNullOrWhiteSpace(caseEntity.Status.Description))
                {
                    extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("StatusDescription", caseEntity.Status.Description));
                }
            }

            // This assignment runs even when the list is empty, so a DTO without a status leaves
            // the case with an empty list, not null and not its earlier properties.
            dcCase.ExtendedProperties = extendedProperties;

            logger.Debug("MapToConnectEntityForStatus : End");
            return dcCase;
        }

        /// <summary>
        /// Map the cases extended properties to connect case entity.
        /// </summary>
        /// <param name="caseEntity"></param>
        /// <param name="dcCase"></param>
        /// <returns></returns>
        public Case MapToConnectEntityForFeedback(CaseDto caseEntity, Case dcCase)
        {
            // Works like the status mapping: ExtendedProperties is replaced by a list holding
            // either one "FeedBack" entry taken from Audit or nothing.
            logger.Debug("MapToConnectEntityForFeedback : Start");
            logger.DebugFormat("CollectionIdentifier is {0}", dcCase.CollectionIdentifier);
            List<ExtendedPropertyValue> extendedProperties = new List<ExtendedPropertyValue>();

            // An Audit of only whitespace adds no entry, so the case ends with an empty list.
            if (caseEntity.Audit != null && !string.IsNullOrWhiteSpace(caseEntity.Audit))
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("FeedBack", caseEntity.Audit));
            }

            dcCase.ExtendedProperties = extendedProperties;

            logger.Debug("MapToConnectEntityForFeedback : End");
            return dcCase;
        }

        /// <summary>
        /// Extract the extra fields from xml data and map to case extended properties
        /// </summary>
        /// <param name="dcCase"></param>
        /// <param name="xmlMessage"></param>
        /// <returns></returns>
        public void ExtractAndMapExtendedProperties(Case dcCase, string xmlMessage)
        {
            // Each existing property acts as a template whose Name is looked up in the XML
            // message. The list is rebuilt with only the properties that got a value. Example: the
            // case has A, B and C, and the XML has non-blank values for A and C, so the case ends
            // with new A and C values and B is dropped. The lookup runs outside the try, so
            // malformed non-blank XML throws out of this method.
            logger.Debug("ExtractAndMapExtendedProperties:Start");
            if (dcCase.ExtendedProperties != null)
            {
                // Collects the rebuilt properties and replaces the original list at the end.
                // Templates stay in the result only if they were non-null, found with a non-blank
                // value and converted successfully.
                var propertyExtra = new List<ExtendedPropertyValue>();
                foreach (var pectendedPropertyValue in dcCase.ExtendedProperties)
                {
                    if (pectendedPropertyValue != null)
                    {
                        logger.DebugFormat("Extended property {0}", pectendedPropertyValue.Name);
                        // The XML is parsed again for every property. The name matches an
                        // element's local name or an extraElement's naam attribute, ignoring case.
                        var extractNodeValue = ExtractNodeValue(pectendedPropertyValue.Name, xmlMessage);
                        // A node whose first child is not text yields a null or empty value, and
                        // the property is then dropped.
                        if (!string.IsNullOrWhiteSpace(extractNodeValue))
                        {
                            logger.DebugFormat("Extra field value for {0} is  {1}", pectendedPropertyValue.Name, extractNodeValue);
                            // If building one property fails, the failure is logged and only that
                            // property is left out; the loop continues with the rest.
                            try
                            {
                                var extendedPropertyValue = SetExtendedProperties(pectendedPropertyValue, extractNodeValue);
                                if (extendedPropertyValue != null)
                                {
                                    propertyExtra.Add(extendedPropertyValue);
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex, ex);
                                // The logged type is the template's runtime subclass, which is
                                // also what decides the value kind in SetExtendedProperties.
                                logger.ErrorFormat("Failed to set extended property name:'{0}', type:'{1}', value:'{2}'.", pectendedPropertyValue.Name, pectendedPropertyValue.GetType().ToString(), extractNodeValue);
                            }
                        }
                    }
                }

                // Reached only when the case had a list. A null list stays null and the XML is not
                // read at all.
                dcCase.ExtendedProperties = propertyExtra;
            }

            logger.Debug("ExtractAndMapExtendedProperties:End");
        }

        /// <summary>
        /// Map the extended properties to connectentity from base entity
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="U"></typeparam>
        /// <param name="dcEntity"></param>
        /// <param name="baseEntity"></param>
        /// <returns></returns>
        public List<ExtendedPropertyValue> GetDynamicExtendedProperties<T, U> (T dcEntity, U baseEntity)
            where T : Entity
            where U : BaseDto
        {
            // Returns a new list and never null; it is empty when either argument is null or there
            // is nothing to map. The entity's own collection is not changed. Only the entity's
            // properties that are not in the known fixed list for the DTO type are filled, with
            // values from the DTO's ExtendedProperties dictionary.
            logger.Debug("MapDynamicExtendedProperties:Start");
            List<ExtendedPropertyValue> dynamicExtendedProps = new List<ExtendedPropertyValue>();

            // These are the names of the generic type arguments, not the runtime types, and they
            // are used only in log messages.
            string connectEntityType = typeof(T).Name;
            string dtoEntityType = typeof(U).Name;

            if (dcEntity is null)
            { 
                logger.Error($"{connectEntityType} is null."); 
                return dynamicExtendedProps; 
            }

            if (baseEntity is null)
            { 
                logger.Error($"{dtoEntityType} is null."); 
                return dynamicExtendedProps; 
            }

            if (dcEntity.ExtendedProperties is null || !dcEntity.ExtendedProperties.Any())
            {
                logger.Debug($"Extended properties list is empty for {connectEntityType}...");
                return dynamicExtendedProps;
            }

            logger.Debug($"Mapping dynamic extended properties for {connectEntityType}...");

            // Copy the connect Entity extended properties list to new list
            List<ExtendedPropertyValue> dynamicEntityExtendedProps = dcEntity.ExtendedProperties.ToList();

            // The fixed-name list is chosen by the DTO's runtime type, and the first matching test
            // wins, so a subclass of CaseDto gets the case list. Any other DTO type gets null, and
            // no names are removed.
            var knownExtPropertiesList = baseEntity is CaseDto ? CaseKnownExtendedProperties
                                        : baseEntity is DocumentDto ? DocumentKnownExtendedProperties
                                        : baseEntity is EmployeeDto ? EmployeeKnownExtendedProperties
                                        : baseEntity is OrganisationalUnitDto ? OrganisationalUnitKnownExtendedProperties : null;
            if (knownExtPropertiesList != null)
            {
                logger.Debug($"Removing fixed extended properties of {connectEntityType}");
                // Names are removed from the copied list only, so the entity keeps its fixed
                // properties.
                dynamicEntityExtendedProps.RemoveAll(x => knownExtPropertiesList.Contains(x.Name));
            }

            // Check if any more extended properties left after removing fixed properties
            if (dynamicEntityExtendedProps.Any() && baseEntity.ExtendedProperties != null && baseEntity.ExtendedProperties.Any())
            {
                // Use Dictionary which will provide lookup values in contant time. 
                var extendedPropDict = new Dictionary<string, string>(baseEntity.ExtendedProperties, StringComparer.InvariantCultureIgnoreCase);
                // The dictionary built above ignores case, so a template named "Color" matches a
                // DTO key "color". Two DTO keys that differ only in case make that constructor
                // throw ArgumentException. Example: templates Status (fixed), Color and Size with
                // DTO entries color=red and weight=5 give one result, Color=red. Size has no DTO
                // value and weight has no template.
                foreach (var cep in dynamicEntityExtendedProps)
                {
                    if (cep == null)
                    {
                        continue;
                    }

                    var dynamicPropertyName = cep.Name;
                    if (extendedPropDict.ContainsKey(dynamicPropertyName))
                    {
                        // A null DTO value is passed on as an empty string, so the property is
                        // still produced and is not skipped.
                        var dynamicPropValue = extendedPropDict[dynamicPropertyName] ?? string.Empty;
                        // The template's runtime type decides whether the value is handled as
                        // Boolean, DateTime, Integer or untyped.
                        var dynamicExtProp = SetExtendedProperties(cep, dynamicPropValue);
                        if (dynamicExtProp != null)
                        {
                            dynamicExtendedProps.Add(dynamicExtProp);
                            logger.DebugFormat("Added Property:'{0}'  Value:'{1}'", dynamicPropertyName, dynamicPropValue);
                        }
                    }
                }
            }
            else
            {
                logger.Debug("Dynamic Extended properties not configured/found.");
            }

            logger.Debug($"DynamicExtendedProperties count:'{dynamicExtendedProps.Count}'");
            logger.Debug("MapDynamicExtendedProperties:End");

            return dynamicExtendedProps;
        }

        /// <summary>
        /// Set extended property.
        /// </summary>
        /// <param name="extendedPropertyValue">Extended property value.</param>
        /// <param name="value">The value that needs to be set.</param>
        /// <returns>Returns object of ExtendedPropertyValue </returns>
        private ExtendedPropertyValue SetExtendedProperties(ExtendedPropertyValue extendedPropertyValue, object value)
        {
            // Types are compared by exact equality, so a subclass of the three typed classes, or
            // any other property class, falls through to None.
            ExtendedPropertyEnum extendedPropertyTypeEnum = ExtendedPropertyEnum.None;
            var type = extendedPropertyValue.GetType();
            if (type == typeof(ExtendedPropertyBooleanValue))
            {
                extendedPropertyTypeEnum = ExtendedPropertyEnum.Boolean;
            }
            else if (type == typeof(ExtendedPropertyDateTimeValue))
            {
                extendedPropertyTypeEnum = ExtendedPropertyEnum.DateTime;
            }
            else if (type == typeof(ExtendedPropertyIntegerValue))
            {
                extendedPropertyTypeEnum = ExtendedPropertyEnum.Integer;
            }

            // The utility gets only the template's name, the raw value and the chosen kind.
            // Nothing else from the template takes part.
            var extendedProp = VelviViaUtilities.SetExtendedProperties(extendedPropertyValue.Name, value, extendedPropertyTypeEnum);

            return extendedProp;
        }

        /// <summary>
        /// Map the Connect file entity to StUFZKN file DTO.
        /// </summary>
        /// <param name="dcFile">CaseFile entity.</param>
        /// <returns>Returns StUFZKN CaseFile DTO.</returns>
        public FileDto MapToStUFZKNEntity(Connect.Entities.File dcFile)
        {
            // A field-by-field copy with no null checks, so dcFile must not be null.
            logger.Debug("MapToStUFZKNEntity(DcFile): Start");
            var fileDto = new FileDto();
            fileDto.ItemKey = dcFile.DornenoUniqueID;
            logger.DebugFormat("File ItemKey {0}", dcFile.DornenoUniqueID);
            fileDto.Description = dcFile.Description;
            logger.DebugFormat("File Description {0}", dcFile.Description);
            fileDto.UniqueId = dcFile.Identifier;
            logger.DebugFormat("File Identifier {0}", dcFile.Identifier);
            fileDto.Name = dcFile.FileName;
            logger.DebugFormat("File Name {0}", dcFile.FileName);
            fileDto.ExternalId = dcFile.ExternalId;
            logger.DebugFormat("File ExternalId {0}", dcFile.ExternalId);
            fileDto.ExternalIdentifierType = dcFile.ExternalIdentifierType;
            logger.DebugFormat("File ExternalIdentifierType {0}", fileDto.ExternalIdentifierType);
            fileDto.EntityUrl = dcFile.EntityUrl;
            logger.DebugFormat("File URL {0}", dcFile.EntityUrl);
            // Formatted with the invariant culture so the sequence number does not depend on the
            // server's regional settings.
            fileDto.FileSequence = dcFile.DornenoSequence.ToString(CultureInfo.InvariantCulture);
            logger.DebugFormat("FileSequence is {0}", dcFile.DornenoSequence);
            fileDto.LastModifiedBy = dcFile.LastModifiedBy;
            logger.DebugFormat("LastModifiedBy is {0}", fileDto.LastModifiedBy);

            if (dcFile.FileVersions != null && dcFile.FileVersions.Any())
            {
                // Uses the highest VersionNumber, not the last version in the collection. Versions
                // 1, 3 and 2 give 3. With no versions, FileVersion keeps its default.
                fileDto.FileVersion = dcFile.FileVersions.Max(v => v.VersionNumber);
                logger.DebugFormat("FileVersion: {0}", fileDto.FileVersion);
            }

            fileDto.FileType = dcFile.MimeType;
            logger.DebugFormat("File Type {0}", fileDto.FileType);

            logger.Debug("MapToStUFZKNEntity(DcFile): End");
            return fileDto;
        }

        /// <summary>
        /// Map the Dto file entity to Connect file entity.
        /// </summary>
        /// <param name="dcDocument">Connect Document entity.</param>
        /// <param name="fileEntity">Dto file entity.</param>
        /// <param name="dcFile">Connect file entity.</param>
        /// <param name="caseDocument">Document is casedocument or not?</param>
        /// <returns>Returns Dorneno Connect file entity with values from Dto file.</returns>
        public Connect.Entities.File MapToConnectEntity(Connect.Entities.Document dcDocument, FileDto fileEntity, Connect.Entities.File dcFile, bool caseDocument = false)
        {
            // Fills only the blank identifiers on the file from the document or the DTO, so values
            // already on dcFile win. UseVersionManagement, Description and ParentEntityType are
            // always overwritten, and FileName changes only when AllowRename agrees. dcDocument,
            // fileEntity and dcFile are all dereferenced and must not be null.
            logger.Debug("MapToConnectEntity : Starts");
            logger.DebugFormat("File Identifier is {0}", dcFile.Identifier);

            if (string.IsNullOrWhiteSpace(dcFile.CollectionIdentifier))
            {
                // The document's DornenoUniqueID is preferred. Its Identifier is used only when
                // the unique id is blank.
                dcFile.CollectionIdentifier = string.IsNullOrWhiteSpace(dcDocument.DornenoUniqueID) ? dcDocument.Identifier : dcDocument.DornenoUniqueID;
            }

            logger.DebugFormat("File CollectionIdentifier is {0}", dcFile.CollectionIdentifier);

            // The file's parent collection is the document's own collection identifier, one level
            // above the collection set just before.
            if (string.IsNullOrWhiteSpace(dcFile.ParentCollectionIdentifier))
            {
                dcFile.ParentCollectionIdentifier = dcDocument.CollectionIdentifier;
            }

            logger.DebugFormat("File ParentCollectionIdentifier is {0}", dcFile.ParentCollectionIdentifier);

            // The DTO's external id never overwrites a non-blank id already on the file. The same
            // holds for the identifier type below.
            if (string.IsNullOrWhiteSpace(dcFile.ExternalId))
            {
                dcFile.ExternalId = fileEntity.ExternalId;
            }

            logger.DebugFormat("File ExternalId is {0}", dcFile.ExternalId);

            if (string.IsNullOrWhiteSpace(dcFile.ExternalIdentifierType))
            {
                dcFile.ExternalIdentifierType = fileEntity.ExternalIdentifierType;
            }

            logger.DebugFormat("File ExternalIdentifierType is {0}", dcFile.ExternalIdentifierType);
            // Always switched on, whatever the inputs.
            dcFile.UseVersionManagement = true;
            logger.DebugFormat("File UseVersionManagement {0}", dcFile.UseVersionManagement);
            // Example: stored "a.pdf" and incoming "b.pdf" keeps "a.pdf", while incoming "a.docx"
            // replaces it.
            if (AllowRename(dcFile.FileName, fileEntity.Name))
            {
                dcFile.FileName = fileEntity.Name;
                logger.DebugFormat("Renaming file: FileName {0}", dcFile.FileName);
            }
            else
            {
                logger.DebugFormat("Blocked renaming file: {0} => {1}", dcFile.FileName, fileEntity.Name);
            }
            // Overwritten unconditionally, so a null or empty DTO description clears the existing
            // one.
            dcFile.Description = fileEntity.Description;
            logger.DebugFormat("FileDescription {0}", dcFile.Description);
            // Produces "CASEDOCUMENT" when caseDocument is true and "DOCUMENT" otherwise. The
            // default argument is false.
            dcFile.ParentEntityType = caseDocument ? "CASEDOCUMENT".ToUpperInvariant() : "Document".ToUpperInvariant();
            logger.DebugFormat("ParentEntityType {0}", dcFile.ParentEntityType);
            logger.Debug("MapToConnectEntity : Ends");
            return dcFile;
        }

        /// <summary>
        /// check if extension is allowed to be changed
        /// </summary>
        /// <param name="oldFileName"></param>
        /// <param name="newFileName"></param>
        /// <returns></returns>
        public bool AllowRename(string oldFileName, string newFileName)
        {
            // Allows the change when there is no old name, and blocks it when there is no new
            // name. Otherwise it allows the change only when the new name has a non-empty
            // extension that differs from the old one. Examples: "a.pdf" to "b.pdf" returns false,
            // "a.pdf" to "a.docx" returns true, and "a.pdf" to "a" returns false.
            if (string.IsNullOrEmpty(oldFileName))
            {
                return true;
            }
            if (string.IsNullOrEmpty(newFileName))
            {
                return false;
            }
            string oldExt = Path.GetExtension(oldFileName);
            string newExt = Path.GetExtension(newFileName);
            // The comparison ignores case, using the current culture, so "x.PDF" and "y.pdf" count
            // as the same extension and the change is blocked.
            if (string.Compare(oldExt, newExt, true) == 0 || string.IsNullOrEmpty(newExt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Map the BAG to DTO entity.
        /// </summary>
        /// <param name="bagObject">BAG object</param>
        /// <returns>BAG DTO Entity</returns>
        public BAGDto MapToStUFZKNEntity(BAGObject bagObject)
        {
            // Returns null for a null BAG object instead of an empty DTO. Otherwise every listed
            // field is copied as is.
            BAGDto bagEntity = null;
            logger.Debug("MapToStUFZKNEntity(BAG):Start");
            if (bagObject != null)
            {
                bagEntity = new BAGDto();
                bagEntity.ItemKey = bagObject.DornenoUniqueID;
                logger.DebugFormat("BAG Item Key is : '{0}'", bagEntity.ItemKey);
                bagEntity.City = bagObject.City;
                logger.DebugFormat("City =  '{0}'", bagEntity.City);
                bagEntity.Description = bagObject.Description;
                logger.DebugFormat("Description =  '{0}'", bagEntity.Description);
                bagEntity.HouseLetter = bagObject.HouseLetter;
                logger.DebugFormat("HouseLetter =  '{0}'", bagEntity.HouseLetter);
                bagEntity.HouseNumber = bagObject.HouseNumber;
                logger.DebugFormat("HouseNumber =  '{0}'", bagEntity.HouseNumber);
                bagEntity.HouseNumberAddition = bagObject.HouseNumberAddition;
                logger.DebugFormat("HouseNumberAddition =  '{0}'", bagEntity.HouseNumberAddition);
                bagEntity.Identification = bagObject.Identification;
                logger.DebugFormat("Identification =  '{0}'", bagEntity.Identification);
                bagEntity.LocationLatLong = bagObject.LocationLatLong;
                logger.DebugFormat("LocationLatLong =  '{0}'", bagEntity.LocationLatLong);
                bagEntity.LocationRijksdriehoekCoordinates = bagObject.LocationRijksdriehoekCoordinates;
                logger.DebugFormat("LocationRijksdriehoekCoordinates =  '{0}'", bagEntity.LocationRijksdriehoekCoordinates);
                bagEntity.MailAddress = bagObject.MailAddress;
                logger.DebugFormat("MailAddress =  '{0}'", bagEntity.MailAddress);
                bagEntity.ObjectType = bagObject.ObjectType;
                logger.DebugFormat("ObjectType =  '{0}'", bagEntity.ObjectType);
                bagEntity.Status = bagObject.Status;
                logger.DebugFormat("Status =  '{0}'", bagEntity.Status);
                bagEntity.StreetName = bagObject.StreetName;
                logger.DebugFormat("StreetName =  '{0}'", bagEntity.StreetName);
                bagEntity.Zipcode = bagObject.Zipcode;
                logger.DebugFormat("Zipcode =  '{0}'", bagEntity.Zipcode);
                // The three extended values are read only when the collection exists and has at
                // least one item. Otherwise they keep their defaults.
                if (bagObject.ExtendedProperties != null && bagObject.ExtendedProperties.Any())
                {
                    List<ExtendedPropertyValue> extendedProperties = bagObject.ExtendedProperties.ToList();

                    // bouwjaar and oppervlakteVerblijfsobject are read as integer values,
                    // gebruiksdoelenVerblijfsobject as a string.
                    bagEntity.bouwjaar = extendedProperties.GetExtendedPropertyIntValue("bouwjaar");
                    logger.DebugFormat("bagEntity.bouwjaar :{0}", bagEntity.bouwjaar);

                    bagEntity.gebruiksdoelenVerblijfsobject = extendedProperties.GetExtendedPropertyStringValue("gebruiksdoelenVerblijfsobject");
                    logger.DebugFormat("bagEntity.gebruiksdoelenVerblijfsobject :{0}", bagEntity.gebruiksdoelenVerblijfsobject);

                    bagEntity.oppervlakteVerblijfsobject = extendedProperties.GetExtendedPropertyIntValue("oppervlakteVerblijfsobject");
                    logger.DebugFormat("bagEntity.oppervlakteVerblijfsobject :{0}", bagEntity.oppervlakteVerblijfsobject);
                }
            }

            logger.Debug("MapToStUFZKNEntity(BAG):End");
            return bagEntity;
        }

        /// <summary>
        /// Gets a value indicating whether MailingAdress in the citizen entity has a value other than empty or whitespace.
        /// </summary>
        /// <param name="citizen">The citizen</param>
        /// <returns>A value indicating whether MailingAdress in the citizen entity has a value other than empty or whitespace.</returns>
        private static bool ValidateMailingAddress(Citizen citizen)
        {
            // Returns false for a null citizen. Otherwise it returns true as soon as any one of
            // the six mailing-address fields has non-whitespace text, so a lone zip code is
            // enough.
            bool validated = false;
            logger.Debug("ValidateMailingAddress : Start");
            if (citizen != null)
            {
                validated = !string.IsNullOrWhiteSpace(citizen.HouseNumber) || !string.IsNullOrWhiteSpace(citizen.HouseNumberAddition) || !string.IsNullOrWhiteSpace(citizen.StreetName)
                      || !string.IsNullOrWhiteSpace(citizen.ZipCode) || !string.IsNullOrWhiteSpace(citizen.City) || !string.IsNullOrWhiteSpace(citizen.HouseLetter);
            }

            logger.Debug("ValidateMailingAddress : Ends");
            return validated;
        }

        /// <summary>
        /// Gets a value indicating whether VisitAddress in the citizen entity has a value other than empty or whitespace.
        /// </summary>
        /// <param name="citizen">The citizen</param>
        /// <returns>A value indicating whether VisitAddress in the citizen entity has a value other than empty or whitespace.</returns>
        private static bool ValidateVisitAddress(Citizen citizen)
        {
            // Same rule as the mailing check, but over the six Visit-prefixed fields of the
            // citizen.
            bool validated = false;
            logger.Debug("ValidateVisitAddress : Start");
            if (citizen != null)
            {
                validated = !string.IsNullOrWhiteSpace(citizen.VisitHouseNumber) || !string.IsNullOrWhiteSpace(citizen.VisitHouseNumberAddition) || !string.IsNullOrWhiteSpace(citizen.VisitStreetName)
                                || !string.IsNullOrWhiteSpace(citizen.VisitZipcode) || !string.IsNullOrWhiteSpace(citizen.VisitCity) || !string.IsNullOrWhiteSpace(citizen.VisitHouseLetter);
            }

            logger.Debug("ValidateVisitAddress : Ends");
            return validated;
        }

        /// <summary>
        /// Check visting address from company entity.
        /// </summary>
        /// <param name="company">Company object</param>
        /// <returns>Returns true if visting address has value otherwise false.</returns>
        private static bool ValidateVisitAddress(CompanyNHR company)
        {
            // The company must not be null: unlike the citizen overloads there is no null check,
            // so null input throws NullReferenceException. Any single non-blank visiting field,
            // including the country, makes the result true.
            if (!string.IsNullOrWhiteSpace(company.VisitingCity) || !string.IsNullOrWhiteSpace(company.VisitingCountry) || !string.IsNullOrWhiteSpace(company.VisitingHouseLetter)
                    || !string.IsNullOrWhiteSpace(company.VisitingHouseLetter) || !string.IsNullOrWhiteSpace(company.VisitingHouseNumber) || !string.IsNullOrWhiteSpace(company.VisitingHouseNumberAddition)
                            || !string.IsNullOrWhiteSpace(company.VisitingStreetName) || !string.IsNullOrWhiteSpace(company.VisitingZipCode))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check Mailing address from company entity.
        /// </summary>
        /// <param name="company">Company</param>
        /// <returns>Returns true if Mailing address has value otherwise false.</returns>
        private static bool ValidateMailingAddress(CompanyNHR company)
        {
            // Same rule and precondition as the visiting check, over the Mailing-prefixed fields.
            if (!string.IsNullOrWhiteSpace(company.MailingCity) || !string.IsNullOrWhiteSpace(company.MailingCountry) || !string.IsNullOrWhiteSpace(company.MailingCountry)
                    || !string.IsNullOrWhiteSpace(company.MailingHouseLetter) || !string.IsNullOrWhiteSpace(company.MailingHouseNumber) || !string.IsNullOrWhiteSpace(company.MailingHouseNumberAddition)
                        || !string.IsNullOrWhiteSpace(company.MailingStreetName) || !string.IsNullOrWhiteSpace(company.MailingZipCode))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if Address DTO null and has value in it.
        /// </summary>
        /// <param name="addressEntity">Address DTO.</param>
        /// <returns>Returns true if Address DTO is has value in properties otherwise false.</returns>
        private static bool ValidateAddress(AddressDto addressEntity)
        {
            // Short-circuits to false for a null DTO. Any one of the seven address fields having
            // non-whitespace text makes it true.
            return addressEntity != null && (!string.IsNullOrWhiteSpace(addressEntity.HouseNumber)
                    || !string.IsNullOrWhiteSpace(addressEntity.HouseNumberIndication)
                            || !string.IsNullOrWhiteSpace(addressEntity.Street)
                                || !string.IsNullOrWhiteSpace(addressEntity.PostCode)
                                    || !string.IsNullOrWhiteSpace(addressEntity.City)
                                        || !string.IsNullOrWhiteSpace(addressEntity.HouseLetter)
                                            || !string.IsNullOrWhiteSpace(addressEntity.HouseNumberAddon));
        }

        /// <summary>
        /// Gets the value of the extended property node from the xmlmessage
        /// </summary>
        /// <param name="extendedProperty">The node to be searched</param>
        /// <param name="xmlMessage">The xml data from which the node value is being retrieved.</param>
        /// <returns>The value of the node</returns>
        private static string ExtractNodeValue(string extendedProperty, string xmlMessage)
        {
            // Returns the value of the first child of the first matching node, or an empty string
            // when the message is blank, nothing matches or the match has no children. A non-blank
            // message that is not well-formed makes LoadXml throw XmlException. Example:
            // "<a><Color>red</Color></a>" with "color" returns "red", and so does '<extraElement
            // naam="Color">red</extraElement>'.
            XmlDocument doc = new XmlDocument();
            XmlNode node = new XmlDocument();

            if (!string.IsNullOrWhiteSpace(xmlMessage))
            {
                doc.LoadXml(xmlMessage);

                if (doc.LocalName == extendedProperty)
                {
                    node = doc;
                }

                // Searches the top-level nodes in order and stops at the first match. node is
                // overwritten by each search result, so it ends null when nothing matches.
                if (doc.ChildNodes.Count > 0)
                {
                    foreach (XmlNode element in doc.ChildNodes)
                    {
                        node = Traverse(element, extendedProperty);
                        if (node != null)
                        {
                            break;
                        }
                    }
                }

                // Only FirstChild.Value is returned. For a text-only element that is its text; for
                // an element whose first child is another element, Value is null.
                if (node != null && node.FirstChild != null)
                {
                    logger.Debug("Node doesn't contain value.");
                    return node.FirstChild.Value;
                }
            }
            else
            {
                logger.Error("Memo is empty");
            }

            return string.Empty;
        }

        /// <summary>
        ///  Traverse the xml to find node
        /// </summary>
        /// <param name="doc">Document node</param>
        /// <param name="extendedProperty">Extraproperty value</param>
        /// <returns>The docuemnt node</returns>
        private static XmlNode Traverse(XmlNode doc, string extendedProperty)
        {
            // Runs a depth-first search in document order and returns the first node whose local
            // name equals the property name, ignoring case, or the first extraElement whose naam
            // attribute matches. A matching node is returned before its descendants are searched.
            XmlNode node = null;
            if (string.Compare(doc.LocalName, extendedProperty, StringComparison.OrdinalIgnoreCase) == 0)
            {
                logger.DebugFormat("Node Name:{0}", doc.LocalName);
                return doc;
            }

            // The naam comparison upper-cases both strings with the current culture. An
            // extraElement with no naam, or a different one, is not returned, and the search
            // continues into its children.
            if (string.Compare(doc.LocalName, "extraElement", true) == 0 && doc.Attributes != null && doc.Attributes["naam"] != null && doc.Attributes["naam"].Value.ToUpper() == extendedProperty.ToUpper())
            {
                logger.DebugFormat("Extra element with {0} extended property found.", extendedProperty);
                logger.DebugFormat("Mapped Extended property={0} with Value={1}.", extendedProperty, doc.InnerText);

                return doc;
            }

            // Text and other leaf nodes have no children, so the recursion stops at them and
            // returns null.
            foreach (XmlNode element in doc.ChildNodes)
            {
                node = Traverse(element, extendedProperty);
                if (node != null)
                {
                    break;
                }
            }

            return node;
        }

        /// <summary>
        /// To remove XML declaration if exist in which contains the UTF-16 encoding.
        /// </summary>
        /// <param name="xmlString">XML string as input</param>
        /// <returns>String without XML declaration</returns>
        public static string GetXmlStringWithOutDeclaration(string xmlString)
        {
            // The input must be well-formed XML, or LoadXml throws. The declaration is removed
            // only when it is the first node. The result is re-serialised by XmlDocument, which by
            // default does not keep insignificant whitespace.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlString);
            if (xmlDoc.FirstChild != null && xmlDoc.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
            {
                xmlDoc.RemoveChild(xmlDoc.FirstChild);
            }

            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Formats the xml data node of the null memo
        /// </summary>
        /// <param name="xmlString">The xml data</param>
        /// <returns>The formated xmldata node.</returns>
        public static string FormatXmLforXmlDataNode(string xmlString)
        {
            // The input is wrapped in a root element so that fragments with several top-level
            // nodes can be parsed. If the first wrapped node is named XmlData in any case, its
            // inner XML is returned; otherwise the input comes back unchanged. Example:
            // "<xmlData><a/></xmlData>" becomes "<a />". Null or empty input is returned as is.
            // Input that begins with an XML declaration cannot be wrapped and makes LoadXml throw.
            string results = string.Empty;
            string tempXmlData = string.Empty;
            if (!string.IsNullOrEmpty(xmlString))
            {
                XmlDocument doc = new XmlDocument();
                tempXmlData = "<root>" + xmlString + "</root>";
                doc.LoadXml(tempXmlData);
                results = doc.FirstChild.FirstChild.Name.ToUpper() == "XMLDATA" ? doc.FirstChild.FirstChild.InnerXml : xmlString;
            }
            else
            {
                results = xmlString;
            }

            return results;
        }

        /// <summary>
        /// Converts the date time to a nullable date time; the minimum and maximum values become null.
        /// </summary>
        /// <param name="input">input date time</param>
        /// <returns>returns date</returns>
        public static Nullable<DateTime> GetValue(DateTime input)
        {
            // DateTime.MinValue and DateTime.MaxValue become null. Any other value is wrapped
            // unchanged, including its Kind.
            Nullable<DateTime> nullableTime = new Nullable<DateTime>(input);
            if (input == DateTime.MinValue || input == DateTime.MaxValue)
            {
                nullableTime = null;
            }

            return nullableTime;
        }

        #endregion Methods
    }
}
