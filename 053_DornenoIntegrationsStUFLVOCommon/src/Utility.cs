/*
 * Shared helpers for the StUF LVO integration: saving an XML message to a file, optionally wrapped
 * in a SOAP envelope and indented, clearing a file's read-only flag, creating correlation ids and
 * rewriting the LVO namespace between versions 0311 and 0312. SaveMessages relies on
 * CreateSoapMessage and FormatMessage for the file content and on RemoveFileReadOnlyAttribute
 * afterwards. The one-argument ModifyLVOVersion picks the direction from the StUFLVOVersion
 * setting and delegates to the three-argument form.
 */
using System;
using System.Linq;
using System.Text;
using log4net;
using System.IO;
using Dorneno.Integrations.Configuration;
using System.Xml;

namespace Dorneno.Integrations.StUFLVO.Common
{
    public static class Utility
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Utility));
        public static string SaveMessages(string filePath, string fileName, string xmlMessage, bool includeSoapEnvelope = true)
        {
            string fullPath = null;
            Logger.Debug("SaveMessages: Starts");
            try
            {
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }

                // UTF-8 encoding without a byte order mark keeps accented and other non-ASCII text
                // in the saved file.
                UTF8Encoding encoding = new UTF8Encoding(false);
                // CreateSoapMessage throws on XML that is not well formed, and that exception
                // lands in the catch below.
                byte[] newMessage = encoding.GetBytes(CreateSoapMessage(xmlMessage, includeSoapEnvelope));

                fullPath = Path.Combine(filePath, fileName);
                Logger.DebugFormat("Saving message at {0}", fullPath);
                // CreateNew throws if a file of that name already exists, so an existing message
                // is never overwritten; that exception, like any other here, is logged and not
                // rethrown.
                using (FileStream fs = new FileStream(fullPath, FileMode.CreateNew, FileAccess.ReadWrite))
                {
                    fs.Write(newMessage, 0, newMessage.Length);
                    fs.Close();
                }
                RemoveFileReadOnlyAttribute(fullPath);
                Logger.Debug("File saved successfully");


            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            Logger.Debug("SaveMessages: Ends");
            return fullPath;
        }

        public static void RemoveFileReadOnlyAttribute(string filePath)
        {
            FileAttributes attributes = File.GetAttributes(filePath);
            // Only the read-only bit is cleared, so a file marked ReadOnly and Archive keeps
            // Archive; a file without the flag is left alone.
            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                attributes = attributes & ~FileAttributes.ReadOnly;
                File.SetAttributes(filePath, attributes);

                Logger.InfoFormat("The {0} file is no longer read only.", filePath);
            }
        }

        public static string GetCorrelationId(string referentienummer)
        {
            string correlationId = string.Empty;

            // A null, empty or whitespace reference gets a fresh GUID formatted with "N" (32 hex
            // digits, no hyphens) and upper-cased.
            if (string.IsNullOrWhiteSpace(referentienummer))
                correlationId = Guid.NewGuid().ToString("N").ToUpper();

            return correlationId;
        }

        public static string ModifyLVOVersion(string message)
        {
            Logger.Debug("ModifyLVOVersion: Starts");
            string lvoVersion = AppSettingManager.GetStringValue("StUFLVOVersion");
            Logger.Debug("StUFLVOVersion:" + lvoVersion);
            string correctedOutput = message;
            // Only the value 0311 triggers the rewrite from 0312 to 0311; any other setting leaves
            // the message as it was.
            if (lvoVersion.Equals("0311", StringComparison.InvariantCultureIgnoreCase))
                correctedOutput = ModifyLVOVersion(message, "0312", "0311");
            Logger.Debug("ModifyLVOVersion: Ends");
            return correctedOutput;
        }
        public static string ModifyLVOVersion(string message,string fromLvoVersion,string toLvoVersion)
        {
            Logger.Debug("Modifying StUFLVO Version...");
            string StUFLVOVersionBase = "http://www.egem.nl/StUF/sector/lvo";
            // For from "0311" and to "0312", the two namespaces are the fixed base with "/0311"
            // and "/0312" appended.
            string fromNamespace = string.Format("{0}/{1}", StUFLVOVersionBase, fromLvoVersion);
            string toNamespace = string.Format("{0}/{1}", StUFLVOVersionBase, toLvoVersion);
            string correctedMessage = message;
            // Null, empty or whitespace messages are returned as given.
            if (string.IsNullOrWhiteSpace(message))
            {
                Logger.Debug("Message is empty.");
            }
            else if (message.Contains(fromNamespace))
            {
                Logger.Debug("FromNamespace = " + fromNamespace + "  " + "ToNamespace = " + toNamespace);
                // Replace changes every occurrence in the text, in namespace declarations and
                // anywhere else the same string appears.
                correctedMessage=message.Replace(fromNamespace, toNamespace);
                Logger.Debug("Modified StUFLVO Version successfully.");
            }
            else
            {
                Logger.Debug("No need to modify StUFLVO version.");
            }

      
            return correctedMessage;
        }
        private static string CreateSoapMessage(string xmlMessage, bool includeSoapEnvelope)
        {
            string soapMessage;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xmlMessage);
            if (includeSoapEnvelope)
            {
                Logger.Debug("Including SOAP Envelope..");
                // The formatted body replaces the %MESSAGE% placeholder in an envelope with an
                // empty header, each part on its own line using the platform newline.
                StringBuilder soapMessageTemplate = new StringBuilder(string.Format(@"<soapenv:Envelope  xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">{0}<soapenv:Header></soapenv:Header>{0}<soapenv:Body>{0}%MESSAGE%{0}</soapenv:Body>{0}</soapenv:Envelope>{0}", Environment.NewLine));

                soapMessage = soapMessageTemplate.Replace("%MESSAGE%", FormatMessage(xmlDocument)).ToString();
            }
            else
            {
                soapMessage = FormatMessage(xmlDocument);
            }

            return soapMessage;
        }


        private static string FormatMessage(XmlDocument xmlDocument)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The declaration is omitted because the text may be placed inside the envelope body,
            // where an XML declaration may not appear; output is indented two spaces with CRLF
            // line breaks.
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Indent = true,
                IndentChars = "  ",
                NewLineChars = "\r\n",
                NewLineHandling = NewLineHandling.Replace,
                OmitXmlDeclaration = true
            };

            using (XmlWriter xmlWriter = XmlWriter.Create(stringBuilder, settings))
            {
                xmlDocument.Save(xmlWriter);
            }

            return stringBuilder.ToString();
        }
    }
}
