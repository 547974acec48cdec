/*
 * Keeps extra values of person and organization DTOs in a separate store of external entities,
 * each with name/value properties, so they can be copied back onto later DTOs. Save reads the
 * property paths listed in the "ExternalDataProperties" setting for the DTO's type, collects their
 * values and passes them to SaveExternalEntityData, which upserts one entity row and one property
 * row per name. Merge runs the same config lookup, loads the stored entity for the DTO's Id,
 * ObjectSource and content type, and writes the stored values back onto the DTO. The persistence
 * manager is shared by every call and is released in Dispose, so an instance should be used inside
 * a using block, as the static MergeExternalData helpers do.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    public class ExternalEntityDataManager : IDisposable
    {
        /// <summary>
        /// Static, so every instance logs through one logger.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ExternalEntityDataManager));
        /// <summary>
        /// Created in the constructor and owned by this instance, which disposes it in Dispose.
        /// </summary>
        private readonly IPersistenceManager _persistenceManager;
        private readonly IApplicationSettings _applicationSettings;
        /// <summary>
        /// Each instance builds its own persistence manager and settings reader, so creating one
        /// per call is what the static merge helpers rely on.
        /// </summary>
        public ExternalEntityDataManager()
        {
            var cdrPersistenceManager = new PersistenceManager();
            _persistenceManager = cdrPersistenceManager.CdrPersistenceManager();
            _applicationSettings = new ApplicationSettings();
        }

        /// <summary>
        /// Writes the configured properties of a PersonDto or OrganizationDto to the external
        /// store. Any other DTO type yields an empty property list, so nothing is written.
        /// Exceptions, including those from SaveExternalEntityData and from malformed setting XML,
        /// are logged and swallowed, so callers get no failure signal.
        /// </summary>
        public void Save(BaseDto baseDto)
        {
            try
            {
                if (baseDto != null)
                {
                    var propertyFullNameList = new List<string>();
                    var objectContentType = "";
                    string dtoTypeName = baseDto.GetType().Name;
                    if (!string.IsNullOrEmpty(dtoTypeName))
                    {
                        // The match is on the runtime type name only, compared in upper case, so
                        // any class named PersonDto or OrganizationDto is treated the same,
                        // whatever its namespace.
                        switch (dtoTypeName.ToUpperInvariant())
                        {
                            //Get fields of the dto which external data has to be stored
                            case "PERSONDTO":
                                objectContentType = StringFunctions.ToString(EntityFqdn.Person);
                                propertyFullNameList = GetConfiguredProperties(objectContentType);
                                break;
                            case "ORGANIZATIONDTO":
                                objectContentType = StringFunctions.ToString(EntityFqdn.Organization);
                                propertyFullNameList = GetConfiguredProperties(objectContentType);
                                break;
                        }
                        // Nothing is written when the setting lists no properties for this content
                        // type.
                        if (propertyFullNameList != null && propertyFullNameList.Count > 0)
                        {
                            // PrivateFields travels with the entity so SaveExternalEntityData can
                            // drop fields marked private before they reach the store.
                            var externalEntityDto = new ExternalEntityDto { ObjectId = baseDto.Id, ObjectSource = baseDto.ObjectSource, ObjectContentType = objectContentType, PropertyList = new List<ExternalPropertyDto>(), PrivateFields = baseDto.PrivateFields };
                            foreach (var propertyFqdn in propertyFullNameList)
                            {
                                //property dto value
                                var propertyValue = ReflectionHelper.GetObjectFieldValueWithList(baseDto, "", propertyFqdn);
                                // Each configured path becomes one name/value pair, with the value
                                // turned into a string. The path is used as the property name, so
                                // Merge can later match it back by the same path.
                                var externalPropertyDto = new ExternalPropertyDto { PropertyName = propertyFqdn, PropertyValue = Convert.ToString(propertyValue) };
                                externalEntityDto.PropertyList.Add(externalPropertyDto);
                            }
                            SaveExternalEntityData(externalEntityDto);
                        }
                    }
                }
                // Logged even when the DTO was null or nothing was written.
                _logger.Debug(@"save complete");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Copies stored external values back onto the given DTO and returns the same instance. It
        /// returns it unchanged when the DTO type is not handled, no entity is stored, or an error
        /// is logged.
        /// </summary>
        public BaseDto Merge(BaseDto baseDto)
        {
            try
            {
                if (baseDto != null)
                {
                    var objectContentType = "";
                    var propertyFullNameList = new List<string>();
                    string dtoTypeName = baseDto.GetType().Name;
                    if (!string.IsNullOrEmpty(dtoTypeName))
                    {
                        switch (dtoTypeName.ToUpperInvariant())
                        {
                            case "PERSONDTO":
                                objectContentType = StringFunctions.ToString(EntityFqdn.Person);
                                propertyFullNameList = GetConfiguredProperties(objectContentType);
                                break;
                            case "ORGANIZATIONDTO":
                                objectContentType = StringFunctions.ToString(EntityFqdn.Organization);
                                propertyFullNameList = GetConfiguredProperties(objectContentType);
                                break;
                        }
                        if (propertyFullNameList != null && propertyFullNameList.Count > 0)
                        {
                            // Only the first stored entity that matches Id, ObjectSource and
                            // content type is used.
                            var externalEntityDto = GetExternalEntityDto(baseDto, objectContentType);
                            if (externalEntityDto != null && externalEntityDto.PropertyList != null && externalEntityDto.PropertyList.Count > 0)
                            {
                                foreach (var propertyName in propertyFullNameList)
                                {
                                    if (!string.IsNullOrEmpty(propertyName))
                                    {
                                        // Names are compared ignoring case because the config
                                        // paths come back in upper case from
                                        // GetConfiguredProperties while stored names may differ in
                                        // case. If there are duplicates, only the first is used.
                                        var propertyList = externalEntityDto.PropertyList.Where(p => string.Compare(p.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                                        if (propertyList.Any())
                                        {
                                            //get person field value
                                            var personFieldValue = propertyList[0].PropertyValue;
                                            if ((personFieldValue) != null)
                                            {
                                                var property = ReflectionHelper.GetObjectPropertyValue(baseDto, "", propertyName);
                                                // The stored value is written when the DTO's current
                                                // value is null, even if the stored value is empty.
                                                // A non-null current value is replaced only by a
                                                // non-empty stored value. So a stored empty string
                                                // never blanks an existing value.
                                                if (property == null || (property != null && !string.IsNullOrEmpty(personFieldValue)))
                                                {
                                                    ReflectionHelper.SetSourceObjectProperty(baseDto, "", "", propertyName, personFieldValue);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return baseDto;
        }

        /// <summary>
        /// Returns null when no entity matches, which Merge treats as nothing to merge.
        /// </summary>
        private ExternalEntityDto GetExternalEntityDto(BaseDto baseDto, string objectContentType)
        {
            ExternalEntityDto externalEntityDto = null;
            var objectSource = baseDto.ObjectSource;
            var externalEntity = GetExternalEntity((baseDto.Id), objectSource, objectContentType);
            if (externalEntity != null)
            {
                externalEntityDto = ExternalEntity.ToDto(externalEntity);
            }
            return externalEntityDto;
        }

        private ExternalEntity GetExternalEntity(string objectId, string objectSource, string objectContentType)
        {
            return GetExternalEntities(objectId, objectSource, objectContentType).FirstOrDefault();
        }

        /// <summary>
        /// Returns an empty list without querying when any of the three keys is null or empty. For
        /// sources containing either of the two named markers, trailing 1, 2 and 3 digits are cut
        /// and a LIKE match is used. For example "Key2GBAV12" becomes "Key2GBAV%", so rows stored
        /// under "Key2GBAV1" or "Key2GBAV3" are found as well.
        /// </summary>
        private List<ExternalEntity> GetExternalEntities(string objectId, string objectSource, string objectContentType)
        {
            var externalEntities = new List<ExternalEntity>();
            string whereCondition = "=";
            if (!string.IsNullOrEmpty(objectId) && !string.IsNullOrEmpty(objectSource) && !string.IsNullOrEmpty(objectContentType))
            {
                if (objectSource.Contains("StUF0204") || objectSource.Contains("Key2GBAV"))
                {
                    objectSource = objectSource.TrimEnd(new[] { '1', '2', '3' }) + "%";
                    whereCondition = "like";
                }
                // Only the comparison operator is put into the query text. It is always "=" or
                // "like", never caller data, while the values go in as bound parameters.
                var externalEntityQuery = _persistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.ExternalEntity e where e.ObjectId=:ObjectId and e.ObjectSource " + whereCondition + " :ObjectSource and e.ObjectContentType=:ObjectContentType");
                externalEntityQuery.SetTimeout(-1);
                externalEntityQuery.SetParameter("ObjectId", objectId);
                externalEntityQuery.SetParameter("ObjectSource", objectSource);
                externalEntityQuery.SetParameter("ObjectContentType", objectContentType);
                externalEntities = externalEntityQuery.List<ExternalEntity>().ToList();
            }
            return externalEntities;
        }

        /// <summary>
        /// Finds an external person entity whose stored e-mail property equals the given address,
        /// ignoring case, within one source and content type. Both sides are upper-cased in the
        /// query. The property name constant is already in the upper-case form that
        /// GetConfiguredProperties produces. It returns the first row, or null on empty input, no
        /// match or a logged error.
        /// </summary>
        public ExternalEntity GetExternalEntityByEmail(string emailAddress, string objectSource, string objectContentType)
        {
            ExternalEntity externalEntity = null;
            try
            {
                const string propertyName = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.EMAILADDRESS";
                if (!string.IsNullOrEmpty(emailAddress) && !string.IsNullOrEmpty(objectSource) && !string.IsNullOrEmpty(objectContentType))
                {
                    var externalEntityQuery = _persistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.ExternalEntity e where e.Id in (select p.ExternalEntityId from Dorneno.Kcs.Core.Entities.ExternalProperty p where upper(p.PropertyName)=:PropertyName and upper(p.PropertyValue)=:PropertyValue) and e.ObjectSource=:ObjectSource and e.ObjectContentType=:ObjectContentType");
                    externalEntityQuery.SetTimeout(-1);
                    externalEntityQuery.SetParameter("PropertyName", propertyName);
                    externalEntityQuery.SetParameter("PropertyValue", emailAddress.ToUpperInvariant());
                    externalEntityQuery.SetParameter("ObjectSource", objectSource);
                    externalEntityQuery.SetParameter("ObjectContentType", objectContentType);
                    var list = externalEntityQuery.List<ExternalEntity>();
                    if (list != null && list.Count > 0)
                    {
                        externalEntity = list[0];
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return externalEntity;
        }

        /// <summary>
        /// Like GetExternalEntityByEmail but for any property name and across all sources. Name and
        /// value match ignoring case, and the content type must match exactly as passed. It returns
        /// the first row or null.
        /// </summary>
        public ExternalEntity GetExternalEntityByProperty(string propertyName, string proeprtyValue, string contentType)
        {
            ExternalEntity externalEntity = null;
            try
            {
                if (!string.IsNullOrEmpty(propertyName) && !string.IsNullOrEmpty(proeprtyValue) && !string.IsNullOrEmpty(contentType))
                {
                    var externalEntityQuery = _persistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.ExternalEntity e where e.Id in (select p.ExternalEntityId from Dorneno.Kcs.Core.Entities.ExternalProperty p where upper(p.PropertyName)=:PropertyName and upper(p.PropertyValue)=:PropertyValue) and e.ObjectContentType=:ObjectContentType");
                    externalEntityQuery.SetTimeout(-1);
                    externalEntityQuery.SetParameter("PropertyName", propertyName.ToUpperInvariant());
                    externalEntityQuery.SetParameter("PropertyValue", proeprtyValue.ToUpperInvariant());
                    externalEntityQuery.SetParameter("ObjectContentType", contentType);
                    var list = externalEntityQuery.List<ExternalEntity>();
                    if (list != null && list.Count > 0)
                    {
                        externalEntity = list[0];
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return externalEntity;
        }

        /// <summary>
        /// Upserts an entity and its properties. If rows already match the DTO's keys (with the
        /// LIKE rule in GetExternalEntities, possibly several), each one is saved again and gets
        /// the full property list. Otherwise a single new entity is built from the DTO. This method
        /// does not catch, so errors reach the caller.
        /// </summary>
        public void SaveExternalEntityData(ExternalEntityDto externalEntityDto)
        {
            if (externalEntityDto != null)
            {
                //check DTO already exists if not insert else return current value
                var externalEntities = GetExternalEntities(externalEntityDto.ObjectId, externalEntityDto.ObjectSource, externalEntityDto.ObjectContentType);
                var externalEntityList = externalEntities;
                if (!externalEntities.Any())
                {
                    externalEntityList = new List<ExternalEntity>();
                    externalEntityList.Add(ExternalEntity.FromDto(externalEntityDto));
                }
                //save each object (person or organization) one by one
                foreach (var externalEntity in externalEntityList)
                {
                    //to close previous data reader
                    externalEntity.PropertyList = null;
                    _persistenceManager.CloseSession();
                    _persistenceManager.Save(externalEntity);
                    // The Id is read after Save so that a newly inserted entity has the key its
                    // properties are linked to.
                    string externalEntityId = externalEntity.Id;
                    _persistenceManager.CloseSession();
                    if (externalEntityDto.PropertyList != null && externalEntityDto.PropertyList.Count > 0)
                    {
                        //save property (email address) one by one
                        foreach (var externalPropertyDto in externalEntityDto.PropertyList)
                        {
                            // Properties whose last name segment is listed in PrivateFields are
                            // skipped, so private fields are never written. A value that was
                            // stored earlier stays as it is.
                            if (!IsExternalPropertyPrivateField(externalEntityDto.PrivateFields, externalPropertyDto.PropertyName))
                            {
                                SaveExternalPropertyData(externalEntityId, externalPropertyDto);
                            }
                        }
                    }
                }
            }
            _logger.Debug("SaveExternalEntityData complete.");
        }

        /// <summary>
        /// Checks whether the last segment of the path, upper-cased, appears between pipes in
        /// privateFields. For example "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.EMAILADDRESS" gives
        /// "EMAILADDRESS", which matches "|NAME|EMAILADDRESS|". The Contains check is
        /// case-sensitive, so privateFields must hold upper-case names with a pipe on both sides of
        /// each, including the first and last. Empty input means not private.
        /// </summary>
        private bool IsExternalPropertyPrivateField(string privateFields, string propertyNameFqdn)
        {
            var isExternalPropertyPrivateField = false;
            if (!string.IsNullOrEmpty(privateFields) && !string.IsNullOrEmpty(propertyNameFqdn))
            {
                var propertyName = propertyNameFqdn.Split('.').Last();
                isExternalPropertyPrivateField = privateFields.Contains("|" + propertyName.ToUpperInvariant() + "|");
            }
            return isExternalPropertyPrivateField;
        }

        /// <summary>
        /// Upserts one property of an entity. A null value deletes an existing row and creates
        /// nothing. A non-null value, including an empty string, updates the existing row or
        /// inserts a new one.
        /// </summary>
        private void SaveExternalPropertyData(string externalEntityId, ExternalPropertyDto externalPropertyDto)
        {
            if (externalPropertyDto != null && !string.IsNullOrEmpty(externalPropertyDto.PropertyName))
            {
                var externalPropertyQuery = _persistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.ExternalProperty e where e.ExternalEntityId=:ExternalEntityId and e.PropertyName=:PropertyName");
                externalPropertyQuery.SetTimeout(-1);
                externalPropertyQuery.SetParameter("ExternalEntityId", externalEntityId);
                externalPropertyQuery.SetParameter("PropertyName", externalPropertyDto.PropertyName);
                ExternalProperty externalProperty;
                var list = externalPropertyQuery.List<ExternalProperty>();
                if (list != null && list.Count > 0)
                {
                    externalProperty = list[0];
                    //if data is deleted in person or organization or email address is null or empty. Here we need to delete existins external property
                    if (externalPropertyDto.PropertyValue == null)
                    {
                        DeleteExternalPropertyData(externalProperty);
                    }
                }
                else
                {
                    externalProperty = ExternalProperty.FromDto(externalPropertyDto);
                }
                if (externalPropertyDto.PropertyValue != null)
                {
                    externalProperty.PropertyValue = externalPropertyDto.PropertyValue;
                    // Set on both paths so that a row built from the DTO is linked to the entity
                    // that was just saved.
                    externalProperty.ExternalEntityId = externalEntityId;
                    _persistenceManager.Save(externalProperty);
                }
                _logger.Debug("SaveExternalPropertyData complete.");
            }
        }

        private void DeleteExternalPropertyData(ExternalProperty externalProperty)
        {
            if (externalProperty != null)
            {
                _persistenceManager.Delete(externalProperty);
            }
        }

        /// <summary>
        /// Reads the "ExternalDataProperties" setting as XML and returns the PROPERTYFQDN attribute
        /// of each child under the EXTERNALENTITY node whose CONTENTTYPE matches. The whole XML is
        /// upper-cased first, so element names, attribute names and values all match in upper case,
        /// and every returned path is upper case. A missing setting or node gives an empty list,
        /// and duplicate entries are returned twice. Malformed XML throws to the caller.
        /// </summary>
        private List<string> GetConfiguredProperties(string contentType)
        {
            var propertyFullNameList = new List<string>();
            if (!string.IsNullOrEmpty(contentType))
            {
                var xmlString = _applicationSettings.GetApplicationSetting("ExternalDataProperties");
                if (!string.IsNullOrEmpty(xmlString))
                {
                    var xdoc = new XmlDocument();
                    xdoc.LoadXml(xmlString.ToUpperInvariant());
                    if (xdoc.SelectSingleNode("EXTERNALDATAPROPERTYLIST") != null && xdoc.SelectSingleNode("EXTERNALDATAPROPERTYLIST/EXTERNALENTITY") != null)
                    {
                        var personFieldNodes = xdoc.SelectSingleNode("EXTERNALDATAPROPERTYLIST/EXTERNALENTITY[@CONTENTTYPE='" + contentType.ToUpperInvariant() + "']");
                        if (personFieldNodes != null && personFieldNodes.ChildNodes.Count > 0)
                        {
                            foreach (XmlNode personFieldNode in personFieldNodes.ChildNodes)
                            {
                                if (personFieldNode.Attributes != null && personFieldNode.Attributes["PROPERTYFQDN"] != null)
                                {
                                    var propertyFullName = personFieldNode.Attributes["PROPERTYFQDN"].Value;
                                    if (!string.IsNullOrEmpty(propertyFullName))
                                    {
                                        // Older namespace prefixes are rewritten. For example
                                        // "DORNENO.KCS.DTOS.PERSONDTOS.PERSONDTO.EMAILADDRESS"
                                        // becomes
                                        // "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.EMAILADDRESS", the
                                        // form used by GetExternalEntityByEmail.
                                        propertyFullName = propertyFullName.Replace("DORNENO.KCS.DTOS.PERSONDTOS", "DORNENO.KCS.PERSONS.DTOS");
                                        propertyFullName = propertyFullName.Replace("DORNENO.KCS.DTOS.ORGANIZATIONDTOS", "DORNENO.KCS.ORGANIZATIONS.DTOS");
                                        propertyFullNameList.Add(propertyFullName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return propertyFullNameList;
        }

        /// <summary>
        /// Deletes the first matching entity, its loaded property rows first and then the entity
        /// itself. No match does nothing, and errors are logged, not thrown.
        /// </summary>
        public void DeleteExternalEntity(string objectId, string objectSource, string objectContentType)
        {
            try
            {
                var entity = GetExternalEntity(objectId, objectSource, objectContentType);
                if (entity != null)
                {
                    if (entity.PropertyList != null && entity.PropertyList.Any())
                    {
                        foreach (var propertyEntity in entity.PropertyList)
                        {
                            _persistenceManager.Delete(propertyEntity);
                        }
                    }
                    _persistenceManager.Delete(entity);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Convenience wrapper that creates a manager, merges one DTO and disposes the manager. A
        /// null DTO returns null without opening a manager.
        /// </summary>
        public static BaseDto MergeExternalData(BaseDto baseDto)
        {
            try
            {
                if (baseDto != null)
                {
                    using (var externalEntityDataManager = new ExternalEntityDataManager())
                    {
                        baseDto = externalEntityDataManager.Merge(baseDto);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return baseDto;
        }

        /// <summary>
        /// Merges every DTO in place with one shared manager and returns the same list. Merge logs
        /// its own errors, so one failing item does not stop the others. An error while creating or
        /// disposing the manager is logged and the list is still returned.
        /// </summary>
        public static List<BaseDto> MergeExternalData(List<BaseDto> baseDtoList)
        {
            try
            {
                if (baseDtoList != null && baseDtoList.Count > 0)
                {
                    using (var externalEntityDataManager = new ExternalEntityDataManager())
                    {
                        foreach (var baseDto in baseDtoList)
                        {
                            externalEntityDataManager.Merge(baseDto);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return baseDtoList;
        }

        /// <summary>
        /// Releases both resources created in the constructor. After this the instance must not be
        /// used.
        /// </summary>
        public void Dispose()
        {
            _persistenceManager?.Dispose();
            _applicationSettings?.Dispose();
        }
    }
}
