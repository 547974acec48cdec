/*
 * Adds a privilege set item for every stored privilege that a fixed privilege set does not yet
 * reference. Import gets a persistence manager, then loads the set by its identifier and, if the
 * set exists, queries all privileges and saves an allowing item without validity bounds for each
 * one the set lacks. Existing items are left unchanged. Dispose releases the persistence manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    public sealed class ImportDefaultPrivilegeSets : IDisposable
    {

        #region Member Variables

        private IPersistenceManager persistenceManager;
        /// <summary>
        /// Identifier of the only privilege set this class fills; if no set has it, Import changes
        /// nothing and still returns true.
        /// </summary>
        private const string FULL_PRIVILEGE_SET_ID= "7b58cbb2836d5g02bce85641cd75d11b";

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor with default attributes.
        /// </summary>
        public ImportDefaultPrivilegeSets()
        {

        }

        /// <summary>
        /// Constructor with default attributes and database attributes.
        /// </summary>
        public ImportDefaultPrivilegeSets(IPersistenceManager persistenceManagerValue)
        {
            this.persistenceManager = persistenceManagerValue;
        }

        #endregion

        #region Methods

        /// <summary>
        /// To import master privilege sets.
        /// </summary>
        public bool Import()
        {
            // Returns true or throws a BusinessException.
            var isSuccess = false;
            if (InitPersistenceManager())
            {
                ImportPrivilegeSets();

                isSuccess = true;
            }
            else
            {
                throw new BusinessException("BE15053");
            }

            return isSuccess;
        }

        private void ImportPrivilegeSets()
        {
            // After InitPersistenceManager succeeds the manager is not null.
            if (this.persistenceManager != null)
            {
                ImportFullPrivilegeSet();
            }
        }

        private void ImportFullPrivilegeSet()
        {
            try
            {
                var query = this.persistenceManager.Session.CreateQuery("select p from Dorneno.Kcs.Privileges.Entities.PrivilegeSet p where p.Id=:PrivilegeSetId");
                query.SetTimeout(-1);
                query.SetParameter("PrivilegeSetId", FULL_PRIVILEGE_SET_ID);

                var privilegeSetList = query.List<PrivilegeSet>();
                // When the set is missing nothing is imported; with several rows only the first is
                // used.
                if (privilegeSetList != null && privilegeSetList.Count > 0)
                {
                    var fullPrivilegeSet = privilegeSetList[0];
                    ImportFullPrivilegeSetItems(fullPrivilegeSet);
                }
            }
            catch (Exception ex)
            {
                var be = ex as BusinessException;
                if (be == null)
                {
                    be = new BusinessException("BE15053", ex);
                }
                throw be;
            }

        }

        /// <summary>
        /// Errors here reach the caller's catch and are wrapped there with code BE15053.
        /// </summary>
        private void ImportFullPrivilegeSetItems(PrivilegeSet privilegeSet)
        {
            var query = this.persistenceManager.Session.CreateQuery("select p from Dorneno.Kcs.Privileges.Entities.Privilege p");
            query.SetTimeout(-1);

            var privilegeList = query.List<Privilege>();
            if (privilegeList != null && privilegeList.Count > 0)
            {
                foreach (var item in privilegeList)
                {
                    IEnumerable<PrivilegeSetItem> existingPrivilegeSet = null;
                    if (privilegeSet.PrivilegeSetItemList != null && privilegeSet.PrivilegeSetItemList.Count > 0)
                    {
                        // An item matches by privilege Id; items with no privilege never match.
                        existingPrivilegeSet = privilegeSet.PrivilegeSetItemList.Where(p => p.Privilege != null && p.Privilege.Id == item.Id);
                    }

                    // Only privileges with no item in the set get one, so running the import again
                    // adds nothing new for them.
                    if (existingPrivilegeSet == null || existingPrivilegeSet.Count() == 0)
                    {
                        //Add new privilege
                        var privilegeSetItem = new PrivilegeSetItem();
                        privilegeSetItem.Privilege = item;
                        privilegeSetItem.Entity = item.Entity;
                        privilegeSetItem.PrivilegeSetId = privilegeSet.Id;
                        // New items allow the privilege with no start or end date.
                        privilegeSetItem.Allow = true;
                        privilegeSetItem.ValidFrom = null;
                        privilegeSetItem.ValidTo = null;

                        persistenceManager.Save(privilegeSetItem);
                    }
                }
            }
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
                    be = new BusinessException("BE15053", ex);
                }
                throw be;
            }

            return isSuccess;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the manager whether it was supplied or created.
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

    }
}
