using System.Net;
using System.Text.RegularExpressions;

namespace Dorneno.Office.AddIn
{
    public partial class MailClassificationPredictionRequest
    {
        /// <summary>The readable text of a mail body: HTML without its style and script blocks and
        /// tags, entities decoded, line breaks kept; a text body stays as it is.</summary>
        public static string EmailBodyPlainText(string sBody)
        {
            if (string.IsNullOrEmpty(sBody))
                return string.Empty;
            string s = Regex.Replace(sBody, @"<(style|script|head)\b.*?</\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            s = Regex.Replace(s, @"<br\s*/?>|</(p|div|tr|li|h\d)\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", string.Empty);
            s = WebUtility.HtmlDecode(s);
            s = Regex.Replace(s, @"[ \t\u00A0]+", " ");
            s = Regex.Replace(s, @"\s*\n\s*", "\n");
            return s.Trim();
        }
    }
}
