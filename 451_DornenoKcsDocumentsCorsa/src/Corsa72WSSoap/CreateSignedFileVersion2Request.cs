using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "CreateSignedFileVersion2", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class CreateSignedFileVersion2Request
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public string ObjectType;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string ObjectID;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public string FileName;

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

        public CreateSignedFileVersion2Request()
        {
        }

        public CreateSignedFileVersion2Request(string ObjectType, string ObjectID, string FileName, int FileVersion, string FileExtension, string DocumentName, string VersionDescription, DSTaskPrio TaskPrio)
        {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.FileName = FileName;
            this.FileVersion = FileVersion;
            this.FileExtension = FileExtension;
            this.DocumentName = DocumentName;
            this.VersionDescription = VersionDescription;
            this.TaskPrio = TaskPrio;
        }
    }
}
