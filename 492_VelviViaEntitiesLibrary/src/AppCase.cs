/*
 * Wraps case entities so that every load, insert and update also keeps the case's linked case type
 * consistent. Both Retrieve overloads reload the entity and then fill its case type, either from a
 * sliding cache or from the first related CASETYPE link. Insert and Update first check that the
 * case type's book data still allows documents, and throw a business exception if it does not.
 * Update then relinks or unlinks case types against the mapped collection. When the case has just
 * become processed, Update also checks in the folder's main documents that the current user holds
 * checked out.
 */
namespace VelviVia.Entities.Library
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using VelviVia.Exceptions;
	using VelviVia.Mapping;
	using Dorneno.DornenoApp;
	using Dorneno.GaltaNia;

	public class AppCase:AppEntity
	{
		/// <summary>
		/// Typed view of the base Entity, filled lazily by CaseEntity; the Retrieve and Update
		/// overrides overwrite it with the result they return.
		/// </summary>
		private Case m_CaseEntity;
		
		public AppCase(App oApp) : base(oApp, null, false) { }

        public AppCase(App oApp, Entity oEntity) : base(oApp, oEntity, false) { }

		/// <summary>
		/// Casts Entity only while the field is null, so after the setter runs it returns the
		/// assigned object even if Entity differs.
		/// </summary>
		private Case CaseEntity
		{
			get
			{
				if (m_CaseEntity == null)
				{
					m_CaseEntity = (Case)this.Entity;
				}
				return m_CaseEntity;
			}
			set
			{
				m_CaseEntity = value;
			}
		}

		#region CaseType

		/// <summary>
		/// Resolves the case type only when it is missing or its unique ID trims to empty. The
		/// cache key joins collection, identifier and last-modified date, so a modified case gets a
		/// fresh key. On a miss the first related CASETYPE entity is used and cached with a
		/// ten-minute sliding expiry. Failures are traced and swallowed, so a load never fails
		/// here.
		/// </summary>
		private void InitializeCaseType()
		{
			try
			{
				CaseType oCaseType = CaseEntity.CaseType;

					if (oCaseType == null || (CaseEntity.CaseType != null && Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oCaseType.DornenoUniqueID).Length == 0))
					{
						string sCacheKey = string.Format("CCT|{0}|{1}|{2}", this.CaseEntity.CollectionIdentifier, this.CaseEntity.Identifier, this.CaseEntity.LastModifiedDate);

						CaseType oCacheCaseType = this.Application.Cache.ExpiringCache.Get(sCacheKey) as CaseType;

						if (oCacheCaseType != null)
						{
							CaseEntity.CaseType = oCacheCaseType;
						}
						else
						{         
							List<Entity> oLinkedEntities = new List<Entity>();
	 
							AddLinkedEntities(EntityRelationType.RELATED,oLinkedEntities,"CASETYPE");

							if (oLinkedEntities != null && oLinkedEntities.Count > 0)
							{
								foreach (Entity oEntity in oLinkedEntities)
								{
									this.CaseEntity.CaseType = (CaseType)oEntity;
									this.Application.Cache.ExpiringCache.Add(sCacheKey, oEntity, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(10), System.Web.Caching.CacheItemPriority.Normal, null);
									break;
								}
							}
						}
					}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Brings the stored links in line with CaseEntity.CaseType for the collection mapped to
		/// CASETYPE; with no mapping the case type is simply cleared. Exceptions are traced and
		/// rethrown, so Update fails with them.
		/// </summary>
		private void UpdateCaseType()
		{
			try
			{
                List<Entity> entities = new List<Entity>();

                AddLinkedEntities(EntityRelationType.RELATED, entities, "CASETYPE");

                bool blnUpdate = true;

			CaseType oCaseType = CaseEntity.CaseType;
                    string sMappedCollectionIdentifier = GetMappedCollectionIdentifierByPropertyName("CASETYPE");

                if (!string.IsNullOrEmpty(sMappedCollectionIdentifier))
                    {
                        bool blnDornenoCaseTypeUsed = false;

                        // The candidate is the entity's own case type or, when none is set, the
                        // single existing link; with two or more links and none set, this branch
                        // is skipped.
                        if (oCaseType != null || (oCaseType == null && entities != null && entities.Count == 1))
                        {
                        CaseType Casetype = oCaseType != null ? oCaseType : (CaseType)entities[0];
                        IGaltaNiaContainer oMetaDataContainer = GetMetaDataContainerFromCaseType(Casetype);

                            if (oMetaDataContainer != null && oMetaDataContainer.ItemKey.Length > 0)
                            {
                                blnDornenoCaseTypeUsed = true;

								// A container-backed type applies only inside the mapped
								// collection (case-insensitive); the item's data is reloaded when
								// MoveItem succeeds, then InitializeCaseType refreshes the
								// property.
								if (string.Compare(Casetype.CollectionIdentifier, sMappedCollectionIdentifier, true) == 0)
                                {
                                    if (MoveItem(oMetaDataContainer.ItemKey))
                            {
                                InitEntityDTOFromGaltaNia();
                            }

                                    InitializeCaseType();
                                }
                                else
                                {
                                    CaseEntity.CaseType = null;
                                }
                            }
                        }

                        // Otherwise each linked case type of the mapped collection without a
                        // metadata container is unlinked unless its unique ID equals the current
                        // one; such a match clears blnUpdate because the link already exists.
                        if (!blnDornenoCaseTypeUsed)
                        {
                            if (entities != null && entities.Count > 0)
                            {
                            IGaltaNiaContainer oMetaDataContainer = null;

                            foreach (CaseType oCaseTypeToRemove in entities)
                                {
                                oMetaDataContainer = GetMetaDataContainerFromCaseType(oCaseTypeToRemove);

								if (oCaseTypeToRemove != null && string.Compare(oCaseTypeToRemove.CollectionIdentifier, sMappedCollectionIdentifier, true) == 0 && oMetaDataContainer == null)
                                    {
									if (oCaseType == null || (oCaseType != null && string.Compare(oCaseTypeToRemove.DornenoUniqueID, oCaseType.DornenoUniqueID, true) != 0))
                                        {
									    AppEntity.GetAppEntityFromEntity(this.Application, oCaseTypeToRemove, this.ConnectSystem, null, false).UnLinkEntity(this.Entity);
                        }
                                    else
                                    {
                                        blnUpdate = false;
                                    }
                                }
                                
                            }
                            }

                        // Links the current case type only when no existing link matched; a type
                        // outside the mapped collection is dropped instead.
                        if (blnUpdate && oCaseType != null)
                            {
							if (string.Compare(oCaseType.CollectionIdentifier, sMappedCollectionIdentifier, true) == 0)
                                {
							AppEntity.GetAppEntityFromEntity(this.Application, oCaseType, this.ConnectSystem, null, false).LinkEntity(this.Entity);
                        }
						else
						{
							CaseEntity.CaseType = null;
						}
					}
				}
					}
					else
					{
						CaseEntity.CaseType = null;
					}
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e);
				throw;
			}
		}

        #endregion CaseType

        /// <summary>
        /// Business exceptions propagate; any other failure is traced and null is returned.
        /// </summary>
        public override Entity Insert()
        {
            Entity entity = null;
            try
            {
                if (ValidateCaseType())
                {
                    entity = base.Insert();
                }
                else
                {
                    throw new BussinessException(BussinessExceptionType.DocumentTypeNotValid, Application.User.Language);
                }
            }
            catch (BussinessException oBe)
            {
                throw oBe;
            }
            catch (Exception oEx)
            {
                System.Diagnostics.Trace.WriteLine(oEx);
            }
            return entity;
        }

        /// <summary>
        /// No case type passes; missing book data fails. A DATE2 that converts to DateTime.MinValue
        /// passes, and otherwise the check is inclusive, so a DATE2 of today passes and yesterday
        /// fails.
        /// </summary>
        private bool ValidateCaseType ()
        {
            if (CaseEntity.CaseType == null)
                return true;

            bool allowAddDocument = false;
            IGaltaNiaBookData oBookData = GetBookDataContainerFromCaseType(CaseEntity.CaseType);

            if(oBookData!=null)
            {
                DateTime date2 = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToDate(oBookData.ItemDataRow["DATE2"]);

                if (date2 == DateTime.MinValue)
                    allowAddDocument = true;
                else
                {
                    if (DateTime.Today <= date2)
                        allowAddDocument=true;
                }
            }

            return allowAddDocument;
        }

		public override Entity Update()
		{
			if (!ValidateCaseType())
			{
				throw new BussinessException(BussinessExceptionType.DocumentTypeNotValid, Application.User.Language);
			}

            // Read before base.Update so the later test fires only when this update moves the case
            // from unprocessed to processed.
            bool isCaseClosingAvailable = Item.IsProcessed;

            CaseEntity = (Case)base.Update();

            // Runs after the base update, and its exceptions stop Update before the check-in step.
            UpdateCaseType();

		    if (CaseEntity.IsProcessed && !isCaseClosingAvailable)
		    {
		        CheckInAllCaseDocumentsOfFolder();
		    }

		    return CaseEntity;
		}

		/// <summary>
		/// Checks in each main DOCUMENT of the folder that is checked out by the current user. A
		/// failure on one document is traced and the loop continues; other failures are traced and
		/// swallowed.
		/// </summary>
		private void CheckInAllCaseDocumentsOfFolder()
		{
		    try
		    {
		        string[] sDocList = Item.GetRelItemKeys("DOCUMENT", true,
		                                                Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.MainOnly);

		        if (sDocList != null)
		        {
		            foreach (string sDoc in sDocList)
		            {
		                var oIGaltaNiaDocument =
		                    Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDoc, Application, "DOCUMENT") as
		                    IGaltaNiaDocument;

		                if (oIGaltaNiaDocument != null)
		                {
                            var oCheckInOutStatus = oIGaltaNiaDocument.MayCheckInOutItem();

		                    if (oCheckInOutStatus == App.CheckInOutStatus.AlreadyCheckedOutByCurrentUser ||
                                oCheckInOutStatus ==App.CheckInOutStatus.AlreadyCheckedOut_Mine)
		                    {
		                        try
		                        {
		                            oIGaltaNiaDocument.UpdateCheckInOutStatus(false);
		                        }
		                        catch (Exception oDocEx)
		                        {
		                            System.Diagnostics.Trace.WriteLine(oDocEx);
		                        }
		                    }
		                }
		            }
		        }
		    }
		    catch (Exception oe)
		    {
		        System.Diagnostics.Trace.WriteLine(oe);
		    }
		}

		public override Entity Retrieve(bool bAllowDeleted)
		{
			try
			{
				// If the base call throws, the error is traced and the current CaseEntity value is
				// returned unchanged.
				CaseEntity = (Case)base.Retrieve(bAllowDeleted);

				if (CaseEntity != null)
				{
					InitializeCaseType();
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e);
			}
			return CaseEntity;
		}

        /// <summary>
        /// Unlike the other overload, errors here propagate to the caller.
        /// </summary>
        public override Entity Retrieve(DataRow drItemDataRow)
        {
            CaseEntity = (Case)base.Retrieve(drItemDataRow);
            if (CaseEntity != null)
            {
                InitializeCaseType();
            }
            return CaseEntity;
        }
	}
}
