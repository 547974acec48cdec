using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "AppendChunkResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class AppendChunkResponse
    {
        public AppendChunkResponse()
        {
        }
    }
}
