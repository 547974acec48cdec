using System.Linq;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// The rule a new password of a native user must meet: at least eight characters, with an
    /// upper-case letter, a lower-case letter and a digit.
    /// </summary>
    public static class PasswordPolicy
    {
        public static bool IsValid(string password)
        {
            return !string.IsNullOrEmpty(password) && password.Length >= 8
                && password.Any(char.IsUpper) && password.Any(char.IsLower) && password.Any(char.IsDigit);
        }
    }
}
