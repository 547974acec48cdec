/*
 * Hooks FluentValidation into Web API model validation for the given HTTP configuration.
 */
using FluentValidation.WebApi;
using System.Web.Http;

namespace Dorneno.Kcs.Reports.ApiDataSource;

public static class FluentValidationConfig
{
    public static void Configure(HttpConfiguration config)
    {
        FluentValidationModelValidatorProvider.Configure(config);
    }
}
