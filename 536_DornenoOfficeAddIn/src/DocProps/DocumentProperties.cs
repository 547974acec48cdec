using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.Office.AddIn.DocProps
{
    /// <summary>
    /// The document properties of an attached file, read from its bytes: the core properties and
    /// the custom properties of an Office Open XML file (Word, Excel, PowerPoint). Other files have
    /// none.
    /// </summary>
    public class DocumentProperties : IDisposable
    {
        private static readonly string[] OpenXmlExtensions = { ".docx", ".docm", ".dotx", ".dotm", ".xlsx", ".xlsm", ".xltx", ".xltm", ".pptx", ".pptm", ".potx", ".ppsx" };

        public DocumentProperties(byte[] abContent, string sFileName)
        {
            Dictionary = new Dictionary<string, object>();
            if (abContent != null && OpenXmlExtensions.Contains((Path.GetExtension(sFileName) ?? string.Empty).ToLowerInvariant()))
            {
                using (MemoryStream ms = new MemoryStream(abContent, false))
                using (Package package = Package.Open(ms, FileMode.Open, FileAccess.Read))
                {
                    ReadCoreProperties(package.PackageProperties);
                    ReadCustomProperties(package);
                }
            }
        }

        public Dictionary<string, object> Dictionary { get; private set; }

        public void Dispose()
        {
        }

        private void Add(string sName, object value)
        {
            if (value != null && !(value is string && ((string)value).Length == 0))
                Dictionary[sName] = value;
        }

        private void ReadCoreProperties(PackageProperties p)
        {
            Add("Title", p.Title);
            Add("Subject", p.Subject);
            Add("Author", p.Creator);
            Add("Keywords", p.Keywords);
            Add("Comments", p.Description);
            Add("Category", p.Category);
            Add("LastAuthor", p.LastModifiedBy);
            Add("RevisionNumber", p.Revision);
            Add("CreateTime", p.Created);
            Add("LastSaveTime", p.Modified);
        }

        /// <summary>docProps/custom.xml: each property's name and the text of its value.</summary>
        private void ReadCustomProperties(Package package)
        {
            Uri uri = new Uri("/docProps/custom.xml", UriKind.Relative);
            if (!package.PartExists(uri))
                return;
            using (Stream s = package.GetPart(uri).GetStream(FileMode.Open, FileAccess.Read))
            {
                foreach (XElement property in XDocument.Load(s).Root.Elements().Where(e => e.Name.LocalName == "property"))
                {
                    XElement value = property.Elements().FirstOrDefault();
                    Add((string)property.Attribute("name"), value == null ? null : value.Value);
                }
            }
        }
    }
}
