/*
 * Static XML helpers: one blanks the content of every 'inhoud' element in place, the other renders
 * an XmlDocument as indented text.
 */
using log4net;
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Dorneno.Integrations.Admin.Services
{
    public static class MessageHelper
    {
        public static ILog logger = LogManager.GetLogger(typeof(MessageHelper));

        /// <summary>
        /// Removes the file content from the XML
        /// </summary>
        /// <param name="fileContents">The file contents.</param>
        /// <returns>Xml element.</returns>
        public static XElement GetXmlWithoutFileContents(XElement fileContents)
        {
            if (fileContents == null)
                throw new ArgumentNullException("Empty content received.");

            // Matches on the local name after lowercasing, so the element's namespace and casing
            // do not matter.
            var nodes = fileContents.Descendants().Where(e => e.Name.LocalName.ToLower() == "inhoud");
            if (nodes.Any())
            {
                logger.DebugFormat("inhoud nodes : '{0}' ", nodes.Count());
                foreach (var node in nodes)
                {
                    // The passed element itself is changed and returned; empty or whitespace-only
                    // nodes are left as they are.
                    if (node != null && !string.IsNullOrWhiteSpace(node.Value))
                        node.Value = string.Empty;
                }
            }
            return fileContents;
        }

        internal static System.Text.StringBuilder Beautify(this XmlDocument doc)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Indent = true,
                IndentChars = "  ",
                NewLineChars = "\r\n",
                NewLineHandling = NewLineHandling.Replace
            };
            // Output uses two-space indents and CRLF line breaks, and newlines inside text content
            // are also written as CRLF.
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                doc.Save(writer);
            }
            return sb;
        }
    }
}
