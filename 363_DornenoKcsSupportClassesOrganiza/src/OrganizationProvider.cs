using System;
using System.Collections.Generic;
using Dorneno.Kcs.SupportClasses.Edp;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Core.Dtos;
using log4net;
using System.Linq;

namespace Dorneno.Kcs.SupportClasses.OrganizationStUF
{
    /// <summary>
    /// Represents the request object for getting data from Edp.
    /// </summary>
    public class OrganizationProvider : BaseProvider
    {
        public const string COMPANY_USEUNIQUEIDASKEYSENDER = "UseUniqueIdAsKeySender";
        public const string COMPANY_STUFVERSION = "StUFVersion";
        public const string ENABLEMACSEARCH = "EnableMACSearch";

        private ILog _logger;

        #region Constructors
        /// <summary>
        /// Creates a instance of OrganizationProvider class.
        /// </summary>
        /// <param name="edpClient">Instance of class implementing IKcs.</param>
        public OrganizationProvider(IKcs edpClient)
            : base(edpClient)
        {
            _logger = LogManager.GetLogger(typeof(OrganizationProvider));
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets or sets value indicating whether to allow only an exact match with the organization name.
        /// </summary>
        public bool IsAllowOnlyExactMatchOnOrganizationName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets value indicating whether the EDP is configured to use FirstName/LastName or Name(deprecated, use only if need to migrate from kcs 2.618) for the indexing strategy.
        /// </summary>
        public bool UseUniqueIdAsKeySender
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the StUF version to be sent to EDP as property.
        /// </summary>
        public string StUFVersion
        {
            get;
            set;
        }

        public bool EnableMACSearch
        {
            get;
            set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a query request to Edp by the provided organizationId.
        /// </summary>
        /// <param name="organizationId">Organization unique identifier.</param>
        /// <returns>List of OrganizationDto.</returns>
        public List<OrganizationDto> GetOrganizationById(string organizationId)
        {
            return this.GetOrganizationById(new List<string>() { organizationId });
        }

        public List<OrganizationDto> GetOrganizationById(List<string> organizationIds)
        {
            UniqueIdSearchDto request = new UniqueIdSearchDto
            {
                Ids = organizationIds.ToArray()
            };

            return Query(request);
        }

        /// <summary>
        /// Creates a search request to Edp by the provided criteria.
        /// </summary>
        /// <param name="dto">Search Criteria Dto.</param>
        /// <returns>List of OrganizationDto.</returns>
        public List<OrganizationDto> GetOrganization(SearchDto dto)
        {
            // A failure in the search is logged and swallowed, so this method returns null. Only
            // an empty result gives an empty list.
            List<OrganizationDto> organizationDtos = null;

            try
            {
                _logger.Debug("Structured search request received.");

                //Need to update the compare type as per the setting
                UpdateNameCriateria(dto);

                //Create the query request object
                SearchRequestDto edpSearchRequest = GetSearchCriteria(dto);
                organizationDtos = Query(edpSearchRequest);
            }
            catch (Exception edpException)
            {
                _logger.Error(edpException);
            }

            return organizationDtos;
        }

        protected override List<SettingDto> GetSettings()
        {
            // These provider settings come before the base settings in the list sent with every
            // query.
            var settings = new List<SettingDto>() {
                new SettingDto() { Key = COMPANY_USEUNIQUEIDASKEYSENDER , Value = UseUniqueIdAsKeySender },
                new SettingDto() { Key = COMPANY_STUFVERSION, Value = StUFVersion},
                new SettingDto() { Key = ENABLEMACSEARCH, Value = EnableMACSearch}
            };

            var baseSettings = base.GetSettings();
            settings.AddRange(baseSettings);
            return settings;
        }

        #endregion

        #region Private Methods

        private List<OrganizationDto> Query(SearchRequestDto searchRequestDto)
        {
            // Settings are read on each query, so property changes made after construction take
            // effect on the next query.
            SettingDto[] settingDto = GetSettings().ToArray();
            IList<BaseDto> baseDto = Query(searchRequestDto, settingDto, QueryableEntityType.Organization);
            List<OrganizationDto> orgDtos = new List<OrganizationDto>();
            // A null or empty result becomes an empty list, so callers of Query never get null.
            if (baseDto != null && baseDto.Any())
            {
                // Cast throws if the provider returns anything other than OrganizationDto.
                orgDtos = baseDto.Cast<OrganizationDto>().ToList();
            }

            return orgDtos;
        }

        /// <summary>
        /// Resets the compare type in name search criteria as per StUF setting
        /// </summary>
        private void UpdateNameCriateria(SearchDto dto)
        {
            if (dto.StringCriteriaList != null && dto.StringCriteriaList.Any())
            {
                // Only the first criterion with this name is changed, and names are matched
                // ignoring case. A criterion with a null Name throws here.
                StringCriteriaDto criteria = dto.StringCriteriaList.FirstOrDefault(x => x.Name.Equals("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.NAME", StringComparison.InvariantCultureIgnoreCase));
                if (criteria != null)
                {
                    // Overrides whatever compare type the caller sent. Exact matching is used when
                    // the setting is on; otherwise a prefix match is used.
                    criteria.CompareType = IsAllowOnlyExactMatchOnOrganizationName ? StringCompareType.EqualsTo : StringCompareType.StartsWith;
                    _logger.Debug("OrganizationName criteria updated. CompareType = " + criteria.CompareType.ToString());
                }
            }
        }

        /// <summary>
        /// Gets the search request to be sent with the query request.
        /// </summary>
        /// <param name="dto">SearchDto instance for search critaria.</param>
        /// <returns>SearchRequestDto.</returns>
        private SearchRequestDto GetSearchCriteria(SearchDto dto)
        {
            SearchRequestDto edpSearchRequest;

            //Determine if this is a branchNumber search, if true than we must do an UniqueIdSearch
            StringCriteriaDto branchNumberCriteria =
                dto.StringCriteriaList != null && dto.StringCriteriaList.Any()
                ? dto.StringCriteriaList.FirstOrDefault(x => x.Name.Equals("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.BRANCHNUMBER", StringComparison.InvariantCultureIgnoreCase))
                : null;
            if (branchNumberCriteria != null)
            {
                // Branch numbers are looked up as unique ids with a "V" prefix. For example,
                // branch 123 becomes id "V123". The other criteria are then dropped.
                string branchNumber = "V" + branchNumberCriteria.Value;
                _logger.DebugFormat("branchNumber = {0}", branchNumber);
                edpSearchRequest = new UniqueIdSearchDto { Ids = new[] { branchNumber } };
            }
            else
            {
                // When there is no branch number criterion, the whole SearchDto is sent unchanged
                // as a structured search.
                edpSearchRequest = new StructuredSearchDto
                {
                    Criateria = dto
                };
            }

            return edpSearchRequest;
        }
        #endregion
    }
}
