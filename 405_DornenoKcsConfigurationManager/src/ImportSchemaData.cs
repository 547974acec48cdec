/*
 * Sets up the schema's default primary entities in the database and removes the custom entity
 * together with the privilege rows that point to it. Import runs four steps in a fixed order:
 * ResetList builds fresh working lists, FillExistingDbRecordList loads every stored Entity keyed
 * by fully qualified name, DeleteCustomEntity uses that map to find and delete the custom entity,
 * and SaveEntityList inserts each listed primary entity the map does not already hold. The two
 * lists are instance state shared by these steps, so ResetList must run before the others.
 * Failures are rethrown as BusinessException, with non-business errors wrapped under a
 * step-specific code.
 */
using System;
using Dorneno.Kcs.Core.Exceptions;
using System.Collections.Generic;
using NHibernate;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// This class is responsible for import data on the schema, such as the primary entities
    /// </summary>
    internal class ImportSchemaData
    {
        #region Attribute

        /// <summary>
        /// The container for all records in the home configuration database
        /// </summary>
        private IPersistenceManager persistenceManager;

        /// <summary>
        /// This attribute contains the list of entitis which already exists in the DB
        /// </summary>
        private Dictionary<string, Entity> existingDbRecordList;
        
        /// <summary>
        /// List of entities user wants to mark as primary
        /// </summary>
        private List<string> primaryEntity;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ImportSchema
        /// </summary>
        internal ImportSchemaData(IPersistenceManager persistenceManager)
        {
            // Kept as given; Import checks it for null rather than the constructor.
            this.persistenceManager = persistenceManager;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Imports the schema data, such as the primary entities
        /// </summary>
        /// <returns>True if the import succeeds</returns>
        internal bool Import()
        {
            // Without a persistence manager nothing is queried or written and BE15002 is thrown
            // instead.
            if (this.persistenceManager != null)
            {
                // Must come first: it creates the dictionary that the next step adds to, and the
                // list that SaveEntityList walks.
                ResetList();
                //Fill the existing records, so that existing record will update rather than insert
                FillExistingDbRecordList();
      
                //Delete CustomEntity information such as PrivilegeSetItem, UserGroupPrivilege, UserPrivilege
                DeleteCustomEntity();
                
                //Finnaly save the list
                SaveEntityList();
            }
            else
            {
                // Import has no false path; it either returns true or throws.
                throw new BusinessException("BE15002");
            }

            // Reached only after all three steps finished, since each of them throws on failure.
            return true;
        }

        #endregion
        #region Private methods

        /// <summary>
        /// This method will fill all existing records from the Database to an attribute
        /// </summary>
        private void FillExistingDbRecordList()
        {
            try
            {
                // Loads every Entity row at once; the whole table is held in memory for the rest
                // of the run.
                IQuery query = this.persistenceManager.Session.CreateQuery("select n from Dorneno.Kcs.Core.Entities.Entity n");
                query.SetTimeout(-1);
                IList<Entity> result = query.List<Entity>();

                if (result != null && result.Count > 0)
                {
                    foreach (Entity table in result)
                    {
                        // Keys use the dictionary's default comparer, so matching by fully
                        // qualified name is case-sensitive; on duplicate names only the first row
                        // read is kept. A null name would make the dictionary throw, which
                        // surfaces as BE15011.
                        if (!this.existingDbRecordList.ContainsKey(table.FullyQualifiedName))
                        {
                            this.existingDbRecordList.Add(table.FullyQualifiedName, table);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BusinessException businessException = ex as BusinessException;

                // Business exceptions from the query pass through unchanged; any other error is
                // wrapped so callers only see BusinessException.
                if (businessException == null)
                {
                    businessException = new BusinessException("BE15011", ex);
                }

                throw businessException;
            }
        }

        /// <summary>
        /// This method will reset the attributes every time called
        /// </summary>
        private void ResetList()
        {
            // A new dictionary and list on every call mean a second Import on the same instance
            // does not reuse records loaded by the first.
            this.existingDbRecordList = new Dictionary<string, Entity>();
            this.primaryEntity = new List<string>();
            // These strings are compared against stored FullyQualifiedName values exactly, so each
            // must match the stored name character for character, including case.
            this.primaryEntity.Add("Dorneno.Kcs.Tasks.Entities.Task");
            this.primaryEntity.Add("Dorneno.Kcs.CaseTypes.Entities.CaseType");
            this.primaryEntity.Add("Dorneno.Kcs.Notes.Entities.NoteEntity");
            this.primaryEntity.Add("Dorneno.Kcs.Cases.Entities.CaseEntity");
            this.primaryEntity.Add("Dorneno.Kcs.News.Entities.Item");
            this.primaryEntity.Add("Dorneno.Kcs.Sessions.Entities.Session");
            this.primaryEntity.Add("Dorneno.Kcs.ContactHistory.Entities.ContactMoment");
            this.primaryEntity.Add("Dorneno.Kcs.Organizations.Entities.Organization");
            this.primaryEntity.Add("Dorneno.Kcs.Email.Entities.Email");
            this.primaryEntity.Add("Dorneno.Kcs.Employees.Entities.Employee");
            this.primaryEntity.Add("Dorneno.Kcs.Persons.Entities.Person");
            this.primaryEntity.Add("Dorneno.Kcs.Products.Entities.Product");
            this.primaryEntity.Add("Dorneno.Kcs.Faqs.Entities.QuestionAnswer");
            this.primaryEntity.Add("Dorneno.Kcs.Locations.Entities.AddressableObjectMark");
            this.primaryEntity.Add("Dorneno.Kcs.Documents.Entities.Document");
            this.primaryEntity.Add("Dorneno.Kcs.Files.Entities.FileEntity");
            this.primaryEntity.Add("Dorneno.Kcs.Themes.Entities.Theme");
            this.primaryEntity.Add("Dorneno.Kcs.Links.Entities.Link");
            this.primaryEntity.Add("Dorneno.Kcs.SocialMedia.Entities.SocialMedia");
            this.primaryEntity.Add("Dorneno.Kcs.Tickets.Entities.Ticket");
            this.primaryEntity.Add("Dorneno.Kcs.Issues.Entities.Issue");
            this.primaryEntity.Add("Dorneno.Kcs.Chat.Entities.Chat");
            this.primaryEntity.Add("Dorneno.Kcs.Domains.Entities.Domain");

			//system entity should be primary 
            this.primaryEntity.Add("Dorneno.Kcs.Entities.SystemEntities.System");


        }

        /// <summary>
        /// This method will save and update the entities present in the db
        /// </summary>
        /// <returns>True, if save success</returns>
        private bool SaveEntityList()
        {
            bool isSaved = false;
            try
            {
                // Only names missing from the map are inserted; an existing row with the same name
                // is left as it is, and its IsPrimaryEntity value is not changed.
                foreach (string item in this.primaryEntity)
                {
                    if (!this.existingDbRecordList.ContainsKey(item))
                    {
                        // A new row carries just the name and the primary flag; anything else is
                        // left to the Entity defaults.
                        Entity entity = new Entity();
                        entity.FullyQualifiedName = item;
                        entity.IsPrimaryEntity = true;
                        this.persistenceManager.Save(entity);
                    }
                }

                // Set only after every save returned, so the method returns true or throws, and
                // Import ignores the value.
                isSaved = true;
            }
            catch(Exception ex)
            {
                BusinessException businessException = ex as BusinessException;

                if (businessException == null)
                {
                    businessException = new BusinessException("BE15013", ex);
                }

                throw businessException;
            }

            return isSaved;
        }

        /// <summary>
        /// This method will delete the CustomEntity that links to "Dorneno.Kcs.Core.Entities.CustomEntity"
        /// </summary>
        private void DeleteCustomEntity()
        {
            // Looked up in the map from FillExistingDbRecordList, so the custom entity is found
            // only if a stored row has exactly this name.
            string customEntityKey = "Dorneno.Kcs.Core.Entities.CustomEntity";
            try
            {
                // If no such row exists the method does nothing, which makes repeated runs
                // harmless once the entity is gone.
                if (this.existingDbRecordList.ContainsKey(customEntityKey))
                {
                    Entity customEntity = this.existingDbRecordList[customEntityKey];
                    if (customEntity != null)
                    {
                        // The three privilege tables are cleared for this EntityId first, and the
                        // Entity row itself is deleted last, after nothing in those tables still
                        // refers to it.
                        IQuery query = this.persistenceManager.Session.CreateQuery("delete from Dorneno.Kcs.Privileges.Entities.PrivilegeSetItem e where e.Entity.EntityId = :entityId");
                        query.SetParameter<string>("entityId", customEntity.EntityId);
                        query.SetTimeout(-1);
                        query.ExecuteUpdate();

                        query = this.persistenceManager.Session.CreateQuery("delete from Dorneno.Kcs.Privileges.Entities.UserGroupPrivilege e where e.Entity.EntityId = :entityId");
                        query.SetParameter<string>("entityId", customEntity.EntityId);
                        query.SetTimeout(-1);
                        query.ExecuteUpdate();

                        query = this.persistenceManager.Session.CreateQuery("delete from Dorneno.Kcs.Privileges.Entities.UserPrivilege e where e.Entity.EntityId = :entityId");
                        query.SetParameter<string>("entityId", customEntity.EntityId);
                        query.SetTimeout(-1);
                        query.ExecuteUpdate();

                        // The deleted entity stays in existingDbRecordList; that has no effect on
                        // SaveEntityList because this name is not in the primary list.
                        query = this.persistenceManager.Session.CreateQuery("delete from Dorneno.Kcs.Core.Entities.Entity e where e.EntityId = :entityId");
                        query.SetParameter<string>("entityId", customEntity.EntityId);
                        query.SetTimeout(-1);
                        query.ExecuteUpdate();


                    }
                }
            }
            catch (Exception ex)
            {
                // Shares the code BE15013 with SaveEntityList, so the code alone does not tell
                // which of the two steps failed.
                BusinessException businessException = ex as BusinessException;

                if (businessException == null)
                {
                    businessException = new BusinessException("BE15013", ex);
                }

                throw businessException;
            }
        }
        #endregion
    }
}
