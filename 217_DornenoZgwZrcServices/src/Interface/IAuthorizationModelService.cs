/*
 * Declares lookups that build a claims authorization model from a case uuid or from a case type
 * string.
 */
using System;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;


namespace Dorneno.Zgw.Zrc.Services.Interface
{
    public interface IAuthorizationModelService : IBaseApiService
    {
        ClaimsAuthorizationModel GetAuthorizationModelForCase(Guid uuid);
        ClaimsAuthorizationModel GetAuthorizationModelForCaseType(string zaakType);
    }
}
