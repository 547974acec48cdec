/*
 * Validates task request options with the same rules as the contact-history validator, minus the
 * ID checks: both dates are required and must be ordered, and sorting is limited to StartDate or
 * EndDate. A start after the end is reported twice, once for each date property.
 */
using System.Linq;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using FluentValidation;

namespace Dorneno.Kcs.Reports.ApiDataSource.Validator;

public class GetTasksOptionValidator : AbstractValidator<GetTasksOptions>
{
    private static readonly string[] _acceptableSortFields = { "StartDate", "EndDate" };

    public GetTasksOptionValidator()
    {
        // Equal start and end pass, so a zero-length range is accepted.
        RuleFor(x => x.StartDate)
            .NotEmpty().WithMessage("Start date is required.")
            .LessThanOrEqualTo(x => x.EndDate).WithMessage("Start date must be less than or equal to end date.");

        RuleFor(x => x.EndDate)
            .NotEmpty().WithMessage("End date is required.")
            .GreaterThanOrEqualTo(x => x.StartDate).WithMessage("End date must be greater than or equal to start date.");


        // Case-sensitive match; null or "" mean no sort and pass.
        RuleFor(x => x.SortField)
            .Must(field => string.IsNullOrEmpty(field) || _acceptableSortFields.Contains(field))
            .WithMessage(x => $"SortField '{x.SortField}' is not supported. Allowed values: {string.Join(", ", _acceptableSortFields)}");
    }
}
