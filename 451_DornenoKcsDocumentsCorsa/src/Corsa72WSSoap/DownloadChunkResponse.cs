using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "DownloadChunkResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class DownloadChunkResponse
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        [XmlElement(DataType = "base64Binary")]
        public byte[] DownloadChunkResult;

        public DownloadChunkResponse()
        {
        }

        public DownloadChunkResponse(byte[] DownloadChunkResult)
        {
            this.DownloadChunkResult = DownloadChunkResult;
        }
    }
}
