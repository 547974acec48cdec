/*
 * Serializable extra details for a user: log-on type, last log-on time, image path and department.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Dtos
{
    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class UserInfoDto : BaseDto
    {
        #region Variables
        public string UserId;
        public LogOnTypeOption LogOnType;
        public DateTime? LastLogOnDateTime;
        public string ImagePath;
        public string DepartmentName;
        #endregion
    }
}
