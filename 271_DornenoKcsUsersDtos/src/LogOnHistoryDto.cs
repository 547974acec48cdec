/*
 * Serializable record of one log-on by a user, with free-text log-on info and nullable log-on and
 * log-off times.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Dtos
{
    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class LogOnHistoryDto : BaseDto
    {
        #region Variables
        public string UserId;
        public string LogOnInfo;
        public System.DateTime? LogOnDateTime;
        public System.DateTime? LogOffDateTime;
        #endregion
    }
}
