using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// Cleans a document summary for indexing. Email-like &lt;...&gt; tokens are set aside first so
/// that the tag and special-character passes leave them intact.
/// </summary>
public class AbstractCleaner
{
    // Constants for placeholders
    private const string TEMP_EMAIL_PLACEHOLDER = "TEMP_EMAIL_PLACEHOLDER";
    private const string UNWANTED_SEQUENCE_PLACEHOLDER = "!#!";

    // Predefined regex patterns as static readonly fields
    private static readonly Regex RemoveUnwantedPatterns = new Regex(@"([#{].*?}|#.*?;)", RegexOptions.Compiled);
    private static readonly Regex RemoveCssJsPatterns = new Regex(@"(?:<[^>]+>|#.*?})", RegexOptions.Compiled);
    private static readonly Regex RemoveLineBreaks = new Regex(@"[\r\n]+", RegexOptions.Compiled);
    private static readonly Regex NormalizeWhitespace = new Regex(@"\s{2,}", RegexOptions.Compiled);
    private static readonly Regex RemoveSpecialCharacters = new Regex(@"[^\w\s@.,;:\""<>()-]", RegexOptions.Compiled);
    private static readonly Regex EmailPattern = new Regex(@"<[^<>\s@]+@[^<>\s]+>", RegexOptions.Compiled);
    private static readonly Regex RemoveWordsStartingWithUnwantedSeqPlaceholder = new Regex(@"\!#!\.\w+", RegexOptions.Compiled);

    public static string CleanAbstract(string abstractText)
    {
        // Extract and preserve emails
        var emailMatches = EmailPattern.Matches(abstractText);
        var emails = new List<string>();
        foreach (Match match in emailMatches)
        {
            emails.Add(match.Value);
            // Every occurrence of the matched text is replaced, so a repeated address is restored
            // once per occurrence from the list in match order.
            abstractText = abstractText.Replace(match.Value, TEMP_EMAIL_PLACEHOLDER);
        }

        // Remove unwanted patterns and placeholders
        abstractText = RemoveUnwantedPatterns.Replace(abstractText, UNWANTED_SEQUENCE_PLACEHOLDER);
        // This runs after the placeholder is inserted, so it removes a dot-word that directly
        // follows a removed pattern along with the marker.
        abstractText = RemoveWordsStartingWithUnwantedSeqPlaceholder.Replace(abstractText, string.Empty);

        // Remove HTML and JS patterns but keep inner text
        abstractText = RemoveCssJsPatterns.Replace(abstractText, match => match.Value.StartsWith("<") && match.Value.EndsWith(">") ? string.Empty : match.Value.Split(new[] { ' ' }, 2).Length > 1 ? match.Value.Split(new[] { ' ' }, 2)[1] : string.Empty);

        // Restore preserved emails
        int emailIndex = 0;
        // The placeholder is used as a regex pattern here, which works only because it contains no
        // regex metacharacters.
        abstractText = Regex.Replace(abstractText, TEMP_EMAIL_PLACEHOLDER, match =>
        {
            if (emailIndex < emails.Count)
            {
                return emails[emailIndex++];
            }
            // A placeholder that was already in the input, or one left over after the list runs
            // out, stays as it is.
            return match.Value; // Return the original match if no email is available
        });

        // Remove special characters except email-specific characters
        abstractText = RemoveSpecialCharacters.Replace(abstractText, string.Empty);

        // Final cleanup for the unwanted sequence placeholder
        abstractText = abstractText.Replace(UNWANTED_SEQUENCE_PLACEHOLDER, string.Empty);

        // Remove line breaks without joining the next line
        abstractText = RemoveLineBreaks.Replace(abstractText, " ");

        // Normalize remaining whitespace
        abstractText = NormalizeWhitespace.Replace(abstractText, " ").Trim();

        // For a null input, EmailPattern.Matches throws, so callers must pass a non-null string.
        return abstractText;
    }
}
