using System.Collections.Generic;
using Dorneno.EvdaBex.Ztc;

namespace SydaFen.RestApi.Services.CaseType
{
    public interface ICaseTypesService : IBaseApiService
    {
        /// <summary>
        /// Retrieve the case type using case type version ID.
        /// Returns null if the version ID is not a case type.
        /// </summary>
        Dorneno.EvdaBex.Ztc.CaseType GetCaseTypeFromVersionId(string sVersionID);
        /// <summary>
        /// Retrieve dictionary for the case type fields
        /// </summary>
        Dictionary<string, string> GetCaseTypeFieldMapping(string sVersionID);
    }
}
