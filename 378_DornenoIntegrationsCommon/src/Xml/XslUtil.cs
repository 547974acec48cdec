/*
 * Runs XSLT stylesheets over XML from a file, a string or a reader and returns the output as text.
 * Stylesheets are compiled once per file path and kept in the shared Cache. The short overloads
 * register XslExtension as an extension object, plus one caller object if given, and all paths end
 * in the list-based Transform, which builds the argument list and writes the result to memory.
 */
using Dorneno.Integrations.Common.Caching;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace Dorneno.Integrations.Common.Xml
{
    public static class XslUtil
    {
        /// <summary>
        /// Opens the XML by path or URI and disposes the reader once the transform ends.
        /// </summary>
        public static string Transform(string xmlFile, string xslFile, object extObject = null, List<XslParameter> parameters = null)
        {
            string transformedXml = null;
            using (XmlReader reader = XmlReader.Create(xmlFile))
            {
                transformedXml = XslUtil.Transform(reader, xslFile, extObject, parameters);
            }

            return transformedXml;
        }

        /// <summary>
        /// Reads the XML from the given text; a null string fails when the StringReader is created.
        /// </summary>
        public static string TransformXml(string xml, string xslFile, object extObject = null, List<XslParameter> parameters = null)
        {
            string transformedXml = null;
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                transformedXml = XslUtil.Transform(reader, xslFile, extObject, parameters);
            }

            return transformedXml;
        }

        /// <summary>
        /// The names are the namespace URIs a stylesheet must declare to call these objects, so
        /// "Ext-Xsl" must match exactly.
        /// </summary>
        public static string Transform(XmlReader input, string xslFile, object extObject = null, List<XslParameter> parameters = null)
        {
            List<XslExtensionObject> extObjects = new List<XslExtensionObject>
            {
                new XslExtensionObject
                {
                    Name = "Ext-Xsl",
                    Object = new XslExtension()
                }
            };

            if (extObject != null)
            {
                extObjects.Add(new XslExtensionObject
                {
                    Name = "Ext-Obj",
                    Object = extObject
                });
            }

            return Transform(input, xslFile, extObjects, parameters);
        }

        /// <summary>
        /// The input reader stays owned by the caller and is not disposed here.
        /// </summary>
        public static string Transform(XmlReader input, string xslFile, List<XslExtensionObject> extObjects, List<XslParameter> parameters)
        {
            string transformedXml;
            XslCompiledTransform transformer = GetXslCompiledTransform(xslFile);
            
            // Fragment conformance lets output with several top-level nodes or bare text be
            // written, with no XML declaration.
            XmlWriterSettings settings = new XmlWriterSettings()
            {
                OmitXmlDeclaration = true,
                ConformanceLevel = ConformanceLevel.Fragment
            };

            XsltArgumentList arguments = new XsltArgumentList();

            // Add our custom XSL extensions.
            if (extObjects != null && extObjects.Any())
            {
                // AddExtensionObject rejects a namespace already in the list, so two entries with
                // the same Name throw.
                extObjects.ForEach(x =>
                {
                    arguments.AddExtensionObject(x.Name, x.Object);
                });
            }

            if (parameters != null && parameters.Any())
            {
                // AddParam likewise rejects a repeated name and namespace pair.
                parameters.ForEach(x =>
                {
                    arguments.AddParam(x.Name, x.NamespaceUri, x.Parameter);
                });
            }

            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(memoryStream, settings))
                {
                    transformer.Transform(input, arguments, writer);
                    
                    // Flushing moves buffered output into the stream before it is rewound and
                    // read.
                    writer.Flush();
                    memoryStream.Flush();

                    memoryStream.Seek(0, SeekOrigin.Begin);

                    // Byte order mark detection is on, and leaveOpen keeps the stream usable for
                    // the writer's own disposal, which follows.
                    using (StreamReader reader = new StreamReader(memoryStream, Encoding.UTF8, true, 1024, true))
                    {
                        transformedXml = reader.ReadToEnd();
                    }
                }
            }

            return transformedXml;
        }
        
        private static XslCompiledTransform GetXslCompiledTransform(string xslFile)
        {
            // Keyed by file path alone, so changes to the file go unseen while the compiled entry
            // stays cached.
            XslCompiledTransform transformer = Cache.GetCache<XslCompiledTransform>(xslFile);
            if(transformer == null)
            {
                // False means no debug information is compiled.
                transformer = new XslCompiledTransform(false);

                // DTDs are skipped, comments dropped and character checks off while reading the
                // stylesheet.
                XmlReaderSettings settings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Ignore,
                    ValidationType = ValidationType.None,
                    CheckCharacters = false,
                    IgnoreComments = true
                };

                using (XmlReader xslReader = XmlReader.Create(xslFile, settings))
                {
                    // Loaded without XsltSettings, so the library defaults apply to the document()
                    // function and embedded script.
                    transformer.Load(xslReader);
                }
                Cache.SetCache<XslCompiledTransform>(xslFile, transformer);
            }

            return transformer;
        }
    }

    /// <summary>
    /// Name is used as the namespace URI under which the stylesheet reaches Object.
    /// </summary>
    public class XslExtensionObject
    {
        public object Object { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Passed to AddParam as its name, namespace URI and value.
    /// </summary>
    public class XslParameter
    {
        public string Name { get; set; }
        public string NamespaceUri { get; set; }
        public object Parameter { get; set; }
    }
}
