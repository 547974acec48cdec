using System.Linq;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// The password rule of the KCS users (the setup's default user, a user's new password): at
    /// least 8 characters, with an upper case letter, a lower case letter, a digit and a special
    /// character.
    /// </summary>
    public static class PasswordPolicy
    {
        public static bool IsValid(string password)
        {
            return !string.IsNullOrEmpty(password)
                && password.Length >= 8
                && password.Any(char.IsUpper)
                && password.Any(char.IsLower)
                && password.Any(char.IsDigit)
                && password.Any(c => !char.IsLetterOrDigit(c));
        }
    }
}
