namespace Dorneno.Kcs.SupportClasses.Eduarte.SetPresentie
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>Registers or updates an absence observation (waarneming) in Eduarte.</summary>
    [ServiceContract(Namespace = "http://eduarte.nl/setpresentie")]
    public interface ISetPresentie
    {
        [OperationContract]
        verwerkingsresultaat registreerOfUpdateWaarneming(string apiKey, waarneming waarneming);
    }

    public class SetPresentieClient : ClientBase<ISetPresentie>, ISetPresentie
    {
        public SetPresentieClient(System.ServiceModel.Channels.Binding binding, EndpointAddress address) : base(binding, address) { }

        public verwerkingsresultaat registreerOfUpdateWaarneming(string apiKey, waarneming waarneming) => Channel.registreerOfUpdateWaarneming(apiKey, waarneming);
    }

    [DataContract(Namespace = "http://eduarte.nl/setpresentie")]
    public class waarneming
    {
        [DataMember] public long deelnemerNummer { get; set; }
        [DataMember] public string afspraakId { get; set; }
        [DataMember] public string beginDatum { get; set; }
        [DataMember] public string eindDatum { get; set; }
        [DataMember] public string beginTijd { get; set; }
        [DataMember] public string eindTijd { get; set; }
        [DataMember] public string afgehandeld { get; set; }
    }

    [DataContract(Namespace = "http://eduarte.nl/setpresentie")]
    public enum verwerkingsstatus
    {
        [EnumMember] ok,
        [EnumMember] fout,
    }

    [DataContract(Namespace = "http://eduarte.nl/setpresentie")]
    public class verwerkingsresultaat
    {
        [DataMember] public verwerkingsstatus status { get; set; }
    }
}
