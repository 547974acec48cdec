using System.ServiceModel;

// The OntvangAsynchroon contract and its message wrappers, written from the clients that use them (generated style).
namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", ConfigurationName = "OntvangAsynchroon")]
    public interface IOntvangAsynchroon
    {
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/zakLk01", ReplyAction = "*")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        Bv03Response zakLk01(ZAKLk01RequestWrapper request);

        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/edcLk01", ReplyAction = "*")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        Bv03Response edcLk01(EDCLk01RequestWrapper request);

        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/Bv01", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Bv03Response Bv01(Bv01RequestWrapper request);

        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/Fo01", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Bv03Response Fo01(Fo01RequestWrapper request);
    }

    [MessageContract(IsWrapped = false)]
    public partial class ZAKLk01RequestWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public ZAKLk01 zakLk01;

        public ZAKLk01RequestWrapper() { }

        public ZAKLk01RequestWrapper(ZAKLk01 zakLk01) { this.zakLk01 = zakLk01; }
    }

    [MessageContract(IsWrapped = false)]
    public partial class EDCLk01RequestWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public EDCLk01 edcLk01;

        public EDCLk01RequestWrapper() { }

        public EDCLk01RequestWrapper(EDCLk01 edcLk01) { this.edcLk01 = edcLk01; }
    }

    [MessageContract(IsWrapped = false)]
    public partial class Bv01RequestWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv01Bericht Bv01Bericht;

        public Bv01RequestWrapper() { }

        public Bv01RequestWrapper(Bv01Bericht bv01Bericht) { this.Bv01Bericht = bv01Bericht; }
    }

    [MessageContract(IsWrapped = false)]
    public partial class Fo01RequestWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Fo01Bericht Fo01Bericht;

        public Fo01RequestWrapper() { }

        public Fo01RequestWrapper(Fo01Bericht fo01Bericht) { this.Fo01Bericht = fo01Bericht; }
    }

    [MessageContract(IsWrapped = false)]
    public partial class Bv03Response
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht Bv03Bericht;

        public Bv03Response() { }

        public Bv03Response(Bv03Bericht bv03Bericht) { this.Bv03Bericht = bv03Bericht; }
    }
}
