/*
 * Unwrapped response contract: the SOAP body is read as a single string element named Bv03Bericht
 * in the StUF0301 namespace, and the constructor stores it.
 */
using System.ServiceModel;


namespace Dorneno.Integrations.StUFZKN.StUF0310._0310LZ
{    
    [MessageContractAttribute(IsWrapped = false)]
    public class ZAKLk01LZResponseWrapper
    {

        [MessageBodyMemberAttribute(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        public string response;

        public ZAKLk01LZResponseWrapper()
        {
        }

        public ZAKLk01LZResponseWrapper(string bv03Bericht)
        {
            this.response = bv03Bericht;
        }
    }
}
