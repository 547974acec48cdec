/*
 * Builds an XPath for an XElement from its outermost ancestor down to itself, naming each step
 * and, when an element has attributes, filtering on its first attribute's value; a null element
 * gives an empty string.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.Kcs.License.Manager
{
    public static class XExtensions
    {
        public static string GetAbsoluteXPath(this XElement element)
        {
            if (element == null)
            {
                return string.Empty;
            }
            // Only the first attribute is used and its value is quoted as it stands, e.g.
            // <ChildHandler Name="person" Enabled="1"/> gives
            // /ChildHandler[normalize-space(@Name)='person'].
            Func<XElement, string> relativeXPath = e =>
                !e.HasAttributes
                    ? "/" + e.Name.LocalName
                    : string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        "/{0}[normalize-space(@{1})='{2}']",
                        e.Name.LocalName,
                        e.FirstAttribute.Name.LocalName,
                        e.FirstAttribute.Value);
            // Ancestors runs from the parent outward, so Reverse puts the root step first.
            return string.Concat(
                   element.Ancestors().Select(e => relativeXPath(e)).Reverse().ToArray()) + relativeXPath(element);
        }
    }
}
