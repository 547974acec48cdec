using VelviVia.Entities;
using VelviVia.Filters;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using Dorneno.Integrations.VelviVia;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;

namespace Dorneno.Integrations.ConnectAdapter.CoreAdapters
{
	/// <summary>
	/// Adapter containing all functions needed for handling Connect Cases.
	/// </summary>
	public class CaseAdapter
	{
		#region Declaration

		/// <summary>
		/// Logger
		/// </summary>
		private readonly ILog logger = LogManager.GetLogger(typeof(CaseAdapter));

		/// <summary>
		/// Connect entity service object
		/// </summary>
		private readonly IConnectEntityService connectEntityService;

		/// <summary>
		/// Configuration provider service object
		/// </summary>
		private readonly IConnectConfigurationProvider configurationProvider;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CaseAdapter" /> class.
		/// </summary>
		public CaseAdapter()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CaseAdapter" /> class with passed in parameters.
		/// </summary>
		/// <param name="entityService">Connect entity service</param>
		/// <param name="configurationProvider">Connect configuration provider</param>
		public CaseAdapter(IConnectEntityService entityService, IConnectConfigurationProvider configurationProvider)
		{
			this.connectEntityService = entityService;
			this.configurationProvider = configurationProvider;
		}

		#endregion

		#region Create Functions

		/// <summary>
		/// Inserts the specified Case.
		/// </summary>
		/// <param name="dcCase">Connect Case</param>
		/// <returns>Connect Case</returns>
		public Case Insert(Case dcCase)
		{
			this.logger.Debug("Insert(Case): Starts");
			try
			{
				dcCase = (Case)this.connectEntityService.Insert(dcCase);
				// A null result or one without an DornenoUniqueID counts as a failed insert; that
				// throw lands in the catch below, so every failure, including service exceptions,
				// surfaces as the same BE130101 and the original exception is only logged.
				if (dcCase != null && !string.IsNullOrWhiteSpace(dcCase.DornenoUniqueID))
				{
					this.logger.DebugFormat("Identifier is {0}", dcCase.Identifier);
					this.logger.DebugFormat("Dorneno UniqueId is {0}", dcCase.DornenoUniqueID);
					this.logger.DebugFormat("Case Number is {0}", dcCase.CaseNumber);
					this.logger.Debug("Insert(Case): Ends");
					return dcCase;
				}
				else
				{
					throw new ConnectBusinessException("BE130101");
				}
			}
			catch (Exception e)
			{
				// The service exception is logged here because the business exception thrown next
				// does not carry it as an inner exception.
				this.logger.Error(e, e);
				throw new ConnectBusinessException("BE130101");
			}
		}

		#endregion

		#region Update

		/// <summary>
		/// Update the specified Case in DC Cosmos.
		/// </summary>
		/// <param name="dcCase">Connect Case</param>
		/// <returns>Connect Case</returns>
		public Case Update(Case dcCase)
		{
			this.logger.Debug("Update(Case): Starts");
			try
			{
				this.logger.DebugFormat("CollectionIdentifier {0}", dcCase.CollectionIdentifier);
				this.logger.DebugFormat("Identifier {0}", dcCase.Identifier);
				// The reference is replaced with whatever the service returns; if the service
				// returns null, the next line throws, and the catch reports the failure with
				// the identifier of the case that was passed in.
				var updatedCase = (Case)this.connectEntityService.Update(dcCase);
				this.logger.DebugFormat("Case Number {0}", updatedCase.CaseNumber);
				dcCase = updatedCase;
			}
			catch (Exception e)
			{
				this.logger.Error(e, e);
				// BE130106 is the same code the find methods use, so callers cannot tell a failed
				// update from a failed lookup by code alone.
				throw new ConnectBusinessException("BE130106", dcCase.Identifier);
			}

			this.logger.Debug("Update(Case): Ends");
			return dcCase;
		}

		#endregion

		#region Link Functions	

