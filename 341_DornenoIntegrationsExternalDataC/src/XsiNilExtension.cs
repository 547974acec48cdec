/*
 * Rewrites nil markers in outgoing message text by plain string replacement. StringBuilder.Replace
 * changes the caller's builder in place and returns that same instance. Only the two exact
 * attribute spellings are matched, so variants with single quotes or extra spaces stay as they
 * are.
 */
using System.Collections.Generic;
using System.Text;
using Dorneno.Integrations.Base.WCFExtension;

namespace Dorneno.Integrations.ExternalData.Common
{
    /// <summary>
    /// Replaces StUF:nil="true" and BG:nil="true" attributes with xsi:nil = "true".
    /// </summary>
    public class XsiNilExtension : IDllExtension
    {
        public StringBuilder UpdateMessage(StringBuilder message)
        {
            List<string> replaceXsiTags = new List<string>();

            replaceXsiTags.Add(@"StUF:nil=""true""");
            replaceXsiTags.Add(@"BG:nil=""true""");

            // The output has spaces around '=', unlike the two search patterns.
            var replaceTag = @"xsi:nil = ""true""";
            foreach (var xsiTag in replaceXsiTags)
            {
                message = message.Replace(xsiTag, replaceTag);
            }

            return message;
        }
    }
}
