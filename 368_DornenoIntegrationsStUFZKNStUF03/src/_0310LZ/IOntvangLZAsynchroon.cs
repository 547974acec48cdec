/*
 * WCF contract that takes zakLk01 case messages through XmlSerializer and replies with the Bv03
 * action. It declares no fault contract.
 */
using System.ServiceModel;

namespace Dorneno.Integrations.StUFZKN.StUF0310._0310LZ
{
    [ServiceContract]
    public interface IOntvangLZAsynchroon
    {
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/zakLk01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        ZAKLk01LZResponseWrapper zakLk01(ZAKLk01LZRequestWrapper zakLk01);
    }
}
