using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "AppendChunk2", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class AppendChunk2Request
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public string FileName;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        [XmlElement(DataType = "base64Binary")]
        public byte[] buffer;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public long Offset;

        public AppendChunk2Request()
        {
        }

        public AppendChunk2Request(string FileName, byte[] buffer, long Offset)
        {
            this.FileName = FileName;
            this.buffer = buffer;
            this.Offset = Offset;
        }
    }
}