		/// <summary>
		/// Link the Case with CaseType.
		/// </summary>
		/// <param name="dcCase">Connect Case</param>
		/// <param name="caseType">Connect CaseType</param>
		public void Link(Case dcCase, CaseType caseType)
		{
			this.logger.Debug("Link(Case,CaseType): Starts");
			try
			{
				// The existence check keeps the link idempotent: calling Link twice for the same
				// case type does not ask the service to create a duplicate link.
				if (!this.IsLinked(dcCase, caseType))
				{
					this.logger.Debug("Linking casetype");
					this.logger.DebugFormat("Case identifier {0} and CaseType identifier {1}", dcCase.Identifier, caseType.Identifier);
					// The case type is passed as the base entity and the case as the entity to
					// link, the reverse of the case-to-case overload below.
					this.connectEntityService.LinkEntity(caseType, dcCase);
				}
			}
			catch (Exception e)
			{
				this.logger.Error(e, e);
				throw new ConnectBusinessException("BE130102");
			}

			this.logger.Debug("Link(Case,CaseType): Ends");
		}

		/// <summary>
		/// Link the Main Case with Sub Case.
		/// </summary>
		/// <param name="mainCase">Main Case</param>
		/// <param name="subCase">Sub Case</param>
		/// <param name="relType">Relation Type</param>
		public void Link(Case mainCase, Case subCase, EntityRelationType relType = EntityRelationType.SubFolder)
		{
			this.logger.Debug("Link(Case, Case): Start");
			try
			{
				// IsLinked also counts an Equivalent link as linked, so a pair that is already
				// related as Equivalent is never linked again as a sub or main folder.
				if (!this.IsLinked(mainCase, subCase, relType))
				{
					this.logger.DebugFormat(
						"Linking Case:'{0}' to Case:'{1}' as '{2}'"
						, mainCase.Identifier
						, subCase.Identifier
						, relType);

					this.connectEntityService.LinkEntityWithRelationType(
						oEntity1: mainCase
						, oEntity2: subCase
						, enumEntityRelType: relType);
				}
			}
			catch (Exception ex)
			{
				this.logger.Error(ex, ex);
				throw new ConnectBusinessException("BE130105");
			}

			this.logger.Debug("Link(Case, Case): End");
		}

		#endregion

		#region Unlink functions

		/// <summary>
		/// Unlink Cases
		/// </summary>
		/// <param name="case1">Case to unlink</param>
		/// <param name="case2">Case to unlink with</param>
		/// <param name="relType">Relationship type</param>
		public void UnlinkCase(Case case1, Case case2, EntityRelationType relType)
		{
			this.logger.Debug("Unlink(Case, Case): Start");
			try
			{
				// Because IsLinked falls back to Equivalent, this can be true even when no link of
				// relType exists; the unlink call is then made with relType for a link that was
				// only found as Equivalent.
				if (this.IsLinked(case1, case2, relType))
				{
					this.logger.DebugFormat(
						"Unlinking Case1:'{0}' with Case2:'{1}' RelType:'{2}'",
						case1.Identifier,
						case2.Identifier,
						relType);

					this.connectEntityService.UnlinkEntityWithRelationType(
						case1,
						case2,
						relType);
				}
			}
			catch (Exception ex)
			{
				this.logger.Error(ex, ex);
				throw new ConnectBusinessException("BE130112", case1.Identifier, case2.Identifier);
			}
			this.logger.Debug("Unlink(Case, Case): Ends");
		}

		/// <summary>
		/// Unlinking unrelated Entities from Connect Cases
		/// </summary>
		/// <param name="caseObj">Unrelated Connect Case</param>
		/// <param name="unlinkEntities">Connect Case Entities</param>
		public void UnlinkEntities(Case caseObj, Entity[] unlinkEntities)
		{
			this.logger.Debug("UnlinkEntities : Start");
			try
			{
				// No existence check is made here, unlike UnlinkCase; what happens for entities
				// that are not linked is up to the service.
				this.connectEntityService.UnlinkEntities(caseObj, unlinkEntities);
			}
			catch (Exception ex)
			{
				this.logger.Error(ex, ex);
				throw new ConnectBusinessException("BE130113", caseObj.Identifier);
			}

			this.logger.Debug("UnlinkEntities : Ends");
		}
		#endregion

