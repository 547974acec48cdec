using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Conversions between HTML and plain text.
    /// </summary>
    public static class HtmlParser
    {
        static readonly Regex LineBreaks = new Regex(@"<\s*(br|/p|/div|/li|/tr|/h[1-6])\s*/?\s*>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        static readonly Regex HiddenBlocks = new Regex(@"<\s*(script|style|head)[^>]*>.*?<\s*/\s*\1\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
        static readonly Regex Tags = new Regex(@"<[^>]*>", RegexOptions.Compiled);

        /// <summary>
        /// Drops the markup of an HTML text and decodes its entities; line-ending elements become
        /// new lines. Null stays null.
        /// </summary>
        /// <summary>The distinct e-mail addresses that a text or HTML body names.</summary>
        public static List<string> GetEmailList(string text)
        {
            if (string.IsNullOrEmpty(text)) return new List<string>();
            return Regex.Matches(text, @"[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,}").Cast<Match>()
                .Select(m => m.Value).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>The distinct telephone numbers (10 or more digits, with +, spaces or dashes) that a text or HTML body names.</summary>
        public static List<string> GetPhoneNumberList(string text)
        {
            if (string.IsNullOrEmpty(text)) return new List<string>();
            return Regex.Matches(ToPlaintext(text), @"\+?\d[\d \-]{8,}\d").Cast<Match>()
                .Select(m => m.Value).Where(v => v.Count(char.IsDigit) >= 10).Distinct().ToList();
        }

        public static string ToPlaintext(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html;
            }
            var text = HiddenBlocks.Replace(html, string.Empty);
            text = LineBreaks.Replace(text, "\n");
            text = Tags.Replace(text, string.Empty);
            return WebUtility.HtmlDecode(text).Trim();
        }

        /// <summary>
        /// Encodes a text for use inside HTML or XML. Null gives an empty text.
        /// </summary>
        /// <summary>
        /// Escapes the ampersands that do not start an entity, so that a setting's text parses as
        /// XML.
        /// </summary>
        public static string EncodeSpecialCharacters(string text)
        {
            return text == null ? null : System.Text.RegularExpressions.Regex.Replace(text, "&(?!(amp|lt|gt|quot|apos|#[0-9]+);)", "&amp;");
        }

        /// <summary>
        /// Turns entities back into the characters they stand for.
        /// </summary>
        public static string DecodeSpecialCharacters(string text)
        {
            return System.Net.WebUtility.HtmlDecode(text);
        }

        public static string ToHtmlEncodedText(string text)
        {
            return string.IsNullOrEmpty(text) ? string.Empty : WebUtility.HtmlEncode(text);
        }

        static readonly Regex BareEmailHrefs = new Regex("href\\s*=\\s*([\"'])\\s*(?!mailto:)([^\"'@/:\\s]+@[^\"'/:\\s]+)\\1", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Gives a link whose href is a bare e-mail address the "mailto:" it needs.
        /// </summary>
        public static string CorrectHrefValueForEmail(string html)
        {
            return string.IsNullOrEmpty(html) ? html : BareEmailHrefs.Replace(html, m => "href=" + m.Groups[1].Value + "mailto:" + m.Groups[2].Value + m.Groups[1].Value);
        }

        static readonly Regex MailToAnchors = new Regex("<a\\s[^>]*href\\s*=\\s*([\"'])\\s*mailto:[^>]*>(.*?)</a\\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);

        /// <summary>
        /// Replaces each mailto link by its text.
        /// </summary>
        public static string ReplaceMailToAnchorTagWithPlainText(string html)
        {
            return string.IsNullOrEmpty(html) ? html : MailToAnchors.Replace(html, m => m.Groups[2].Value);
        }

        static readonly Regex LinkAttributes = new Regex("(href|src)\\s*=\\s*([\"'])(.*?)\\2", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);

        /// <summary>
        /// Makes each relative link (href, src) of an HTML text absolute against the base URL;
        /// absolute links, and everything when the base URL is no absolute URL, stay as they are.
        /// </summary>
        public static string ConvertRelativeToAboluteLinks(string html, string baseUrl)
        {
            Uri baseUri;
            if (string.IsNullOrEmpty(html) || !Uri.TryCreate(baseUrl, UriKind.Absolute, out baseUri))
            {
                return html;
            }
            return LinkAttributes.Replace(html, match =>
            {
                Uri absolute;
                return Uri.TryCreate(baseUri, WebUtility.HtmlDecode(match.Groups[3].Value), out absolute)
                    ? match.Groups[1].Value + "=" + match.Groups[2].Value + absolute.AbsoluteUri + match.Groups[2].Value
                    : match.Value;
            });
        }

        static readonly Regex ClassAttributes = new Regex("\\s+class\\s*=\\s*(\"[^\"]*\"|'[^']*'|[^\\s>]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Turns every element of one heading level into another (opening and closing tags,
        /// attributes kept), for instance h2 into h5.
        /// </summary>
        public static string ReplaceHeadingTags(string html, string fromTag, string toTag)
        {
            return string.IsNullOrEmpty(html) ? html : Regex.Replace(html, "<(/?)" + Regex.Escape(fromTag) + "\\b", "<$1" + toTag, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Drops the class attribute of every element.
        /// </summary>
        public static string RemoveClassAttribute(string html)
        {
            return string.IsNullOrEmpty(html) ? html : ClassAttributes.Replace(html, string.Empty);
        }
    }
}
