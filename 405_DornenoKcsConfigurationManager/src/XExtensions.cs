using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.Kcs.Configuration.Manager
{
    public static class XExtensions
    {
        /// <summary>
        /// This method will return the Absolute xpath of an element
        /// </summary>
        /// <param name="element">The element for which xpath needs to be identify</param>
        /// <returns>The absolute xpath</returns>
        public static string GetAbsoluteXPath(this XElement element)
        {
            if (element == null)
            {
                return string.Empty;
            }

            // Each step keys only on its element's first attribute. Example: a Width leaf under
            // <Column Name="A"> under ReportSettings gives
            // "/ReportSettings/Column[normalize-space(@Name)='A']/Width". The value is space-normalized
            // and written as an XPath string literal.
            Func<XElement, string> relativeXPath = e =>
                e.HasAttributes ? 
                string.Format(CultureInfo.InvariantCulture, "/{0}[normalize-space(@{1})={2}]", e.Name.LocalName, e.FirstAttribute.Name.LocalName, ToXPathLiteral(e.FirstAttribute.Value)) 
                : "/" + e.Name.LocalName;

            return (string.Concat(element.Ancestors().Select(e => relativeXPath(e)).Reverse().ToArray()) + relativeXPath(element));
        }

        private static string ToXPathLiteral(string value)
        {
            string normalized = string.Join(" ", value.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            if (!normalized.Contains("'"))
            {
                return "'" + normalized + "'";
            }

            if (!normalized.Contains("\""))
            {
                return "\"" + normalized + "\"";
            }

            return "concat('" + normalized.Replace("'", "', \"'\", '") + "')";
        }
    }
}
