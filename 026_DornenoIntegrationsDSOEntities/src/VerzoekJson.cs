using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dorneno.Integrations.DSO.Entities
{
    public class VerzoekJson
    {
        /// <summary>
        /// The JSON key is matched by this attribute, so the C# name can differ from it.
        /// </summary>
        [JsonProperty("verzoeknummer")]
        public string VerzoekNummer { get; set; }

        /// <summary>
        /// Only the documents list is read from the embedded block, in the portal's HAL-style
        /// layout.
        /// </summary>
        [JsonProperty("_embedded")]
        public Embedded Documents { get; set; }

        [JsonProperty("_links")]
        public VerzoekLinks Links { get; set; }
    }

    // References a URL
    public class Link
    {
        public string Href;
    }

    // Links to the document (self) and to the 
    // content of the document.
    public class DocumentLinks
    {
        public Link Self;

        public Link Content;
    }

    public class DocumentMetaData
    {
        public string Bestandsnaam;
        public string VertrouwelijkAanduiding;
        public string CreatedByUser;
        public string ModifiedByUser;
        public string Creatieapplicatie;
        public string DocumentOmschrijving;
        public string Formaat;
    }

    public class Document
    {
        public int Id;

        /// <summary>
        /// Fields with no JsonProperty are matched by name, and Newtonsoft.Json ignores case, so
        /// "documentId" or "DocumentId" both bind.
        /// </summary>
        public string documentId;

        public DocumentMetaData metadata;

        public DocumentLinks _links;
    }

    public class Embedded
    {
        public ICollection<Document> Documenten;
    }

    // Links for the DSO Verzoek JSON.
    public class VerzoekLinks
    {
        // Self link to the Verzoek.
        public Link Self;

        // Link to the XML file of the Verzoek.
        public Link VerzoekXml;

        // Link to the PDF file of the Verzoek.
        public Link VerzoekPdf;
    }
}
