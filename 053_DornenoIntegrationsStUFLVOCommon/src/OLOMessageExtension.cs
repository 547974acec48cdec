/*
 * Rewrites the StUF LVO namespace of a message through Utility.ModifyLVOVersion, which turns
 * version 0312 into 0311 only when the StUFLVOVersion setting is 0311, and returns a new
 * StringBuilder.
 */
using Dorneno.Integrations.Base.WCFExtension;
using log4net;
using System.Text;

namespace Dorneno.Integrations.StUFLVO.Common
{
    public class OLOMessageExtension : IDllExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(OLOMessageExtension));

        public StringBuilder UpdateMessage(StringBuilder message)
        {
            Logger.Debug("Update OLOVersion Start..");
            StringBuilder newMessage = new StringBuilder(Utility.ModifyLVOVersion(message.ToString()));
            return newMessage;
        }
    }
}
