/*
 * Implements the four StUF operations by hand on top of SoapClient. Each operation serializes its
 * message, renames the root element to its namespaced form, removes the XML declaration and sends
 * the text as a multipart request under that operation's SOAP action. Only the EDC-Lk01 operation
 * passes attachment content ids. Every reply goes through DeserializeBv03Message, which finds the
 * SOAP Body and turns a Fault into an exception carrying its faultstring. Otherwise it
 * deserializes the body as a Bv03Bericht. The message-typed overloads only wrap the message and
 * unwrap the Bv03Bericht from the response.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using System.Xml.Linq;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Web;

namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    public class OntvangAsynchroonSoapClient : SoapClient, IOntvangAsynchroon
    {
        public OntvangAsynchroonSoapClient(
            string url, System.Security.Cryptography.X509Certificates.X509Certificate2 clientCertificate = null,
            System.Net.Http.HttpMessageHandler handler = null) : base(url, clientCertificate, handler)
        {
        }

        #region EDCLk01

        public Bv03Bericht edcLk01(EDCLk01 edcLk01)
        {
            var request = new EDCLk01RequestWrapper(edcLk01);
            return this.edcLk01(request).Bv03Bericht;
        }

        public Bv03Response edcLk01(EDCLk01RequestWrapper edcLk01)
        {
            // A null wrapper or a null inner message throws ArgumentNullException with no
            // parameter name.
            if (edcLk01 == null || edcLk01.edcLk01 == null)
            {
                throw new ArgumentNullException();
            }

            // The inhoud bytes of every object that has them are decoded as UTF-8 text and used as
            // the attachment content ids. The query is lazy and only runs at ToArray, and a null
            // object array makes it throw.
            var cids = edcLk01.edcLk01.@object
                .Where(x => x.inhoud != null && x.inhoud.Value != null)
                .Select(x => System.Text.Encoding.UTF8.GetString(x.inhoud.Value));
            
            var xml = new System.Text.StringBuilder(Serializer.Serialize(edcLk01.edcLk01));
            // StringBuilder.Replace changes every occurrence, so both the opening and closing tags
            // become the namespaced name, for example "<EDC-Lk01>" becomes "<ZKN:edcLk01>".
            xml = xml.Replace("EDC-Lk01", "ZKN:edcLk01");
            // Removes the declaration, because an XML declaration may only stand at the start of a
            // document and this text is sent as body content.
            xml = xml.Replace("<?xml version=\"1.0\"?>", "");
            var joinSamenReply = SendMultipartRequest("http://www.egem.nl/StUF/sector/zkn/0310/edcLk01", xml, cids
                .ToArray());
            return new Bv03Response(DeserializeBv03Message(joinSamenReply));
        }

        #endregion

        #region zakLk01

        public Bv03Bericht zakLk01(ZAKLk01 zakLk01)
        {
            var request = new ZAKLk01RequestWrapper(zakLk01);
            return this.zakLk01(request).Bv03Bericht;
        }

        public Bv03Response zakLk01(ZAKLk01RequestWrapper zakLk01)
        {
            if (zakLk01 == null || zakLk01.zakLk01 == null)
            {
                throw new ArgumentNullException();
            }

            var xml = new System.Text.StringBuilder(Serializer.Serialize(zakLk01.zakLk01));
            xml = xml.Replace("ZAK-Lk01", "ZKN:zakLk01");
            xml = xml.Replace("<?xml version=\"1.0\"?>", "");
            // No attachment ids are passed for this message.
            var joinSamenReply = SendMultipartRequest("http://www.egem.nl/StUF/sector/zkn/0310/zakLk01", xml, null);

            return new Bv03Response(DeserializeBv03Message(joinSamenReply));
        }

        #endregion

        #region Bv01

        public Bv03Bericht Bv01(Bv01Bericht bv01Bericht)
        {
            var request = new Bv01RequestWrapper(bv01Bericht);
            return Bv01(request).Bv03Bericht;
        }

        public Bv03Response Bv01(Bv01RequestWrapper request)
        {
            if (request == null || request.Bv01Bericht == null)
            {
                throw new ArgumentNullException();
            }

            var xml = new System.Text.StringBuilder(Serializer.Serialize(request.Bv01Bericht));
            // Both the opening and closing Bv01Bericht tags get the StUF prefix.
            xml = xml.Replace("Bv01Bericht", "StUF:Bv01Bericht");
            xml = xml.Replace("<?xml version=\"1.0\"?>", "");
            var joinSamenReply = SendMultipartRequest("http://www.egem.nl/StUF/StUF0301/Bv01", xml, null);

            return new Bv03Response(DeserializeBv03Message(joinSamenReply));
        }

        #endregion

        #region Fo01

        public Bv03Bericht Fo01(Fo01Bericht fo01Bericht)
        {
            var request = new Fo01RequestWrapper(fo01Bericht);
            return Fo01(request).Bv03Bericht;
        }

        public Bv03Response Fo01(Fo01RequestWrapper request)
        {
            if (request == null || request.Fo01Bericht == null)
            {
                throw new ArgumentNullException();
            }

            var xml = new System.Text.StringBuilder(Serializer.Serialize(request.Fo01Bericht));
            xml = xml.Replace("Fo01Bericht", "StUF:Fo01Bericht");
            xml = xml.Replace("<?xml version=\"1.0\"?>", "");
            var joinSamenReply = SendMultipartRequest("http://www.egem.nl/StUF/StUF0301/Fo01", xml, null);

            return new Bv03Response(DeserializeBv03Message(joinSamenReply));
        }

        #endregion

        private Bv03Bericht DeserializeBv03Message(string soapMessage)
        {
            // A null or empty reply is rejected before parsing.
            if (string.IsNullOrEmpty(soapMessage))
            {
                throw new Exception("Empty response received");
            }

            var xml = XDocument.Parse(soapMessage);
            // Matched by local name, so the Body is found whatever prefix or SOAP namespace the
            // reply uses.
            var envelope = xml.Descendants()
                .Where(x => x.Name.LocalName == "Body")
                .FirstOrDefault();
            if (envelope == null)
            {
                throw new Exception("SOAP message with no body was returned");
            }

            // In document order, the first element descendant is the Body's first child element.
            var element = envelope.Descendants()
                .Where(x => x.NodeType == XmlNodeType.Element)
                .FirstOrDefault();
            if (element != null && element.Name.LocalName == "Fault")
            {
                // The faultstring is matched case-insensitively by lowercasing its local name, and
                // a fixed text is used when none exists.
                throw new Exception(element.Descendants()
                                        .Where(x => x.Name.LocalName.ToLower() == "faultstring")
                                        .FirstOrDefault()
                                        ?.Value ??
                                    "SOAP Fault with no faultstring found");
            }

            // The reader starts on the Body element, so ReadInnerXml returns only its contents,
            // which are deserialized with the StUF0301 namespace.
            var reader = envelope.CreateReader();
            reader.MoveToContent();
            var result =
                Serializer.Deserialize<Bv03Bericht>(reader.ReadInnerXml(),
                    "http://www.egem.nl/StUF/StUF0301");

            // A null deserialization result is turned into an exception, so callers never get a
            // null Bv03Bericht.
            if (result == null)
            {
                throw new Exception("Could not deserialize Bv03 message");
            }

            return result;
        }
    }
}
