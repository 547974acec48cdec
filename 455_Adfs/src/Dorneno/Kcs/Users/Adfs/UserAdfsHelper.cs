/*
 * Builds this handler's user list from the Graph API. It fetches groups, keeps those allowed by
 * the SYNCUSERGROUPS setting, expands each group's members, and merges them into one UserDto per
 * member Id that carries every kept group containing it. Local UserInfo rows are loaded once and
 * attached by user Id. Logon names come from the principal email address or the on-premise account
 * name and are then cut at the LOGONNAMEFORMAT delimiters. Failures are logged, not thrown, so
 * callers get whatever users were gathered.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using log4net;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Users.Dtos;
using System;
using Dorneno.Kcs.SupportClasses.GraphApi;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;

namespace Dorneno.Kcs.Users.Adfs
{
    class UserAdfsHelper : IDisposable
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(UserAdfsHelper));

        internal List<UserDto> GetUsers()
        {
            return GetAadUsers();
        }

        private List<UserDto> GetAadUsers()
        {
            var usersList = new List<UserDto>();
            
            try
            {
                // The client is built from the current settings on each call, so refreshed
                // settings take effect on the next call.
                using (var client = new GraphClient(HandlerSettings.AdfsConfig))
                {
                    // Without a token no groups are requested and an empty list is returned,
                    // though LastException is still logged below.
                    if (string.IsNullOrEmpty(client.AccessToken))
                    {
                        _logger.Error("Failed to get access token");
                    }
                    else
                    {
                        var groupsList = client.GetGroups(true);
             
                        if (groupsList != null && groupsList.Any())
                        {
                            UserDto user;
                            _logger.DebugFormat("Total {0} user group(s)", groupsList.Count);
                            var groupMembersList = new Dictionary<string, GraphMember>();
                            var syncUserGroups = HandlerSettings.SyncUserGroups;
                            // Read once before the loop, so the database is queried a single time
                            // per call rather than once per member.
                            var userInfoList = GetUserInfoList();
                            foreach(var userGroup in groupsList)
                            {
                                //check if group is specified in settings
                                if (syncUserGroups.Count == 0 || syncUserGroups.Contains(userGroup.Name))
                                {
                                    // Makes one UserGroupDto per kept group, and every member of
                                    // that group added below shares it.
                                    var userGroupdto = GetAadUserGroupDto(userGroup);
                                    // A fresh dictionary for each group, so members of earlier
                                    // groups are not counted or re-added under this one.
                                    groupMembersList = new Dictionary<string, GraphMember>();
                                    client.GetGroupMembers(userGroup, groupMembersList);
                                    _logger.DebugFormat("Total {0} user(s) found for {1}", groupMembersList.Count, userGroup.Name);
                                    if(groupMembersList!=null && groupMembersList.Any())
                                    {
                                        foreach (var groupMember in groupMembersList)
                                        {
                                            // Deduplicates across groups by Id: a member of groups
                                            // A and B yields one UserDto whose UserGroupList holds
                                            // both group DTOs.
                                            user = usersList.SingleOrDefault(x => x.Id == groupMember.Value.Id.ToString());
                                            if(user == null)
                                            {
                                                user = GetAadUserDto(groupMember.Value);
                                                // Two UserInfo rows with the same UserId make
                                                // SingleOrDefault throw. The outer catch then logs
                                                // the error and the method returns the users
                                                // gathered so far.
                                                user.UserInfo = userInfoList.SingleOrDefault(x => x.UserId == user.Id);
                                                usersList.Add(user);
                                            }
                                            user.UserGroupList.Add(userGroupdto);
                                        }
                                    }
                                }
                                else
                                {
                                    _logger.DebugFormat("Skipping user group {0}", userGroup.Name);
                                }
                            }
                        }
                        else
                        {
                            _logger.Debug("No user group found!");
                        }
                    }
                    // This is logged whether or not a token was obtained.
                    if(client.LastException!=null)
                    {
                        _logger.ErrorFormat("Last exception: {0}", client.LastException.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return usersList;
        }

        private UserDto GetAadUserDto(GraphMember groupMember)
        {
            var userDto = new UserDto
            {
                Id = groupMember.Id.ToString(),
                Surname = groupMember.Surname,
                FirstName = groupMember.FirstName
            };

            // The UPNASLOGONNAME setting picks the logon-name source. Either choice then passes
            // through ParseLogonName, so both forms are cut the same way.
            if (HandlerSettings.UPNAsLogonName)
            {
                userDto.LogOnName = groupMember.PrincipalEmailAddress;
            }
            else
            {
                userDto.LogOnName = groupMember.OnPremiseAccountName;
            }

            userDto.LogOnName = ParseLogonName(userDto.LogOnName);
            userDto.ObjectSource = GetType().Namespace;
            userDto.UserPrivilegeList = null;
            userDto.UserPrivilegeSetList = null;
            userDto.UserSettingsList = null;
            userDto.PrivilegeData = null;

            return userDto;
        }

        private UserGroupDto GetAadUserGroupDto(GraphGroup userGroup) 
        {
            var useGroupDto = new UserGroupDto
            {
                Id = userGroup.Id,
                Name = userGroup.Name
            };
            useGroupDto.ObjectSource = GetType().Namespace;
            return useGroupDto;
        }

        private List<UserInfoDto> GetUserInfoList()
        {
            var list = new List<UserInfoDto>();
            using (var pm = new PersistenceManager())
            {
                using (var npm = pm.NativePersistenceManager())
                {
                    // Loads every UserInfo row with an HQL query built from the entity's full type
                    // name.
                    var query = npm.Session.CreateQuery(string.Format("select ui from {0} ui", typeof(UserInfo).FullName));
                    query.SetTimeout(-1);
                    IList<UserInfo> uiRows = query.List<UserInfo>();
                    // With no rows, the empty list created above is returned instead of calling
                    // ToDto.
                    if (uiRows != null && uiRows.Count > 0)
                    {
                        list = UserInfo.ToDto(uiRows);
                    }
                }
            }

            return list;

        }

        private string ParseLogonName(string logonName)
        {
            var parsedLogonName = logonName;
            try
            {
                var logonNameFormat = HandlerSettings.LogonNameFormat;
                if (!string.IsNullOrEmpty(logonNameFormat) && !string.IsNullOrEmpty(logonName))
                {
                    // Splits on any character of LOGONNAMEFORMAT and keeps the first non-empty
                    // piece. With format "|#", the name "|alpha#beta" gives "alpha", because
                    // RemoveEmptyEntries drops the empty piece before the leading "|". A name made
                    // only of delimiters leaves no pieces, so parts[0] throws, the error is
                    // logged, and the name is returned unchanged.
                    var parts = logonName.Split(logonNameFormat.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    parsedLogonName = parts[0];
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return parsedLogonName;
        }

        /// <summary>
        /// The class holds nothing to release, and Dispose only suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

}
