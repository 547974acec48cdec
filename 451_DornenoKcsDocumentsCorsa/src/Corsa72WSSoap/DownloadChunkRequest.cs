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
    [MessageContract(WrapperName = "DownloadChunk", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class DownloadChunkRequest
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public string FileName;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public long Offset;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public int BufferSize;

        public DownloadChunkRequest()
        {
        }

        public DownloadChunkRequest(string FileName, long Offset, int BufferSize)
        {
            this.FileName = FileName;
            this.Offset = Offset;
            this.BufferSize = BufferSize;
        }
    }
}
