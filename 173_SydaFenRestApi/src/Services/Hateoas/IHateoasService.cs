/*
 * Declares builders of Link values for hypermedia responses. Each builder takes a relation type
 * and forms the target from URL parts, an absolute URL, or an item key.
 */
using SydaFen.RestApi.Model;
using System.Web;
namespace SydaFen.RestApi.Services.Hateoas
{
    public interface IHateoasService : IBaseApiService
    {
        /// <summary>
        /// Overload that also receives the OData query parameters along with the URL parts.
        /// </summary>
        Link GetHateoasReference(string sHateoasRelType, ODataQueryParameters oDataQuery, params string[] sUrlParts);
        Link GetHateoasReference(string sHateoasRelType, params string[] sUrlParts);
        Link GetHateoasAbsoluteUrlReference(string sHateoasRelType, string sAbsoluteUrl);
        Link GetItemDeeplink(string sItemKey);
    }
}
