/*
 * Lists the possible outcomes of a password change: success, one value for each password-rule
 * violation, and a catch-all for any other failure.
 */
using Dorneno.Integrations.Admin.Dtos;

namespace Dorneno.Integrations.Admin.Services
{
    public enum ChangePasswordResult
    {
        Success = 0,
        MinPasswordLengthViolation = 1,
        MinSpecialCharactersViolation = 2,
        MinDigitsViolation = 3,
        MinLettersViolation = 4,
        IsDisallowedWordViolation = 5,
        Other = 6
    }
}
