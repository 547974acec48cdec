/*
 * Rewrites every StUF:nil="true" in a message to an xsi:nil form and returns the same
 * StringBuilder.
 */
using System.Text;
using Dorneno.Integrations.Base.WCFExtension;

namespace Dorneno.Integrations.StUFZKN.Common
{
    public class XsiNilExtension : IDllExtension
    {
        public StringBuilder UpdateMessage(StringBuilder message)
        {
            return message.Replace("StUF:nil=\"true\"", "xsi:nil = \"true\"");
        }
    }
}
