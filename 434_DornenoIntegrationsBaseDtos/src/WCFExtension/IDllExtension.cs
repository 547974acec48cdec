using System.Text;

namespace Dorneno.Integrations.Base.WCFExtension
{
    /// <summary>
    /// A plug-in that may rewrite the text of every SOAP message that passes an
    /// <see cref="IntegrationEndPointBehavior"/>. Implementations are found in the assemblies of the
    /// running program and need a public parameterless constructor.
    /// </summary>
    public interface IDllExtension
    {
        StringBuilder UpdateMessage(StringBuilder message);
    }
}
