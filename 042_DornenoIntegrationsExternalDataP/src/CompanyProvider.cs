/*
 * Answers company searches by turning each request into one or more structured searches and
 * sending them to a StUF company provider chosen by version. Query loads CompanySettings from the
 * configuration manager and the request settings. It then either runs a structured search directly
 * or, for unique-id requests, runs one lookup per distinct id in parallel and merges the results.
 * Each id is first tried as a prefixed code such as SN-, VES-, TRN-, V or K; otherwise it is
 * matched as KeySender and SofiNumber in an order that depends on the version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;

namespace Dorneno.Integrations.ExternalData.Provider;

public class CompanyProvider : IDataProvider
{
    private static readonly ILog Logger = LogManager.GetLogger(typeof(CompanyProvider));
    private StUFCompanyProviderFactory stufCompanyProviderFactory;

    public IConfigurationSettingManager SettingManager { get; set; }

    /// <summary>
    /// Lazily creates a default factory on first read, and an assigned factory replaces it; the
    /// factory's virtual Get decides which version-specific provider handles each search.
    /// </summary>
    public StUFCompanyProviderFactory StUFCompanyProviderFactory
    {
        get
        {
            return stufCompanyProviderFactory ?? (stufCompanyProviderFactory = new StUFCompanyProviderFactory());
        }
        set
        {
            stufCompanyProviderFactory = value;
        }
    }

    /// <summary>
    /// SettingManager must be set before calling, because loading the settings reads configuration
    /// values through it. Request types other than the two handled fall through with a freshly
    /// constructed result.
    /// </summary>
    public async Task<SearchResultDto> Query(SearchRequestDto searchData)
    {
        Logger.Debug("Querying for Company started...");
        var searchResult = new SearchResultDto();
        var settings = new CompanySettings
        {
            ConfigurationSettingManager = SettingManager
        };
        settings.Load(searchData.Settings);
        switch (searchData)
        {
            case UniqueIdSearchDto uniqueIdSearchDto:
                searchResult = await QueryAdvanced(uniqueIdSearchDto, settings);
                break;

            case StructuredSearchDto structuredSearchDto:
                searchResult = await Query(structuredSearchDto, settings);
                break;
        }

        Logger.InfoFormat("Total company found={0}", searchResult.Result.Count);
        Logger.Debug("Querying for Company completed");
        return searchResult;
    }

    private async Task<SearchResultDto> QueryAdvanced(UniqueIdSearchDto uniqueIdSearchDto, CompanySettings settings)
    {
        // Duplicates and blank ids are dropped first, so ["K1", "K1", ""] yields a single lookup.
        var ids = SearchDtoExtension.GetDistinctIds(uniqueIdSearchDto.Ids);
        var retValue = new SearchResultDto();
        // All lookups run concurrently, and Task.WhenAll keeps their results in id order. Only the
        // company lists are merged, so HasMoreRecords from the individual lookups is not carried
        // into the combined result.
        var results = (await Task.WhenAll(ids.Select(x => Query(x, uniqueIdSearchDto.UserName, settings)).ToList())).ToList();
        retValue.Result = results.SelectMany(x => x.Result).ToList();
        return retValue;
    }

    /// <summary>
    /// A parsable prefixed id becomes its own filter. Any other id is matched exactly as KeySender
    /// or SofiNumber, and the second field is tried only when the first returns no companies.
    /// </summary>
    private async Task<SearchResultDto> Query(string id, string userName, CompanySettings settings)
    {
        var result = new SearchResultDto();
        if (TryParseCustomizedId(id, out var filter))
        {
            var searchDto = new StructuredSearchDto
            {
                UserName = userName,
                Filter = filter
            };
            result = await Query(searchDto, settings);
        }
        else
        {
            // For StUF 0310, KeySender is tried first and SofiNumber is the fallback.
            if (settings.StUFVersion == "0310")
            {
                result = await SearchById("KeySender", id, userName, settings);
                if (result?.Result == null || !result.Result.Any())
                {
                    result = await SearchById("SofiNumber", id, userName, settings);
                }
            }
            else
            {
                // For other versions, SofiNumber is tried only when UseUniqueIdAsKeySender is
                // false. That setting defaults to true, so by default only KeySender is searched.
                if (!settings.UseUniqueIdAsKeySender)
                {
                    result = await SearchById("SofiNumber", id, userName, settings);
                }

                if (result?.Result == null || !result.Result.Any())
                {
                    result = await SearchById("KeySender", id, userName, settings);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Wraps a single exact-match condition on the named field, such as SofiNumber = 123456782, in
    /// a structured search for the same user.
    /// </summary>
    private async Task<SearchResultDto> SearchById(string type, string value, string userName, CompanySettings settings)
    {
        Logger.DebugFormat("Searching company with UniqueId [{0}={1}]....", type, value);
        var filterCondition = new StringFilterCondition
        {
            Name = type,
            Value = value,
            Operator = Operator.Equals
        };
        var searchDto = new StructuredSearchDto
        {
            UserName = userName,
            Filter = new Filter
            {
                Conditions = new List<FilterCondition>
                {
                    filterCondition
                }
            }
        };
        var result = await Query(searchDto, settings);
        Logger.DebugFormat("'{0}' Companies found with UniqueId [{1}={2}]....", result.Result.Count, type, value);
        return result;
    }

    /// <summary>
    /// Recognises ids of the form CODE-VALUE, where CODE is SN, VES or TRN in any case, or a
    /// leading V or K followed by the value. For example, "sn-123" gives SofiNumber=123, "V456"
    /// gives VestigingsNumber=456 and "K789" gives TradeRegistrationNumber=789 plus
    /// LegalPerson=true. "V-456" and "X-1" split into two parts with an unknown code and return
    /// false.
    /// </summary>
    private bool TryParseCustomizedId(string id, out Filter filter)
    {
        Logger.DebugFormat("Parsing customized company id '" + id + "'...");
        var result = false;
        filter = new Filter
        {
            Conditions = new List<FilterCondition>()
        };
        string parameter = null;
        string parameterValue = null;
        if (id?.Length < 2)
        {
            return result;
        }

        // Ids starting with a digit, such as plain numbers, are never treated as customized and go
        // to the KeySender/SofiNumber search.
        if (!char.IsLetter(id[0]))
        {
            return result;
        }

        try
        {
            // Because of RemoveEmptyEntries, "SN--5" still splits into two parts, while "A-B-C"
            // gives three and falls through to the V/K prefix checks.
            var arrayComponent = id.Split(new[]
            {
                '-'
            }, StringSplitOptions.RemoveEmptyEntries);
            if (arrayComponent.Length == 2)
            {
                Logger.DebugFormat("Parameter='{0}' ,'{1}'", arrayComponent[0], arrayComponent[1]);
                switch (arrayComponent[0]?.ToUpper())
                {
                    case "SN":
                        parameter = "SofiNumber";
                        break;

                    case "VES":
                        parameter = "VestigingsNumber";
                        break;

                    case "TRN":
                        parameter = "TradeRegistrationNumber";
                        break;
                }

                parameterValue = arrayComponent[1];
            }
            else
            {
                if (id.ToUpper().StartsWith("V") && id.Length > 1)
                {
                    parameter = "VestigingsNumber";
                    parameterValue = id.Substring(1);
                }
                else
                {
                    if (id.ToUpper().StartsWith("K") && id.Length > 1)
                    {
                        parameter = "TradeRegistrationNumber";
                        parameterValue = id.Substring(1);
                        filter.Conditions.Add(new BooleanFilterCondition
                        {
                            Name = "LegalPerson",
                            Value = true
                        });
                    }
                }
            }

            // True only when a known code or prefix set the field name. On false the filter has no
            // conditions, because LegalPerson is added only in the K branch, which always sets
            // both values.
            if (parameter != null && parameterValue != null)
            {
                Logger.DebugFormat("Parsed customized CompanyId '" + id + "'. FilterConditionName='" + parameter + "', FilterConditionValue='" + parameterValue + "'");
                filter.Conditions.Add(new StringFilterCondition
                {
                    Name = parameter,
                    Value = parameterValue,
                    Operator = Operator.Equals
                });
                result = true;
            }
        }
        catch (Exception exception)
        {
            // Any parsing exception is logged and the id is treated as not customized.
            Logger.Error(exception);
        }

        return result;
    }

    /// <summary>
    /// A new version-specific provider is obtained for every search. The result always has a
    /// non-null list, which is empty when the provider returns null or no companies, and
    /// HasMoreRecords is copied only when companies were found.
    /// </summary>
    private async Task<SearchResultDto> Query(StructuredSearchDto structuredSearchDto, CompanySettings settings)
    {
        var companyResultDto = await StUFCompanyProviderFactory.Get(settings).Query(structuredSearchDto);
        var searchResult = new SearchResultDto
        {
            Result = new List<BaseDto>()
        };
        if (companyResultDto != null && companyResultDto.Companies != null && companyResultDto.Companies.Any())
        {
            searchResult.Result = companyResultDto.Companies.Cast<BaseDto>().ToList();
            searchResult.HasMoreRecords = companyResultDto.HasMoreRecords;
        }

        return searchResult;
    }
}
