/*
 * Serializable key-value setting stored for one user, identified by UserId.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Dtos
{
    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class UserSettingsDto : BaseDto
    {
        #region Variables
        public string Key;
        public string Value;
        public string UserId;
        #endregion
    }
}
