/*
 * Unwrapped request contract: the zakLk01 member is serialized directly as the SOAP body, in the
 * zkn 0310 namespace, without an extra wrapper element.
 */
using System.ServiceModel;

namespace Dorneno.Integrations.StUFZKN.StUF0310._0310LZ
{

    [MessageContractAttribute(IsWrapped = false)]
    public class ZAKLk01LZRequestWrapper
    {

        [MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", Order = 0)]
        public zakLk01 zakLk01;

        public ZAKLk01LZRequestWrapper()
        {
        }

        public ZAKLk01LZRequestWrapper(zakLk01 zakLk01)
        {
            this.zakLk01 = zakLk01;
        }
    }
}
