namespace Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>Eduarte's students (deelnemers) and the persons related to them.</summary>
    [ServiceContract(Namespace = "http://eduarte.nl/deelnemers")]
    public interface IDeelnemers
    {
        [OperationContract]
        Persoon[] getRelaties(string apiKey, int deelnemernummer);

        [OperationContract]
        Deelnemer getDeelnemer(string apiKey, int deelnemernummer);

        [OperationContract]
        Deelnemer[] zoekDeelnemersOpNaam(string apiKey, string naam, int aantal);

        [OperationContract]
        contactgegevensresultaat updateContactgegevens(string apiKey, long deelnemernummer, contactgegeven contactgegeven);
    }

    public class DeelnemersClient : ClientBase<IDeelnemers>, IDeelnemers
    {
        public DeelnemersClient(System.ServiceModel.Channels.Binding binding, EndpointAddress address) : base(binding, address) { }

        public Persoon[] getRelaties(string apiKey, int deelnemernummer) => Channel.getRelaties(apiKey, deelnemernummer);

        public Deelnemer getDeelnemer(string apiKey, int deelnemernummer) => Channel.getDeelnemer(apiKey, deelnemernummer);

        public Deelnemer[] zoekDeelnemersOpNaam(string apiKey, string naam, int aantal) => Channel.zoekDeelnemersOpNaam(apiKey, naam, aantal);

        public contactgegevensresultaat updateContactgegevens(string apiKey, long deelnemernummer, contactgegeven contactgegeven) => Channel.updateContactgegevens(apiKey, deelnemernummer, contactgegeven);
    }

    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public class Persoon
    {
        [DataMember] public long id { get; set; }
        [DataMember] public string achternaam { get; set; }
        [DataMember] public string voornamen { get; set; }
        [DataMember] public string geslacht { get; set; }
        [DataMember] public string geboortedatum { get; set; }
        [DataMember] public string voorletters { get; set; }
    }

    /// <summary>A student, with addresses, contact data and nationalities (dates as dd-MM-yyyy).</summary>
    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public class Deelnemer
    {
        [DataMember] public long deelnemernummer { get; set; }
        [DataMember] public int? bsn { get; set; }
        [DataMember] public string achternaam { get; set; }
        [DataMember] public string voorvoegsel { get; set; }
        [DataMember] public string voornamen { get; set; }
        [DataMember] public string roepnaam { get; set; }
        [DataMember] public string voorletters { get; set; }
        [DataMember] public string geboorteNaam { get; set; }
        [DataMember] public string geboortedatum { get; set; }
        [DataMember] public geslacht geslacht { get; set; }
        [DataMember] public adres[] adressen { get; set; }
        [DataMember] public contactgegeven[] contactgegevens { get; set; }
        [DataMember] public nationaliteit nationaliteit1 { get; set; }
        [DataMember] public nationaliteit nationaliteit2 { get; set; }
    }

    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public enum geslacht
    {
        [EnumMember] M,
        [EnumMember] V,
        [EnumMember] O
    }

    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public class adres
    {
        [DataMember] public bool fysiekadres { get; set; }
        [DataMember] public string geldigVan { get; set; }
        [DataMember] public string straat { get; set; }
        [DataMember] public string huisnummer { get; set; }
        [DataMember] public string huisnummerToevoeging { get; set; }
        [DataMember] public string postcode { get; set; }
        [DataMember] public string plaats { get; set; }
        [DataMember] public land land { get; set; }
    }

    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public class land
    {
        [DataMember] public string naam { get; set; }
    }

    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public class nationaliteit
    {
        [DataMember] public string naam { get; set; }
    }

    /// <summary>A phone number, mobile number or e-mail address of a student, by kind (T, G, GE, E).</summary>
    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public class contactgegeven
    {
        [DataMember] public soortContactgegeven soort { get; set; }
        [DataMember(Name = "contactgegeven")] public string contactgegeven1 { get; set; }
    }

    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public class soortContactgegeven
    {
        [DataMember] public string code { get; set; }
    }

    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public class contactgegevensresultaat
    {
        [DataMember] public verwerkingsstatus status { get; set; }
    }

    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public enum verwerkingsstatus
    {
        [EnumMember] Success,
        [EnumMember] Failure
    }

    /// <summary>A document kept with a student (the document part's helper reads it).</summary>
    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public class updateDocumentBijDeelnemer
    {
        [DataMember] public string documentID { get; set; }
        [DataMember] public string bestandsNaam { get; set; }
        [DataMember] public string documentTypeCode { get; set; }
        [DataMember] public string ontvangstdatum { get; set; }
    }
}
