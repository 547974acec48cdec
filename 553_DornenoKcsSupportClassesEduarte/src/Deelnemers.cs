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
    }

    public class DeelnemersClient : ClientBase<IDeelnemers>, IDeelnemers
    {
        public DeelnemersClient(System.ServiceModel.Channels.Binding binding, EndpointAddress address) : base(binding, address) { }

        public Persoon[] getRelaties(string apiKey, int deelnemernummer) => Channel.getRelaties(apiKey, deelnemernummer);
    }

    [DataContract(Namespace = "http://eduarte.nl/deelnemers")]
    public class Persoon
    {
        [DataMember] public long id { get; set; }
        [DataMember] public string achternaam { get; set; }
        [DataMember] public string voornamen { get; set; }
        [DataMember] public string geslacht { get; set; }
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
