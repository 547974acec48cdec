namespace Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>Eduarte's enrolments (verbintenissen) and internships (bpv's) of a student.</summary>
    [ServiceContract(Namespace = "http://eduarte.nl/verbintenissen")]
    public interface IVerbintenissen
    {
        [OperationContract]
        verbintenis[] getInschrijvingenVanDeelnemer(string apiKey, int deelnemernummer);

        [OperationContract]
        bpv[] getBPVsVanDeelnemer(string apiKey, int deelnemernummer, string peildatum, int aantal);
    }

    public class VerbintenissenClient : ClientBase<IVerbintenissen>, IVerbintenissen
    {
        public VerbintenissenClient(System.ServiceModel.Channels.Binding binding, EndpointAddress address) : base(binding, address) { }

        public verbintenis[] getInschrijvingenVanDeelnemer(string apiKey, int deelnemernummer) => Channel.getInschrijvingenVanDeelnemer(apiKey, deelnemernummer);

        public bpv[] getBPVsVanDeelnemer(string apiKey, int deelnemernummer, string peildatum, int aantal) => Channel.getBPVsVanDeelnemer(apiKey, deelnemernummer, peildatum, aantal);
    }

    [DataContract(Namespace = "http://eduarte.nl/verbintenissen")]
    public enum verbintenisStatus
    {
        [EnumMember] Intake,
        [EnumMember] Voorlopig,
        [EnumMember] Definitief,
        [EnumMember] Beeindigd,
    }

    [DataContract(Namespace = "http://eduarte.nl/verbintenissen")]
    public class naamObject
    {
        [DataMember] public string naam { get; set; }
    }

    [DataContract(Namespace = "http://eduarte.nl/verbintenissen")]
    public class verbintenis
    {
        [DataMember] public long opleidingId { get; set; }
        [DataMember] public string opleidingCode { get; set; }
        [DataMember] public string opleidingNaam { get; set; }
        [DataMember] public string opleidingNiveau { get; set; }
        [DataMember] public string opleidingCrebo { get; set; }
        [DataMember] public int bladnummer { get; set; }
        [DataMember] public long volgnummer { get; set; }
        [DataMember] public verbintenisStatus status { get; set; }
        [DataMember] public string intensiteit { get; set; }
        [DataMember] public naamObject organisatieEenheid { get; set; }
        [DataMember] public naamObject locatie { get; set; }
        [DataMember] public string begindatum { get; set; }
        [DataMember] public string einddatum { get; set; }
        [DataMember] public string cohort { get; set; }
    }

    [DataContract(Namespace = "http://eduarte.nl/verbintenissen")]
    public class bpv
    {
        [DataMember] public long bpvVolgnummer { get; set; }
        [DataMember] public int bladnummer { get; set; }
        [DataMember] public string status { get; set; }
        [DataMember] public string praktijkopleider { get; set; }
        [DataMember] public string contactDocent { get; set; }
        [DataMember] public string bpvCoordinator { get; set; }
        [DataMember] public System.DateTime begindatumOpdracht { get; set; }
        [DataMember] public System.DateTime einddatumOpdracht { get; set; }
    }
}
