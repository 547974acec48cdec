using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.SupportClasses.Edp
{
    /// <summary>
    /// Asks the KCS search service, sending the register's address, the StUF parties and the
    /// limits as the service's provider settings (URL, SenderOrganization, ... as the providers read them).
    /// </summary>
    public abstract class BaseProvider
    {
        private readonly IKcs _edpClient;

        protected BaseProvider(IKcs edpClient)
        {
            _edpClient = edpClient;
        }

        public string User { get; set; }
        public string Url { get; set; }
        public string CertificatePath { get; set; }
        public string CertificatePassword { get; set; }
        public string CertificateApiClientUrl { get; set; }
        public string CertificateApiClientId { get; set; }
        public string CertificateApiClientSecret { get; set; }
        public string RecipientOrganization { get; set; }
        public string RecipientApplication { get; set; }
        public string SenderOrganization { get; set; }
        public string SenderApplication { get; set; }
        public string MaximumSearchResults { get; set; }
        public string SortKey { get; set; }
        public bool UseImpersonation { get; set; }

        protected virtual List<SettingDto> GetSettings()
        {
            return new List<SettingDto>
            {
                new SettingDto { Key = "URL", Value = Url },
                new SettingDto { Key = "CertificatePath", Value = CertificatePath },
                new SettingDto { Key = "CertificatePassword", Value = CertificatePassword },
                new SettingDto { Key = "CertificateApiClientUrl", Value = CertificateApiClientUrl },
                new SettingDto { Key = "CertificateApiClientId", Value = CertificateApiClientId },
                new SettingDto { Key = "CertificateApiClientSecret", Value = CertificateApiClientSecret },
                new SettingDto { Key = "RecipientOrganization", Value = RecipientOrganization },
                new SettingDto { Key = "RecipientApplication", Value = RecipientApplication },
                new SettingDto { Key = "SenderOrganization", Value = SenderOrganization },
                new SettingDto { Key = "SenderApplication", Value = SenderApplication },
                new SettingDto { Key = "MaximumSearchResults", Value = MaximumSearchResults },
                new SettingDto { Key = "SortKey", Value = SortKey },
                new SettingDto { Key = "UseImpersonation", Value = UseImpersonation }
            };
        }

        protected IList<BaseDto> Query(SearchRequestDto request, SettingDto[] settings, QueryableEntityType entityType)
        {
            request.UserName = User;
            request.Settings = settings.Where(s => s.Value != null).ToArray();
            request.EntityType = entityType;
            request.CorrelationId = Guid.NewGuid().ToString("N");
            SearchResultDto result = _edpClient.Query(request);
            return result == null ? null : result.Result;
        }
    }
}
