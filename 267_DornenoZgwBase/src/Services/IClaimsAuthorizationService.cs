/*
 * Contract that checks a claims model for authorization and derives the types those claims allow.
 */
using Dorneno.Zgw.Base.Models;

namespace Dorneno.Zgw.Base.Services
{
    public interface IClaimsAuthorizationService
    {
        void Authorize(ClaimsAuthorizationModel model);

        AuthorizedTypesModel GetAuthorizedTypesAgainstClaims(ClaimsAuthorizationModel model);
    }
}