		#region Find Functions

		/// <summary>
		/// Finds the subcases of a main case.
		/// </summary>
		/// <param name="mainCase">Connect main case</param>
		/// <returns>List of Subcases</returns>
		public List<Case> FindSubcases(Case mainCase)
		{
			this.logger.Debug("FindSubcases: Start");
			var subCases = new List<Case>();
			try
			{
				// The empty list assigned above is always replaced; on failure the method throws
				// rather than returning it.
				subCases = this.GetLinkedCasesByCase(mainCase, EntityRelationType.SubFolder);
			}
			catch (Exception e)
			{
				this.logger.Error(e, e);
				throw new ConnectBusinessException("BE130106", mainCase.Identifier);
			}

			this.logger.Debug("FindSubcases: End");
			return subCases;
		}

		/// <summary>
		/// Finds the maincase of a subcase.
		/// </summary>
		/// <param name="subCase">Connect sub Case</param>
		/// <returns>Connect Case</returns>
		public Case FindMaincase(Case subCase)
		{
			this.logger.Debug("FindMaincase: Start");
			Case mainCase = null;
			try
			{
				var mainCases = this.GetLinkedCasesByCase(subCase, EntityRelationType.MainFolder);
				if (mainCases != null && mainCases.Any())
				{
					this.logger.DebugFormat("MainCase found with Identifier {0} and ExternalId {1}", mainCases[0].Identifier, mainCases[0].ExternalId);
					// Only the first main case is used; if the service reports several, the rest
					// are ignored.
					mainCase = mainCases[0];
				}
				else
				{
					this.logger.Debug("No linked main case found.");
				}
			}
			catch (Exception e)
			{
				this.logger.Error(e, e);
				throw new ConnectBusinessException("BE130106", subCase.Identifier);
			}

			this.logger.Debug("FindMaincase: End");
			// Null means no main case is linked; service failures throw BE130106 instead.
			return mainCase;
		}

		/// <summary>
		/// Finds the Related cases of a case.
		/// </summary>
		/// <param name="mainCase">Connect Related Case</param>
		/// <returns>List of Cases</returns>
		public List<Case> FindRelatedcases(Case mainCase)
		{
			this.logger.Debug("FindRelatedcases: Start");
			List<Case> dcCases = null;

			try
			{
				dcCases = this.GetLinkedCasesByCase(mainCase, EntityRelationType.Equivalent);
			}
			catch (Exception e)
			{
				this.logger.Error(e, e);
				throw new ConnectBusinessException("BE130106", mainCase.Identifier);
			}

			this.logger.Debug("FindRelatedcases: End");
			return dcCases;
		}

