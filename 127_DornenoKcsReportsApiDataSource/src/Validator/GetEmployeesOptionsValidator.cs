/*
 * Limits an employee request's sort field to FirstName, Surname or EmailAddress; a missing sort
 * field passes.
 */
using System.Linq;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using FluentValidation;

namespace Dorneno.Kcs.Reports.ApiDataSource.Validator;

public class GetEmployeesOptionsValidator : AbstractValidator<GetEmployeesOptions>
{
    private static readonly string[] _acceptableSortFields = { "FirstName", "Surname", "EmailAddress" };

    public GetEmployeesOptionsValidator()
    {
        // Exact-case match only: "surname" is rejected, and the message lists all three accepted
        // names.
        RuleFor(x => x.SortField)
            .Must(field => string.IsNullOrEmpty(field) || _acceptableSortFields.Contains(field))
            .WithMessage(x => $"SortField '{x.SortField}' is not supported. Allowed values: {string.Join(", ", _acceptableSortFields)}");

    }
}
