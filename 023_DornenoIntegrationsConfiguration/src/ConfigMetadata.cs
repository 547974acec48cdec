/*
 * Reads instance and customer identity from an XDocument whose root holds "add" elements with
 * "key" and "value" attributes. Each property takes the value of the first element whose key
 * matches. InstanceName is reduced to letters and digits, Version is left null when it cannot be
 * parsed, and AuthSecret is decrypted using InstanceId.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using Dorneno.Integrations.Common.Security;

namespace Dorneno.Integrations.Configuration
{
    public class ConfigMetadata
    {
        public string InstanceId { get; private set; }
        public string InstanceName { get; private set; }
        public string ProductName { get; private set; }
        public string CustomerId { get; private set; }
        public string CustomerName { get; private set; }
        public Version Version { get; private set; }
        public string AuthSecret { get; set; }

        /// <summary>
        /// InstanceId is read before AuthSecret because it is passed to
        /// Encryption.TryRijndaelDecrypt as the second argument. When the AuthSecret key is absent
        /// or empty, AuthSecret stays null.
        /// </summary>
        public ConfigMetadata(XDocument xdoc)
        {
            if (xdoc == null)
            {
                throw new ArgumentNullException("xdoc");
            }
            InstanceId = GetAttribute(xdoc, "InstanceId");
            InstanceName = GetValidInstanceName(GetAttribute(xdoc, "InstanceName"));
            ProductName = GetAttribute(xdoc, "ProductName");
            CustomerId = GetAttribute(xdoc, "CustomerId");
            CustomerName = GetAttribute(xdoc, "CustomerName");

            Version version = null;
            if (Version.TryParse(GetAttribute(xdoc, "Version"), out version))
            {
                Version = version;
            }
            var authSecret = GetAttribute(xdoc, "AuthSecret");
            if (!string.IsNullOrEmpty(authSecret))
            {
                AuthSecret = Encryption.TryRijndaelDecrypt(authSecret, InstanceId);

            }
        }

        /// <summary>
        /// Key matching is exact and case-sensitive, and the first match wins. A missing key yields
        /// null from FirstOrDefault rather than string.Empty. An "add" element lacking a key or
        /// value attribute throws NullReferenceException when the query runs.
        /// </summary>
        private string GetAttribute(XDocument xdoc, string attributeName)
        {
            string attributeValue = string.Empty;
            if (xdoc != null)
            {
                var attributeValues = xdoc.Root.Descendants("add")
                    .Where(add => add.Attribute("key").Value.Equals(attributeName))
                    .Select(add => add.Attribute("value").Value);

                if (attributeValues != null)
                {
                    attributeValue = attributeValues.FirstOrDefault();
                }
            }

            return attributeValue;
        }

        /// <summary>
        /// "My-Instance_01!" becomes "MyInstance01", and null becomes an empty string.
        /// </summary>
        public static string GetValidInstanceName(string text)
        {
            text = text ?? string.Empty;

            // first remove any separater and special characters (e.g. *_=-.!@#$%^&)
            return Regex.Replace(text, "[^a-zA-Z0-9]+", string.Empty);
        }
    }
}