		/// <summary>
		/// Get Linked cases by Case
		/// </summary>
		/// <param name="caseEntity">Connect Parent Case</param>
		/// <param name="reltype">Relationship type</param>
		/// <returns>List of Connect cases</returns>
		private List<Case> GetLinkedCasesByCase(Case caseEntity, EntityRelationType reltype)
		{
			this.logger.DebugFormat("Finding linked case(s) for Case[Identifier={0}]", caseEntity.Identifier);

			// For a relation type other than the three handled below, no service call is made and
			// the method returns an empty list.
			var linkedEntities = new Entity[0];

			if (reltype == EntityRelationType.Equivalent)
			{
				linkedEntities = this.connectEntityService.GetLinkedEntitiesWithRelationType(
					caseEntity,
					"Case".ToUpperInvariant(),
					this.configurationProvider.CaseCollectionIdentifier,
					EntityRelationType.Equivalent);

				this.logger.DebugFormat("Linked entities (as Equivalent) count: '{0}'", linkedEntities?.Count() ?? 0);
			}
			else if (reltype == EntityRelationType.MainFolder)
			{
				linkedEntities = this.connectEntityService.GetLinkedEntitiesWithRelationType(
					caseEntity,
					"Case".ToUpperInvariant(),
					this.configurationProvider.CaseCollectionIdentifier,
					EntityRelationType.MainFolder);

				this.logger.DebugFormat("Linked entities (as MainFolder) count: '{0}'", linkedEntities?.Count() ?? 0);
			}
			else if (reltype == EntityRelationType.SubFolder)
			{
				linkedEntities = this.connectEntityService.GetLinkedEntitiesWithRelationType(
					caseEntity,
					"Case".ToUpperInvariant(),
					this.configurationProvider.CaseCollectionIdentifier,
					EntityRelationType.SubFolder);

				this.logger.DebugFormat("Linked entities (as SubFolder) count: '{0}'", linkedEntities?.Count() ?? 0);
			}

			var cases = new List<Case>();
			if (linkedEntities != null && linkedEntities.Any())
			{
				// Entities that are not Case become null here, and the GroupBy below would then
				// throw on x.Identifier, so the service is expected to return only Case entities
				// for the "CASE" type.
				cases.AddRange(linkedEntities.Select(x => x as Case));
				// Duplicates by Identifier are removed, keeping the first occurrence; for example
				// three entities with identifiers A, B, A give a list of two cases, A and B.
				cases = cases
					.GroupBy(x => x.Identifier)
					.Select(y => y.First())
					.ToList();
			}

			return cases;
		}

		/// <summary>
		/// Find Case 
		/// </summary>
		/// <param name="caseIdentifier">Connect Case Identifier</param>
		/// <returns>Connect Case</returns>
		public Case FindCase(string caseIdentifier)
		{
			this.logger.Debug("FindCase(caseIdentifier): Starts");
			Case dcCase = null;
			try
			{
				this.logger.DebugFormat(
					"CaseIdentifier='{0}' CollectionIdentifier= '{1}'"
					, caseIdentifier
					, this.configurationProvider.CaseCollectionIdentifier);

				// An empty or null identifier skips the service call and returns null without
				// raising an error.
				if (!string.IsNullOrEmpty(caseIdentifier))
				{
					dcCase = this.connectEntityService.GetCaseFromCollection(
						caseIdentifier
						, this.configurationProvider.CaseCollectionIdentifier);
				}

				if (dcCase != null)
				{
					this.logger.DebugFormat(
						"Case found for identifier '{0}' [ItemKey='{1}']"
						, caseIdentifier
						, dcCase.DornenoUniqueID);
				}
				else
				{
					this.logger.DebugFormat(
						"No case found with Id='{0}'"
						, caseIdentifier);
				}
			}
			catch (FaultException fex)
			{
				if (fex.Code != null)
				{
					this.logger.ErrorFormat(
						"FaultException\\{0}:{1}"
						, fex.Code.Name
						, fex.Message);
				}
				else
				{
					this.logger.ErrorFormat(
						"FaultException{0}"
						, fex.Message);
				}

				throw new ConnectBusinessException("BE130106", caseIdentifier);
			}
			catch (Exception ex)
			{
				this.logger.Error(ex, ex);
				throw new ConnectBusinessException("BE130106", caseIdentifier);
			}

			this.logger.Debug("FindCase(caseIdentifier): Ends");
			return dcCase;
		}

