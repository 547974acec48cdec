/*
 * Writes this service's fixed password policy into the shared PasswordChecker settings and then
 * checks the password against them.
 */
using Dorneno.Integrations.Admin.Common;

namespace Dorneno.Integrations.Admin.Services
{
    public static class PasswordStrengthCheckService
    {
        public const int   PASSWORD_MIN_LENGTH        = 6;
        public const int   PASSWORD_MIN_SPECIAL_CHARS = 1;
        public const string PASSWORD_SPECIAL_CHARS     = "!@#$%&*?";
        public const int   PASSWORD_MIN_DIGITS        = 1;
        public const int   PASSWORD_MIN_LETTERS       = 0;
        public const string PASSWORD_DISALLOWED_WORDS   = "dorneno";

        public static ChangePasswordResult CheckPasswordStrength(string sNewPassword)
        {
            // The settings are written on every call because PasswordChecker keeps them in static
            // fields that other code can change. Letters and Digits are not assigned here, so the
            // checker uses whatever character sets it holds at that moment.
            PasswordChecker.MinLetters = PASSWORD_MIN_LETTERS ;
            PasswordChecker.MinDigits  = PASSWORD_MIN_DIGITS;
            PasswordChecker.MinSpecialCharacters = PASSWORD_MIN_SPECIAL_CHARS ;
            PasswordChecker.MinPasswordLength    = PASSWORD_MIN_LENGTH;
            PasswordChecker.DisallowedWords      = PASSWORD_DISALLOWED_WORDS;
            PasswordChecker.SpecialCharacters    = PASSWORD_SPECIAL_CHARS;
            return PasswordChecker.IsStrongPassword(sNewPassword);

        }

    }

}
