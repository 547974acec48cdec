/*
 * Serializable user record holding personal and log-on details, plus the user's privilege sets,
 * direct privileges, settings, groups, extra info and combined privilege data.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Dtos
{
    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class UserDto : BaseDto
    {
        #region Variables
        public string FirstName;
        public string Surname;
        public string LogOnName;
        public string LogOnPassword;
        public string EmailAddress;
        public string Address;
        public string ZipCode;
        public string City;
        public string PhoneNumber;
        /// <summary>
        /// This field is separate from UserInfo.DepartmentName, and nothing here keeps the two in
        /// step.
        /// </summary>
        public string DepartmentName;
        
        /// <summary>
        /// Left null, while every other list here starts empty, so readers must check it before
        /// use.
        /// </summary>
        public List<PrivilegeSetDto> PrivilegeSetList;
        public List<UserPrivilegeSetDto> UserPrivilegeSetList = new List<UserPrivilegeSetDto>();
        public List<UserSettingsDto> UserSettingsList = new List<UserSettingsDto>();
        public List<UserPrivilegeDto> UserPrivilegeList = new List<UserPrivilegeDto>();
        public List<UserGroupDto> UserGroupList = new List<UserGroupDto>();
        public UserInfoDto UserInfo=new UserInfoDto();
        public PrivilegeDataDto PrivilegeData=new PrivilegeDataDto();
        #endregion
    }
}