		/// <summary>
		/// Finds the type of the case.
		/// </summary>
		/// <param name="caseEntity">Connect Case Entity.</param>
		/// <returns>Connect Casetype</returns>
		public CaseType FindCaseType(CaseDto caseEntity)
		{
			this.logger.Debug("FindCaseType(Case): Starts");
			CaseType dcCaseType = null;
			try
			{
				// The lookup order is: exact code, then initiator filter, then the configured
				// unknown code. Without a code, the first two steps are skipped.
				if (caseEntity.CaseType != null && !string.IsNullOrWhiteSpace(caseEntity.CaseType.Code))
				{
					this.logger.DebugFormat("Provided CaseType Code is {0}", caseEntity.CaseType.Code);

					// find by code
					dcCaseType = this.connectEntityService.GetCaseTypeFromCollection(caseEntity.CaseType.Code, this.configurationProvider.CaseTypeCollectionIdentifier);

					// find by filter conditions
					if (dcCaseType == null)
					{
						// FindCaseTypeByFilter itself falls back to the unknown case type when the
						// filter matches nothing, so the unknown lookup below usually runs only
						// when both steps return null.
						dcCaseType = this.FindCaseTypeByFilter(caseEntity.CaseType.Code);
					}
				}

				// find by unknown
				if (dcCaseType == null)
				{
					this.logger.DebugFormat("Searching with UnknownCaseTypeCode : '{0}'", this.configurationProvider.UnknownCaseTypeCode);
					dcCaseType = this.connectEntityService.GetCaseTypeFromCollection(this.configurationProvider.UnknownCaseTypeCode, this.configurationProvider.CaseTypeCollectionIdentifier);
				}

				if (dcCaseType != null)
				{
					this.logger.DebugFormat("CaseType found is : '{0}'", dcCaseType.Identifier);
				}
			}
			catch (FaultException fex)
			{
				if (fex.Code != null)
				{
					this.logger.ErrorFormat("FaultException\\{0}:{1}", fex.Code.Name, fex.Message);
				}
				else
				{
					this.logger.ErrorFormat("FaultException{0}", fex.Message);
				}

				// Try to get case type by Initiator column values
				if (caseEntity.CaseType != null)
				{
					dcCaseType = this.FindCaseTypeByFilter(caseEntity.CaseType.Code);
				}
			}
			catch (Exception ex)
			{
				this.logger.Error(ex, ex);
				throw new ConnectBusinessException("BE130201");
			}

			this.logger.Debug("FindCaseType(Case): Ends");
			return dcCaseType;
		}

		/// <summary>
		/// Finds the type of the case by Case.
		/// </summary>
		/// <param name="dcCase">Connect Case</param>
		/// <returns>Connect CaseType</returns>
		public CaseType FindCaseTypeByCase(Case dcCase)
		{
			CaseType dcCaseType = null;

			this.logger.Debug("FindCaseTypeByCase(Case): Starts");
			try
			{
				Entity[] dcEntity = this.connectEntityService.GetLinkedEntities(dcCase, "CaseType".ToUpperInvariant(), this.configurationProvider.CaseTypeCollectionIdentifier);

				if (dcEntity != null && dcEntity.Length > 0)
				{
					// This second length check is always true inside the outer condition.
					if (dcEntity.Length > 0)
					{
						// A direct cast is used, so a linked entity that is not a CaseType throws
						// and is reported as BE130201.
						dcCaseType = (CaseType)dcEntity[0];
					}

					if (dcCaseType != null)
					{
						this.logger.DebugFormat("Casetype Code is {0}", dcEntity[0].Identifier);
					}
				}
				else
				{
					this.logger.Debug("No Case type found");
				}
			}
			catch (Exception e)
			{
				this.logger.Error(e, e);
				throw new ConnectBusinessException("BE130201");
			}

			this.logger.Debug("FindCaseTypeByCase(Case): Ends");
			return dcCaseType;
		}

