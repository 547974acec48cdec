using System.CodeDom.Compiler;
using System.ServiceModel;

namespace Dorneno.Integrations.StUFZKN.StUF0310.ZDS.v0120
{
    /// <remarks/>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", ConfigurationName = "NotificationAsync12_2.OntvangAsynchroon")]
    public interface IOntvangAsynchroonZDS0120
    {
        /// <remarks/>
        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/overdragenZaak_Di01", ReplyAction = "*")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/overdragenZaak_Di01", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response overdragenZaak_Di01(overdragenZaak_Di01Request request);
    }
}
