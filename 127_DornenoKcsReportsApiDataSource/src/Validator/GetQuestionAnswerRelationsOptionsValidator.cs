/*
 * Validates question-answer relation options by capping QuestionId at 36 characters and
 * restricting sorting to QuestionTitle; a missing sort field passes.
 */
using System.Linq;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using FluentValidation;

namespace Dorneno.Kcs.Reports.ApiDataSource.Validator;

public class GetQuestionAnswerRelationsOptionsValidator : AbstractValidator<GetQuestionAnswerRelationsOptions>
{
    private static readonly string[] _acceptableSortFields = { "QuestionTitle" };
    public GetQuestionAnswerRelationsOptionsValidator()
    {
        // This checks length only, not format; null passes, any string of up to 36 characters
        // passes and 37 fails.
        RuleFor(x => x.QuestionId)
         .MaximumLength(36).WithMessage("QuestionId must be a ID");

        // Exact-case match only, so "questiontitle" is rejected.
        RuleFor(x => x.SortField)
            .Must(field => string.IsNullOrEmpty(field) || _acceptableSortFields.Contains(field))
            .WithMessage(x => $"SortField '{x.SortField}' is not supported. Allowed values: {string.Join(", ", _acceptableSortFields)}");
    }
}