		/// <summary>
		/// Finds the type of the case by filter.
		/// </summary>
		/// <param name="initiators">Initiators Filter</param>
		/// <returns>Casetype</returns>
		public CaseType FindCaseTypeByFilter(string initiators)
		{
			this.logger.Debug("FindCaseTypeByFilter:Start");
			CaseType dcCaseType = null;
			try
			{
				var initiatorPrefix = this.configurationProvider.InitiatorPrefix;
				if (string.IsNullOrWhiteSpace(initiatorPrefix))
				{
					this.logger.Info("No initiator prefix is defined");
				}

				this.logger.DebugFormat("Initiators value {0}", initiators);
				Filter filterCase = new Filter();

				var condition = new FilterCondition();
				condition.StartBracket = false;
				condition.PropertyName = "Initiators";
				// The value is formatted as "prefix-initiators"; with prefix "X" and initiators
				// "123" it is "X-123". With no prefix it becomes "-123", which is why the missing
				// prefix is only logged and the search still runs.
				condition.PropertyValue = string.Format("{0}-{1}", initiatorPrefix, initiators);
				condition.Operator = "LIKE";
				condition.EndBracket = false;
				condition.NextOperator = "";

				filterCase.StartRecord = 0;
				// StartRecord 0 and EndRecord 1 limit the query to the first match, and only
				// caseTypes[0] is used below.
				filterCase.EndRecord = 1;
				filterCase.FilterConditions = new List<IFilterCondition>();
				filterCase.FilterConditions.Add(condition);
				// The cache key uses only the initiators, not the prefix or collection, so a
				// change to either configuration value keeps serving the old result until the
				// entry expires.
				var cacheKey = "CASETYPEWITHFILTER-" + initiators;
				var caseTypeList = CacheManager.Get<CaseType[]>(cacheKey);
				CaseType[] caseTypes = null;
				if (caseTypeList == null)
				{
					caseTypes = this.connectEntityService.GetCaseTypesFromCollection(
						this.configurationProvider.CaseTypeCollectionIdentifier,
						filterCase);
					// A null result is not cached, so misses query the service again on every
					// call; an empty array is cached and keeps returning the unknown type for ten
					// minutes.
					if (caseTypes != null)
					{
						// The ten-minute sliding expiration resets on every read, so a key that is
						// used often can stay cached indefinitely.
						CacheManager.SetWithSlidingExpiration(cacheKey, caseTypes, new TimeSpan(0, 10, 0));
					}
				}
				else
				{
					this.logger.Debug("Using cached CaseType data.");
					caseTypes = caseTypeList;
				}

				if (caseTypes != null && caseTypes.Length > 0)
				{
					this.logger.DebugFormat("Case type found with value {0}", initiators);
					dcCaseType = caseTypes[0];
				}
				else
				{
					// If no CaseType found
					dcCaseType = this.FindUnknownCaseType();
				}
			}
			catch (FaultException fex)
			{
				if (fex.Code != null)
				{
					this.logger.ErrorFormat("FaultException\\{0}:{1}", fex.Code.Name, fex.Message);
				}
				else
				{
					this.logger.ErrorFormat("FaultException{0}", fex.Message);
				}
			}
			catch (Exception ex)
			{
				this.logger.Error(ex, ex);
				throw new ConnectBusinessException("BE130202");
			}
			this.logger.Debug("FindCaseTypeByFilter:End");
			return dcCaseType;
		}

		#endregion

		#region Delete

		/// <summary>
		/// Delete function
		/// </summary>
		/// <param name="dcCase">Delete the Connect Case.</param>
		/// <returns>true / false ( Success / Failure ).</returns>
		public bool DeleteCase(Case dcCase)
		{
			this.logger.Debug("DeleteCase : Starts");
			bool result;
			try
			{
				this.logger.DebugFormat("Identifier:'{0}' CollectionIdentifier:'{1}'", dcCase.Identifier, dcCase.CollectionIdentifier);
				result = this.connectEntityService.Delete(dcCase);
				// A false result from the service is logged but not thrown; only exceptions become
				// BE130110, so callers must check the return value.
				if (result)
				{
					this.logger.DebugFormat("Case deleted successfully.");
				}
				else
				{
					this.logger.ErrorFormat(
						"Failed to delete Case. Identifier:'{0}'",
						dcCase.Identifier);
				}
			}
			catch (Exception e)
			{
				this.logger.Error(e, e);
				throw new ConnectBusinessException("BE130110");
			}
			this.logger.Debug("DeleteCase : Ends");
			return result;
		}

		#endregion

		#region FindCase by Document

