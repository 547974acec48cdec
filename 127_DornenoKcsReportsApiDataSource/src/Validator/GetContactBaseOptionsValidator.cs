/*
 * Checks that a contact-base request sorts only by Title, Name or QuestionTitle, and treats a
 * missing sort field as allowed.
 */
using System.Linq;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using FluentValidation;

namespace Dorneno.Kcs.Reports.ApiDataSource.Validator;

public class GetContactBaseOptionsValidator : AbstractValidator<GetContactBaseOptions>
{
    private readonly string[] _acceptableSortFields = { "Title", "Name", "QuestionTitle" };

    public GetContactBaseOptionsValidator()
    {
        // Contains uses ordinal string equality, so "title" fails while null or "" pass; the
        // message lists every allowed value.
        RuleFor(x => x.SortField)
            .Must(field => string.IsNullOrEmpty(field) || _acceptableSortFields.Contains(field))
            .WithMessage(x => $"SortField '{x.SortField}' is not supported. Allowed values: {string.Join(", ", _acceptableSortFields)}");


    }
}
