using System.Collections.Generic;
using System.ServiceModel;

using VelviVia.Entities;
using VelviVia.Entities.Government;

namespace VelviVia.EDI.Interface
{
    /// <summary>
    /// Represents a Connect EDI Interface
    /// </summary>
    [ServiceContract]
	[ServiceKnownType(typeof(Case))]
	[ServiceKnownType(typeof(CaseType))]
    [ServiceKnownType(typeof(Citizen))]
    [ServiceKnownType(typeof(Company))]
	[ServiceKnownType(typeof(Document))]
    [ServiceKnownType(typeof(Entity))]
    [ServiceKnownType(typeof(ExtendedPropertyValue))]
    [ServiceKnownType(typeof(File))]
    [ServiceKnownType(typeof(Folder))]
    [ServiceKnownType(typeof(Person))]
    [ServiceKnownType(typeof(CompanyNHR))]
	[ServiceKnownType(typeof(Topic))]
	[ServiceKnownType(typeof(Meeting))]
	[ServiceKnownType(typeof(BAGObject))]
	public interface IEDIClient
	{
		/// <summary>
		/// Returns a filtered list of objects.
		/// </summary>
		/// <param name="sEntityType">Type of the s entity.</param>
		/// <param name="fConditions">The conditions.</param>
		/// <param name="sProperty">The sort property.</param>
		/// <param name="bSortDescending">if set to <c>true</c> [b sort decending].</param>
		/// <param name="sUserName">Name of the user.</param>
		/// <returns>list of objects</returns>
		[OperationContract]
		List<Entity> Query(string sEntityType, Filter fConditions, string sProperty, bool bSortDescending, string sUserName);

		/// <summary>
		/// Gets an entity.
		/// </summary>
		/// <param name="sItemId">The s item identifier.</param>
		/// <param name="sUserName">Name of the user.</param>
		/// <returns>an entity</returns>
		[OperationContract]
		Entity GetEntity(string sItemId, string sUserName);

		/// <summary>
		/// Entities the in use.
		/// </summary>
		/// <param name="sItemId">The s item identifier.</param>
		/// <returns><c>true</c> if in use, <c>false</c> otherwise.</returns>
		[OperationContract]
		bool EntityInUse(string sItemId);

		/// <summary>
		/// Counts the entities.
		/// </summary>
		/// <returns>number of entities</returns>
		[OperationContract]
		int CountEntities();

		/// <summary>
		/// Returns the Credentials of the Dorneno Connect server.
		/// </summary>
		/// <returns>Credentials of the Dorneno Connect server.</returns>
		[OperationContract]
		ConnectCredentials ReturnCredentials();

        /// <summary>
        /// Returns a filtered list of objects.
        /// </summary>
        /// <param name="sParentIdentifier">The parent identifier.</param>
        /// <param name="filter">The filter.</param>
        /// <returns>list of objects</returns>
        [OperationContract]
        List<Entity> QueryRelated(string sParentIdentifier, Filter filter);

        /// <summary>
        /// Gets a related entity.
        /// </summary>
        /// <param name="sRelItemId">The s rel item identifier.</param>
        /// <returns>an entity</returns>
        [OperationContract]
        Entity GetRelEntity(string sRelItemId);

        /// <summary>
        /// Gets the introduction text.
        /// </summary>
        /// <param name="sLanguage">The s language.</param>
        /// <returns>introduction text</returns>
        [OperationContract]
        string GetIntroductionText(string sLanguage);

        /// <summary>
        /// Gets the searchable properties.
        /// </summary>
        /// <returns>searchable proeprties</returns>
        [OperationContract]
        string GetSearchableProperties();

        /// <summary>
        /// Counts the related.
        /// </summary>
        /// <param name="sParentIdentifier">The s parent identifier.</param>
        /// <param name="oFilter">The o filter.</param>
        /// <returns>count</returns>
        [OperationContract]
        int CountRelated(string sParentIdentifier, Filter oFilter);
    }
}
