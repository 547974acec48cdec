using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorneno.Integrations.Admin.IXML
{
    /// <summary>
    /// Deze class wordt gebruikt bij het maken van een XML-bestand voor de uit elkaar gehaalde integratie.
    /// </summary>
    [Serializable]
    public class IntegrationComponents
    {
        /// <summary>
        /// Webapplicaties die bij de integratie horen van het type WebApplicationMetadata.
        /// </summary>
        [XmlArray("WebApplications")]
        [XmlArrayItem("WebApplication")]
        public List<WebApplicationMetadata> WebApplications { get; set; }

        /// <summary>
        /// Handlers die bij de integratie horen van het type HandlerMetadata.
        /// </summary>
        [XmlArray("Handlers")]
        [XmlArrayItem("Handler")]
        public List<HandlerMetadata> Handlers { get; set; }

        /// <summary>
        /// Custombutton die bij de integratie hoort.
        /// </summary>
        public CustomButton CustomButton { get; set; }

        /// <summary>
        /// Messagequeues die bij de integratie horen.
        /// </summary>
        [XmlArray("MessageQueues")]
        [XmlArrayItem("MessageQueue")]
        public List<string> MessageQueues { get; set; }
    }

    /// <summary>
    /// Deze class wordt gebruikt bij het maken van een XML-bestand voor de Custombutton.
    /// </summary>
    [Serializable]
    public class CustomButton
    {
        /// <summary>
        /// Applicatiepad naar de custombutton.
        /// </summary>
        public string ApplicationPath { get; set; }
    }

    /// <summary>
    /// Deze class wordt gebruikt bij het maken van een XML-bestand voor de Handler.
    /// </summary>
    [Serializable]
    [XmlRoot("Handler")]
    public class HandlerMetadata
    {
        /// <summary>
        /// Service naam van de handler.
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// Weergavenaam van de handler.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Map waar de Executable van de handler, het XML-bestand van de handler en het MigrateConfig bestand (indien aanwezig) in moeten.
        /// </summary>
        public string ServiceFolder { get; set; }

        /// <summary>
        /// Entry in het register waarin weergavenaam opgegeven wordt.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Type van het overkoepelende process.
        /// </summary>
        public string ServiceType { get; set; }
    }

    /// <summary>
    /// Deze class wordt gebruikt bij het maken van het XML-bestand met alle informatie over de uit elkaar gehaalde integratie.
    /// </summary>
    [Serializable]
    [XmlRoot("Integration")]
    public class IntegrationMetadata
    {
        /// <summary>
        /// Backing field for PackageID. It stays null until a value is assigned, for example by
        /// XmlSerializer while reading an existing file, or until the getter first creates a GUID.
        /// </summary>
        private string guid;

        /// <summary>
        /// De naam die terugkwam bij het opslaan van de integratie.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Versienummer dat is opgegeven bij het opslaan van de integratie.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Het ID van de integratie.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Komt overeen met DosIntegrationObject.
        /// </summary>
        public IntegrationComponents Components { get; set; }

        /// <summary>
        /// Naam voor de lokale SQLite database.
        /// </summary>
        public string SQLiteDatabaseName { get; set; }

        /// <summary>
        /// Eigenschap genaamd PackageID; levert een nieuw GUID op wanneer er nog geen waarde is ingevuld.
        /// </summary>
        public string PackageID
        {
            // While no value is set, the getter creates a new GUID and stores it, so later reads
            // and serializations of the same object return the same package ID.
            get
            {
                // IsNullOrWhiteSpace treats null, "" and whitespace-only values as unset, so
                // assigning "   " still gives a fresh GUID on the next read. Any other value is
                // returned unchanged, with no check that it is a GUID.
                if (string.IsNullOrWhiteSpace(guid))
                    return guid = System.Guid.NewGuid().ToString();
                else
                    return guid;
            }
            // XmlSerializer only serializes public properties that have both a getter and a
            // setter. Removing this setter would drop PackageID from the XML and stop it from
            // being read back.
            set
            {
                // The value is stored as is. Clearing it with null or whitespace makes the getter
                // create and store a new GUID on the next read.
                guid = value;
            }
        }

        /// <summary>
        /// Waarde gebruikt om aan te geven of Rebus gebruikt moet worden bij het maken van de Integratie.
        /// </summary>
        public bool UseRebus { get; set; }

        /// <summary>
        /// JIA versie om te checken in OTT of de JIA versie vergelijkbaar is met onze Tools versie.
        /// </summary>
        public string JIAVersion { get; set; }
    }

    /// <summary>
    /// Deze class wordt gebruikt bij het maken van een XML-bestand voor de Webapplicaties.
    /// </summary>
    [Serializable]
    [XmlRoot("WebApplication")]
    public class WebApplicationMetadata
    {
        /// <summary>
        /// Applicatiepoolnaam waar de webapplicatie onder valt.
        /// </summary>
        public string ApplicationPoolName { get; set; }

        /// <summary>
        /// Naam van de webapplicatie.
        /// </summary>
        public string WebsiteName { get; set; }

        /// <summary>
        /// Ordner op de webserver waar de webapplicatie in moet.
        /// </summary>
        public string WebsiteFolder { get; set; }

        /// <summary>
        /// Geeft het internal attribuut mee aan de WebApplicationMetadata. Dit XML-attribuut moet bij dit element, wanneer het blijkt dat dit de Webapplicatie voor de Interne site moet zijn.
        /// </summary>
        [XmlAttribute]
        public bool Internal { get; set; }
    }
}
