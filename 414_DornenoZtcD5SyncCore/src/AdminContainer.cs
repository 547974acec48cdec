/*
 * Creates a fixed set of admin containers, one per parent key, all under a single name, and
 * records each one in the MappingField root case attribute mapping so it is created only once.
 * Later callers use that mapping to attach an item to the container of a given parent key.
 * FixArchivedEntities hands the repair of archived workflow and checklist entries to the container
 * type.
 */
using System;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using System.Diagnostics;
using GaltaNiaAdminContainer = Dorneno.GaltaNias.OGaltaNiaAdminContainer;

namespace Dorneno.Ztc.D5SyncCore
{
    class AdminContainer
    {
        App m_App;
        /// <summary>
        /// Display name given to every container that CreateAdminContainers creates.
        /// </summary>
        private const string ZTZADMINCONTAINERNAME = "Zaaktypen.nl";
        internal AdminContainer(App oApp)
        {
            m_App = oApp;
        }

        /// <summary>
        /// Creates the admin containers into which imported data will be added
        /// </summary>
        internal void CreateAdminContainers()
        {
            // Each parent key is handled on its own, and errors are caught per call, so one
            // failure does not stop the remaining containers.
            CreateAdminContainer("_FLDPROFILES");
            CreateAdminContainer("_DOCPROFILES");
            CreateAdminContainer("_BOOKDATAITEMPROFILES");
            CreateAdminContainer("_USERPROFILES");
            CreateAdminContainer("TABLEMENU");
            CreateAdminContainer("DOCUMENTTEMPLATE");
            CreateAdminContainer("FOLDERWORKFLOWS");
            CreateAdminContainer("CHECKLISTS");
            CreateAdminContainer("ROLES");
            CreateAdminContainer("_FORMULAS");
            CreateAdminContainer("DOCUMENTWORKFLOWS");
        }

        /// <summary>
        /// Creates an admin container with the given parent key
        /// </summary>
        /// <param name="sParentKey"></param>
        private bool CreateAdminContainer(string sParentKey)
        {
            bool bContainerCreated = false;
            try
            {
                // The mapping check keeps containers from being recreated on later runs; the
                // mapping is written only when creation returns true.
                if (!MappingField.RootCaseAttributeExist(sParentKey))
                {
                    GaltaNiaAdminContainer oAdminContainer = new GaltaNiaAdminContainer() { Application = m_App };
                    bContainerCreated = oAdminContainer.NewAdminContainer(sParentKey, ZTZADMINCONTAINERNAME);
                    if (bContainerCreated)
                    {
                        MappingField.AddorUpdateRootCaseAttribute(sParentKey, oAdminContainer.ItemKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // Returns false when the container was already mapped, when creation failed, or when
            // an exception occurred.
            return bContainerCreated;
        }

        /// <summary>
        /// Recreates the normal relation of the item with the owner item
        /// </summary>
        /// <param name="sParentKey"></param>
        /// <param name="sD5Key"></param>
        /// <param name="sD5Table"></param>
        internal static void AddD5ItemToAdminContainer(string sParentKey, string sD5Key, string sD5Table, App oApp)
        {
            try
            {
                string sAdminContainerD5Key;
                // The item is added only when a mapping exists, its key is non-empty and the
                // container item still exists; otherwise nothing happens.
                if (MappingField.RootCaseAttributeExists(sParentKey, out sAdminContainerD5Key) &&
                    !string.IsNullOrEmpty(sAdminContainerD5Key) &&
                    oApp.Item.ItemExists(sAdminContainerD5Key))
                {
                    GaltaNiaAdminContainer oAdminContainer = new GaltaNiaAdminContainer(sAdminContainerD5Key, oApp);
                    oAdminContainer.AddNonItemToContainer(sD5Key, sD5Table);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// There is no catch here, so exceptions from either repair reach the caller.
        /// </summary>
        public static void FixArchivedEntities(App oApp)
        {
            GaltaNiaAdminContainer oAdminContainer = new GaltaNiaAdminContainer() { Application = oApp };
            oAdminContainer.FixArchivedWorkflowEntries();
            oAdminContainer.FixArchivedChecklistEntries();
        }
    }
}
