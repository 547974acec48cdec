namespace Dorneno.Kcs.SupportClasses.Eduarte.Presentie
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>Eduarte's attendance records (presentie) of a student in a period.</summary>
    [ServiceContract(Namespace = "http://eduarte.nl/presentie")]
    public interface IPresentie
    {
        [OperationContract]
        presentie[] getPresentieGegevens(string apiKey, int deelnemernummer, System.DateTime begindatum, System.DateTime einddatum);
    }

    public class PresentieClient : ClientBase<IPresentie>, IPresentie
    {
        public PresentieClient(System.ServiceModel.Channels.Binding binding, EndpointAddress address) : base(binding, address) { }

        public presentie[] getPresentieGegevens(string apiKey, int deelnemernummer, System.DateTime begindatum, System.DateTime einddatum) => Channel.getPresentieGegevens(apiKey, deelnemernummer, begindatum, einddatum);
    }

    [DataContract(Namespace = "http://eduarte.nl/presentie")]
    public class presentie
    {
        [DataMember] public long id { get; set; }
    }
}
