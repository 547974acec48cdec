/*
 * Declares the authorization checks of the case registration component, one per operation on
 * cases, their statuses, results, zaak objects and document links. Each check takes a case uuid, a
 * case URL or a case type URL. In the implementation shown, missing data, an empty URL or no
 * authorized type ends in a thrown exception.
 */
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Mappers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Zrc.Services
{
    public interface IZRCAuthorizationService : IBaseApiService
    {
        Task AuthorizeCaseCreateAsync(string typeUrl);
        void AuthorizeCaseReadAsync(Guid uuid);
        void AuthorizeCaseAudittrail(Guid uuid);
        void AuthorizeCaseCustomPropertyReadAsync(Guid uuid);
        void AuthorizeCaseCustomPropertyCreateAsync(Uri uuid);
        void AuthorizeStatusReadAsync(Guid uuid);
        void AuthorizeResultReadAsync(Guid uuid);
        /// <summary>
        /// When checkCaseCreateClaim is true, an unprocessed case also accepts the zaken.aanmaken
        /// claim; linking a document to a case passes true.
        /// </summary>
        void AuthorizeCaseUpdateAsync(Guid uuid, bool checkCaseCreateClaim = false);
        void AuthorizeCaseDeleteAsync(Guid uuid);
        Task AuthorizeCaseListAsync(Uri zaakTypeUrl);
        /// <summary>
        /// Returns an empty list when the caller holds all authorizations, otherwise the case type
        /// URLs the caller may read.
        /// </summary>
        Task<IList<Uri>> GetAuthorizedCaseTypesListAsync();
        void AuthorizeResultUpdateAsync(string zaakUri);
        void AuthorizeStatusUpdateAsync(string zaakUri);
        void AuthorizeCaseReadAsync(Uri caseUrl);
        void AuthorizeLinkCaseToCaseDocumentCreateAsync(Uri caseUrl);
        void AuthorizeLinkCaseToCaseDocumentUpdateAsync(Uri caseUrl);
        void AuthorizeZaakObjectDeleteAsync(Guid uuid);
        void AuthorizeZaakInformatieObjectDeleteAsync(Guid uuid);
    }
}
