using VelviVia.Mapping;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Services.Item
{
    /// <summary>
    /// Maps fields between REST API items and Connect fields, using App and ConnectSystemKey as
    /// context.
    /// </summary>
    public interface IConnectMappingService : IBaseApiService
    {
        #region [Auth_and_DornenoApp]

        /// <summary>
        /// App and ConnectSystemKey are settable state, so set them before calling the mapping
        /// methods.
        /// </summary>
        DornenoApp.App App { get; set; }
        string ConnectSystemKey { get; set; }

        #endregion

        /// <summary>
        /// Converteert een RestAPI Item naar Connect velden en schrijft deze in het GaltaNia. 
        /// Hierbij wordt gebruik gemaakt van de meegeleverde Item properties.
        /// </summary>
        /// <param name="dto">Met velden van de Item</param>
        /// <param name="di">WordtGevuld met de Connect velden</param>
        void ItemFieldsToConnectFields(Portal.RestApi.Model.Item dto, IGaltaNia di);

        /// <summary>
        /// Converteert velden uit een GaltaNia naar RESTAPI item
        /// </summary>
        /// <param name="dto">WordtGevuld met de RestAPI Item</param>
        /// <param name="di">Has the fields that need to be converted</param>
        void ConnectFieldsToItemFields(Portal.RestApi.Model.Item dto, IGaltaNia di);
        /// <summary>
        /// Gebasseerd op de opdracht zal dit Entity definition met bestaande waarden ophalen of nieuwe leeg hetgeen opgeeft
        /// </summary>
        /// <param name="di">Master item dat geconvert zou moeten worden</param>
        /// <returns>Een mapping Entity met de waarden er in</returns>
        EntityDefinition GetEntityDefintionFromItem(IGaltaNia di);

        /// <summary>
        /// Doorzocht alle pertinente meta-data om te proberen te kijken naar het veld dat gemapt zou worden aan Connect
        /// </summary>
        /// <param name="identifier"> De identifier van het veld van de mapping set </param>
        /// <param name="di"> De connect velden</param>
        /// <returns> De dorneno master itemveld naam</returns>
        string ItemFieldFromConnectField(string identifier, IGaltaNia di);

        /// <summary>
        /// Settable flag read by GetEntityDefintionFromItem when deciding whether to reuse an
        /// existing entity definition.
        /// </summary>
        bool ReuseEntityDefinition { get; set; }

        /// <summary>
        /// Returns false when no item matches; the out values are then not meaningful to callers.
        /// </summary>
        bool GetItemKeyFromEntityCollectionId(string sCollectionIdentifer, string sEntityType, out string sItemKey, out string sRelItemType);
    }
}
