/*
 * Static helpers for handling task reply mail. One pulls a reference number out of a subject tag
 * of the form [#digits#], one trims a message body down to the newest reply text, and one builds a
 * subject search string from the tag. The methods share no state, and Dispose has nothing to
 * release.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Dtos;
using System.Text.RegularExpressions;
using Dorneno.Kcs.SupportClasses.Aspose;
using System;

namespace Dorneno.Kcs.Email.Schedule
{
    public sealed class Global : IDisposable 
    {
        /// <summary>
        /// Uses only the first tag in the subject. Example: "Re: [#1234#] status" matches
        /// "[#1234#]"; the first # is at index 1 and the last at 6, so the substring starts at 2
        /// with length 4 and gives 1234. A null, empty or untagged subject returns false with an
        /// empty reference.
        /// </summary>
        public static bool IsTaskReplyMail(string subject, out string referenceNumber)
        {
            bool isTaskreplyMail = false;

            referenceNumber = "";
            if (!string.IsNullOrEmpty(subject))
            {
                Regex regex = new Regex(@"\[(#[0-9]+#)\]");
                if (regex.IsMatch(subject))
                {
                    Match match = regex.Match(subject);
                    isTaskreplyMail = true;
                    string mailSubjectWithReference = match.Value;
                    //extracting a sub string between two occurrences of #
                    var indexOfFirstOccurrence = mailSubjectWithReference.IndexOf('#');
                    var indexOfLastOccurrence = mailSubjectWithReference.LastIndexOf('#');

                    if ((indexOfFirstOccurrence != -1) && (indexOfLastOccurrence != -1))
                    {
                        var startIndex = (indexOfFirstOccurrence + 1);
                        var length = (indexOfLastOccurrence - startIndex);
                        referenceNumber = mailSubjectWithReference.Substring(startIndex, length);
                    }
                }
            }
            return isTaskreplyMail;
        }

        /// <summary>
        /// Cuts a reply down to the text above the quoted original. HTML is first converted to
        /// text. Each '|'-separated pattern is a format string whose {0} is filled with the display
        /// name and, if that is not found, with the full address; the first hit ends the search.
        /// Example: pattern "From: {0}" with display name Support searches for "From: Support".
        /// </summary>
        public static string GetLastPartOfMailContent(string body, bool isBodyHtml, string toAddressDisplayName, string toCompleteAddress, string emailReplyPatterns)
        {
            string mailContent = string.Empty;
            int index = -1;

            if (!string.IsNullOrEmpty(body))
            {
                if (isBodyHtml)
                {
                    mailContent = ConvertDocument.ConvertToDocument(body, DocumentFormat.Html, DocumentFormat.Txt);
                }
                else
                {
                    mailContent = body;
                }

                string[] patterns = emailReplyPatterns.Split('|');
                if (patterns.Length > 0)
                {
                    foreach (var pattern in patterns)
                    {
                        string replacedStr;
                        if (!string.IsNullOrEmpty(toAddressDisplayName))
                        {
                            replacedStr = string.Format(pattern, toAddressDisplayName);
                            index = GetIndexValue(mailContent, replacedStr);
                        }

                        if (index == -1 && !string.IsNullOrEmpty(toCompleteAddress))
                        {
                            replacedStr = string.Format(pattern, toCompleteAddress);
                            index = GetIndexValue(mailContent, replacedStr);
                        }

                        if (index != -1)
                        {
                            break;
                        }
                    }

                    if (index != -1)
                    {
                        int i = index;
                        // Everything from the matched text onward is dropped; with no match, the
                        // whole text is kept.
                        mailContent = mailContent.Substring(0, i);
                    }
                }

                mailContent = HtmlParser.ToPlaintext(mailContent);
            }
            mailContent = mailContent.Trim().TrimStart('\n');
            // Replace makes a single pass, so "\r\n\r\n\r\n" becomes "\r\n\r\n": runs of blank
            // lines shrink but are not all collapsed.
            mailContent = mailContent.Replace("\r\n\r\n", "\r\n");

            return mailContent;
        }
        /// <summary>
        /// Returns -1 for empty content or an empty pattern; otherwise returns the
        /// culture-sensitive IndexOf of the pattern.
        /// </summary>
        private static int GetIndexValue(string content, string pattern)
        {
            int index = -1;
            if (!string.IsNullOrEmpty(content) && !string.IsNullOrEmpty(pattern))
            {
                index = content.IndexOf(pattern);
            }
            return index;
        }
        /// <summary>
        /// Unlike the pattern in IsTaskReplyMail, this one accepts zero digits, so "[##]" also
        /// matches. Example: subject "Re: [#1234#]" gives SUBJECT "[#1234#]", while a null DTO or
        /// an untagged subject gives an empty string.
        /// </summary>
        public static string GetSearchFilterForMail(EmailDto emailDto)
        {
            string searchString = "";
            if (emailDto != null)
            {
                var pattern = @"\[#\d{0,}#\]";
                var regexObject = new Regex(pattern);
                var match = regexObject.Match(emailDto.Header.Subject);
                string patternSubject = string.Empty;
                if (match.Success)
                {
                    string matchValue = match.Value;
                    patternSubject = "SUBJECT \"" + matchValue + "\"";
                }
                searchString = patternSubject;
            }
            return searchString;
        }

        #region IDisposable Members
        public void Dispose()
        {
        }
        #endregion
    }
}
