/*
 * Validates contact-history request options: both dates are required and must form an ordered
 * range, the two ID filters are capped in length, and sorting is limited to the two date fields.
 * Each date rule checks the other date, so a start after the end fails twice, once on each
 * property.
 */
using System.Linq;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using FluentValidation;

namespace Dorneno.Kcs.Reports.ApiDataSource.Validator;

public class GetContactHistoriesOptionsValidator : AbstractValidator<GetContactHistoriesOptions>
{
    private static readonly string[] _acceptableSortFields = { "StartDate", "EndDate" };

    public GetContactHistoriesOptionsValidator()
    {
        // Equal start and end dates pass, so a single-instant range is allowed.
        RuleFor(x => x.StartDate)
            .NotEmpty().WithMessage("Start date is required.")
            .LessThanOrEqualTo(x => x.EndDate).WithMessage("Start date must be less than or equal to end date.");

        RuleFor(x => x.EndDate)
            .NotEmpty().WithMessage("End date is required.")
            .GreaterThanOrEqualTo(x => x.StartDate).WithMessage("End date must be greater than or equal to start date.");


        // A null or empty value passes, since FluentValidation's length check skips null; 36
        // characters pass and 37 fail.
        RuleFor(x => x.UserRoleId)
            .MaximumLength(36).WithMessage("UserRoleId must not exceed 36 characters.");

        RuleFor(x => x.LocalGroupId)
            .MaximumLength(36).WithMessage("LocalGroupId must not exceed 36 characters.");

        // The match is case-sensitive, so "startdate" fails while null or "" pass.
        RuleFor(x => x.SortField)
            .Must(field => string.IsNullOrEmpty(field) || _acceptableSortFields.Contains(field))
            .WithMessage(x => $"SortField '{x.SortField}' is not supported. Allowed values: {string.Join(", ", _acceptableSortFields)}");


    }
}
