namespace Dorneno.Integrations.StUFZKN.StUF0310.ZDS.v0120
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;


    [ServiceContract(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", ConfigurationName = "NotificationAsync12_2.OntvangAsynchroon")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IOntvangAsynchroon
    {
        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/overdragenZaak_Di01", ReplyAction = "*")]
        [FaultContract(typeof(Fo03ResponseWrapper), Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/overdragenZaak_Di01", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        Bv03Response overdragenZaak_Di01(overdragenZaak_Di01Request request);
    }

}
