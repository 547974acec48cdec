/*
 * Rewrites every occurrence of the StUF LVO 0311 namespace in a message to 0312, regardless of
 * configuration, and returns a new StringBuilder; text without that namespace passes through
 * unchanged.
 */
using Dorneno.Integrations.Base.WCFExtension;
using System.Text;
using log4net;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.StUFLVO.Common
{
    public class StUFLVODllExtension : IDllExtension
    {
        private static ILog logger = LogManager.GetLogger(typeof(StUFLVODllExtension));
        public StringBuilder UpdateMessage(StringBuilder message)
        {
            logger.Debug("StUFLVODllExtension: Starts");
            StringBuilder newMessage = new StringBuilder(Utility.ModifyLVOVersion(message.ToString(), "0311", "0312"));
            logger.Debug("StUFLVODllExtension: Ends");
            return newMessage;
        }
    }
}
