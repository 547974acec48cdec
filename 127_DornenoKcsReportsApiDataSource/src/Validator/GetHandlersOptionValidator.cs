/*
 * Limits a handlers request's sort field to Name alone, and treats a missing sort field as valid.
 */
using System.Linq;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using FluentValidation;

namespace Dorneno.Kcs.Reports.ApiDataSource.Validator;

public class GetHandlersOptionValidator :AbstractValidator<GetHandlersOptions>
{
    private static readonly string[] _acceptableSortFields = { "Name" };

    public GetHandlersOptionValidator()
    {
        // Comparison is case-sensitive, so "name" fails while null or "" pass.
        RuleFor(x => x.SortField)
            .Must(field => string.IsNullOrEmpty(field) || _acceptableSortFields.Contains(field))
            .WithMessage(x => $"SortField '{x.SortField}' is not supported. Allowed values: {string.Join(", ", _acceptableSortFields)}");

    }
}
