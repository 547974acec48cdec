/*
 * Static password-strength checks whose limits live in static fields that any caller can change
 * through the internal properties. IsStrongPassword runs the length check, then three
 * character-set checks, then the disallowed-word check, and returns one ChangePasswordResult. Each
 * failing check overwrites the result, so the last failing rule is the one reported.
 */
using System;
namespace Dorneno.Integrations.Admin.Services
{
    class PasswordChecker
    {
        /// <summary>
        /// These defaults hold until a caller assigns the properties, and the settings are shared
        /// by every caller in the process.
        /// </summary>
        static int m_iMinPasswordLength = 6;
        static string m_sSpecialChars = "!@#$%&*?";
        static int m_iMinSpecialChars = 1;
        static string m_sDigits = "1234567890";
        static int m_iMinDigits = 1;
        static string m_sLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
        /// <summary>
        /// A minimum of zero makes the letters rule pass for any non-empty password.
        /// </summary>
        static int m_iMinLetters = 0;
        static string m_sDisallowedWords = "dorneno";

        internal static int MinPasswordLength
        {
            get { return m_iMinPasswordLength; }
            set { m_iMinPasswordLength = value; }
        }

        internal static string Letters
        {
            get { return m_sLetters; }
            set { m_sLetters = value; }
        }

        internal static int MinLetters
        {
            get { return m_iMinLetters; }
            set { m_iMinLetters = value; }
        }

        internal static string Digits
        {
            get { return m_sDigits; }
            set { m_sDigits = value; }
        }

        internal static int MinDigits
        {
            get { return m_iMinDigits; }
            set { m_iMinDigits = value; }
        }

        internal static string SpecialCharacters
        {
            get { return m_sSpecialChars; }
            set { m_sSpecialChars = value; }
        }

        internal static int MinSpecialCharacters
        {
            get { return m_iMinSpecialChars; }
            set { m_iMinSpecialChars = value; }
        }
        internal static string DisallowedWords
        {
            get { return m_sDisallowedWords; }
            set { m_sDisallowedWords = value; }
        }
        internal static ChangePasswordResult IsStrongPassword(string sPassword)
        {
            // A null password throws at Length. For example, "abc" fails length, then digits, then
            // special characters, and ends as MinSpecialCharactersViolation, so the earlier
            // failures are not reported.
            ChangePasswordResult changePwdResult = ChangePasswordResult.Success;
            //test length
            if (sPassword.Length < MinPasswordLength)
                changePwdResult = ChangePasswordResult.MinPasswordLengthViolation;
            if (!ValidateWithCharacterSet(sPassword, Letters, MinLetters)) changePwdResult =  ChangePasswordResult.MinLettersViolation;
            if (!ValidateWithCharacterSet(sPassword, Digits, MinDigits)) changePwdResult = ChangePasswordResult.MinDigitsViolation;
            if (!ValidateWithCharacterSet(sPassword, SpecialCharacters, MinSpecialCharacters)) changePwdResult = ChangePasswordResult.MinSpecialCharactersViolation;
            // The disallowed-word check runs last, so a banned password is reported as such even
            // when other rules also fail.
            if (IsDisallowedWord(sPassword)) changePwdResult = ChangePasswordResult.IsDisallowedWordViolation;
            return changePwdResult;
        }
        private static bool ValidateWithCharacterSet(string sPassword, String sCharacterSet, int iMinOccur)
        {
            int iCount = 0;
            for (int i = 0; i < sPassword.Length; i++)
            {
                // Counting stops once iMinOccur characters from the set have been seen. With
                // "ab1!" and a minimum of one digit, it returns true at the "1".
                if (sCharacterSet.IndexOf(sPassword[i]) >= 0) iCount++;
                if (iCount >= iMinOccur)
                    return true;
            }
            // An empty password never enters the loop, so it fails every character-set rule, even
            // one with a minimum of zero.
            return false;
        }
        /// <summary>
        /// Words are separated by '|', and the password is rejected only when it equals a word
        /// exactly, ignoring case. "Dorneno" fails, but "dorneno1!" passes this rule.
        /// </summary>
        private static bool IsDisallowedWord(string sPassword)
        {
            if (DisallowedWords != null && DisallowedWords.Length > 0 && sPassword.Length > 0)
            {
                // The pieces are not trimmed, so a space next to a separator becomes part of the
                // word.
                string[] aDisallowedWords = DisallowedWords.Split(Convert.ToChar("|"));
                foreach (string sDisallowedWord in aDisallowedWords)
                    if (string.Compare(sDisallowedWord, sPassword, true) == 0) return true;
            }
            return false;

        }

    }
}
