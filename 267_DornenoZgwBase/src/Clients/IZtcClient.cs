/*
 * Contract for reading catalogue entries by absolute URL with app configuration: case types,
 * information object types, or any other resource type deserialized generically.
 */
using Dorneno.Zgw.Base.Models;
using System;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Base.Clients
{
    public interface IZtcClient
    {
        Task<ZaakType> GetZaakType(DornenoApp.Config config, Uri requestUri);
        Task<InformatieObjectType> GetInformatieObjectType(DornenoApp.Config config, Uri requestUri);
        Task<T> GetCatalogueResource<T>(DornenoApp.Config config, Uri requestUri, string resourceName) where T : class;
    }
}
