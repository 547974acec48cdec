using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.Kcs.Configuration
{
    public static class XExtensions
    {
        /// <summary>
        /// Builds an absolute XPath from the root down to the element; a null element gives an
        /// empty string.
        /// </summary>
        public static string GetAbsoluteXPath(this XElement element)
        {
            if (element == null)
            {
                return string.Empty;
            }

            // Only the first attribute is used as a predicate, so siblings sharing its value are
            // not told apart, and a value containing an apostrophe yields an invalid expression.
            Func<XElement, string> relativeXPath = e => e.HasAttributes ?
                string.Format(CultureInfo.InvariantCulture, "/{0}[normalize-space(@{1})='{2}']", e.Name.LocalName, e.FirstAttribute.Name.LocalName, e.FirstAttribute.Value) : // If element has attributes, e.g. /A[normalize-space(@href)='XYZ.htm'].
                "/" + e.Name.LocalName; // Else return tag local name.

            // Ancestor nodes reversed and selected using the relative path function are concatenated.
            // The relative path of the current element is appended to get the final absolute xpath.
            return string.Concat(element.Ancestors().Reverse().Select(e => relativeXPath(e)).ToArray()) + relativeXPath(element);
        }
    }
}
