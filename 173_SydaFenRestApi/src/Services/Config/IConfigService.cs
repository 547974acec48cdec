/*
 * Declares the configuration contract: list every configuration entry, or fetch one by string id.
 */
using SydaFen.RestApi.Model;
using System.Collections.Generic;
namespace SydaFen.RestApi.Services.Config
{
    public interface IConfigService : IBaseApiService
    {
        IEnumerable<Model.Config> GetAllConfigs();

        Model.Config GetConfigById(string sId);
    }
}