		/// <summary>
		/// Finds a linked case through the specified document.
		/// </summary>
		/// <param name="dcDocument">Connect Document</param>
		/// <returns>Case</returns>
		public Case FindCaseByDocument(Document dcDocument)
		{
			// Dispatching on the runtime type chooses the CaseDocument overload when possible; the
			// two overloads make the same service call.
			var dcCaseDocument = dcDocument as CaseDocument;

			if (dcCaseDocument != null)
			{
				return this.FindCase(dcCaseDocument);
			}

			return this.FindCase(dcDocument);
		}

		/// <summary>
		/// Finds the case.
		/// </summary>
		/// <param name="dcDocument">Connect Document.</param>
		/// <returns>Connect Case.</returns>
		private Case FindCase(Document dcDocument)
		{
			this.logger.Debug("FindCaseByDocument: Start");

			Case dcCase = null;
			this.logger.DebugFormat("Case collectionIdentifer is: {0}", this.configurationProvider.CaseCollectionIdentifier);

			// get linked cases
			Entity[] dcEntity = this.connectEntityService.GetLinkedEntities(
				dcDocument, "Case",
				this.configurationProvider.CaseCollectionIdentifier);

			if (dcEntity != null && dcEntity.Length > 0)
			{
				this.logger.Debug("Case found.");
				// A direct cast is used, and only the first linked case is returned when a
				// document is linked to several.
				dcCase = (Case)dcEntity[0];
				this.logger.DebugFormat("Case number is: {0}", dcCase.CaseNumber);
				this.logger.DebugFormat("Case identifier is: {0}", dcCase.Identifier);
			}

			this.logger.Debug("FindCaseByDocument: End");
			return dcCase;
		}

		/// <summary>
		/// Finds the case.
		/// </summary>
		/// <param name="dcCaseDocument">Connect CaseDocument.</param>
		/// <returns>Connect Case.</returns>
		private Case FindCase(CaseDocument dcCaseDocument)
		{
			this.logger.Debug("FindCaseByDocument: Start");

			Case dcCase = null;
			this.logger.DebugFormat("CaseCollectionIdentifier is: {0}", this.configurationProvider.CaseCollectionIdentifier);

			// get linked cases
			Entity[] dcEntity = this.connectEntityService.GetLinkedEntities(
				dcCaseDocument, "Case",
				this.configurationProvider.CaseCollectionIdentifier);

			if (dcEntity != null && dcEntity.Length > 0)
			{
				this.logger.Debug("Case found.");
				dcCase = (Case)dcEntity[0];
				this.logger.DebugFormat("Case number is: {0}", dcCase.CaseNumber);
				this.logger.DebugFormat("Case identifier is: {0}", dcCase.Identifier);
			}

			this.logger.Debug("FindCaseByDocument: End");
			return dcCase;
		}
		#endregion

		#region Private Functions

		/// <summary>
		/// Checks whether the Case is linked with CaseType.
		/// </summary>
		/// <param name="caseEntity">Connect Case</param>
		/// <param name="caseType">Connect CaseType</param>
		/// <returns>true / false</returns>
		private bool IsLinked(Case caseEntity, CaseType caseType)
		{
			this.logger.Debug("IsLinked(Case, CaseType) : Starts");
			var result = false;
			try
			{
				Entity[] dcEntity = this.connectEntityService.GetLinkedEntities(caseEntity, "CaseType", this.configurationProvider.CaseTypeCollectionIdentifier);

				if (dcEntity != null && dcEntity.Length > 0)
				{
					// Matching is by Identifier only, using ordinal string equality.
					result = dcEntity.Any(x => x.Identifier == caseType.Identifier);
				}

				this.logger.Debug("IsLinked(Case, CaseType) : Ends");
			}
			catch (Exception e)
			{
				this.logger.Error(e, e);
				// The exception is rethrown unchanged so the public caller wraps it in its own
				// business code.
				throw;
			}

			return result;
		}

