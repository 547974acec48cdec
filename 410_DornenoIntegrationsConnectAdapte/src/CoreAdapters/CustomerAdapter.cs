/*
 * Creates, updates, deletes, finds and links citizens, companies, employees and organisational
 * units through an injected entity service, and ends a specific role on entities linked to a case.
 * Lookups choose a collection identifier by organisation code from configuration, then fall back
 * to a default collection, an unknown collection and a pipe-separated list of collections, in an
 * order that differs per entity type. DTOs are turned into entities by a lazily created
 * ConnectMapper that shares the configuration provider. Most public methods log, catch any
 * exception and rethrow a ConnectBusinessException with a code. FaultException is swallowed by
 * some find methods, and the role-update paths swallow every error. Each UpdateLinked...Role
 * method first collects linked entities through the matching Find...ByCase method, then checks
 * each entity's role and may relink it with an end date.
 */
using VelviVia.Entities;
using VelviVia.Entities.Government;
using VelviVia.Filters;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.ConnectAdapter.Mappers;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Dorneno.Integrations.ConnectAdapter.CoreAdapters
{
    using VelviVia = global::VelviVia;
    /// <summary>
    /// Keeps no per-call state besides the two injected dependencies, the logger and the cached
    /// mapper, so every call works only on its arguments and the configuration values read at that
    /// moment.
    /// </summary>
    public class CustomerAdapter
    {
        /// <summary>
        /// Does every remote read, insert, update, delete and link; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private readonly IConnectEntityService connectEntityService;
        /// <summary>
        /// Supplies the collection identifiers: default, unknown, per-organisation dictionaries and
        /// pipe-separated lists for citizens and companies, plus single identifiers for employees
        /// and organisational units.
        /// </summary>
        private readonly IConnectConfigurationProvider configurationProvider;
        private readonly ILog logger = LogManager.GetLogger(typeof(CustomerAdapter));
        /// <summary>
        /// Backing field for the lazily built mapper below; it stays null until the first mapping
        /// or date conversion.
        /// </summary>
        private ConnectMapper connectMapper;
        /// <summary>
        /// Builds the mapper on first access and reuses it afterwards, passing it the configuration
        /// provider as it stands then, which is null when the parameterless constructor was used.
        /// </summary>
        private ConnectMapper ConnectMapper => connectMapper ?? (connectMapper = new ConnectMapper(configurationProvider));

        /// <summary>
        /// Leaves the entity service and configuration provider unset, so only code paths that
        /// touch neither can run on an instance built this way.
        /// </summary>
        public CustomerAdapter()
        {
        }

        /// <summary>
        /// Stores the service and configuration that every lookup, mapping and write in this class
        /// goes through.
        /// </summary>
        public CustomerAdapter(IConnectEntityService entityService, IConnectConfigurationProvider configurationProvider)
        {
            connectEntityService = entityService;
            this.configurationProvider = configurationProvider;
        }

        #region PUBLIC

        /// <summary>
        /// This function updates any entity
        ///  </summary>
        /// <param name="entity">The entity for which need to update</param>
        public void Update(Entity entity)
        {
            // Hands the entity to the service as is, without mapping, and discards the service's
            // return value. Any failure, whatever its type, is logged and replaced by
            // ConnectBusinessException BE130303, so callers never see the original exception type.
            logger.Debug("Update: Starts");

            try
            {
                connectEntityService.Update(entity);
            }
            catch (Exception exception)
            {
                // Logs the full exception before it is replaced, because the business exception
                // below carries only the code.
                logger.Error(exception, exception);

                //Failed to Update Entity in Connect.
                throw new ConnectBusinessException("BE130303");
            }

            logger.Debug("Update: Ends");
        }

        /// <summary>
        /// This function links Connect entities.
        /// </summary>
        /// <param name="sourceEntity">source Connect entity</param>
        /// <param name="destEntity">destination Connect entity</param>
        public bool LinkEntities(Entity sourceEntity, Entity destEntity)
        {
            // Returns true when the destination was already linked or the service reports a new
            // link. A false from the service is logged as an error but not thrown, so callers must
            // check the result.
            logger.Debug("LinkEntities: Starts");

            // The type names are used only for log text; with a null entity they come out null.
            string sourceEntityName = sourceEntity?.GetType().Name;
            string destEntityName = destEntity?.GetType().Name;

            logger.DebugFormat("Checking if {0} is linked to the {1}...", destEntityName, sourceEntityName);

            // IsLinked runs before the try block, so an exception it raises reaches the caller
            // unchanged instead of being turned into a ConnectBusinessException.
            bool isLinked = IsLinked(sourceEntity, destEntity);

            try
            {
                // An existing link is never requested again; only a missing link triggers a
                // LinkEntity call.
                if (!isLinked)
                {
                    logger.Debug("Linking entity...");

                    // The service's answer replaces the earlier false, so the method returns
                    // exactly what LinkEntity reported.
                    isLinked = connectEntityService.LinkEntity(sourceEntity, destEntity);

                    if (isLinked)
                    {
                        logger.DebugFormat("Successfully linked {0} to the {1}.", destEntityName, sourceEntityName);
                    }
                    else
                    {
                        logger.Error("Failed to link entity.");
                    }
                }
                else
                {
                    logger.DebugFormat("{0} Identifier:'{1}' is already linked to the {2}.", destEntityName, destEntity.Identifier, sourceEntityName);
                }
            }
            catch (Exception exception)
            {
                // The code of the thrown exception depends on the source's runtime type: a Case
                // source gives BE130103, any other source gives BE130104.
                logger.Error(exception, exception);

                // Failed to Link Entity to Entity in Connect.
                throw sourceEntity is VelviVia.Entities.Case ? new ConnectBusinessException("BE130103") : new ConnectBusinessException("BE130104");
            }

            logger.Debug("LinkEntities: Ends");

            // Reaches here only when no exception occurred; the value is true when already linked
            // or newly linked, and false only when the service refused the link.
            return isLinked;
        }

        /// <summary>
        /// This function updates the linked address role
        /// </summary>
        /// <param name="dcCase">Connect Case</param>
        /// <param name="linkedEntity">linked entity(employee/citizen/company/organisationalUnit) to case</param>
        private void UpdateLinkedRole(Case dcCase, Entity linkedEntity)
        {
            // Ends only the role named Gemachtigde, and only when that role has no real end date
            // yet. The end date is set to the current local time and the entity is relinked to the
            // case with the changed role. Errors are logged and swallowed, so one failing entity
            // does not stop the loops in the UpdateLinked...Role callers.
            logger.Debug("Updating linked address role...");

            try
            {
                // Role is a weird case because when two documents create the same role the corresponding Build action will fail with the Cased Updated in Dorneno
                // The workaround is only to End Role which we currently use only for Gemachtigde role
                Role roleFound = FindLinkedRole(linkedEntity, dcCase);

                // String equality here is ordinal and case-sensitive, so a role named
                // "gemachtigde" or with surrounding spaces is left alone, as is any other role
                // name.
                if (roleFound != null && roleFound.Name == "Gemachtigde")
                {
                    // An end date counts as already set only when it lies strictly between
                    // DateTime.MinValue and DateTime.MaxValue. An end date equal to either bound
                    // is treated as open and gets ended. A role that already ends inside that
                    // range is skipped, so repeated calls never move its end date.
                    if (!(roleFound.EndDate > DateTime.MinValue && roleFound.EndDate < DateTime.MaxValue))
                    {
                        // DateTime.Now gives local server time, not UTC.
                        roleFound.EndDate = DateTime.Now;
                        logger.DebugFormat("Role End date ={0}", roleFound.EndDate);
                        // The returned boolean is ignored. A failure raises
                        // ConnectBusinessException BE130502 from LinkAddressWithRole, which the
                        // catch below logs and swallows.
                        LinkAddressWithRole(dcCase, linkedEntity, roleFound);
                    }
                }
            }
            catch (Exception exception)
            {
                // Swallowed on purpose: callers loop over many linked entities and expect this
                // method not to throw.
                logger.Error(exception, exception);
            }
        }

        #endregion

        #region CITIZEN MANAGEMENT

        /// <summary>
        /// This function creates the Citizen type entity in Dorneno using the supplied PersonEntity.
        /// Business exception is thrown in case of error.
        /// </summary>
        /// <param name="personEntity">PersonEntity</param>
        /// <returns>Citizen</returns>
        public Citizen Insert(PersonDto personEntity)
        {
            // Maps the DTO onto a new Citizen, inserts it and accepts the result only when it is
            // non-null and carries a non-blank DornenoUniqueID.
            logger.Debug("Insert(PersonEntity): Starts");

            Citizen citizen = new Citizen();

            try
            {
                // The mapper's return value replaces the new instance, so whatever it returns is
                // what gets inserted.
                citizen = ConnectMapper.MapToConnectEntity(personEntity, citizen);

                //Insert entity in Dorneno
                citizen = (Citizen)connectEntityService.Insert(citizen);

                //validate the result for Dorneno unique Id.
                if (citizen == null || string.IsNullOrWhiteSpace(citizen.DornenoUniqueID))
                {
                    //Citizen not found in the knownbook collection in Dorneno
                    throw new ConnectBusinessException("BE130301");
                }
            }
            catch (Exception exception)
            {
                // The BE130301 thrown inside the try is caught here as well and replaced by a
                // fresh BE130301. Mapping errors, cast errors and a missing unique ID therefore
                // all reach the caller as that one code.
                logger.Error(exception, exception);
                //Citizen not found in the knownbook collection in Dorneno
                throw new ConnectBusinessException("BE130301");
            }

            logger.Debug("Insert(PersonEntity): Ends");

            // Reached only after a successful insert, so the returned citizen always has a
            // non-blank DornenoUniqueID.
            return citizen;
        }

        /// <summary>
        /// This function updates the Citizen type entity in Dorneno using the supplied PersonEntity.
        /// Business exception is thrown in case of error.
        /// </summary>
        /// <param name="dcCitizen">Citizen entity</param>
        /// <param name="personEntity">PersonEntity</param>
        /// <returns>Citizen</returns>
        public Citizen Update(Citizen dcCitizen, PersonDto personEntity)
        {
            // Maps the DTO onto the existing citizen and sends the result to the service. Unlike
            // Insert, the service result is returned without a unique-ID or null check, so a null
            // from the service passes straight through.
            logger.Debug("Update(Citizen,PersonEntity): Starts");

            try
            {
                // The existing citizen is given to the mapper, and its return value is what gets
                // updated.
                dcCitizen = ConnectMapper.MapToConnectEntity(personEntity, dcCitizen);

                // Update citizen in the KnownBook Citizen collection
                dcCitizen = (Citizen)connectEntityService.Update(dcCitizen);
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);

                // Failed to Update Citizen in Connect
                throw new ConnectBusinessException("BE130303");
            }

            logger.Debug("Update(Citizen,PersonEntity): Ends");

            // This is the object returned by the service update, not necessarily the instance
            // passed in.
            return dcCitizen;
        }

        /// <summary>
        /// This function Delete  the Citizen form Connect.
        ///  </summary>
        ///  <param name="personEntity">An object to build a parameter to find an Citizen in Connect</param>
        /// <returns>A value indicating if the Citizen instance was deleted</returns>
        public bool Delete(PersonDto personEntity)
        {
            // Deletes only after a successful lookup and returns false when no citizen is found.
            // The lookup gets no organisation code, so it searches the default collection, then
            // the unknown collection, then the configured list.
            logger.Debug("Delete(PersonEntity): Starts");

            bool isDeleted = false;
            // A FaultException inside FindCitizen yields null, which this method treats as not
            // found. Other lookup errors arrive as ConnectBusinessException BE130304 and are not
            // caught here.
            Citizen citizen = FindCitizen(personEntity);

            if (citizen != null)
            {
                // Delete is outside any try block, so its exceptions reach the caller unwrapped.
                isDeleted = connectEntityService.Delete(citizen);
            }
            else
            {
                // Only a warning is logged; a missing citizen is not an error for this method.
                logger.Warn("Delete(PersonEntity): Citizen: " + personEntity.BsnNumber + " does not exist in Dorneno");
            }

            logger.Debug("Delete(PersonEntity): Ends");

            return isDeleted;
        }

        /// <summary>
        /// This function finds Citizen in Connect.
        /// </summary>
        ///
        /// <param name="personEntity">PersonEntity</param>
        ///
        /// <returns>Citizen</returns>
        public Citizen FindCitizen(PersonDto personEntity, string organisationCode = null, string citizenCollectionIdentifier = null)
        {
            // Searches by BSN first. The order is: a fixed collection when one is passed; then the
            // organisation's configured collection, or the default collection when none is
            // configured; then the unknown collection by a BSN filter; and finally, only when no
            // organisation collection exists, each listed collection. Without a BSN, the
            // ExternalId is looked up in the unknown collection. With neither, null is returned
            // without any service call. For example, with organisation "ORG1" mapped to "C1" and
            // no match in C1 or the unknown collection, the list is skipped and null is returned.
            logger.Debug("FindCitizen(PersonEntity, OrganisationCode): Starts");

            Citizen citizenFound = null;

            try
            {
                // A non-blank BSN takes priority; when both BSN and ExternalId are set, ExternalId
                // is never used.
                if (!string.IsNullOrWhiteSpace(personEntity.BsnNumber))
                {
                    string bsn = personEntity.BsnNumber;

                    logger.DebugFormat("BSN:'{0}'", bsn);

                    // if citizenCollectionIdentifier is passed it means its from stufzkn system, there we are passing citizen collection identifier to be used and skip other rules.
                    if (!string.IsNullOrEmpty(citizenCollectionIdentifier))
                    {
                        logger.DebugFormat("Searching citizen using fixed collectionId '" + citizenCollectionIdentifier + "' for stufzkn system.");
                        // When this fixed collection finds the citizen, every later rule is
                        // skipped.
                        citizenFound = GetCitizenFromCollection(bsn, citizenCollectionIdentifier);
                    }

                    // Also reached when no fixed collection was passed, because citizenFound is
                    // still null then.
                    if (citizenFound == null)
                    {
                        // Null when the organisation code is blank, unmapped, mapped to a blank
                        // value, or when reading the configuration fails.
                        string citizenCollectionIdentifierFromConfig = GetCitizenCollectionIdentifier(organisationCode);

                        if (!string.IsNullOrWhiteSpace(citizenCollectionIdentifierFromConfig))
                        {
                            logger.DebugFormat("Searching citizen using collectionId configured for organisation code.");

                            citizenFound = GetCitizenFromCollection(bsn, citizenCollectionIdentifierFromConfig);
                        }
                        else
                        {
                            logger.DebugFormat("Searching citizen using default collectionId.");

                            // The default citizen collection is used only when the organisation
                            // has no usable configured collection.
                            citizenFound = GetCitizenFromCollection(bsn, configurationProvider.CitizenCollectionIdentifier);
                        }

                        // Search in unknown collection
                        if (citizenFound == null)
                        {
                            // FindCitizenFromUnknown returns null on a FaultException. Other
                            // errors raise BE130304, which the outer catch logs and rethrows as a
                            // new BE130304.
                            citizenFound = FindCitizenFromUnknown(personEntity);
                        }

                        // Search fallback using ListCitizenCollectionIdentifier if user is not configured with valid CitizenCollectionIdentifiers.
                        if (string.IsNullOrWhiteSpace(citizenCollectionIdentifierFromConfig) && citizenFound == null)
                        {
                            // The list fallback runs only when no organisation collection is
                            // configured, so an organisation with its own collection never
                            // searches the listed collections.
                            citizenFound = FindCitiznUsingListCitizenCollectionIdentifier(bsn);
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(personEntity.ExternalId))
                {
                    // Get citizen from unknown book
                    logger.DebugFormat("searching citizen on ExternalId :'{0}'", personEntity.ExternalId);
                    // The ExternalId is used directly as the identifier within the unknown
                    // collection, not as a filter value.
                    citizenFound = GetCitizenFromCollection(personEntity.ExternalId, configurationProvider.UnknownCitizenCollectionIdentifier);
                }
                else
                {
                    logger.DebugFormat("Skipping Citizen search as BSN/ExternalId is not provided.");
                }
            }
            catch (FaultException faultException)
            {
                // A FaultException is logged and swallowed. The method then returns citizenFound
                // as it stood, which is null unless an earlier step had already found a match.
                if (faultException.Code != null)
                {
                    logger.ErrorFormat(@"FaultException\{0}:{1}", faultException.Code.Name, faultException.Message);
                }
                else
                {
                    logger.ErrorFormat(@"FaultException{0}", faultException.Message);
                }
            }
            catch (Exception exception)
            {
                // Any other exception, including a ConnectBusinessException from a nested call,
                // becomes BE130304 with the argument "Citizen".
                logger.Error(exception, exception);

                // Failed to Find Entity in Connect.
                throw new ConnectBusinessException("BE130304", new object[] { "Citizen" });
            }

            logger.Debug("FindCitizen(PersonEntity, OrganisationCode): Ends");

            return citizenFound;
        }

        /// <summary>
        /// Maps an organisation code to its configured citizen collection, or returns null. For
        /// example, with {"ORG1":"C1","ORG2":" "}, "ORG1" gives "C1" while "ORG2" and "ORG3" give
        /// null. Exceptions are logged and give null, so callers fall back to the default
        /// collection.
        /// </summary>
        private string GetCitizenCollectionIdentifier(string organisationCode)
        {
            string citizenCollectionIdentifier = null;

            try
            {
                // The dictionary is read only when a code is given and the dictionary has at least
                // one key; a blank code never matches.
                if (!string.IsNullOrWhiteSpace(organisationCode) && configurationProvider.CitizenCollectionIdentifiers != null && configurationProvider.CitizenCollectionIdentifiers.Keys.Any())
                {
                    logger.DebugFormat("CitizenCollectionIdentifiers are configured, finding CollectionIdentifier for OrganisationCode '{0}'", organisationCode);

                    // Key matching follows the dictionary's own comparer, which this code does not
                    // set.
                    if (configurationProvider.CitizenCollectionIdentifiers.ContainsKey(organisationCode))
                    {
                        string configuredIdentifier = configurationProvider.CitizenCollectionIdentifiers[organisationCode];
                        // A key mapped to a blank value counts as not configured.
                        if (!string.IsNullOrWhiteSpace(configuredIdentifier))
                        {
                            citizenCollectionIdentifier = configuredIdentifier;

                            logger.DebugFormat("'{0}' is configured as CollectionIdentifier for OrganisationCode '{1}'", citizenCollectionIdentifier, organisationCode);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);
            }

            return citizenCollectionIdentifier;
        }

        /// <summary>
        /// This function Search Citizen using each collection listed in configuration
        /// </summary>
        /// <param name="identifier">searchKey for Citizen</param>
        /// <returns>Citizen</returns>
        private Citizen FindCitiznUsingListCitizenCollectionIdentifier(string identifier)
        {
            // Splits the pipe-separated list and tries each collection in order; the first match
            // wins. The default and unknown collections are removed first, because FindCitizen has
            // already searched both. For example, "A||Default|B" with default "Default" searches A
            // and then B. There is no catch here, so exceptions go to FindCitizen's handler.
            Citizen citizenFound = null;

            string listofCitizenCollections = configurationProvider.ListCitizenCollectionIdentifier;

            if (!string.IsNullOrEmpty(listofCitizenCollections))
            {
                logger.DebugFormat("Searching citizen using ListCitizenCollectionIdentifier : '{0}'", listofCitizenCollections);

                // RemoveEmptyEntries drops the gaps between adjacent pipes, but entries are not
                // trimmed, so " B" is searched with its leading space.
                List<string> collectionIds = listofCitizenCollections.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                // RemoveAll drops every occurrence of the default and unknown identifiers, not
                // just the first.
                collectionIds.RemoveAll((x) => { return x == configurationProvider.CitizenCollectionIdentifier || x == configurationProvider.UnknownCitizenCollectionIdentifier; });

                foreach (var collectionId in collectionIds)
                {
                    // Each miss overwrites citizenFound with null, so the result is null unless
                    // the loop breaks on a hit.
                    citizenFound = GetCitizenFromCollection(identifier, collectionId);

                    if (citizenFound != null)
                    {
                        break;
                    }
                }
            }

            return citizenFound;
        }

        /// <summary>
        /// Wraps the service lookup with logging only; exceptions are not caught and reach the
        /// caller unchanged.
        /// </summary>
        public Citizen GetCitizenFromCollection(string identifier, string collectionIdentifier)
        {
            logger.DebugFormat("Searching citizen for CollectionIdentifier : '{0}'", collectionIdentifier);

            // Returns null when the service finds nothing; only a non-null result is logged as
            // found.
            Citizen citizenFound = connectEntityService.GetCitizenFromCollection(identifier, collectionIdentifier);

            if (citizenFound != null)
            {
                logger.DebugFormat("Citizen found for Collection '{0}'.", collectionIdentifier);
            }

            return citizenFound;
        }

        /// <summary>
        /// This function retrieves all Citizen(s) from Case
        /// </summary>
        /// <param name="dcCase">case</param>
        /// <returns>List<Citizen></returns>
        public List<Citizen> FindCitizensByCase(Case dcCase)
        {
            // Collects citizens linked to the case from several collections and appends the
            // results without removing duplicates. With an organisation collection, only that
            // collection and the unknown one are searched. Otherwise every listed collection is
            // searched, then the default collection unless the list text names it, and finally the
            // unknown collection. Any failure becomes BE130304 "Citizen".
            logger.Debug("FindCitizensByCase: Starts");
            List<Citizen> citizenFound = new List<Citizen>();

            try
            {
                // The organisation code comes from the case's "OrganisationCode" extended
                // property, not from a parameter.
                string orgCode = VelviViaUtilities.GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "OrganisationCode");
                logger.DebugFormat("Case.OrganisationCode={0}", orgCode);

                string citizenCollectionIdentifierFromConfig = GetCitizenCollectionIdentifier(orgCode);

                // A configured organisation collection replaces both the list and the default
                // collection.
                if (!string.IsNullOrWhiteSpace(citizenCollectionIdentifierFromConfig))
                {
                    logger.DebugFormat("Finding linked citizens using collectionId configured for organisation code.");
                    citizenFound.AddRange(GetLinkedEntitiesToCase<Citizen>(dcCase, citizenCollectionIdentifierFromConfig));
                }
                else
                {
                    string listofCitizenCollections = configurationProvider.ListCitizenCollectionIdentifier;

                    if (!string.IsNullOrEmpty(listofCitizenCollections))
                    {
                        logger.DebugFormat("Finding linked citizens using collectionIds configured in ListCitizenCollectionIdentifier.");

                        // Unlike the single-citizen fallback, the default and unknown identifiers
                        // are not removed here, so every listed entry is searched.
                        List<string> collectionIds = listofCitizenCollections.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                        foreach (var collectionId in collectionIds)
                        {
                            citizenFound.AddRange(GetLinkedEntitiesToCase<Citizen>(dcCase, collectionId));
                        }
                    }

                    // The test runs on the unsplit list text, so the default collection is skipped
                    // whenever its identifier occurs anywhere within that text.
                    if (string.IsNullOrEmpty(listofCitizenCollections) || !listofCitizenCollections.Contains(configurationProvider.CitizenCollectionIdentifier))
                    {
                        logger.DebugFormat("Finding linked citizens using default collectionId.");
                        citizenFound.AddRange(GetLinkedEntitiesToCase<Citizen>(dcCase, configurationProvider.CitizenCollectionIdentifier));
                    }
                }

                logger.DebugFormat("Finding linked citizens using unknown collectionId.");
                // The unknown collection is searched in every branch, after all other collections.
                citizenFound.AddRange(GetLinkedEntitiesToCase<Citizen>(dcCase, configurationProvider.UnknownCitizenCollectionIdentifier));

                logger.DebugFormat("Total citizen linked to Case = {0}.", citizenFound.Count);
            }
            catch (Exception connectCommunicationException)
            {
                // Any failure, including a cast error from GetLinkedEntitiesToCase, is logged and
                // turned into BE130304 "Citizen".
                logger.Error(connectCommunicationException, connectCommunicationException);
                throw new ConnectBusinessException("BE130304", new object[] { "Citizen" });
            }

            logger.Debug("FindCitizensByCase: Ends");
            return citizenFound;
        }

        /// <summary>
        /// This function fetches Citizen(s) associated with Document.
        /// </summary>
        /// <param name="dcDocument">Document object for Document Name</param>
        /// <returns>List<Citizen></returns>
        public List<Citizen> FindCitizensByDocument(Document dcDocument)
        {
            // Searches only the default and unknown citizen collections, never organisation or
            // list collections. For every linked entity, the full citizen is fetched again by its
            // identifier, so a document with n links costs n fetches per collection plus the two
            // link queries.
            logger.Debug("FindCitizensByDocument(Case): Starts");
            List<Citizen> citizenFound = new List<Citizen>();

            try
            {
                // The relation type is the literal "Citizen", which matches the name
                // GetLinkedEntitiesToCase derives from the Citizen type.
                Entity[] linkedEntities = connectEntityService.GetLinkedEntities(dcDocument, "Citizen", configurationProvider.CitizenCollectionIdentifier);

                if (linkedEntities != null)
                {
                    // Skips the fetches when the array is empty or holds only nulls.
                    if (linkedEntities.Any(x => x != null))
                    {
                        logger.Debug("Citizen found in KnownBook.");
                        logger.DebugFormat("Citizen count is {0}", linkedEntities.Count());
                        // Whatever each fetch returns is added as is, in the order of the linked
                        // entities.
                        citizenFound.AddRange(linkedEntities.Select(entity => connectEntityService.GetCitizenFromCollection(entity.Identifier, configurationProvider.CitizenCollectionIdentifier)));
                    }
                }

                // The same array variable is reused for the unknown collection; the earlier
                // results are already copied into citizenFound.
                linkedEntities = connectEntityService.GetLinkedEntities(dcDocument, "Citizen", configurationProvider.UnknownCitizenCollectionIdentifier);

                if (linkedEntities != null)
                {
                    if (linkedEntities.Any(x => x != null))
                    {
                        logger.Debug("Citizen found in unKnownBook.");
                        logger.DebugFormat("Citizen count is {0}", linkedEntities.Count());
                        citizenFound.AddRange(linkedEntities.Select(entity => connectEntityService.GetCitizenFromCollection(entity.Identifier, configurationProvider.UnknownCitizenCollectionIdentifier)));
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);

                // Failed to Find Entity in Connect.
                throw new ConnectBusinessException("BE130304", new object[] { "Citizen" });
            }

            logger.DebugFormat("Total Citizen found linked to Document is={0}", citizenFound.Count);

            logger.Debug("FindCitizensByDocument(Case): Ends");

            return citizenFound;
        }

        /// <summary>
        /// This function searches the citizen using unKnown collection identifier.
        /// </summary>
        /// <param name="personEntity">personEntity</param>
        /// <returns>Citizen</returns>
        public Citizen FindCitizenFromUnknown(PersonDto personEntity)
        {
            // Searches the unknown citizen collection with a LIKE filter on CitizenServiceNumber
            // and returns the first hit. A blank BSN returns null without a service call. A
            // FaultException is logged and gives null, while other errors raise BE130304.
            logger.Debug("FindCitizenFromUnknown(PersonEntity): Starts");
            Citizen citizenFound = null;

            try
            {
                // This is always the unknown collection; organisation and default collections play
                // no part here.
                string collectionIdentifier = configurationProvider.UnknownCitizenCollectionIdentifier;
                logger.DebugFormat("CollectionIdentifier {0}", collectionIdentifier);

                // The BSN is the only key used; ExternalId is ignored by this method.
                if (!string.IsNullOrWhiteSpace(personEntity.BsnNumber))
                {
                    string searchKey = personEntity.BsnNumber;
                    logger.Debug("SearchKey :" + searchKey);

                    // The BSN is passed unchanged as the LIKE value; no wildcard is added here, so
                    // matching depends on how the service interprets LIKE.
                    Filter fltr = new Filter();

                    FilterCondition filterCondition = new FilterCondition
                    {
                        StartBracket = false,
                        PropertyName = "CitizenServiceNumber",
                        PropertyValue = personEntity.BsnNumber,
                        Operator = "LIKE",
                        EndBracket = false,
                        NextOperator = ""
                    };

                    // Requests only the first record; whether EndRecord is inclusive is up to the
                    // service, and only element 0 is used either way.
                    fltr.StartRecord = 0;
                    fltr.EndRecord = 1;
                    fltr.FilterConditions = new List<IFilterCondition>();
                    fltr.FilterConditions.Add(filterCondition);

                    // May return null or an empty array; both are treated as no match.
                    var citizenArray = connectEntityService.GetCitizensFromCollection(collectionIdentifier, fltr);

                    // When several citizens match, the first in the service's order is taken.
                    if (citizenArray != null && citizenArray.Length > 0)
                    {
                        //Take the first one
                        citizenFound = citizenArray[0];
                        logger.DebugFormat("Citizen found in unknown book with identifier {0}", citizenFound.Identifier);
                    }
                }

                logger.Debug("FindCitizenFromUnknown(PersonEntity): Ends");
            }
            catch (FaultException faultException)
            {
                // Faults are logged and swallowed, so the caller gets null and continues its own
                // fallback chain.
                logger.Error(faultException, faultException);
            }
            catch (Exception exception)
            {
                // Non-fault errors are logged and rethrown as ConnectBusinessException BE130304.
                logger.Error(exception, exception);
                // Failed to Find Entity in Connect.
                throw new ConnectBusinessException("BE130304", new object[] { "Company" });
            }

            return citizenFound;
        }

        /// <summary>
        /// This function updates linked address role
        /// </summary>
        /// <param name="dcCase">dcCase</param>
        public void UpdateLinkedCitizenRole(Case dcCase)
        {
            // Ends the Gemachtigde role for every citizen linked to the case, using the same
            // collections as FindCitizensByCase. Lookup errors are logged here and never reach the
            // caller.
            logger.Debug("UpdateLinkedCitizenRole:Start");
            try
            {
                // Throws BE130304 on failure, which the catch below swallows, so no roles are
                // updated in that case.
                List<Citizen> linkedCitizens = FindCitizensByCase(dcCase);

                foreach (Citizen linkedCitizen in linkedCitizens)
                {
                    //Update the role
                    UpdateLinkedRole(dcCase, linkedCitizen);
                }
            }
            catch (Exception exception)
            {
                // Errors are swallowed, so callers cannot tell whether any role was updated.
                logger.Error(exception, exception);
            }

            logger.Debug("UpdateLinkedCitizenRole:End");
        }

        #endregion

        #region COMPANY MANAGEMENT

        /// <summary>
        /// This function creates the Company type entity in Dorneno using the supplied CompanyEntity.
        /// Business exception is thrown in case of error.
        /// </summary>
        /// <param name="companyEntity">Company</param>
        /// <returns>dcCompany</returns>
        public CompanyNHR Insert(CompanyDto companyEntity)
        {
            // Maps the DTO onto a new CompanyNHR, inserts it and requires a non-blank
            // DornenoUniqueID on the result, as the citizen Insert does.
            logger.Debug("Insert(Company): Starts");
            CompanyNHR dcCompany;

            try
            {
                // Created inside the try so that even a constructor or mapping failure ends as
                // BE130301.
                dcCompany = new CompanyNHR();
                dcCompany = ConnectMapper.MapToConnectEntity(companyEntity, dcCompany);

                //Insert entity in Dorneno
                dcCompany = (CompanyNHR)connectEntityService.Insert(dcCompany);

                //validate the result for Dorneno unique Id.
                if (dcCompany == null || string.IsNullOrWhiteSpace(dcCompany.DornenoUniqueID))
                {
                    //Company not found in the knownbook collection in Dorneno
                    throw new ConnectBusinessException("BE130301");
                }
                logger.Debug("Insert(Company): Ends");
            }
            catch (Exception exception)
            {
                // The inner BE130301 is caught here too and replaced, so every failure reaches the
                // caller with that code.
                logger.Error(exception, exception);
                //Company not found in the knownbook collection in Dorneno
                throw new ConnectBusinessException("BE130301");
            }

            return dcCompany;
        }

        /// <summary>
        /// This function updates the Company type entity in Dorneno using the supplied CompanyDto.
        /// Business exception is thrown in case of error.
        /// </summary>
        /// <param name="dcCompany">Company entity</param>
        /// <param name="companyEntity">CompanyEntity</param>
        /// <returns>Company</returns>
        public CompanyNHR Update(CompanyNHR dcCompany, CompanyDto companyEntity)
        {
            // Maps the DTO onto the existing company and returns the service's update result
            // unchecked, so a null from the service passes through.
            logger.Debug("Update(CompanyNHR,CompanyEntity): Starts");

            try
            {
                // The passed company goes through the mapper, and its return value is what gets
                // updated.
                dcCompany = ConnectMapper.MapToConnectEntity(companyEntity, dcCompany);

                // Update company in the KnownBook Company collection
                dcCompany = (CompanyNHR)connectEntityService.Update(dcCompany);
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);

                // Failed to Update Company in Connect
                throw new ConnectBusinessException("BE130303");
            }

            logger.Debug("Update(CompanyNHR,CompanyEntity): Ends");

            return dcCompany;
        }


        /// <summary>
        /// This function Delete the Company form Connect.
        /// </summary>
        /// <param name="companyEntity">An object to build a parameter to find an Company in Connect</param> 
        /// <returns>A value indicating if the Company instance was deleted or not</returns>
        public bool Delete(CompanyDto companyEntity)
        {
            // Finds the company with default arguments first, so it is not a query request and has
            // no organisation code. The prefixed StUFBG lookup in the default collection is tried
            // before the filter searches. Returns false when nothing is found.
            logger.Debug("Delete(CompanyEntity): Starts");

            bool isDeleted = false;
            // FindCompany raises BE130304 on lookup failure; that exception is not caught here.
            CompanyNHR dcCompany = FindCompany(companyEntity);

            if (dcCompany != null)
            {
                // Delete runs outside a try, so its exceptions reach the caller unwrapped.
                isDeleted = connectEntityService.Delete(dcCompany);
            }
            else
            {
                // On a nullable without a value, ToString returns an empty string, so a company
                // lacking a trade registration number logs an empty number instead of throwing.
                logger.Warn("Delete(Company): Citizen: " + companyEntity.TradeRegistrationNumber.ToString() + " does not exist in Dorneno");
            }

            logger.Debug("Delete(CompanyEntity): Ends");

            return isDeleted;
        }

        /// <summary>
        /// This function finds Company in Connect.
        /// </summary>
        ///
        /// <param name="companyEntity">CompanyEntity</param>
        /// <param name="isQueryRequest">indicates if received request is QueryRequest</param>
        /// <param name="organisationCode">OverheidVestigingContactpersoon</param>
        /// <returns>Company</returns>
        public CompanyNHR FindCompany(CompanyDto companyEntity, bool isQueryRequest = false, string organisationCode = null)
        {
            // Finds a company in up to two stages. Outside a query request, a prefixed identifier
            // built from the first available number is looked up directly, in the organisation
            // collection or else the default one. If that fails, a filter search runs on the first
            // available of sub number, SofiNumber and trade registration number. When none of
            // those is set, ExternalId is looked up in the unknown company collection. For
            // example, sub number "000012345678" with no organisation first tries
            // "VES-000012345678" in the default collection, then filters
            // ChamberOfCommerceSubNumber = "000012345678".
            logger.Debug("FindCompany(CompanyEntity): Starts");

            CompanyNHR dcCompany = null;

            try
            {
                // Null unless the organisation code maps to a non-blank company collection;
                // GetCompaniesByFilter treats null as "use default and search the list".
                string company_collId = GetCompanyCollectionIdentifier(organisationCode);

                // Query requests skip the prefixed lookup and go straight to the filter searches.
                if (!isQueryRequest)
                {
                    // 1 StUFBG request has SubNummer
                    string searchKeyForStUFBG = GetCompanyIdentifierForStUFBGSearch(companyEntity);

                    // Empty when the DTO has none of the three numbers, in which case only
                    // ExternalId can still find the company.
                    if (!String.IsNullOrEmpty(searchKeyForStUFBG))
                    {
                        logger.DebugFormat("Custom identifier for StUFBG serach = '{0}'", searchKeyForStUFBG);

                        if (!string.IsNullOrWhiteSpace(company_collId))
                        {
                            logger.DebugFormat("Searching citizen company collectionId configured for organisation code.");

                            // Direct identifier lookup; when it returns null, the filter searches
                            // below still run.
                            dcCompany = GetCompanyFromCollection(searchKeyForStUFBG, company_collId);
                        }
                        else
                        {
                            logger.DebugFormat("Searching company using default collectionId.");

                            dcCompany = GetCompanyFromCollection(searchKeyForStUFBG, configurationProvider.CompanyCollectionIdentifier);
                        }
                    }
                }

                // 2 Standard request has further steps
                if (dcCompany == null)
                {
                    // Stays null when only ExternalId is available, so the assignment from the
                    // list below is skipped.
                    List<CompanyNHR> companies = null;

                    // Get the company by Chamber of Commerce subnumber 
                    if (!string.IsNullOrWhiteSpace(companyEntity.ChamberOfCommerceSubNumber))
                    {
                        // The priority matches GetCompanyIdentifierForStUFBGSearch, so both stages
                        // key on the same number. With fetchFirstRecord set to true, each
                        // collection is asked for its first record only.
                        companies = GetCompaniesByFilter("ChamberOfCommerceSubNumber", companyEntity.ChamberOfCommerceSubNumber, company_collId, true);
                    }
                    // Get the company by SOFInummber
                    else if (companyEntity.SofiNumber.HasValue)
                    {
                        // Invariant culture keeps the filter text independent of the thread's
                        // culture settings.
                        companies = GetCompaniesByFilter("SofiNumber", Convert.ToString(companyEntity.SofiNumber.Value, System.Globalization.CultureInfo.InvariantCulture), company_collId, true);
                    }
                    // Get the company by Trade REgistration number
                    else if (companyEntity.TradeRegistrationNumber.HasValue)
                    {
                        companies = GetCompaniesByFilter("TradeRegistrationNumber", Convert.ToString(companyEntity.TradeRegistrationNumber.Value, System.Globalization.CultureInfo.InvariantCulture), company_collId, true);
                    }
                    else if (!string.IsNullOrWhiteSpace(companyEntity.ExternalId))
                    {
                        // ExternalId is used only when all three numbers are missing, and it is
                        // searched in the unknown collection alone, with no further fallback.
                        logger.DebugFormat("Searching company in unknown book using ExternalId ['{0}'].", companyEntity.ExternalId);

                        // Get company from unknown book
                        dcCompany = connectEntityService.GetCompanyNHRFromCollection(companyEntity.ExternalId, configurationProvider.UnknownCompanyCollectionIdentifier);
                    }

                    // GetCompaniesByFilter returns null rather than an empty list when nothing
                    // matches, so this guard also covers the no-match case.
                    if (companies != null)
                    {
                        // Only the first company is used, even when a collection returned several.
                        dcCompany = companies.FirstOrDefault();
                    }
                }

                if (dcCompany != null)
                {
                    logger.DebugFormat("Company found with Identifier={0} and DornenoUniqueId{1}", dcCompany.Identifier, dcCompany.DornenoUniqueID);
                }
            }
            catch (Exception exception)
            {
                // Any failure, including a BE130304 from GetCompaniesByFilter, is logged and
                // rethrown as BE130304 "Company".
                logger.Error(exception, exception);

                // Failed to Find Entity in Connect.
                throw new ConnectBusinessException("BE130304", new object[] { "Company" });
            }

            logger.Debug("FindCompany(CompanyEntity): Ends");
            return dcCompany;
        }

        /// <summary>
        /// Builds a prefixed identifier from the first set number: "VES-" plus the sub number,
        /// "SN-" plus SofiNumber, or "TRN-" plus the trade registration number. For example, no sub
        /// number and SofiNumber 123456789 gives "SN-123456789". With none of them set, the result
        /// is empty.
        /// </summary>
        private string GetCompanyIdentifierForStUFBGSearch(CompanyDto companyEntity)
        {
            var identifier = string.Empty;
            // Get the company by Chamber of Commerce subnumber 
            if (!string.IsNullOrWhiteSpace(companyEntity.ChamberOfCommerceSubNumber))
            {
                // The sub number is used as given, without trimming, so surrounding spaces end up
                // in the identifier.
                identifier = "VES-" + companyEntity.ChamberOfCommerceSubNumber;
            }
            // Get the company by SOFInummber
            else if (companyEntity.SofiNumber.HasValue)
            {
                // Nullable ToString formats the number with the current culture, unlike the
                // invariant formatting used for the filter values.
                identifier = "SN-" + companyEntity.SofiNumber.ToString();
            }
            // Get the company by Trade REgistration number
            else if (companyEntity.TradeRegistrationNumber.HasValue)
            {
                identifier = "TRN-" + companyEntity.TradeRegistrationNumber.ToString();
            }

            // Empty rather than null, which FindCompany checks with IsNullOrEmpty.
            return identifier;
        }

        /// <summary>
        /// Company counterpart of GetCitizenCollectionIdentifier: it returns the configured company
        /// collection for the organisation code, or null when the code is blank, unmapped or mapped
        /// to a blank value, or when the configuration read throws.
        /// </summary>
        private string GetCompanyCollectionIdentifier(string organisationCode)
        {
            string collectionIdentifier = null;

            try
            {
                // The dictionary is consulted only when it exists and has at least one key.
                if (!string.IsNullOrWhiteSpace(organisationCode) && configurationProvider.CompanyCollectionIdentifiers != null && configurationProvider.CompanyCollectionIdentifiers.Keys.Any())
                {
                    logger.DebugFormat("CompanyCollectionIdentifiers are configured, finding collectionIdentifier for OrganisationCode '{0}'", organisationCode);

                    if (configurationProvider.CompanyCollectionIdentifiers.ContainsKey(organisationCode))
                    {
                        string configuredIdentifier = configurationProvider.CompanyCollectionIdentifiers[organisationCode];
                        if (!string.IsNullOrWhiteSpace(configuredIdentifier))
                        {
                            collectionIdentifier = configuredIdentifier;

                            logger.DebugFormat("'{0}' is configured as CollectionIdentifier for OrganisationCode '{1}'", collectionIdentifier, organisationCode);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);
            }

            return collectionIdentifier;
        }

        /// <summary>
        /// Wraps the service lookup with logging; it returns null on no match and lets exceptions
        /// through uncaught.
        /// </summary>
        public CompanyNHR GetCompanyFromCollection(string identifier, string collectionIdentifier)
        {
            logger.DebugFormat("Searching company for CollectionIdentifier : '{0}'", collectionIdentifier);

            CompanyNHR companyFound = connectEntityService.GetCompanyNHRFromCollection(identifier, collectionIdentifier);

            if (companyFound != null)
            {
                logger.DebugFormat("Company found for Collection '{0}'.", collectionIdentifier);
            }

            return companyFound;
        }

        /// <summary>
        /// This function retrieves all companies from Case
        /// </summary>
        /// <param name="dcCase">case</param>
        /// <returns>List<CompanyNHR></returns>
        public List<CompanyNHR> FindCompaniesByCase(Case dcCase)
        {
            // Company counterpart of FindCitizensByCase. It uses the organisation collection if
            // one is configured; otherwise it searches every listed collection plus the default
            // one unless the list text names it. The unknown company collection is always searched
            // last, and results are appended without removing duplicates.
            logger.Debug("FindCompaniesByCase: Starts");
            List<CompanyNHR> companiesFound = new List<CompanyNHR>();

            try
            {
                // The organisation code is read from the case's "OrganisationCode" extended
                // property.
                string orgCode = VelviViaUtilities.GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "OrganisationCode");
                logger.DebugFormat("Case.OrganisationCode={0}", orgCode);

                string companyCollectionIdentifierFromConfig = GetCompanyCollectionIdentifier(orgCode);

                if (!string.IsNullOrWhiteSpace(companyCollectionIdentifierFromConfig))
                {
                    logger.DebugFormat("Finding linked companies using collectionId configured for organisation code.");
                    companiesFound.AddRange(GetLinkedEntitiesToCase<CompanyNHR>(dcCase, companyCollectionIdentifierFromConfig));
                }
                else
                {
                    string listofCompanyCollections = configurationProvider.ListCompanyCollectionIdentifier;

                    if (!string.IsNullOrEmpty(listofCompanyCollections))
                    {
                        logger.DebugFormat("Finding linked companies using collectionIds configured in ListCompanyCollectionIdentifier.");

                        // Every listed entry is searched, including any that equal the default or
                        // unknown identifiers.
                        List<string> collectionIds = listofCompanyCollections.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                        foreach (var collectionId in collectionIds)
                        {
                            companiesFound.AddRange(GetLinkedEntitiesToCase<CompanyNHR>(dcCase, collectionId));
                        }
                    }

                    // A substring test on the raw list text decides whether the default collection
                    // is searched separately.
                    if (string.IsNullOrEmpty(listofCompanyCollections) || !listofCompanyCollections.Contains(configurationProvider.CompanyCollectionIdentifier))
                    {
                        logger.DebugFormat("Finding linked companies using default collectionId.");
                        companiesFound.AddRange(GetLinkedEntitiesToCase<CompanyNHR>(dcCase, configurationProvider.CompanyCollectionIdentifier));
                    }
                }

                logger.DebugFormat("Finding linked companies using unknown collectionId.");
                // The unknown collection is searched in every branch.
                companiesFound.AddRange(GetLinkedEntitiesToCase<CompanyNHR>(dcCase, configurationProvider.UnknownCompanyCollectionIdentifier));

                logger.DebugFormat("Total companies linked to Case = {0}.", companiesFound.Count);
            }
            catch (Exception connectCommunicationException)
            {
                logger.Error(connectCommunicationException, connectCommunicationException);
                throw new ConnectBusinessException("BE130304", new object[] { "Company" });
            }

            logger.Debug("FindCompaniesByCase: Ends");
            return companiesFound;
        }

        /// <summary>
        /// This function fetches Companies associated with Document.
        /// </summary>
        /// <param name="dcDocument">Document object for Document Name</param>
        /// <returns>List<CompanyNHR></returns>
        public List<CompanyNHR> FindCompaniesByDocument(Document dcDocument)
        {
            // Searches only the default and unknown company collections with relation type
            // "CompanyNHR", then fetches each linked company again by identifier from the same
            // collection.
            logger.Debug("FindCompaniesByDocument(Document): Starts");

            List<CompanyNHR> companyFound = new List<CompanyNHR>();

            try
            {
                // The relation type "CompanyNHR" matches the CLR type name used by
                // GetLinkedEntitiesToCase for this type.
                Entity[] linkedEntities = connectEntityService.GetLinkedEntities(dcDocument, "CompanyNHR", configurationProvider.CompanyCollectionIdentifier);

                if (linkedEntities != null)
                {
                    if (linkedEntities.Any(x => x != null))
                    {
                        logger.DebugFormat("Companies found in Known book={0}", linkedEntities.Count());
                        companyFound.AddRange(linkedEntities.Select(entity => connectEntityService.GetCompanyNHRFromCollection(entity.Identifier, configurationProvider.CompanyCollectionIdentifier)));
                    }
                }

                // The array variable is reused; the known-collection results are already in
                // companyFound.
                linkedEntities = connectEntityService.GetLinkedEntities(dcDocument, "CompanyNHR", configurationProvider.UnknownCompanyCollectionIdentifier);
                if (linkedEntities != null)
                {
                    if (linkedEntities.Any(x => x != null))
                    {
                        logger.DebugFormat("Companies found in UnKnown book={0}", linkedEntities.Count());
                        companyFound.AddRange(linkedEntities.Select(entity => connectEntityService.GetCompanyNHRFromCollection(entity.Identifier, configurationProvider.UnknownCompanyCollectionIdentifier)));
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);

                // Failed to Find Entity in Connect
                throw new ConnectBusinessException("BE130304", new object[] { "Company" });
            }

            logger.DebugFormat("Total linked companies  to Document found is={0}", companyFound.Count);

            logger.Debug("FindCompaniesByDocument(Document): Ends");

            return companyFound;
        }

        /// <summary>
        /// This function searches company by filter
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="propertyValue">propertyValue</param>
        /// <param name="fetchFirstRecord">fetchFirstRecord</param>
        /// <returns>List<CompanyNHR></returns>
        public List<CompanyNHR> GetCompaniesByFilter(string propertyName, string propertyValue, string collectionIdForOrganisationCode, bool fetchFirstRecord = false)
        {
            // Searches companies where the property equals the value. It tries the organisation
            // collection, or the default one when none is given, then the unknown collection, and
            // finally, without an organisation collection, each listed collection until one
            // matches. Returns null, not an empty list, when nothing matches. For example, with
            // "C1" given and no hit in C1 or the unknown collection, the list is skipped and null
            // is returned.
            logger.Debug("GetCompaniesByFilter:Starts");

            List<CompanyNHR> companiesFound = null;

            try
            {
                logger.DebugFormat("PropertyName='{0}' PropertyValue='{1}'", propertyName, propertyValue);

                Filter fltr = new Filter();

                // Uses exact "=" matching, unlike the LIKE filter used for citizens in the unknown
                // collection.
                FilterCondition filterCondition = new FilterCondition
                {
                    StartBracket = false,
                    PropertyName = propertyName,
                    PropertyValue = propertyValue,
                    Operator = "=",
                    EndBracket = false,
                    NextOperator = ""
                };

                // Without this flag, no record range is set and the service's own default applies.
                if (fetchFirstRecord)
                {
                    fltr.StartRecord = 0;
                    fltr.EndRecord = 1;
                }

                fltr.FilterConditions = new List<IFilterCondition>();
                fltr.FilterConditions.Add(filterCondition);

                // Routes to the private overload taking a Filter; overload resolution picks it by
                // the Filter argument type.
                if (!string.IsNullOrEmpty(collectionIdForOrganisationCode))
                {
                    companiesFound = GetCompaniesByFilter(collectionIdForOrganisationCode, fltr);
                }
                else
                {
                    logger.DebugFormat("Searching company using default collectionId.");

                    companiesFound = GetCompaniesByFilter(configurationProvider.CompanyCollectionIdentifier, fltr);
                }

                // The unknown collection is searched even when an organisation collection was
                // given.
                if (companiesFound == null || companiesFound.Count == 0)
                {
                    logger.DebugFormat("Searching company using unknown collectionId.");
                    companiesFound = GetCompaniesByFilter(configurationProvider.UnknownCompanyCollectionIdentifier, fltr);
                }

                // The list fallback applies only when no organisation collection was given.
                if (string.IsNullOrEmpty(collectionIdForOrganisationCode))
                {
                    if (companiesFound == null || companiesFound.Count == 0)
                    {
                        string listofCompanyCollections = configurationProvider.ListCompanyCollectionIdentifier;
                        logger.DebugFormat("Searching company using ListCompanyCollectionIdentifier '{0}'", listofCompanyCollections);

                        // Only null is checked here; an empty string splits into no entries, so
                        // the loop does not run.
                        if (listofCompanyCollections != null)
                        {
                            List<string> collectionIds = listofCompanyCollections.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            // Drops the collections already searched above so that none is queried
                            // twice.
                            collectionIds.RemoveAll((x) => { return x == collectionIdForOrganisationCode || x == configurationProvider.CompanyCollectionIdentifier || x == configurationProvider.UnknownCompanyCollectionIdentifier; });

                            foreach (var collectionId in collectionIds)
                            {
                                // Each miss overwrites companiesFound, so after the loop it holds
                                // null unless a collection matched and caused the break.
                                companiesFound = GetCompaniesByFilter(collectionId, fltr);

                                if (companiesFound != null && companiesFound.Any())
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                logger.Debug("GetCompaniesByFilter:Ends");
            }
            catch (Exception exception)
            {
                // Exceptions from any of the searches are logged and rethrown as BE130304
                // "Company".
                logger.Error(exception, exception);

                // Failed to Find Entity in Connect.
                throw new ConnectBusinessException("BE130304", new object[] { "Company" });
            }

            return companiesFound;
        }

        /// <summary>
        /// Runs one filtered search in one collection and turns an empty or null array into null,
        /// so callers test for null or zero count. There is no catch here; exceptions go to the
        /// public overload's handler.
        /// </summary>
        private List<CompanyNHR> GetCompaniesByFilter(string collectionIdentifier, Filter filter)
        {
            List<CompanyNHR> companies = null;

            logger.DebugFormat("Searching company by filter for CollectionIdentifier : '{0}'", collectionIdentifier);

            // The filter object is shared across every collection the public overload tries.
            CompanyNHR[] foundCompanies = connectEntityService.GetCompanyNHRsFromCollection(collectionIdentifier, filter);

            // An empty array counts as no match, just like null.
            if (foundCompanies != null && foundCompanies.Any())
            {
                companies = foundCompanies.ToList();
                logger.DebugFormat("Company found for Collection '{0}'. Count={1}", collectionIdentifier, companies.Count);
            }

            // Either null or a list with at least one company, never an empty list.
            return companies;
        }

        /// <summary>
        /// This function updates linked address role
        /// </summary>
        /// <param name="dcCase">dcCase</param>
        public void UpdateLinkedCompanyRole(Case dcCase)
        {
            // Ends the Gemachtigde role for every company linked to the case, using the
            // collections FindCompaniesByCase chooses. Lookup errors are logged and swallowed.
            logger.Debug("UpdateLinkedCompanyRole:Start");
            try
            {
                // A failure here skips every role update and is only logged.
                List<CompanyNHR> linkedEntities = FindCompaniesByCase(dcCase);

                foreach (var linkedEntity in linkedEntities)
                {
                    //Update the role
                    UpdateLinkedRole(dcCase, linkedEntity);
                }
            }
            catch (Exception exception)
            {
                // Errors are swallowed, so the caller gets no signal that roles were left
                // unchanged.
                logger.Error(exception, exception);
            }

            logger.Debug("UpdateLinkedCompanyRole:End");
        }

        #endregion

        #region EMPLOYEE MANAGEMENT

        /// <summary>
        /// This function creates the Employee type entity in Dorneno using the supplied EmployeeEntity.
        /// Business exception is thrown in case of error.
        /// </summary>
        /// <param name="employeeEntity">EmployeeEntity</param>
        /// <returns>Person</returns>
        public Person Insert(EmployeeDto employeeEntity)
        {
            // Maps the DTO onto a new Person, inserts it and requires a non-blank DornenoUniqueID
            // on the result. Every failure surfaces as BE130301.
            logger.Debug("Insert(EmployeeEntity): Starts");

            Person employee = new Person();

            try
            {
                employee = ConnectMapper.MapToConnectEntity(employeeEntity, employee);

                //Insert entity in Dorneno
                employee = (Person)connectEntityService.Insert(employee);

                //validate the result for Dorneno unique Id.
                if (employee == null || string.IsNullOrWhiteSpace(employee.DornenoUniqueID))
                {
                    throw new ConnectBusinessException("BE130301");
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);
                // Also catches the BE130301 thrown just above, so the caller always sees a fresh
                // BE130301.
                throw new ConnectBusinessException("BE130301");
            }

            logger.Debug("Insert(EmployeeEntity): Ends");

            return employee;
        }

        /// <summary>
        /// This function updates the Employee type entity in Dorneno using the supplied EmployeeEntity.
        /// Business exception is thrown in case of error.
        /// </summary>
        /// <param name="dcEmployee">Employee entity</param>
        /// <param name="employeeEntity">EmployeeEntity</param>
        /// <returns>Person</returns>
        public Person Update(Person dcEmployee, EmployeeDto employeeEntity)
        {
            // Maps the DTO onto the existing person and returns the service's update result
            // without a null or unique-ID check.
            logger.Debug("Update(dcEmployee,employeeEntity): Starts");

            try
            {
                // The passed employee goes through the mapper, and the mapper's result is what
                // gets updated.
                dcEmployee = ConnectMapper.MapToConnectEntity(employeeEntity, dcEmployee);

                // Update employee in the KnownBook Person collection
                dcEmployee = (Person)connectEntityService.Update(dcEmployee);
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);

                // Failed to Update Employee in Connect.
                throw new ConnectBusinessException("BE130303");
            }

            logger.Debug("Update(dcEmployee,employeeEntity): Ends");

            return dcEmployee;
        }

        /// <summary>
        /// This function searches employee using collectionIdentifier, identifier and knownbook.
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="collectionIdentifier">collectionIdentifier</param>
        /// <returns>Person</returns>
        public Person GetEmployeeFromCollection(string identifier, string collectionIdentifier)
        {
            // Looks up a Person by identifier in the given collection; it returns null on no match
            // and lets exceptions through uncaught.
            logger.DebugFormat("Searching employee for CollectionIdentifier : '{0}'", collectionIdentifier);

            Person employeeFound = connectEntityService.GetPersonFromCollection(identifier, collectionIdentifier);

            if (employeeFound != null)
            {
                logger.DebugFormat("Employee found for Collection '{0}'.", collectionIdentifier);
            }

            return employeeFound;
        }

        /// <summary>
        /// This function retrieves all Employee(s) from Case
        /// </summary>
        /// <param name="dcCase">case</param>
        /// <returns>List<Person></returns>
        public List<Person> FindEmployeesByCase(Case dcCase)
        {
            // Employees come from the single configured employee collection only, with no
            // organisation, list or unknown fallback. When that setting is null or empty, the list
            // stays empty and no service call is made.
            logger.Debug("FindEmployeesByCase: Starts");
            List<Person> employeesFound = new List<Person>();

            try
            {
                string employeeCollectionIdentifier = configurationProvider.EmployeeCollectionIdentifier;

                // Uses IsNullOrEmpty, so a whitespace-only setting is still sent to the service.
                if (!string.IsNullOrEmpty(employeeCollectionIdentifier))
                {
                    logger.DebugFormat("Finding linked employees using collection identifier:'{0}'", employeeCollectionIdentifier);
                    employeesFound.AddRange(GetLinkedEntitiesToCase<Person>(dcCase, employeeCollectionIdentifier));
                }

                logger.DebugFormat("Total employees linked to Case:{0}", employeesFound.Count);
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);
                throw new ConnectBusinessException("BE130304", new object[] { "Employee" });
            }

            logger.Debug("FindEmployeesByCase: Ends");
            return employeesFound;
        }

        /// <summary>
        /// This function fetches Employees associated with Document.
        /// </summary>
        /// <param name="dcDocument">Document object for Document Name</param>
        /// <returns>List<Person></returns>
        public List<Person> FindEmployeesByDocument(Document dcDocument)
        {
            // Searches only the configured employee collection with relation type "Person", then
            // fetches each linked person again by identifier. Failures become BE130304 "Employee".
            logger.Debug("FindEmployeesByDocument(Case): Starts");

            List<Person> personFound = new List<Person>();

            try
            {
                // Unlike FindEmployeesByCase, this runs even when the employee collection setting
                // is empty.
                Entity[] linkedEntities = connectEntityService.GetLinkedEntities(dcDocument, "Person", configurationProvider.EmployeeCollectionIdentifier);

                if (linkedEntities != null)
                {
                    if (linkedEntities.Any(x => x != null))
                    {
                        logger.DebugFormat("Employee count is:{0}", linkedEntities.Count());
                        personFound.AddRange(linkedEntities.Select(entity => connectEntityService.GetPersonFromCollection(entity.Identifier, configurationProvider.EmployeeCollectionIdentifier)));
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);

                // Failed to Find Entity in Connect.
                throw new ConnectBusinessException("BE130304", new object[] { "Employee" });
            }

            logger.DebugFormat("Total linked employees to Document is:{0}", personFound.Count);

            logger.Debug("FindEmployeesByDocument(Case): Ends");

            return personFound;
        }

        /// <summary>
        /// This function updates linked address role
        /// </summary>
        /// <param name="dcCase">dcCase</param>
        public void UpdateLinkedEmployeeRole(Case dcCase)
        {
            // Ends the Gemachtigde role for every employee linked through the employee collection.
            // Failures are logged and swallowed.
            logger.Debug("UpdateLinkedEmployeeRole:Start");
            try
            {
                List<Person> linkedEmployee = FindEmployeesByCase(dcCase);

                foreach (Person dcEmployee in linkedEmployee)
                {
                    //Update the role
                    UpdateLinkedRole(dcCase, dcEmployee);
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);
            }

            logger.Debug("UpdateLinkedEmployeeRole:End");
        }

        /// <summary>
        /// This function finds employee
        /// </summary>
        /// <param name="employeeEntity">employeeEntity</param>
        /// <returns>Person</returns>
        public Person FindEmployee(EmployeeDto employeeEntity)
        {
            // Looks up an employee in the employee collection by Identifier, or by ExternalId when
            // Identifier is blank. ExternalId is used directly as the identifier in the same
            // collection. A FaultException is logged and gives null; other errors become BE130304
            // "Employee".
            logger.Debug("FindEmployee(EmployeeEntity): Starts");

            Person employeeFound = null;

            try
            {
                // Identifier takes priority; when both are set, ExternalId is ignored.
                if (!string.IsNullOrWhiteSpace(employeeEntity.Identifier))
                {
                    logger.DebugFormat("Searching employee using Identifier:'{0}'", employeeEntity.Identifier);

                    employeeFound = GetEmployeeFromCollection(employeeEntity.Identifier, configurationProvider.EmployeeCollectionIdentifier);
                }
                else if (!string.IsNullOrWhiteSpace(employeeEntity.ExternalId))
                {
                    logger.DebugFormat("searching employee using ExternalId :'{0}'", employeeEntity.ExternalId);

                    employeeFound = GetEmployeeFromCollection(employeeEntity.ExternalId, configurationProvider.EmployeeCollectionIdentifier);
                }
                else
                {
                    logger.DebugFormat("Skipping employee search as Identifier/ExternalId is not provided.");
                }
            }
            catch (FaultException faultException)
            {
                // The fault code is optional, so its name is logged only when present; the method
                // then returns null or the value found before the fault.
                if (faultException.Code != null)
                {
                    logger.ErrorFormat(@"FaultException\{0}:{1}", faultException.Code.Name, faultException.Message);
                }
                else
                {
                    logger.ErrorFormat(@"FaultException{0}", faultException.Message);
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);

                // Failed to Find Entity in Connect.
                throw new ConnectBusinessException("BE130304", new object[] { "Employee" });
            }

            return employeeFound;
        }

        #endregion

        #region ROLE MANAGEMENT

        /// <summary>
        /// This function links the Company/Person/Citizen to Case entities with the required role
        /// </summary>
        /// <param name="dcCase">Connect Case</param>
        /// <param name="ent">Company/Person/Citizen entity</param>
        /// <param name="dcRole">Connect Role</param>
        /// <returns>Boolean</returns>
        public bool LinkAddressWithRole(Entity dcCase, Entity ent, Role dcRole)
        {
            // Links an entity to the first entity with a link relation and the given role. A false
            // from the service is logged but returned, not thrown. Exceptions are logged and
            // replaced by BE130502. The first parameter is typed Entity, so any entity, not only a
            // case, can be the target.
            logger.Debug("LinkAddressWithRole: Starts");

            bool isEntityLinkedWithRole;

            try
            {
                // The role passed in is sent as is, which is how UpdateLinkedRole's new end date
                // reaches the service.
                isEntityLinkedWithRole = connectEntityService.LinkEntityWithRole(dcCase, ent, EntityRelationType.Link, dcRole);

                if (isEntityLinkedWithRole)
                {
                    logger.DebugFormat("Successfully linked '{0}:{1}' address to the '{2}:{3}' with role:'{4}'.", ent.GetType().Name, ent.Identifier, dcCase.GetType().Name, dcCase.Identifier, dcRole.Name);
                }
                else
                {
                    logger.ErrorFormat("Failed to link '{0}:{1}' address to the '{2}:{3}' with role:'{4}'.", ent.GetType().Name, ent.Identifier, dcCase.GetType().Name, dcCase.Identifier, dcRole.Name);
                }
            }
            catch (Exception exception)
            {
                // Inside UpdateLinkedRole, this BE130502 is caught and only logged.
                logger.Error(exception, exception);

                // Failed to Link Entity with Role in Connect.
                throw new ConnectBusinessException("BE130502");
            }

            logger.Debug("LinkAddressWithRole: Ends");

            return isEntityLinkedWithRole;
        }

        /// <summary>
        /// This finds linked role for specific entity
        /// </summary>
        /// <param name="linkedEntity">linkedEntity</param>
        /// <param name="mainEntity">mainEntity</param>
        /// <returns>Role</returns>
        public Role FindLinkedRole(Entity linkedEntity, Entity mainEntity)
        {
            // Asks the service for the role joining the main entity to the linked entity, and
            // treats a role with a blank name as no role. Exceptions are logged, with the BE130501
            // message text, and the method returns dcRole as it stood at the failure, which may be
            // a role already fetched.
            logger.Debug("FindLinkedRole:Starts");

            Role dcRole = null;

            try
            {
                logger.DebugFormat("Case Identifier:'{0}'", mainEntity.Identifier);
                logger.DebugFormat("{0} Identifier:'{1}'", linkedEntity.GetType().Name, linkedEntity.Identifier);

                // The service receives the main entity first and the linked entity second, the
                // reverse of this method's parameter order.
                dcRole = connectEntityService.GetRole(mainEntity, linkedEntity);

                if (dcRole == null)
                {
                    logger.Debug("Role not found.");
                }
                else
                {
                    // A blank name is indistinguishable from a missing role for callers, since
                    // both yield null.
                    if (string.IsNullOrWhiteSpace(dcRole.Name))
                    {
                        logger.Debug("Role name is blank.");
                        dcRole = null;
                    }
                    else
                    {
                        // The dates are converted only for logging; the returned role keeps its
                        // original values.
                        DateTime? roleStartDate = ConnectMapper.GetValue(dcRole.StartDate);
                        DateTime? roleEndDate = ConnectMapper.GetValue(dcRole.EndDate);
                        logger.Debug("Role found. Name: " + dcRole.Name + ", StartDate: " + roleStartDate?.ToDornenoDateString() + ", EndDate: " + roleEndDate?.ToDornenoDateString());
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);
                // The exception is built only to obtain its message text, and it is not thrown.
                logger.Error(new ConnectBusinessException("BE130501", new object[] { linkedEntity.GetType().Name }).Message);
            }

            logger.Debug("FindLinkedRole:Ends");

            return dcRole;
        }

        /// <summary>
        /// This function retrieves the Possible Roles i.e. Roles that are configured in Connect
        /// </summary>
        /// <returns>List<String></returns>
        public List<string> GetPossibleRoles()
        {
            // Returns the role names the service reports, or an empty list when it returns null or
            // none. Failures become BE130512.
            logger.Debug("GetPossibleRoles:Starts");
            List<string> possibleRolesFound = new List<string>();

            try
            {
                string[] possbileRoles = connectEntityService.GetPossibleRoles();

                // Never returns null; the list starts empty and stays empty on these paths.
                if (possbileRoles != null)
                {
                    if (possbileRoles.Any())
                    {
                        possibleRolesFound.AddRange(possbileRoles);
                        logger.DebugFormat("Total Roles found = '{0}'", possibleRolesFound.Count());
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);
                // Unlike FindLinkedRole, a failure here is rethrown to the caller.
                throw new ConnectBusinessException("BE130512");
            }

            logger.Debug("GetPossibleRoles:End");

            return possibleRolesFound;
        }

        #endregion

        #region ORGANISATIONAL UNIT MANAGEMENT

        /// <summary>
        /// This function searches organisationalUnit using collectionIdentifier, identifier and knownbook.
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="collectionIdentifier">collectionIdentifier</param>
        /// <returns>dcOrgUnit</returns>
        public Company GetOrgUnitFromCollection(string identifier, string collectionIdentifier)
        {
            // Organisational units are stored as Company entities and fetched with the service's
            // Company lookup, not the CompanyNHR one. Exceptions are not caught.
            logger.DebugFormat("Searching organisational unit for CollectionIdentifier:'{0}'", collectionIdentifier);

            // Returns null when no unit matches; only a non-null result is logged.
            Company dcOrgUnit = connectEntityService.GetCompanyFromCollection(identifier, collectionIdentifier);

            if (dcOrgUnit != null)
            {
                logger.Debug("Organisational Unit found.");
            }
            return dcOrgUnit;
        }

        /// <summary>
        /// This function updates linked address role
        /// </summary>
        /// <param name="dcCase">dcCase</param>
        public void UpdateLinkedOrgUnitRole(Case dcCase)
        {
            // Ends the Gemachtigde role for every organisational unit linked to the case. Lookup
            // failures are logged and swallowed.
            logger.Debug("UpdateLinkedOrgUnitRole:Start");
            try
            {
                List<Company> linkedOrgUnits = FindOrgUnitsByCase(dcCase);

                foreach (Company linkedOrgUnit in linkedOrgUnits)
                {
                    //Update the role
                    UpdateLinkedRole(dcCase, linkedOrgUnit);
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);
            }

            logger.Debug("UpdateLinkedOrgUnitRole:End");
        }

        /// <summary>
        /// This function retrieves all Organisational Units from Case
        /// </summary>
        /// <param name="dcCase">case</param>
        /// <returns>List<Company></returns>
        public List<Company> FindOrgUnitsByCase(Case dcCase)
        {
            // Collects Company entities linked to the case from the single organisational-unit
            // collection. An empty setting gives an empty list without a service call. Failures
            // become BE130304 "OrganisationalUnit".
            logger.Debug("FindOrgUnitsByCase: Starts");
            List<Company> orgUnitsFound = new List<Company>();

            try
            {
                string orgUnitCollectionIdentifier = configurationProvider.OrganisationalUnitCollectionIdentifier;

                // IsNullOrWhiteSpace here also skips a whitespace-only setting, unlike the
                // IsNullOrEmpty check for employees.
                if (!string.IsNullOrWhiteSpace(orgUnitCollectionIdentifier))
                {
                    logger.DebugFormat("Finding linked organisational units using collection identifier:'{0}'.", orgUnitCollectionIdentifier);
                    orgUnitsFound.AddRange(GetLinkedEntitiesToCase<Company>(dcCase, orgUnitCollectionIdentifier));
                }

                logger.DebugFormat("Total organisational units linked to Case:'{0}'.", orgUnitsFound.Count);
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);
                throw new ConnectBusinessException("BE130304", new object[] { "OrganisationalUnit" });
            }

            logger.Debug("FindOrgUnitsByCase: Ends");

            return orgUnitsFound;
        }

        /// <summary>
        /// This function finds organisationalUnit.
        /// </summary>
        /// <param name="orgEntity">orgEntity</param>
        /// <returns>Company</returns>
        public Company FindOrgUnit(OrganisationalUnitDto orgEntity)
        {
            // Looks up an organisational unit by Identifier, or by ExternalId when Identifier is
            // blank, both in the organisational-unit collection. A fault gives null; other errors
            // become BE130304 "OrganisationalUnit".
            logger.Debug("FindOrgUnit: Starts");

            Company dcOrgUnit = null;

            try
            {
                if (!string.IsNullOrWhiteSpace(orgEntity.Identifier))
                {
                    logger.DebugFormat("Searching organisational unit using Identifier:'{0}'", orgEntity.Identifier);

                    // Identifier takes priority, so ExternalId is never consulted when both are
                    // set.
                    dcOrgUnit = GetOrgUnitFromCollection(orgEntity.Identifier, configurationProvider.OrganisationalUnitCollectionIdentifier);
                }
                else if (!string.IsNullOrWhiteSpace(orgEntity.ExternalId))
                {
                    logger.DebugFormat("searching organisational unit using ExternalId :'{0}'", orgEntity.ExternalId);

                    dcOrgUnit = GetOrgUnitFromCollection(orgEntity.ExternalId, configurationProvider.OrganisationalUnitCollectionIdentifier);
                }
                else
                {
                    logger.DebugFormat("Skipping organisational unit search as Identifier/ExternalId is not provided.");
                }
            }
            catch (FaultException faultException)
            {
                if (faultException.Code != null)
                {
                    logger.ErrorFormat(@"FaultException\{0}:{1}", faultException.Code.Name, faultException.Message);
                }
                else
                {
                    logger.ErrorFormat(@"FaultException{0}", faultException.Message);
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);

                // Failed to Find Entity in Connect.
                throw new ConnectBusinessException("BE130304", new object[] { "OrganisationalUnit" });
            }

            logger.Debug("FindOrgUnit: Ends");

            return dcOrgUnit;
        }

        /// <summary>
        /// This function creates the OrganisationalUnit type entity in Dorneno using the supplied OrganisationalUnitDto.
        /// Business exception is thrown in case of error.
        /// </summary>
        /// <param name="orgEntity">OrganisationalUnitEntity</param>
        /// <returns>Company</returns>
        public Company Insert(OrganisationalUnitDto orgEntity)
        {
            // Maps the DTO onto a new Company, inserts it and requires a non-blank DornenoUniqueID
            // on the result. Every failure, including that check, surfaces as BE130301.
            logger.Debug("Insert(OrganisationalUnit): Starts");

            Company dcOrgUnit;

            try
            {
                // Constructed inside the try so that construction and mapping failures also
                // produce BE130301.
                dcOrgUnit = new Company();
                dcOrgUnit = ConnectMapper.MapToConnectEntity(orgEntity, dcOrgUnit);

                //Insert entity in Dorneno
                dcOrgUnit = (Company)connectEntityService.Insert(dcOrgUnit);

                //validate the result for Dorneno unique Id.
                if (dcOrgUnit == null || string.IsNullOrWhiteSpace(dcOrgUnit.DornenoUniqueID))
                {
                    throw new ConnectBusinessException("BE130301");
                }

                logger.Debug("Insert(OrganisationalUnit): Ends");
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);
                // Replaces the inner BE130301 and any other exception with a fresh BE130301.
                throw new ConnectBusinessException("BE130301");
            }

            return dcOrgUnit;
        }

        /// <summary>
        /// This function updates the OrganisationalUnit type entity in Dorneno using the supplied OrganisationalUnitEntity.
        /// Business exception is thrown in case of error.
        /// </summary>
        /// <param name="dcOrgUnit">OrganisationalUnit entity</param>
        /// <param name="ouEntity">OrganisationalUnitEntity</param>
        /// <returns>Company</returns>
        public Company Update(Company dcOrgUnit, OrganisationalUnitDto ouEntity)
        {
            // Maps the DTO onto the existing Company and returns the service's update result
            // unchecked, with failures reported as BE130303.
            logger.Debug("Update(Company,OrganisationalUnitEntity): Starts");

            try
            {
                dcOrgUnit = ConnectMapper.MapToConnectEntity(ouEntity, dcOrgUnit);

                // Update OrganisationalUnit in the KnownBook OrganisationalUnit collection
                dcOrgUnit = (Company)connectEntityService.Update(dcOrgUnit);
            }
            catch (Exception exception)
            {
                logger.Error(exception, exception);

                // Failed to Update OrganisationalUnit in Connect
                throw new ConnectBusinessException("BE130303");
            }

            logger.Debug("Update(Company,OrganisationalUnitEntity): Ends");

            return dcOrgUnit;
        }

        #endregion

        #region PRIVATE MEMBERS

        /// <summary>
        /// This function determines if a link exists between the sourceEntity and destEntity.
        /// </summary>
        /// <param name="sourceEntity">source Connect entity</param>
        /// <param name="destEntity">destination Connect entity</param>
        /// <returns>Boolean</returns>
        private bool IsLinked(Entity sourceEntity, Entity destEntity)
        {
            // Decides whether the destination is already linked to the source. It lists the
            // source's links of the destination's relation type within the destination's own
            // collection, filtered when ConnectEntityFilter supplies a filter, and then compares
            // identifiers.
            string relType = string.Empty;

            // The is checks also match derived types, so their order decides: Citizen, then
            // CompanyNHR, then Person. Any other type, such as Company, leaves relType empty.
            if (destEntity is Citizen)
            {
                relType = "Citizen";
            }
            else if (destEntity is CompanyNHR)
            {
                relType = "CompanyNHR";
            }
            else if (destEntity is Person)
            {
                relType = "Person";
            }

            logger.DebugFormat("Entity Identifier:'{0}'  RelType:'{1}'  CollectionIdentifier:'{2}'", destEntity.Identifier, relType, destEntity.CollectionIdentifier);

            bool isLinked = false;
            // A null filter selects the unfiltered link listing below; a non-null one narrows the
            // service query.
            Filter filter = ConnectEntityFilter.FilterFor(destEntity, logger);
            // Both calls search only the destination's own collection, so a link to the same
            // identifier in another collection does not count.
            var linkedEntities = filter != null
                ? connectEntityService.GetLinkedEntitiesWithFilter(sourceEntity, relType, destEntity.CollectionIdentifier, filter)
                : connectEntityService.GetLinkedEntities(sourceEntity, relType, destEntity.CollectionIdentifier);
            if (linkedEntities != null && linkedEntities.Length > 0)
            {
                // A match needs exact ordinal equality of Identifier strings; case or whitespace
                // differences count as not linked.
                isLinked = linkedEntities.Any(x => x.Identifier == destEntity.Identifier);
            }
            return isLinked;
        }

        /// <summary>
        /// This function retrieves entities of specific type which are linked to case with specific collectionidentifier.
        /// </summary>
        /// <typeparam name="T">entity type</typeparam>
        /// <param name="dcCase">dcCase</param>
        /// <param name="collectionIdentifier">collectionIdentifier</param>
        /// <returns>List of T</returns>
        private List<T> GetLinkedEntitiesToCase<T>(Case dcCase, string collectionIdentifier) where T : Entity
        {
            // Lists the entities of type T linked to the case within one collection, using T's CLR
            // name as the relation type. Nulls are dropped, and the result is an empty list rather
            // than null when the service returns nothing. There is no catch, so callers wrap
            // failures.
            logger.Debug("GetLinkedEntitiesToCase: Starts");

            List<T> linkedEntities = new List<T>();
            // The type name becomes the relation type, for example "Citizen", "CompanyNHR",
            // "Person" or "Company".
            string relType = typeof(T).Name;

            logger.DebugFormat("Searching linked {0} with '{1}' collection identifier.", relType, collectionIdentifier);

            // A null return leaves the list empty; an empty array gives an empty list below.
            Entity[] entities = connectEntityService.GetLinkedEntities(dcCase, relType, collectionIdentifier);

            if (entities != null)
            {
                // Cast lets null elements through and Where removes them. An element of another
                // type makes Cast throw InvalidCastException, which the callers turn into
                // BE130304.
                linkedEntities = entities.Cast<T>().Where(x => x != null).ToList();

                logger.DebugFormat("Found '{0}' linked {1}(s) to Case [Id={2}].", linkedEntities.Count(), relType, dcCase.Identifier);
            }

            logger.Debug("GetLinkedEntitiesToCase: Ends");

            // Always a non-null list, so callers can AddRange it without a check.
            return linkedEntities;
        }
        #endregion
    }
}
