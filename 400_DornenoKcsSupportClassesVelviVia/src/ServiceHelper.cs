#region

using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.Configuration;
using System.Linq;
#endregion

namespace Dorneno.Kcs.SupportClasses.VelviVia
{
    public static class ServiceHelper
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(ServiceHelper));

        /// <summary>
        /// Parses the collection identifier.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>Identifier</returns>
        public static string ParseCollectionIdentifier(this string identifier)
        {
            var collection = string.Empty;
            if (!string.IsNullOrEmpty(identifier))
            {
                var ids = identifier.Split('|');
                // A collection is returned only when the input contains a '|'. For "C|42", the
                // result is "C". For "42", it is the empty string.
                if (ids != null && ids.Length > 1)
                {
                    // A leading '|' gives an empty collection. For "|42", ids[0] is "".
                    collection = ids[0];
                }
            }

            return collection;
        }

        /// <summary>
        /// This method returns the right comparison operator from compare type enums
        /// </summary>
        /// <param name="value">The CommpareType enum for comparison</param>
        /// <returns>Returns operator as string based on combination of operand and compare type</returns>
        public static string GetComparisonOperator(object value)
        {
            // A value that is not one of the three compare enums, or an enum member not listed
            // below, gives the empty string. Callers must treat "" as no operator.
            var operatorValue = string.Empty;
            if (value is StringCompareType)
            {
                switch ((StringCompareType)value)
                {
                    case StringCompareType.Like:
                    case StringCompareType.Contains:
                        {
                            // Like and Contains map to the service's Like operator. The value itself is
                            // not wrapped in wildcards here.
                            operatorValue = "Like";
                        }
                        break;
                    case StringCompareType.StartsWith:
                        {
                            // This returns the marker "StartsWith", not a real operator.
                            // GetFilterCondition turns it into Like with a trailing "%". Both
                            // places must change together.
                            operatorValue = "StartsWith";
                        }
                        break;
                    case StringCompareType.EqualsTo:
                        {
                            operatorValue = "=";
                        }
                        break;
                }
            }
            else if (value is NumericCompareType)
            {
                switch ((NumericCompareType)value)
                {
                    case NumericCompareType.EqualsTo:
                        {
                            operatorValue = "=";
                        }
                        break;
                    case NumericCompareType.GreaterThan:
                        {
                            operatorValue = ">";
                        }
                        break;
                    case NumericCompareType.GreaterThanEqualsTo:
                        {
                            operatorValue = ">=";
                        }
                        break;
                    case NumericCompareType.LessThan:
                        {
                            operatorValue = "<";
                        }
                        break;
                    case NumericCompareType.LessThanEqualsTo:
                        {
                            operatorValue = "<=";
                        }
                        break;
                }
            }
            else if (value is DateCompareType)
            {
                switch ((DateCompareType)value)
                {
                    case DateCompareType.EqualsTo:
                        {
                            operatorValue = "=";
                        }
                        break;
                    case DateCompareType.GreaterThan:
                        {
                            operatorValue = ">";
                        }
                        break;
                    case DateCompareType.GreaterThanEqualsTo:
                        {
                            operatorValue = ">=";
                        }
                        break;
                    case DateCompareType.LessThan:
                        {
                            operatorValue = "<";
                        }
                        break;
                    case DateCompareType.LessThanEqualsTo:
                        {
                            operatorValue = "<=";
                        }
                        break;
                }
            }
            return operatorValue;
        }

        /// <summary>
        /// This method construct the VelviVia filter object given
        /// </summary>
        /// <param name="idList">List of task id</param>
        /// <returns>VelviVia filter object</returns>
        public static Filter GetFilterOnIdListWithOrAsNextOperator(List<string> idList)
        {
            FilterCondition filterCondition = null;

            var filter = new Filter();
            // The result window is fixed at records 0 to 50, whatever the number of ids passed in.
            filter.StartRecord = 0;
            filter.EndRecord = 50;
            var filterConditions = new List<FilterCondition>();
            // A null idList gives a filter with no conditions but still with the 0 to 50 window.
            if (idList != null)
            {
                for (int i = 0; i < idList.Count; i++)
                {
                    var nextOperator = string.Empty;
                    // The joining operator goes on every condition except the last one. For
                    // ["1","2","3"], the first two get "or" and "3" gets no NextOperator. A
                    // single id gets none.
                    if (i < (idList.Count - 1))
                    {
                        nextOperator = "or";
                    }
                    filterCondition = ServiceHelper.GetFilterCondition("Id", idList[i], "=", nextOperator);
                    filterConditions.Add(filterCondition);
                }
            }
            // FilterConditions is a list of object, so each condition is upcast before it is
            // assigned.
            filter.FilterConditions = filterConditions.Cast<object>().ToList();
            return filter;
        }

        /// <summary>
        /// GetFilterCondition
        /// </summary>
        /// <param name="propertyName">The property Name on which the operator will apply</param>
        /// <param name="propertyValue">The property value</param>
        /// <param name="operatorValue">The operator used for the filter, eg:- =,<,>,<=,>=,!=</param>
        /// <param name="nextOperator">The nextOperator to be applied after the condition is pick. This is used when
        /// OR clause and other operator are to be used in the same clause. Eg:- Id = 12 or Id = 14. 
        /// For this Id = 12 would be filterCondition and nextOperator would be or</param>
        /// <returns>FilterCondition</returns>
        public static FilterCondition GetFilterCondition(string propertyName, string propertyValue, string operatorValue, string nextOperator = "")
        {
            var filterCondition = new FilterCondition();
            filterCondition.PropertyName = propertyName;
            // The match on "StartsWith" ignores case, so "startswith" is rewritten too. Any other
            // operator text, including an empty one, is passed through unchanged.
            if (!string.IsNullOrEmpty(operatorValue) && string.Compare(operatorValue, "StartsWith", true) == 0)
            {
                // A prefix match is sent to the service as a Like condition with a trailing
                // wildcard. For example, propertyValue "AB" becomes Operator "Like" with
                // PropertyValue "AB%".
                filterCondition.Operator = "Like";
                // Only a trailing "%" is appended. Any "%" already inside propertyValue is kept as
                // is and also acts as a wildcard.
                filterCondition.PropertyValue = propertyValue + "%";
            }
            else
            {
                filterCondition.Operator = operatorValue;
                filterCondition.PropertyValue = propertyValue;
            }

            // NextOperator is set only when one is given. An empty or null value leaves the
            // property at whatever the FilterCondition type defaults to.
            if (!string.IsNullOrEmpty(nextOperator))
            {
                filterCondition.NextOperator = nextOperator;
            }

            return filterCondition;
        }

        /// <summary>
        /// GetFilterCondition for Generating BETWEEN form (Not supported in VelviVia) clause
        /// using operator >= and <=.
        /// It will always generate an expression of the form 
        /// (column >= fromDate AND column <= toDate)
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="fromValue">fromValue</param>
        /// <param name="toValue">toValue</param>
        /// <returns>Returns List of FilterConditions</returns>
        public static List<FilterCondition> GetFilterConditionForBetweenClause(string propertyName, string fromValue, string toValue)
        {
            // The service has no between operator, so the range is built from two inclusive
            // conditions on the same property.
            var filterConditions = new List<FilterCondition>();
            var filterCondition = ServiceHelper.GetFilterCondition(propertyName, fromValue, ">=", string.Empty);
            // The "and" goes on the lower bound so that it joins the upper bound that follows. The
            // two conditions must stay in this order. For example, from "1" and to "9" give Prop
            // >= 1 and, then Prop <= 9.
            filterCondition.NextOperator = "and";
            var toFilterCondition = ServiceHelper.GetFilterCondition(propertyName, toValue, "<=", string.Empty);
            filterConditions.Add(filterCondition);
            filterConditions.Add(toFilterCondition);
            return filterConditions;
        }

        /// <summary>
        /// This method is used to parse the identifier received from the 
        /// Offense/Person/Organization object which would be of the
        /// form Collection|ID
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="identifiers">out identifier collection</param>
        /// <param name="collections">out array of collection</param>
        /// <returns>bool</returns>
        public static bool ParseIdentifier(string identifier, out List<string> identifiers, out List<string> collections)
        {
            // Both out lists are always created, even for null or empty input, so callers can read
            // them without a null check.
            var hasCollections = false;
            identifiers = new List<string>();
            collections = new List<string>();
            if (!string.IsNullOrEmpty(identifier))
            {
                // Only the first two '|' parts are used. For "C|42|x", the collection is "C", the
                // id is "42", and "x" is dropped.
                var ids = identifier.Split('|');
                if (ids != null && ids.Length > 1)
                {
                    collections.Add(ids[0]);
                    identifiers.Add(ids[1]);
                }
                else
                {
                    // With no '|', the whole input is treated as the identifier and no collection
                    // is added.
                    identifiers.Add(ids[0]);
                }
                // True is returned whenever the input is non-empty, whether or not a collection
                // part was found. Callers must check collections.Count to know whether one was
                // present.
                hasCollections = true;
            }

            return hasCollections;
        }

        /// <summary>
        /// Parses the identifier.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns></returns>
        public static string ParseIdentifier(this string identifier)
        {
            // Null or empty input is returned as given, so null stays null.
            var id = identifier;
            if (!string.IsNullOrEmpty(identifier))
            {
                var ids = identifier.Split('|');
                if (ids != null && ids.Length > 1)
                {
                    // For "C|42", this returns "42". Input without a '|' comes back unchanged.
                    id = ids[1];
                }
                else
                {
                    id = ids[0];
                }
            }

            return id;
        }

        /// <summary>
        /// This method returns the Connect unique ID which consists of collection ID and Entity id
        /// in the form "CollectionId|EntityId"
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns>Unique Connect ID</returns>
        public static string GetUniqueId(this Entity entity)
        {
            var id = string.Empty;
            if (entity != null)
            {
                // This is the inverse of ParseIdentifier and ParseCollectionIdentifier: "C" and
                // "42" become "C|42". A null entity gives the empty string, not "|".
                id = entity.CollectionIdentifier + "|" + entity.Identifier;
            }

            return id;
        }

        /// <summary>
        /// This method is a generic method that returns the value from the extended property
        /// external value
        /// </summary>
        /// <param name="entity">Entity object that has the extended properties</param>
        /// <param name="propertyName">Extended Property Name</param>
        /// <returns>returns the value from the extended property external value</returns>
        public static string GetExtendedStringProperty(Entity entity, string propertyName)
        {
            // The empty string is returned both when the property is missing and when it holds "".
            // Use IsExtendedStringPropertyName to tell these apart.
            var value = string.Empty;
            if (entity != null && entity.ExtendedProperties != null && entity.ExtendedProperties.Count > 0)
            {
                // The first property wins that is both a string-valued property and has a name
                // equal to propertyName, ignoring case. Properties of another value type with the
                // same name are skipped.
                var stringExtendedProperty = entity.ExtendedProperties.FirstOrDefault(prop =>
                {
                    if (prop != null && prop is ExtendedPropertyStringValue &&
                        string.Compare(prop.Name, propertyName, true) == 0)
                    {
                        return true;
                    }

                    return false;
                }) as ExtendedPropertyStringValue;

                if (stringExtendedProperty != null)
                {
                    value = stringExtendedProperty.Value;
                }
            }

            return value;
        }


        /// <summary>
        /// This method is a generic method that returns the true if the property is in the extended list
        /// </summary>
        /// <param name="entity">Entity object that has the extended properties</param>
        /// <param name="propertyName">Extended Property Name</param>
        /// <returns>returns the value from the extended property external value</returns>
        public static bool IsExtendedStringPropertyName(Entity entity, string propertyName)
        {
            // Only string-valued properties count. A date or integer property with this name gives
            // false.
            var isInExtended = false;
            if (entity != null && entity.ExtendedProperties != null && entity.ExtendedProperties.Count > 0)
            {
                var stringExtendedProperty = entity.ExtendedProperties.FirstOrDefault(prop =>
                {
                    if (prop != null && prop is ExtendedPropertyStringValue &&
                        string.Compare(prop.Name, propertyName, true) == 0)
                    {
                        return true;
                    }

                    return false;
                }) as ExtendedPropertyStringValue;

                if (stringExtendedProperty != null)
                {
                    isInExtended = true;
                }
            }

            return isInExtended;
        }


        /// <summary>
        /// This method is a generic method that returns the value from the extended property
        /// external value
        /// </summary>
        /// <param name="entity">Entity object that has the extended properties</param>
        /// <param name="propertyName">Extended Property Name</param>
        /// <returns>returns the value from the extended property external value</returns>
        public static DateTime GetExtendedDateProperty(Entity entity, string propertyName)
        {
            // DateTime.MinValue means not found. It cannot be told apart from a stored MinValue.
            var value = DateTime.MinValue;
            if (entity != null && entity.ExtendedProperties != null && entity.ExtendedProperties.Count > 0)
            {
                var dateTimeExtendedProperty = entity.ExtendedProperties.FirstOrDefault(prop =>
                {
                    if (prop != null && prop is ExtendedPropertyDateTimeValue &&
                        string.Compare(prop.Name, propertyName, true) == 0)
                    {
                        return true;
                    }

                    return false;
                }) as ExtendedPropertyDateTimeValue;

                if (dateTimeExtendedProperty != null)
                {
                    value = dateTimeExtendedProperty.Value;
                }
            }

            return value;
        }

        /// <summary>
        /// This method is a generic method that returns the value from the extended property
        /// external value for an Integer value type
        /// </summary>
        /// <param name="entity">Entity object that has the extended properties</param>
        /// <param name="propertyName">Extended Property Name</param>
        /// <returns>returns the value from the extended property external value</returns>
        public static int GetExtendedIntegerProperty(Entity entity, string propertyName)
        {
            // Zero means not found. It cannot be told apart from a stored zero.
            var value = 0;
            if (entity != null && entity.ExtendedProperties != null && entity.ExtendedProperties.Count > 0)
            {
                var intExtendedProperty = entity.ExtendedProperties.FirstOrDefault(prop =>
                {
                    if (prop != null && prop is ExtendedPropertyIntegerValue &&
                        string.Compare(prop.Name, propertyName, true) == 0)
                    {
                        return true;
                    }

                    return false;
                }) as ExtendedPropertyIntegerValue;

                if (intExtendedProperty != null)
                {
                    value = intExtendedProperty.Value;
                }
            }

            return value;
        }

        /// <summary>
        /// Compare the gender value to see if it is found in the possible genders values
        /// </summary>
        /// <param name="genderValue"></param>
        /// <param name="possibleGenderValue"></param>
        /// <returns></returns>
        public static bool CompareGender(string genderValue, string possibleGenderValue)
        {
            var isFound = false;
            if (!string.IsNullOrEmpty(genderValue) && !string.IsNullOrEmpty(possibleGenderValue))
            {
                // possibleGenderValue is a ';'-separated list, and the match is whole-entry and
                // ignores case. For example, "f" matches "M;F" but "F " does not, and no spaces
                // are trimmed.
                var possibleGenders = possibleGenderValue.Split(';');
                if (possibleGenders != null && possibleGenders.Length > 0)
                {
                    var genderFound = possibleGenders.FirstOrDefault(m =>
                    {
                        if (string.Compare(m, genderValue, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            return true;
                        }

                        return false;
                    });

                    // An empty entry, such as the one made by "M;;F", can never report a match,
                    // because genderValue was already checked to be non-empty.
                    if (!string.IsNullOrEmpty(genderFound))
                    {
                        isFound = true;
                    }
                }
            }

            return isFound;
        }

        /// <summary>
        /// Use this function to get the filter to check for IsProcessed = N
        /// </summary>
        /// <returns></returns>
        public static FilterCondition GetIsProcessedFilterCondition()
        {
            return GetFilterCondition("IsProcessed", "N", "=");
        }

        /// <summary>
        /// Method to create a Connect filter
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <param name="limit">The maximum number of records, -1 for no limit.</param>
        /// <returns></returns>
        public static Filter GetFilter(string identifier, int limit)
        {
            var filter = new Filter();
            // A limit of -1 leaves StartRecord and EndRecord at their defaults, so the service
            // applies its own range. Any other value, including 0, sets the window to records 0 to
            // limit.
            if (limit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = limit;
            }
            var filterConditions = new List<FilterCondition>();

            if (!string.IsNullOrEmpty(identifier))
            {
                // The identifier is passed with the "LIKE" operator but without wildcards added
                // here. Any pattern must already be in the identifier.
                var nameFilterCondition = ServiceHelper.GetFilterCondition("Identifier", identifier, "LIKE");
                filterConditions.Add(nameFilterCondition);
            }

            filter.FilterConditions = filterConditions.Cast<object>().ToList();

            return filter;
        }

        #region Connect Object retrieval methods

        /// <summary>
        /// This method returns the cases for a given collection
        /// </summary>
        /// <param name="velviViaClient">Connect End point channel</param>
        /// <param name="collection">Connect collection list</param>
        /// <param name="filter">Connect filter to be used</param>
        /// <returns>Returns a list of cases</returns>
        public static List<Case> GetCases(IEntityServiceChannel velviViaClient, List<string> collection, Filter filter)
        {
            var cases = new List<Case>();
            if (collection != null && collection.Count > 0)
            {
                logger.Debug("No. of Collections configured for Case Entity is " + collection.Count);
                foreach (var item in collection)
                {
                    // Each collection is fetched on its own, so a failure in one is logged and
                    // skipped while the others still add their results. The caller cannot tell a
                    // partial result from a complete one.
                    try
                    {
                        logger.Debug("Started fetching Case from Connect....");
                        // The same filter object is sent for every collection, so its record
                        // window applies per collection, not to the combined list.
                        var collectionCases = velviViaClient.GetCasesFromCollection(item, filter);
                        if (collectionCases != null)
                        {
                            cases.AddRange(collectionCases);
                        }
                        logger.Debug("Done with fetching Case from Connect....");
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
                logger.Debug("Done with fetching the Case record.... ");
            }

            return cases;
        }

        /// <summary>
        ///  This method is used to GetTasksFromConnect
        /// </summary>
        /// <param name="velviViaClient">Connect End point channel</param>
        /// <param name="currentLogOnUserName">currentLogOnUserName</param>
        /// <param name="filter">Connect filter to be used</param>
        /// <returns>Returns a list of Entities</returns>
        public static List<Entity> GetTasksFromConnect(IEntityServiceChannel velviViaClient, string currentLogOnUserName, Filter filter = null)
        {
            var tasks = new List<Entity>();
            // With a null client the method returns an empty list. With a client, it returns
            // whatever the service gives back, which may be null.
            if (velviViaClient != null)
            {
                // Only active tasks for the given user are requested. A null filter is passed
                // through to the service.
                tasks = velviViaClient.GetTasksByCategory(TaskCategory.Active, currentLogOnUserName, filter);
            }

            return tasks;
        }

        /// <summary>
        /// Method to retrive a case
        /// </summary>
        /// <param name="velviViaClient">Connect End point channel</param>
        /// <param name="collectionId">collectionId of the case to search</param>
        /// <param name="identifier">identifier of the case to search</param>
        /// <returns>Returns Case</returns>
        public static Case GetCase(IEntityServiceChannel velviViaClient, string collectionId, string identifier)
        {
            Case caseObj = null;

            // If any input is missing, the method returns null without calling the service.
            // Exceptions from the service are not caught here.
            if (!string.IsNullOrEmpty(identifier) && !string.IsNullOrEmpty(collectionId) && velviViaClient != null)
            {
                // Note the argument order: identifier comes first and collectionId second.
                caseObj = velviViaClient.GetCaseFromCollection(identifier, collectionId);
            }

            return caseObj;
        }

        /// <summary>
        /// Method to retrive persons related to an entity from Connect
        /// </summary>
        /// <param name="velviViaClient">Connect End point channel</param>
        /// <param name="relatedToEntity">the entity whose relationship needs to be found</param>
        /// <param name="collection">Connect collection list</param>
        /// <param name="isContactPerson">Indicates whether the entity to retrieve is a contact person</param>
        /// <returns></returns>
        public static List<Person> GetRelatedPersons(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection, bool isContactPerson = false)
        {
            var persons = new List<Person>();
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                foreach (var item in collection)
                {
                    try
                    {
                        logger.DebugFormat("[CONNECT RELATIONSHIP] GetRelatedPersons toEntityType:[{0}], id:[{1}], collection:[{2}]",
                            relatedToEntity.GetType().FullName, relatedToEntity.Identifier, item);

                        List<Entity> entities = null;
                        // Contact persons and citizens are looked up under different linked entity
                        // types, "Person" and "Citizen".
                        if (isContactPerson)
                        {
                            // Company entities use a plain link lookup. All other entities ask
                            // only for sub-entity relations.
                            if (relatedToEntity is CompanyNHR || relatedToEntity is Company)
                            {
                                entities = velviViaClient.GetLinkedEntities(relatedToEntity, "Person", item);
                            }
                            else
                            {
                                entities = velviViaClient.GetLinkedEntitiesWithRelationType(relatedToEntity, "Person", item, EntityRelationType.SubEntity);
                            }

                            if (entities != null && entities.Count > 0)
                            {
                                foreach (var entity in entities)
                                {
                                    // The "as" cast adds null for any linked entity that is not a
                                    // Person, so the returned list can contain nulls.
                                    persons.Add(entity as Person);
                                }
                            }
                        }
                        else
                        {
                            entities = velviViaClient.GetLinkedEntities(relatedToEntity, "Citizen", item);
                            if (entities != null && entities.Count > 0)
                            {
                                foreach (var entity in entities)
                                {
                                    // Citizen entries are added to the Person list. A linked
                                    // entity that is not a Citizen is added as null.
                                    persons.Add(entity as Citizen);
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }

            return persons;
        }

        /// <summary>
        /// Method to retrive organizations related to an entity from Connect
        /// </summary>
        /// <param name="velviViaClient">Connect End point channel</param>
        /// <param name="relatedToEntity">the entity whose relationship needs to be found</param>
        /// <param name="collection">Connect collection list</param>
        /// <returns>List of related organizations</returns>
        public static List<Entity> GetRelatedOrganizations(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection)
        {
            var orgs = new List<Entity>();
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                foreach (var item in collection)
                {
                    try
                    {
                        logger.DebugFormat("[CONNECT RELATIONSHIP] GetRelatedOrganizations toEntityType:[{0}], id:[{1}], collection:[{2}]",
                            relatedToEntity.GetType().FullName, relatedToEntity.Identifier, item);

                        // Organizations are looked up only under the "CompanyNHR" type.
                        List<Entity> entities = velviViaClient.GetLinkedEntities(relatedToEntity, "CompanyNHR", item);
                        if (entities != null && entities.Count > 0)
                        {
                            orgs.AddRange(entities);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }

            return orgs;
        }

        /// <summary>
        /// Method to retrive documents related to an entity from Connect
        /// </summary>
        /// <param name="velviViaClient">Connect End point channel</param>
        /// <param name="relatedToEntity">the entity whose relationship needs to be found</param>
        /// <param name="collection">Connect collection list</param>
        /// <param name="filter">The VelviVia filter to be used, can be null</param>
        /// <returns>List of related documents</returns>
        public static List<Entity> GetRelatedDocuments(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection, Filter filter = null)
        {
            var documents = new List<Entity>();
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                foreach (var item in collection)
                {
                    try
                    {
                        logger.DebugFormat("[CONNECT RELATIONSHIP] GetRelatedDocuments toEntityType:[{0}], id:[{1}], collection:[{2}]",
                            relatedToEntity.GetType().FullName, relatedToEntity.Identifier, item);

                        var entities = velviViaClient.GetLinkedEntities(relatedToEntity, "Document", item);
                        // A null filter gives all linked documents. Otherwise the service applies
                        // the filter for each collection.
                        if (filter == null)
                        {
                            entities = velviViaClient.GetLinkedEntities(relatedToEntity, "Document", item);
                        }
                        else
                        {
                            entities = velviViaClient.GetLinkedEntitiesWithFilter(relatedToEntity, "Document", item, filter);
                        }

                        if (entities != null && entities.Count > 0)
                        {
                            documents.AddRange(entities);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }

            return documents;
        }

        /// <summary>
        /// Method to retrive documents related to an entity from Connect
        /// </summary>
        /// <param name="velviViaClient">Connect End point channel</param>
        /// <param name="relatedToEntity">the entity whose relationship needs to be found</param>
        /// <param name="collection">Connect collection list</param>
        /// <param name="filter">The VelviVia filter to be used, can be null</param>
        /// <returns>List of related documents</returns>
        public static List<Entity> GetRelatedCaseDocumentItems(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection, Filter filter = null)
        {
            var caseDocuments = new List<Entity>();
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                foreach (var item in collection)
                {
                    try
                    {
                        logger.DebugFormat("[CONNECT RELATIONSHIP] GetRelatedCaseDocumentItems toEntityType:[{0}], id:[{1}], collection:[{2}]",
                            relatedToEntity.GetType().FullName, relatedToEntity.Identifier, item);

                        // With no filter, every linked "CaseDocument" is returned. The filter,
                        // when given, is sent unchanged for each collection.
                        var entities = filter == null ?
                            velviViaClient.GetLinkedEntities(relatedToEntity, "CaseDocument", item) :
                            velviViaClient.GetLinkedEntitiesWithFilter(relatedToEntity, "CaseDocument", item, filter);

                        if (entities != null && entities.Count > 0)
                        {
                            caseDocuments.AddRange(entities);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }

            return caseDocuments;
        }

        /// <summary>
        /// Method to retrive cases related to an entity from Connect
        /// </summary>
        /// <param name="velviViaClient">Connect End point channel</param>
        /// <param name="relatedToEntity">the entity whose relationship needs to be found</param>
        /// <param name="collection">Connect collection list</param>
        /// <param name="filter">The VelviVia filter to be used, can be null</param>
        /// <returns>List of related cases</returns>
        public static List<Entity> GetRelatedCases(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection, Filter filter = null)
        {
            var cases = new List<Entity>();
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                foreach (var item in collection)
                {
                    try
                    {
                        logger.DebugFormat("[CONNECT RELATIONSHIP] GetRelatedCases toEntityType:[{0}], id:[{1}], collection:[{2}]",
                            relatedToEntity.GetType().FullName, relatedToEntity.Identifier, item);

                        List<Entity> entities;
                        // This branches on the filter in the same way as for documents, but for
                        // the "Case" type.
                        if (filter == null)
                        {
                            entities = velviViaClient.GetLinkedEntities(relatedToEntity, "Case", item);
                        }
                        else
                        {
                            entities = velviViaClient.GetLinkedEntitiesWithFilter(relatedToEntity, "Case", item, filter);
                        }

                        if (entities != null && entities.Count > 0)
                        {
                            cases.AddRange(entities);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }

            return cases;
        }

        /// <summary>
        /// Method to retrive case types related to an entity from Connect
        /// </summary>
        /// <param name="velviViaClient">Connect End point channel</param>
        /// <param name="relatedToEntity">the entity whose relationship needs to be found</param>
        /// <param name="collection">Connect collection list</param>
        /// <returns>List of related casetypes</returns>
        public static List<Entity> GetRelatedCaseTypes(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection)
        {
            var casetypes = new List<Entity>();
            if (collection != null && collection.Count > 0 && relatedToEntity != null)
            {
                foreach (var item in collection)
                {
                    try
                    {
                        logger.DebugFormat("[CONNECT RELATIONSHIP] GetRelatedCaseTypes toEntityType:[{0}], id:[{1}], collection:[{2}]",
                                           relatedToEntity.GetType().FullName, relatedToEntity.Identifier, item);
                        // Linked entities are fetched under the "CaseType" type. There is no
                        // filter option.
                        var entities = velviViaClient.GetLinkedEntities(relatedToEntity, "CaseType", item);
                        if (entities != null && entities.Count > 0)
                        {
                            casetypes.AddRange(entities);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }

            return casetypes;
        }

        /// <summary>
        /// Method to get file documents from Connect related to an entity
        /// </summary>
        /// <param name="velviViaClient">Connect End point channel</param>
        /// <param name="relatedToEntity">the entity whose relationship needs to be found</param>
        /// <param name="collection">Connect collection list</param>
        /// <returns>List of related file documents</returns>
        public static List<Entity> GetRelatedFileDocuments(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection)
        {
            var filedocs = new List<Entity>();
            if (collection != null && collection.Count > 0 && relatedToEntity != null)
            {
                foreach (var item in collection)
                {
                    try
                    {
                        logger.DebugFormat("[CONNECT RELATIONSHIP] GetRelatedFileDocuments toEntityType:[{0}], id:[{1}], collection:[{2}]",
                                           relatedToEntity.GetType().FullName, relatedToEntity.Identifier, item);
                        // File documents are linked under the "File" type, not "Document".
                        var entities = velviViaClient.GetLinkedEntities(relatedToEntity, "File", item);
                        if (entities != null && entities.Count > 0)
                        {
                            filedocs.AddRange(entities);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }

            return filedocs;
        }

        #endregion

        #region Connect common methods

        /// <summary>
        /// This method checks whether the connect case is relavent to the search related object
        /// if so, returns true
        /// </summary>
        /// <param name="searchRelatedObject"></param>
        /// <returns></returns>
        public static bool IsCaseDocumentSearchRelatedObject(SearchRelatedObject searchRelatedObject)
        {
            var result = false;
            // This is true only for a Document object type that has an extended id and whose
            // source contains "VELVIVIA", ignoring case. ToUpper uses the current culture.
            if (searchRelatedObject != null &&
                StringFunctions.ToEntityFqdn(searchRelatedObject.ObjectType) == EntityFqdn.Document &&
                !string.IsNullOrEmpty(searchRelatedObject.ExtendedId) &&
                !string.IsNullOrEmpty(searchRelatedObject.ObjectSource) &&
                searchRelatedObject.ObjectSource.ToUpper().Contains("VELVIVIA"))
            {
                result = true;
            }

            return result;
        }
           
        /// <summary>
        /// Get the document ticket from connect
        /// </summary>
        /// <param name="fileDocumentId">source document id</param>
        /// <param name="fileDocumentName">source file name</param>
        /// <param name="sessionId">unique session id</param>
        /// <param name="logOnName">logOnName</param>
        /// <param name="connectServiceConnection">connectServiceConnection</param>
        /// <returns>Returns DownloadTicket</returns>
        public static DownloadTicket GetFileDocument(string fileDocumentId, string fileDocumentName, string sessionId, 
            string logOnName, ConnectServiceConnection connectServiceConnection = null)
        {
            DownloadTicket downloadTicket = null;
            // Any failure, including configuration, connection or download errors, is logged and
            // gives a null ticket, so callers must check for null.
            try
            {
                // When no connection is passed in, one is built from the handler settings and
                // initialised here for the given logOnName.
                if (connectServiceConnection == null)
                {
                    var connectHandlerConfigurationSettings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Documents.VelviVia");
                    bool useExternalURIforConnect = false;
                    // If the setting is missing or cannot be parsed, TryParse leaves the flag
                    // false.
                    bool.TryParse(connectHandlerConfigurationSettings["ENABLEHTTPSOFFLOADING"], out useExternalURIforConnect);
                    connectServiceConnection = new ConnectServiceConnection(logOnName,
                        connectHandlerConfigurationSettings["CONNECTPASSWORD"], connectHandlerConfigurationSettings["CONNECTSYSTEMCODE"],
                        connectHandlerConfigurationSettings["CONNECTURL"], useExternalURIforConnect, connectHandlerConfigurationSettings["CONNECTVAIURL"]);
                    connectServiceConnection.InitConnection();
                }
                if (connectServiceConnection != null && connectServiceConnection.VelviViaClient != null && !string.IsNullOrEmpty(fileDocumentId))
                {
                    // The id may arrive as "Collection|Id". Only the id part is sent to GetFile.
                    fileDocumentId = ParseIdentifier(fileDocumentId);
                    var file = connectServiceConnection.VelviViaClient.GetFile(fileDocumentId);
                    if (file != null)
                    {
                        using (var dataStream = connectServiceConnection.VelviViaClient.DownloadFile(file))
                        if (dataStream != null)
                        {
                            // The whole file is copied into memory before the ticket is made, so
                            // memory use grows with the file size.
                            downloadTicket = DownloadTicket.CreateFromByteArray(ToByteArray(dataStream), sessionId, fileDocumentName, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return downloadTicket;
        }

        /// <summary>
        /// Convert a stream to a byte array
        /// </summary>
        /// <param name="stream">stream</param>
        /// <returns>Converted Byte array</returns>
        private static byte[] ToByteArray(Stream stream)
        {
            // The stream is read in 16 KB chunks. For example, a 40 KB file takes three reads of
            // 16, 16 and 8 KB, then a read of 0 ends the loop.
            const int BUFFER_SIZE = 16 * 1024;
            byte[] buffer = new byte[BUFFER_SIZE];

            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                // Read may return fewer bytes than asked for. Only the count actually read is
                // written, and the loop stops only on 0. The stream is not closed here.
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }

                // ToArray returns a copy trimmed to the written length, so it stays valid after
                // the MemoryStream is disposed.
                return ms.ToArray();
            }
        }
        #endregion
    }
}