		/// <summary>
		/// Checks whether the Case is linked with another Case
		/// </summary>
		/// <param name="case1">Connect Case</param>
		/// <param name="case2">Connect Main/Sub-Case</param>
		/// <param name="relType">Relationship type</param>
		/// <returns>is case linked</returns>
		private bool IsLinked(Case case1, Case case2, EntityRelationType relType)
		{
			this.logger.DebugFormat(
				"Verifying linked caseId: '{0}' with CaseId: '{1} for relation '{2}'",
				case1.Identifier,
				case2.Identifier,
				relType);
			var isLinked = false;

			var linkedEntities = this.connectEntityService.GetLinkedEntitiesWithRelationType(
				case1,
				"CASE",
				this.configurationProvider.CaseCollectionIdentifier,
				relType);

			if (linkedEntities != null)
			{
				isLinked = linkedEntities.Any(x => x != null && x.Identifier == case2.Identifier);
			}

			// The Equivalent lookup is a second round trip made only when the requested relation
			// gives no match; it is what makes an Equivalent link block Link and trigger
			// UnlinkCase for other relation types.
			if (!isLinked)
			{
				this.logger.Debug("No linked Cases found.");
				if (relType != EntityRelationType.Equivalent)
				{
					this.logger.DebugFormat("Retriving linked cases for relation '{0}'.", EntityRelationType.Equivalent);

					linkedEntities = this.connectEntityService.GetLinkedEntitiesWithRelationType(
						case1,
						"CASE",
						this.configurationProvider.CaseCollectionIdentifier,
						EntityRelationType.Equivalent);

					if (linkedEntities != null && linkedEntities.Length > 0)
					{
						isLinked = linkedEntities.Any(x => x != null && x.Identifier == case2.Identifier);
					}
				}
			}

			this.logger.DebugFormat("IsLinked={0}", isLinked);
			return isLinked;
		}

		/// <summary>
		/// Searches the case in system.
		/// </summary>
		/// <param name="caseIdentifier">Case Identifier.</param>
		/// <returns>Connect Case.</returns>
		private Case SearchCaseInSystem(string caseIdentifier)
		{
			this.logger.Debug("SearchCaseInSystem: Starts");

			Case dcCase = null;

			string[] identifierArray = new string[1];
			identifierArray[0] = caseIdentifier;
			this.logger.DebugFormat("Identifier {0}", identifierArray[0]);

			DataTable collectionIdentifierDT = this.connectEntityService.GetCollectionIdentifiers("Case".ToUpperInvariant());

			// Get all cases
			if (collectionIdentifierDT != null)
			{
				// Prepare Collection Idenitifiers list to search cases
				List<string> collectionIdenitifierList = (from DataRow collectionIdentifierRow in collectionIdentifierDT.Rows select collectionIdentifierRow["MARK"].ToString()).ToList();
				// The configured case collection is removed, so this search looks only in the
				// other case collections; List.Remove removes only the first occurrence.
				collectionIdenitifierList.Remove(this.configurationProvider.CaseCollectionIdentifier);

				Case[] dcCases = this.connectEntityService.GetCases(identifierArray, collectionIdenitifierList.ToArray());

				if (dcCases != null && dcCases.Length > 0)
				{
					// When the identifier exists in several collections, only the first case
					// returned is used.
					dcCase = dcCases[0];
					this.logger.DebugFormat("Case found with CollectionIdentifier {0} and Identifier {1}", dcCase.CollectionIdentifier, dcCase.Identifier);
				}
			}

			this.logger.Debug("SearchCaseInSystem: Ends");
			return dcCase;
		}

		/// <summary>
		/// Find the Unknown case type.
		/// </summary>
		/// <returns>Connect Casetype.</returns>
		private CaseType FindUnknownCaseType()
		{
			return this.connectEntityService.GetCaseTypeFromCollection(this.configurationProvider.UnknownCaseTypeCode, this.configurationProvider.CaseTypeCollectionIdentifier);
		}

		#endregion

	}
}
