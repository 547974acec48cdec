/*
 * Converts employees, organisational units and case decisions between the integration DTOs and the
 * Connect entities Person, Company and CaseDecision, in both directions, plus a null-tolerant
 * Document to DocumentDto step. The MapToConnectEntity overloads write into an entity the caller
 * passes in and return that same instance. They fill the collection identifier from
 * configurationProvider when it is blank and pack DTO fields that have no dedicated entity
 * property into ExtendedPropertyValue entries under fixed string keys. The Person, Company and
 * CaseDecision MapToStUFZKNEntity overloads build new DTOs, read those same keys back, and hand
 * the full property list plus a known-keys set to GetExtraElements. The Role-taking overloads and
 * the list overloads reuse the single-entity mappers, so a change there flows through all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelviVia.Entities;
using log4net;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.Common;

namespace Dorneno.Integrations.ConnectAdapter.Mappers
{
    /// <summary>
    /// Dorneno.Integrations_ConnectAdapter version of ConnectMapper which Maps from/to Connect Entities.
    /// </summary>
    public partial class ConnectMapper
    {
        #region Employee

        /// <summary>
        /// This method maps from EmployeeDto to PersonDc.
        /// </summary>
        /// <param name="employeeEntity">EmployeeDto object to be Mapped</param>
        /// <param name="dcPerson">PersonDc Object</param>
        /// <returns>Converted PersonDc object.</returns>
        public Person MapToConnectEntity(EmployeeDto employeeEntity, Person dcPerson)
        {
            // Mutates and returns the dcPerson the caller supplies rather than creating a new
            // Person, so dcPerson must not be null; employeeEntity must not be null either, since
            // its members are read unguarded. Role on the DTO is not written by this mapping.
            logger.Debug("MapToConnectEntity(Employee):Starts");

            // A collection identifier already on the entity wins; the configured
            // EmployeeCollectionIdentifier is used only when the current one is null, empty or
            // whitespace, so an existing person keeps its collection on update.
            if (string.IsNullOrWhiteSpace(dcPerson.CollectionIdentifier))
            {
                dcPerson.CollectionIdentifier = configurationProvider.EmployeeCollectionIdentifier;
            }
            logger.DebugFormat("EmployeeCollectionIdentifier:'{0}'", dcPerson.CollectionIdentifier);

            // Identifier is copied unconditionally, unlike the GetValue fields below, so whatever
            // the DTO holds, null included, replaces the entity's value.
            dcPerson.Identifier = employeeEntity.Identifier;
            logger.DebugFormat("Employee Identifier:'{0}'",dcPerson.Identifier);

            // Each scalar field passes the DTO value first and the entity's current value second
            // to GetValue; what ends up on the entity when the DTO value is null or empty is
            // decided by that helper, not here.
            dcPerson.LastName = GetValue<string>(employeeEntity.LastName, dcPerson.LastName);
            logger.DebugFormat("Employee LastName:'{0}'", dcPerson.LastName);

            dcPerson.Prefix = GetValue<string>(employeeEntity.Prefix, dcPerson.Prefix);
            logger.DebugFormat("Employee Prefix:'{0}'",dcPerson.Prefix);

            dcPerson.Sex = GetValue<string>(employeeEntity.Sex, dcPerson.Sex);
            logger.DebugFormat("Employee Sex:'{0}'",dcPerson.Sex);

            dcPerson.PhoneNumber = GetValue<string>(employeeEntity.PhoneNumber, dcPerson.PhoneNumber);
            logger.DebugFormat("Employee PhoneNumber:'{0}'",dcPerson.PhoneNumber);

            dcPerson.EmailAddress = GetValue<string>(employeeEntity.EmailAddress, dcPerson.EmailAddress);
            logger.DebugFormat("Employee EmailAddress:'{0}'",dcPerson.EmailAddress);

            dcPerson.Initials = GetValue<string>(employeeEntity.Initials, dcPerson.Initials);
            logger.DebugFormat("Employee Initials:'{0}'",dcPerson.Initials);

            dcPerson.ExternalId = GetValue<string>(employeeEntity.ExternalId, dcPerson.ExternalId);
            logger.DebugFormat("Employee ExternalId:'{0}'",dcPerson.ExternalId);

            // A fresh list is built and later assigned wholesale, so any extended properties
            // already on dcPerson are replaced, not merged; a property not re-added below is gone
            // from the entity after mapping.
            List<ExtendedPropertyValue> extendedProperties = new List<ExtendedPropertyValue>();

            // Each text property is added only when non-empty, so a null or empty CallName leaves
            // no Roepnaam entry at all. The same keys are read back in MapToStUFZKNEntity(Person),
            // so a key renamed here must be renamed there too.
            if (!String.IsNullOrEmpty(employeeEntity.CallName))
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("Roepnaam", employeeEntity.CallName,
                                                                                   ExtendedPropertyEnum.String));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "Roepnaam", employeeEntity.CallName);
            }

            if (!String.IsNullOrEmpty(employeeEntity.Position))
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("Functie", employeeEntity.Position,
                                                                                   ExtendedPropertyEnum.String));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "Functie", employeeEntity.Position);
            }

            // The out-of-service date is stored as a Decimal-typed property through the ToDecimal
            // extension, while the reverse mapping reads it with GetExtendedPropertyDateTimeValue;
            // both sides must agree on that encoding for the value to survive a round trip.
            if (employeeEntity.DateOutofService.HasValue)
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("DatumUitDienst",
                                                                                   employeeEntity.DateOutofService.
                                                                                       ToDecimal(),
                                                                                   ExtendedPropertyEnum.Decimal));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "DatumUitDienst", employeeEntity.DateOutofService);
            }

            if (!String.IsNullOrEmpty(employeeEntity.Explanation))
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("Toelichting", employeeEntity.Explanation,
                                                                                   ExtendedPropertyEnum.String));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "Toelichting", employeeEntity.Explanation);
            }
            if (!String.IsNullOrEmpty(employeeEntity.ContactPerson))
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("ContactPersonName", employeeEntity.ContactPerson,
                                                                                   ExtendedPropertyEnum.String));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "ContactPersonName", employeeEntity.ContactPerson);
            }

            // Because every addition is conditional, an employee with none of the optional fields
            // set ends up with an empty ExtendedProperties collection rather than null.
            dcPerson.ExtendedProperties = extendedProperties;

            logger.Debug("MapToConnectEntity(Employee):Ends");
            return dcPerson;
        }

        /// <summary>
        /// Mapping from PersonDC to EmployeeDto
        /// </summary>
        /// <param name="dcPerson">Person Dc object</param>
        /// <param name="role">Role Object</param>
        /// <returns>Converted EmployeeDto object</returns>
        public EmployeeDto MapToStUFZKNEntity(Person dcPerson, Role role)
        {
            // Builds the base DTO through the single-argument overload first, then attaches a role
            // only when one is given with a non-whitespace Name; a null role or blank name leaves
            // Role at whatever a new EmployeeDto holds.
            EmployeeDto employeeEntity = MapToStUFZKNEntity(dcPerson);

            if (role != null && !string.IsNullOrWhiteSpace(role.Name))
            {
                // This resolves to the MapToStUFZKNEntity overload taking a Role, chosen by the
                // argument type.
                employeeEntity.Role = MapToStUFZKNEntity(role);
            }

            return employeeEntity;
        }

        /// <summary>
        /// This method maps to EmployeeDto from PersonDc object.
        /// </summary>
        /// <param name="dcPerson">(PersonDc.</param>
        /// <returns>Converted EmployeeDto object.</returns>
        public EmployeeDto MapToStUFZKNEntity(Person dcPerson)
        {
            // Always returns a new EmployeeDto and requires a non-null dcPerson. Fields are copied
            // directly without GetValue, so nulls on the entity arrive as nulls in the DTO.
            EmployeeDto employeeEntity = new EmployeeDto();
            logger.Debug("MapToStUFZKNEntity(Employee):Starts");

            employeeEntity.Identifier = dcPerson.Identifier;
            logger.DebugFormat("Identifier:'{0}'",employeeEntity.Identifier);

            //Mandatory Fields
            employeeEntity.Initials = dcPerson.Initials;
            logger.DebugFormat("Initials:'{0}'",dcPerson.Initials);

            employeeEntity.Prefix = dcPerson.Prefix;
            logger.DebugFormat("Prefix:'{0}'",employeeEntity.Prefix);

            employeeEntity.EmailAddress = dcPerson.EmailAddress;
            logger.DebugFormat("EmailAddress='{0}'",employeeEntity.EmailAddress);

            employeeEntity.LastName = dcPerson.LastName;
            logger.DebugFormat("LastName='{0}'",employeeEntity.LastName);

            employeeEntity.PhoneNumber = dcPerson.PhoneNumber;
            logger.DebugFormat("PhoneNumber='{0}'",employeeEntity.PhoneNumber);

            employeeEntity.ExternalId = dcPerson.ExternalId;
            logger.DebugFormat("ExternalId='{0}'",employeeEntity.ExternalId);

            employeeEntity.Sex = dcPerson.Sex;
            logger.DebugFormat("Sex='{0}'",employeeEntity.Sex);

            // ItemKey comes from DornenoUniqueID, a field the forward mapping never writes.
            employeeEntity.ItemKey = dcPerson.DornenoUniqueID;
            logger.DebugFormat("ItemKey:'{0}'",employeeEntity.ItemKey);

            // With a null or empty ExtendedProperties collection this block is skipped, leaving
            // CallName, Explanation, DateOutofService, Position, ContactPerson and
            // ExtendedProperties at their defaults. ToList gives the lookups below a concrete list
            // to work on.
            if (dcPerson.ExtendedProperties != null && dcPerson.ExtendedProperties.Any())
            {
                List<ExtendedPropertyValue> extendedProps = dcPerson.ExtendedProperties.ToList();

                employeeEntity.CallName = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProps,
                                                                                 "Roepnaam");
                logger.DebugFormat("RoepNaam/CallName:'{0}'",employeeEntity.CallName);

                employeeEntity.Explanation = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProps,
                                                                                   "Toelichting");
                logger.DebugFormat("Toelichting/Explanation:'{0}'",employeeEntity.Explanation);

                employeeEntity.DateOutofService = VelviViaUtilities.GetExtendedPropertyDateTimeValue(extendedProps,
                                                                                     "DatumUitDienst");
                logger.DebugFormat("DateOutofService/DatumUitDienst:'{0}'",employeeEntity.DateOutofService);

                employeeEntity.Position = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProps,
                                                                           "Functie");
                logger.DebugFormat("Position/Functie:'{0}'",employeeEntity.Position);

                employeeEntity.ContactPerson = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProps,
                                                                                   "ContactPersonName");
                logger.DebugFormat("employeeEntity.ContactPerson:{0}", employeeEntity.ContactPerson);

                // The full list goes to GetExtraElements along with
                // EmployeeKnownExtendedProperties, and whatever it returns becomes the DTO's
                // ExtendedProperties; the keys read individually above are not removed from
                // extendedProps first.
                employeeEntity.ExtendedProperties = GetExtraElements(extendedProps,
                                                                                      EmployeeKnownExtendedProperties);
            }

            logger.Debug("MapToStUFZKNEntity(Employee):Ends");
            return employeeEntity;
        }

        /// <summary>
        /// Converts a list of PersonDc objects to a list of EmployeeDto objects.
        /// </summary>
        /// <param name="employees">List Of PersonDc Object</param>
        /// <returns>List Of EmployeeDto objects.</returns>
        public List<EmployeeDto> MapToStUFZKNEntity(List<Person> employees)
        {
            // The method group resolves to the single-argument MapToStUFZKNEntity(Person)
            // overload, so no role is attached. A null list makes Select throw
            // ArgumentNullException, a null element fails inside the per-item mapping, and an
            // empty list gives an empty result; order is preserved.
            return employees.Select(MapToStUFZKNEntity).ToList();
        }

        #endregion

        #region OrganisationalUnit

        /// <summary>
        /// This method maps from OrganisationalUnitDto to CompanyDc.
        /// </summary>
        /// <param name="orgUnitEntity">OrganisationalUnitDto object to be Mapped</param>
        /// <param name="dcOrgUnit">CompanyDc Object</param>
        /// <returns>Converted CompanyDc object.</returns>
        public Company MapToConnectEntity(OrganisationalUnitDto orgUnitEntity, Company dcOrgUnit)
        {
            // Same contract as the employee mapping: dcOrgUnit is filled in place and returned,
            // and its collection identifier falls back to OrganisationalUnitCollectionIdentifier
            // only when blank.
            logger.Debug("MapToConnectEntity(OrganisationalUnit):Starts");

            if (string.IsNullOrWhiteSpace(dcOrgUnit.CollectionIdentifier))
            {
                dcOrgUnit.CollectionIdentifier = configurationProvider.OrganisationalUnitCollectionIdentifier;
            }
            logger.DebugFormat("OrganisationalUnitCollectionIdentifier:'{0}'", dcOrgUnit.CollectionIdentifier);

            // Identifier is overwritten directly; the other scalars go through GetValue with the
            // DTO value first and the entity value second.
            dcOrgUnit.Identifier = orgUnitEntity.Identifier;
            logger.DebugFormat("Identifier:'{0}'",dcOrgUnit.Identifier);

            dcOrgUnit.CompanyName = GetValue<string>(orgUnitEntity.CompanyName, dcOrgUnit.CompanyName);
            logger.DebugFormat("CompanyName:'{0}'", dcOrgUnit.CompanyName);

            dcOrgUnit.PhoneNumber = GetValue<string>(orgUnitEntity.PhoneNumber, dcOrgUnit.PhoneNumber);
            logger.DebugFormat("PhoneNumber:'{0}'",dcOrgUnit.PhoneNumber);

            dcOrgUnit.EmailAddress = GetValue<string>(orgUnitEntity.EmailAddress, dcOrgUnit.EmailAddress);
            logger.DebugFormat("EmailAddress:'{0}'",dcOrgUnit.EmailAddress);

            dcOrgUnit.FaxNumber = GetValue<string>(orgUnitEntity.FaxNumber, dcOrgUnit.FaxNumber);
            logger.DebugFormat("FaxNumber:'{0}'",dcOrgUnit.FaxNumber);

            dcOrgUnit.ExternalId = GetValue(orgUnitEntity.ExternalId, dcOrgUnit.ExternalId);
            logger.DebugFormat("ExternalId:'{0}'",dcOrgUnit.ExternalId);

            // Unlike the employee mapping, NaamVerkort, Omschrijving and Toelichting are added
            // unconditionally, so null or empty DTO values still produce entries; only
            // ContactPersonName is skipped when empty. The list then replaces the entity's
            // existing extended properties.
            List<ExtendedPropertyValue> extendedProperties = new List<ExtendedPropertyValue>();

            extendedProperties.Add(VelviViaUtilities.SetExtendedProperties
                                       ("NaamVerkort", orgUnitEntity.NameAbbreviated, ExtendedPropertyEnum.String));
            logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "NaamVerkort", orgUnitEntity.NameAbbreviated);

            extendedProperties.Add(VelviViaUtilities.SetExtendedProperties
                                   ("Omschrijving", orgUnitEntity.Description, ExtendedPropertyEnum.String));
            logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "Omschrijving", orgUnitEntity.Description);

            extendedProperties.Add(VelviViaUtilities.SetExtendedProperties
                                   ("Toelichting", orgUnitEntity.Explanation, ExtendedPropertyEnum.String));
            logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "Toelichting", orgUnitEntity.Explanation);
            if (!String.IsNullOrEmpty(orgUnitEntity.ContactPerson))
            {
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties
                                   ("ContactPersonName", orgUnitEntity.ContactPerson, ExtendedPropertyEnum.String));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "ContactPersonName", orgUnitEntity.ContactPerson);
            }

            dcOrgUnit.ExtendedProperties = extendedProperties;
            logger.Debug("MapToConnectEntity(OrganisationalUnit):Ends");
            return dcOrgUnit;
        }

        /// <summary>
        /// This method maps to OrganisationalUnitDto from CompanyDc object.
        /// </summary>
        /// <param name="dcOrgUnit">CompanyDc.</param>
        /// <returns>Converted OrganisationalUnitDto object.</returns>
        public OrganisationalUnitDto MapToStUFZKNEntity(Company dcOrgUnit, Role role)
        {
            // Same shape as the employee overload: the base DTO comes from
            // MapToStUFZKNEntity(Company), and a role is attached only when non-null with a
            // non-whitespace Name.
            OrganisationalUnitDto orgEntity = MapToStUFZKNEntity(dcOrgUnit);

            if (role != null && !string.IsNullOrWhiteSpace(role.Name))
            {
                orgEntity.Role = MapToStUFZKNEntity(role);
            }

            return orgEntity;
        }

        /// <summary>
        /// This method maps to OrganisationalUnitDto from CompanyDc object.
        /// </summary>
        /// <param name="dcOrgUnit">CompanyDc.</param>
        /// <returns>Converted OrganisationalUnitDto object.</returns>
        public OrganisationalUnitDto MapToStUFZKNEntity(Company dcOrgUnit)
        {
            // Returns a new OrganisationalUnitDto built from direct copies; dcOrgUnit must be
            // non-null.
            OrganisationalUnitDto orgEntity = new OrganisationalUnitDto();
            logger.Debug("MapToStUFZKNEntity(OrganisationalUnit):Starts");
            
            orgEntity.Identifier = dcOrgUnit.Identifier;
            logger.DebugFormat("Identifier:'{0}'",orgEntity.Identifier);

            orgEntity.CompanyName = dcOrgUnit.CompanyName;
            logger.DebugFormat("CompanyName='{0}'",orgEntity.CompanyName);

            orgEntity.EmailAddress = dcOrgUnit.EmailAddress;
            logger.DebugFormat("EmailAddress='{0}'",orgEntity.EmailAddress);

            orgEntity.PhoneNumber = dcOrgUnit.PhoneNumber;
            logger.DebugFormat("PhoneNumber='{0}'",orgEntity.PhoneNumber);

            orgEntity.FaxNumber = dcOrgUnit.FaxNumber;
            logger.DebugFormat("FaxNumber='{0}'",orgEntity.FaxNumber);

            orgEntity.ExternalId = dcOrgUnit.ExternalId;
            logger.DebugFormat("ExternalId='{0}'",orgEntity.ExternalId);

            orgEntity.ItemKey = dcOrgUnit.DornenoUniqueID;
            logger.DebugFormat("ItemKey:'{0}'",orgEntity.ItemKey);

            // Skipped when the company has no extended properties, in which case NameAbbreviated,
            // Explanation, Description, ContactPerson and ExtendedProperties keep their defaults.
            // The keys match those written by MapToConnectEntity(OrganisationalUnitDto, Company).
            if (dcOrgUnit.ExtendedProperties != null && dcOrgUnit.ExtendedProperties.Any())
            {
                List<ExtendedPropertyValue> extendedProps = dcOrgUnit.ExtendedProperties.ToList();

                orgEntity.NameAbbreviated = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProps,
                                                                               "NaamVerkort");
                logger.DebugFormat("NameAbbreviated:'{0}'",orgEntity.NameAbbreviated);

                orgEntity.Explanation = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProps,
                                                                               "Toelichting");
                logger.DebugFormat("Explanation:'{0}'",orgEntity.Explanation);

                orgEntity.Description = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProps,
                                                                               "Omschrijving");
                logger.DebugFormat("Description:'{0}'",orgEntity.Description);

                orgEntity.ContactPerson = VelviViaUtilities.GetExtendedPropertyStringValue(extendedProps,
                                                                               "ContactPersonName");
                logger.DebugFormat("orgEntity.ContactPerson:'{0}'",orgEntity.ContactPerson);

                // OrganisationalUnitKnownExtendedProperties is a separate set from the employee
                // one, so each entity kind passes its own keys to GetExtraElements.
                orgEntity.ExtendedProperties = GetExtraElements(extendedProps,
                                                                                      OrganisationalUnitKnownExtendedProperties);
            }

            logger.Debug("MapToStUFZKNEntity(OrganisationalUnit):Ends");
            return orgEntity;
        }

        /// <summary>
        /// Converts a list of CompanyDc objects to a list of OrganisationalUnitDto objects.
        /// </summary>
        /// <param name="orgUnits">List Of CompanyDc Object</param>
        /// <returns>List Of OrganisationalUnitDto objects.</returns>
        public List<OrganisationalUnitDto> MapToStUFZKNEntity(List<Company> orgUnits)
        {
            // Resolves to MapToStUFZKNEntity(Company) without a role; a null list throws from
            // Select, and an empty one gives an empty result.
            return orgUnits.Select(MapToStUFZKNEntity).ToList();
        }

        #endregion

        #region CaseDecision/Case

        /// <summary>
        /// Mapping from CaseDecisionDto to CaseDecision
        /// </summary>
        /// <param name="caseDecisionDto">CaseDecisionDto object to be Mapped</param>
        /// <param name="dcCaseDecision">Case Decision in </param>
        public CaseDecision MapToConnectEntity(CaseDecisionDto caseDecisionDto, CaseDecision dcCaseDecision, Case dcCase)
        {
            // Fills dcCaseDecision in place and returns it; caseDecisionDto and dcCaseDecision
            // must be non-null, while dcCase may be null.
            logger.Debug("MapToConnectEntity: Starts");
            
            // A null dcCase keeps whatever Case is already linked, so a caller updating a decision
            // can omit it; a non-null one replaces the link.
            if (dcCase != null)
            {
                dcCaseDecision.Case = dcCase;
            }
            
            // DecisionType is touched only when the DTO supplies one, so a null DecisionType
            // leaves the entity's current type as it is without consulting GetValue.
            if (caseDecisionDto.DecisionType != null)
            {
                dcCaseDecision.DecisionType = GetValue(caseDecisionDto.DecisionType, dcCaseDecision.DecisionType);
                logger.DebugFormat("DecisionType is {0}", dcCaseDecision.DecisionType);
            }
        
            // This field and the three identity fields below are set only when the entity's value
            // is blank. On a new decision they take the configured collection and the DTO's
            // values, with Identifier filled from UniqueId. On an existing one the DTO's values
            // are ignored: an entity with ExternalId 'A' keeps 'A' even if the DTO carries 'B'.
            if (String.IsNullOrWhiteSpace(dcCaseDecision.CollectionIdentifier))
            {
                dcCaseDecision.CollectionIdentifier = configurationProvider.DecisionCollectionIdentifier;
            }
            logger.DebugFormat("Decision CollectionIdentifier is {0}", dcCaseDecision.CollectionIdentifier);
            
            if (String.IsNullOrWhiteSpace(dcCaseDecision.Identifier))
            {
                dcCaseDecision.Identifier = caseDecisionDto.UniqueId;
            }
            logger.DebugFormat("Decision Identifier is {0}", dcCaseDecision.Identifier);

            if (String.IsNullOrWhiteSpace(dcCaseDecision.ExternalId))
            {
                dcCaseDecision.ExternalId = caseDecisionDto.ExternalId;
            }
            logger.DebugFormat("ExternalId is {0}", dcCaseDecision.ExternalId);
            
            if (String.IsNullOrWhiteSpace(dcCaseDecision.ExternalIdentifierType))
            {
                dcCaseDecision.ExternalIdentifierType = caseDecisionDto.ExternalIdentifierType;
            }
            logger.DebugFormat("ExternalIdentifierType is {0}", dcCaseDecision.ExternalIdentifierType);
            
            // The dates, ExpiryReason and Remarks go through GetValue with the DTO value first and
            // the entity value second, the same pattern as the person and company fields.
            dcCaseDecision.DateSent = GetValue(caseDecisionDto.DateSent, dcCaseDecision.DateSent);
            logger.DebugFormat("DateSent is {0}", dcCaseDecision.DateSent);
            
            dcCaseDecision.DecisionDate = GetValue(caseDecisionDto.DecisionDate, dcCaseDecision.DecisionDate);
            logger.DebugFormat("DecisionDate is {0}", dcCaseDecision.DecisionDate);
            
            dcCaseDecision.Expires = GetValue(caseDecisionDto.Expires, dcCaseDecision.Expires);
            logger.DebugFormat("Expires is {0}", dcCaseDecision.Expires);
            
            dcCaseDecision.ExpiryReason = GetValue(caseDecisionDto.ExpiryReason, dcCaseDecision.ExpiryReason);
            logger.DebugFormat("ExpiryReason is {0}", dcCaseDecision.ExpiryReason);

            dcCaseDecision.PublicationDate = GetValue(caseDecisionDto.PublicationDate, dcCaseDecision.PublicationDate);
            logger.DebugFormat("PublicationDate is {0}", dcCaseDecision.PublicationDate);
            
            dcCaseDecision.Remarks = GetValue(caseDecisionDto.Remarks, dcCaseDecision.Remarks);
            logger.DebugFormat("Remarks is {0}", dcCaseDecision.Remarks);
            
            dcCaseDecision.ResponseDate = GetValue(caseDecisionDto.ResponseDate, dcCaseDecision.ResponseDate);
            logger.DebugFormat("ResponseDate is {0}", dcCaseDecision.ResponseDate);
            
            dcCaseDecision.ValidFrom = GetValue(caseDecisionDto.ValidFrom, dcCaseDecision.ValidFrom);
            logger.DebugFormat("ValidFrom is {0}", dcCaseDecision.ValidFrom);

            // DateCreated goes through GetValue here, while the reverse mapping copies it as it
            // is.
            dcCaseDecision.DateCreated = GetValue(caseDecisionDto.DateCreated, dcCaseDecision.DateCreated);
            logger.DebugFormat("DateCreated is {0}", dcCaseDecision.DateCreated);
            
            logger.Debug("MapToConnectEntity: Ends");
            return dcCaseDecision;
        }

        /// <summary>
        /// Mapping from CaseDecision to CaseDecisionDto
        /// </summary>
        /// <param name="dcCaseDecision">CaseDecision in Dorneno Connect</param>
        /// <returns>CaseDecision Mapped in Integratives Base Architecture</returns>
        public CaseDecisionDto MapToStUFZKNEntity(CaseDecision dcCaseDecision)
        {
            logger.Debug("MapToStUFZKNEntity(CaseDecision): Start");

            // Builds the DTO in one initializer. The date fields pass through the one-argument
            // GetValue overload, whereas ExpiryReason, Remarks, the identity fields and
            // DateCreated are copied directly. The entity's Identifier becomes UniqueId, mirroring
            // the forward mapping that fills Identifier from UniqueId.
            var caseDecisionDto = new CaseDecisionDto
                                      {
                                          DateSent = GetValue(dcCaseDecision.DateSent),
                                          DecisionDate = GetValue(dcCaseDecision.DecisionDate),
                                          Expires = GetValue(dcCaseDecision.Expires),
                                          ExpiryReason = dcCaseDecision.ExpiryReason,
                                          PublicationDate = GetValue(dcCaseDecision.PublicationDate),
                                          Remarks = dcCaseDecision.Remarks,
                                          ResponseDate = GetValue(dcCaseDecision.ResponseDate),
                                          ValidFrom = GetValue(dcCaseDecision.ValidFrom),
                                          DecisionType = dcCaseDecision.DecisionType,
                                          ItemKey = dcCaseDecision.DornenoUniqueID,
                                          ExternalId = dcCaseDecision.ExternalId,
                                          ExternalIdentifierType = dcCaseDecision.ExternalIdentifierType,
                                          UniqueId = dcCaseDecision.Identifier,
                                          LastModifiedBy = dcCaseDecision.LastModifiedBy,
                                          IsArchived = dcCaseDecision.IsArchived,
                                          EntityUrl = dcCaseDecision.EntityUrl,
                                          DateCreated = dcCaseDecision.DateCreated
                                      };

            // Logging runs after construction, so each line shows what the DTO actually holds,
            // including the GetValue results.
            logger.DebugFormat("DateSent is {0}", caseDecisionDto.DateSent);
            logger.DebugFormat("DecisionDate is {0}", caseDecisionDto.DecisionDate);
            logger.DebugFormat("Expires is {0}", caseDecisionDto.Expires);
            logger.DebugFormat("ExpiryReason is {0}", caseDecisionDto.ExpiryReason);
            logger.DebugFormat("PublicationDate is {0}", caseDecisionDto.PublicationDate);
            logger.DebugFormat("Remarks is {0}", caseDecisionDto.Remarks);
            logger.DebugFormat("ResponseDate is {0}", caseDecisionDto.ResponseDate);
            logger.DebugFormat("ValidFrom is {0}", caseDecisionDto.ValidFrom);
            logger.DebugFormat("DecisionType is {0}", caseDecisionDto.DecisionType);
            logger.DebugFormat("ItemKey is {0}", caseDecisionDto.ItemKey);
            logger.DebugFormat("ExternalId is {0}", caseDecisionDto.ExternalId);
            logger.DebugFormat("ExternalIdentifierType is {0}", caseDecisionDto.ExternalIdentifierType);
            logger.DebugFormat("UniqueId is {0}", caseDecisionDto.UniqueId);
            logger.DebugFormat("LastModifiedBy is {0}", caseDecisionDto.LastModifiedBy);
            logger.DebugFormat("IsArchived is {0}", caseDecisionDto.IsArchived);
            logger.DebugFormat("EntityUrl is {0}", caseDecisionDto.EntityUrl);
            logger.DebugFormat("DateCreated is {0}", caseDecisionDto.DateCreated);

            // The linked case is read from dcCaseDecision.Case without a null check, so a decision
            // with no Case throws NullReferenceException here. Only Identifier and ExternalId are
            // copied, giving a lightweight reference rather than a fully mapped CaseDto.
            var caseDto = new CaseDto
                              {
                                  UniqueId = dcCaseDecision.Case.Identifier,
                                  ExternalId = dcCaseDecision.Case.ExternalId
                              };
            
            logger.DebugFormat("LinkedCase.uniqueId is {0} and LinkedCase.ExternalId is {1}", caseDto.UniqueId, caseDto.ExternalId);

            caseDecisionDto.LinkedCase = caseDto;

            logger.Debug("MapToStUFZKNEntity(CaseDecision): End");

            return caseDecisionDto;
        }

        /// <summary>
        /// Mapping from Document to DocumentDto.
        /// </summary>
        public DocumentDto MapToStUFZKNEntity(Document dcDocument)
        {
            // A null dcDocument yields an empty DocumentDto instead of null, so callers can read
            // its members without a check; otherwise this initial instance is discarded in favour
            // of the result of PrivateMapToStUFZKNEntity.
            DocumentDto documentDto = new DocumentDto();

            if (dcDocument != null)
            {
                documentDto = PrivateMapToStUFZKNEntity(dcDocument);
            }
            return documentDto;
        }

        #endregion
    }
}
