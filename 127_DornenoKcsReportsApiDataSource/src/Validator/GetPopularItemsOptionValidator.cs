/*
 * Validates popular-item request options by restricting the entity type to three enum members and
 * the sort field to ViewCount or Title. Both rules run on every request, and a missing sort field
 * passes.
 */
using System.Linq;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using FluentValidation;

namespace Dorneno.Kcs.Reports.ApiDataSource.Validator;

public class GetPopularItemsOptionValidator : AbstractValidator<GetPopularItemsOptions>
{
    private readonly string[] _acceptableSortFields = { "ViewCount", "Title" };

    public GetPopularItemsOptionValidator()
    {
        // Any other PopularEntityType value fails, including a number cast to the enum that names
        // no member.
        RuleFor(x => x.PopularEntityType)
            .Must(field => field == PopularEntityType.Themepage || field == PopularEntityType.Faq || field == PopularEntityType.Product )
            .WithMessage("Entity type is not correct");

        // Exact-case match: "viewcount" fails while null or "" pass.
        RuleFor(x => x.SortField)
            .Must(field => string.IsNullOrEmpty(field) || _acceptableSortFields.Contains(field))
            .WithMessage(x => $"SortField '{x.SortField}' is not supported. Allowed values: {string.Join(", ", _acceptableSortFields)}");


    }
}
