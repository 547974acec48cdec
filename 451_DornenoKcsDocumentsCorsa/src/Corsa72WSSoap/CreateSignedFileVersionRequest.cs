using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "CreateSignedFileVersion", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class CreateSignedFileVersionRequest
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public string ObjectType;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string ObjectID;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        [XmlElement(DataType = "base64Binary")]
        public byte[] FileBytes;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 3)]
        public int FileVersion;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 4)]
        public string FileExtension;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 5)]
        public string DocumentName;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 6)]
        public string VersionDescription;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 7)]
        public DSTaskPrio TaskPrio;

        public CreateSignedFileVersionRequest()
        {
        }

        public CreateSignedFileVersionRequest(string ObjectType, string ObjectID, byte[] FileBytes, int FileVersion, string FileExtension, string DocumentName, string VersionDescription, DSTaskPrio TaskPrio)
        {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.FileBytes = FileBytes;
            this.FileVersion = FileVersion;
            this.FileExtension = FileExtension;
            this.DocumentName = DocumentName;
            this.VersionDescription = VersionDescription;
            this.TaskPrio = TaskPrio;
        }
    }
}
