/*
 * Inserts default master privileges, declared by a class in the privilege entity assembly found
 * under an import location, when the database has no privilege with the same key. Import gets a
 * persistence manager, ResetList builds the key set and assembly list, FillExistingDbRecordList
 * loads the keys of all stored privileges, and SaveMasterPrivileges instantiates each assembly's
 * privilege class and saves the missing privileges. Stored privileges are never updated or
 * deleted. Dispose releases the persistence manager.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using NHibernate;
using Dorneno.Kcs.Privileges.Entities;

namespace Dorneno.Kcs.Configuration.Manager
{
    public sealed class ImportDefaultMasterPrivileges : IDisposable
    {
        #region Variables

        /// <summary>
        /// Exact file name handed to SchemaHelper.GetAssemblyList with the import location.
        /// </summary>
        private const string ALL_PRIVILEGE_LIST = "Dorneno.Kcs.Privileges.Entities.dll";
        private IPersistenceManager persistenceManager;

        /// <summary>
        /// Used as a set of keys; the bool values are always true and never read.
        /// </summary>
        private Dictionary<string, bool> existingDbRecordList;
        private List<Assembly> handlerAssemblyList;
        private string importLocation;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor with default attributes.
        /// </summary>
        public ImportDefaultMasterPrivileges()
        {

        }

        /// <summary>
        /// Constructor with default attributes and database attributes.
        /// </summary>
        public ImportDefaultMasterPrivileges(IPersistenceManager persistenceManager)
        {
            // A manager passed here is disposed by this object's Dispose as well.
            this.persistenceManager = persistenceManager;
        }

        #endregion

        #region Methods

        /// <summary>
        /// To import all default master privileges.
        /// </summary>
        public bool Import(string location)
        {
            // Returns true or throws a BusinessException.
            var isSuccess = false;
            if (InitPersistenceManager())
            {
                this.importLocation = location;
                // ResetList must run before FillExistingDbRecordList, which adds to the dictionary
                // ResetList creates.
                ResetList();
                FillExistingDbRecordList();
                SaveMasterPrivileges();

                isSuccess = true;
            }
            else
            {
                throw new BusinessException("BE15002");
            }

            return isSuccess;
        }

        private bool InitPersistenceManager()
        {
            var isSuccess = false;

            try
            {
                if (this.persistenceManager == null)
                {
                    var factoryManager = new PersistenceManager();
                    this.persistenceManager = factoryManager.NativePersistenceManager();
                    
                }
                isSuccess = (this.persistenceManager != null);
            }
            catch (Exception ex)
            {
                var be = ex as BusinessException;
                if (be == null)
                {
                    be = new BusinessException("BE15002", ex);
                }
                throw be;
            }

            return isSuccess;
        }

        private void FillExistingDbRecordList()
        {
            try
            {
                var query = this.persistenceManager.Session.CreateQuery("select p from Dorneno.Kcs.Privileges.Entities.Privilege p");
                query.SetTimeout(-1);

                var existingDbRecordList = query.List<Privilege>();
                if (existingDbRecordList != null)
                {
                    foreach (var existingDbRecord in existingDbRecordList)
                    {
                        var key = GenerateKey(existingDbRecord);
                        // Privileges sharing a key count once; a declared privilege with that key
                        // is then skipped.
                        if (!string.IsNullOrEmpty(key) && !this.existingDbRecordList.ContainsKey(key))
                        {
                            this.existingDbRecordList.Add(key, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var be = ex as BusinessException;
                if (be == null)
                {
                    be = new BusinessException("BE15041", ex);
                }
                throw be;
            }
        }

        private void ResetList()
        {
            this.existingDbRecordList = new Dictionary<string, bool>();
            this.handlerAssemblyList = SchemaHelper.GetAssemblyList(this.importLocation, ImportDefaultMasterPrivileges.ALL_PRIVILEGE_LIST);
        }

        /// <summary>
        /// No catch here: SaveMasterPrivilege already wraps its errors, and the first failing
        /// assembly stops the import.
        /// </summary>
        private void SaveMasterPrivileges()
        {
            if (this.handlerAssemblyList != null)
            {
                foreach (var handlerAssembly in this.handlerAssemblyList)
                {
                    SaveMasterPrivilege(handlerAssembly);
                }
            }
        }

        /// <summary>
        /// Returns null for an empty fqdn or when no entity matches. The privilege is then saved
        /// with no entity. Query errors are thrown to the caller.
        /// </summary>
        private Entity GetEntityByFqdn(string fqdn)
        {
            Entity entity = null;
            try
            {
                if (!string.IsNullOrEmpty(fqdn))
                {
                    var query = this.persistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.Entity e where e.FullyQualifiedName=:FullyQualifiedName");
                    query.SetParameter("FullyQualifiedName", fqdn);
                    query.SetTimeout(-1);

                    var entityList = query.List<Entity>();
                    if (entityList != null && entityList.Count > 0)
                    {
                        entity = entityList[0];
                    }
                }
            }
            catch { throw; }
            return entity;
        }

        /// <summary>
        /// Returns at most one type, the first one SchemaHelper accepts as a master privileges
        /// class, and an empty list if the assembly's types cannot be loaded.
        /// </summary>
        private static List<Type> GetMasterPrivilegesTypeObject(Assembly assembly)
        {
            var masterPrivilegesTypeList = new List<Type>();

            try
            {
                var assemblyTypes = assembly.GetTypes();
                foreach (var assemblyType in assemblyTypes)
                {
                    if (SchemaHelper.IsValidClassType(assemblyType, ClassType.MasterPrivileges))
                    {
                        masterPrivilegesTypeList.Add(assemblyType);
                        break;
                    }
                }
            }
            catch { }

            return masterPrivilegesTypeList;
        }

        /// <summary>
        /// Example: PrivilegeType P, OperationType O and entity name a.b give P_O_A.B; without an
        /// entity name the key is P_O.
        /// </summary>
        private static string GenerateKey(Privilege privilege)
        {
            var key = string.Empty;
            if (privilege != null)
            {
                if (privilege.Entity != null && !string.IsNullOrEmpty(privilege.Entity.FullyQualifiedName))
                {
                    key = privilege.PrivilegeType.ToString().ToUpper(CultureInfo.InvariantCulture) + "_" +
                                    privilege.OperationType.ToString().ToUpper(CultureInfo.InvariantCulture) + "_" +
                                    privilege.Entity.FullyQualifiedName.ToUpper(CultureInfo.InvariantCulture);
                }
                else
                {
                    key = privilege.PrivilegeType.ToString().ToUpper(CultureInfo.InvariantCulture) + "_" +
                                    privilege.OperationType.ToString().ToUpper(CultureInfo.InvariantCulture);
                }
            }

            return key;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the manager whether it was supplied or created, so a caller must not reuse a
        /// supplied manager afterwards.
        /// </summary>
        public void Dispose()
        {
            if (this.persistenceManager != null)
            {
                this.persistenceManager.Dispose();
            }

            GC.SuppressFinalize(this);
        }

        #endregion

        #region Save Methods

        private bool SaveMasterPrivilege(Assembly assembly)
        {
            var isSuccess = false;

            try
            {
                var masterPrivilegeTypeList = GetMasterPrivilegesTypeObject(assembly);
                if (masterPrivilegeTypeList != null)
                {
                    foreach (var masterPrivilegeType in masterPrivilegeTypeList)
                    {
                        var defaultMasterPrivileges = (IDefaultMasterPrivileges)Activator.CreateInstance(masterPrivilegeType);
                        var privilegeTypeDtoList = defaultMasterPrivileges.GetPrivilegeList();
                        if (privilegeTypeDtoList != null)
                        {
                            foreach (var privilegeDto in privilegeTypeDtoList)
                            {
                                var privilege = Privilege.FromDto(privilegeDto);

                                // The key uses the entity set by Privilege.FromDto; the entity is
                                // replaced by the database lookup only after the key check.
                                var key = GenerateKey(privilege);
                                if (!string.IsNullOrEmpty(key) && !this.existingDbRecordList.ContainsKey(key))
                                {
                                    privilege.Entity = GetEntityByFqdn(privilegeDto.Entity == null ? null : privilegeDto.Entity.FullyQualifiedName);

                                    persistenceManager.Save(privilege);
                                    // Recording the key stops a duplicate declaration in this run
                                    // from being saved twice.
                                    this.existingDbRecordList.Add(key, true);
                                }
                            }
                        }
                    }
                }

                isSuccess = true;
            }
            catch (Exception ex)
            {
                var be = ex as BusinessException;
                if (be == null)
                {
                    be = new BusinessException("BE15042", ex);
                }
                throw be;
            }

            return isSuccess;
        }

        #endregion
    }
}
