/*
 * Fetches contact history over HTTP and returns it as a DataSet read from the XML response. The
 * public Get checks its input, builds an object id and maps the entity type to one the service
 * accepts. Only then does it call the private Get, which builds the query, sends the request and
 * parses the reply. Unsupported entity types and failed requests both give null.
 */
namespace Dorneno.KCS.Client
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Xml;

    public class KcsDataProvider : IKcsDataProvider
    {
        private readonly string m_sUrl = null;

        /// <summary>
        /// A null or empty URL is rejected here, so every request has a base address.
        /// </summary>
        public KcsDataProvider(string sUrl)
        {
            if (string.IsNullOrEmpty(sUrl))
            {
                throw new ArgumentNullException("sUrl");
            }

            m_sUrl = sUrl;
        }

        public DataSet Get(string sIdentifier, string sCollectionId, string sEntityType)
        {
            if (string.IsNullOrEmpty(sIdentifier))
            {
                throw new ArgumentNullException("sIdentifier");
            }

            if (string.IsNullOrEmpty(sEntityType))
            {
                throw new ArgumentNullException("sEntityType");
            }

            DataSet ds = null;
            // The collection id may be empty: collection "C1" and identifier "42" give "C1|42",
            // and a null collection gives "|42".
            string sObjectId = string.Format("{0}|{1}", sCollectionId, sIdentifier);
            string sObjectType = ToSupportedObjectType(sEntityType);
            // An entity type with no mapping returns null without sending any request.
            if (!string.IsNullOrEmpty(sObjectType))
            {
                NameValueCollection parameters = new NameValueCollection() { { "objectid", sObjectId }, { "objecttype", sObjectType } };
                ds = Get(parameters);
            }

            return ds;
        }

        private DataSet Get(NameValueCollection parameters)
        {
            DataSet ds = null;
            // It is declared outside the try so the catch can log it, and it is still empty if the
            // failure comes before the URL is built.
            string sFullUrl = string.Empty;
            try
            {
                string sParameters = string.Empty;
                foreach (string key in parameters.AllKeys)
                {
                    // Keys and values are escaped, so characters like '&' or '#' in an
                    // identifier do not corrupt the query.
                    sParameters += string.Format("{0}={1}&", Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
                }

                // Removes the trailing '&' left by the loop. "objectid=a%7Cb&objecttype=Case&"
                // becomes "objectid=a%7Cb&objecttype=Case".
                sParameters = sParameters.Trim(new char[] { '&' });

                sFullUrl = string.Format("{0}?{1}", m_sUrl, sParameters);
                WebRequest rq = WebRequest.Create(sFullUrl);

                NameValueCollection nvcHeader = new NameValueCollection();
                nvcHeader.Add("AuthToken", "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("kcs:<password>")));
                rq.Headers.Add(nvcHeader);
                // The timeout is in milliseconds, so this allows 60 seconds.
                rq.Timeout = 60000;

                using (WebResponse response = rq.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (XmlTextReader reader = new XmlTextReader(stream))
                {
                    // Ignoring DTDs and clearing the resolver stops the reader from loading
                    // external DTDs or entities that the response refers to.
                    reader.DtdProcessing = DtdProcessing.Ignore;
                    reader.XmlResolver = null;
                    ds = new DataSet();
                    ds.ReadXml(reader);
                }
            }
            catch (Exception ex)
            {
                // Network errors, timeouts and XML errors are all only traced; if ReadXml fails
                // after the DataSet is created, that DataSet is returned instead of null.
                Trace.Write(ex);
                Trace.WriteLine(sFullUrl, "ERROR");
            }

            return ds;
        }

        private static string ToSupportedObjectType(string sEntityType)
        {
            // ToUpper makes the match case-insensitive, so "casedocument" and "CaseDocument" both
            // map to Document.
            switch (sEntityType.ToUpper())
            {
                case "CASE":
                    return "Case";

                case "DOCUMENT":
                case "CASEDOCUMENT":
                    return "Document";

                case "COMPANY":
                case "COMPANYNHR":
                    return "Organization";

                case "CITIZEN":
                case "PERSON":
                    return "Person";

                default:
                    return string.Empty;
            }
        }
    }
}
