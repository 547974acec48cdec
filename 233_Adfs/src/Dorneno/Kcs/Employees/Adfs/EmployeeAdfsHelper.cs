/*
 * Turns directory group members into EmployeeDto records. GetEmployeeList opens a GraphClient from
 * HandlerSettings.AdfsConfig, lists groups, and keeps those named in SyncUserGroups, or all of
 * them when that list is empty. For each member not yet collected, it builds a DTO with
 * GetEmployeeDto, saves the photo with GetPictureData and applies NNP flags with SetNNPDetail. A
 * few fields are carried over from the matching entry of the previous employee cache. Failures are
 * logged rather than thrown, so the caller gets a list that may be empty or partial.
 */
using log4net;
using System;
using Dorneno.Kcs.SupportClasses.GraphApi;
using Dorneno.Kcs.Employees.Dtos;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using static Dorneno.Kcs.Configuration.ApplicationSettings;

namespace Dorneno.Kcs.Employees.Adfs
{
    /// <summary>
    /// Keeps no state besides the logger. The GraphClient lives only inside GetEmployeeList, which
    /// is why Dispose has nothing to release.
    /// </summary>
    public sealed class EmployeeAdfsHelper : IDisposable
    {
        readonly ILog _logger = LogManager.GetLogger(typeof(EmployeeAdfsHelper));
        internal EmployeeAdfsHelper() {}

        /// <summary>
        /// cacheEmployeeList must be non-null and hold at most one entry per Id. Otherwise
        /// SingleOrDefault throws, and the outer catch ends the run with only the employees
        /// gathered so far.
        /// </summary>
        internal List<EmployeeDto> GetEmployeeList(List<EmployeeDto> cacheEmployeeList)
        {
            List<EmployeeDto> employeeList = new List<EmployeeDto>();

            try
            {
                using (GraphClient aadGraph = new GraphClient(HandlerSettings.AdfsConfig))
                {
                    // Without a token no groups are fetched and an empty list is returned; the
                    // failure is only logged.
                    if (string.IsNullOrEmpty(aadGraph.AccessToken))
                    {
                        _logger.Error("Failed to get access token");
                    }
                    else
                    {
                        List<GraphGroup> groups = aadGraph.GetGroups(true, null);

                        if (groups != null && groups.Any())
                        {
                            _logger.DebugFormat("Total {0} user group(s)", groups.Count);

                            Dictionary<string, GraphMember> users = new Dictionary<string, GraphMember>();
                            List<string> syncUserGroups = HandlerSettings.SyncUserGroups;
                            List<string> nnpUserGroups = HandlerSettings.NNPUserGroups;

                            foreach (GraphGroup group in groups)
                            {
                                // The filter is an exact, case-sensitive List.Contains match on
                                // the group name. An empty SyncUserGroups list lets every group
                                // through.
                                if (syncUserGroups.Count > 0 && !syncUserGroups.Contains(group.Name))
                                {
                                    _logger.DebugFormat("Skipping user group {0}", group.Name);
                                    continue;
                                }

                                // A new dictionary per group, so the count logged and the loop
                                // below see only what GetGroupMembers adds for this group.
                                users = new Dictionary<string, GraphMember>();

                                aadGraph.GetGroupMembers(group, users);

                                _logger.DebugFormat("Total {0} user(s) found for {1}", users.Count, group.Name);

                                if (users != null && users.Any())
                                {
                                    foreach (var user in users)
                                    {
                                        EmployeeDto cacheEmployeeDto = cacheEmployeeList.SingleOrDefault(x => x.Id == user.Value.Id.ToString());

                                        // A user who belongs to several groups is built once, from
                                        // the first group processed, so SetNNPDetail only ever
                                        // sees that first group's name.
                                        EmployeeDto employeeDto = employeeList.SingleOrDefault(x => x.Id == user.Value.Id.ToString());
                                        if (employeeDto == null)
                                        {
                                            employeeDto = GetEmployeeDto(user.Value, cacheEmployeeDto);
                                            // Users without an email are not added, so if they
                                            // appear in a later group they are built and checked
                                            // again.
                                            if (string.IsNullOrEmpty(employeeDto.EmailAddress))
                                            {
                                                _logger.DebugFormat("Skipping user {0} due to email address not found", employeeDto.Id);
                                                continue;
                                            }

                                            // The photo is downloaded only for users who are kept,
                                            // after the email check.
                                            employeeDto.PictureData = GetPictureData(aadGraph, employeeDto.Id);

                                            SetNNPDetail(employeeDto, group.Name, nnpUserGroups);

                                            employeeList.Add(employeeDto);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            _logger.Debug("No user group found!");
                        }
                    }

                    // Checked whether or not a token was obtained, so any error the client
                    // recorded is logged.
                    if (aadGraph.LastException != null)
                    {
                        _logger.ErrorFormat("Last exception: {0}", aadGraph.LastException.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return employeeList;
        }

        /// <summary>
        /// Marks the employee as NNP when an entry in nnpUserGroups contains the group name
        /// followed by '|', compared case-insensitively. The flag after '|' sets notifications:
        /// Sales|1 gives EnabledNotification true, while Sales|0 or Sales|1|x gives false. With no
        /// match the DTO is left as it is, keeping the true that GetEmployeeDto set.
        /// </summary>
        private void SetNNPDetail(EmployeeDto employeeDto, string userGroup, List<string> nnpUserGroups)
        {
            try
            {
                if (employeeDto == null || string.IsNullOrEmpty(userGroup) || nnpUserGroups == null || !nnpUserGroups.Any())
                {
                    return;
                }

                string matchedUserGroup = nnpUserGroups.FirstOrDefault(nug => nug.ToLowerInvariant().Contains(userGroup.ToLowerInvariant() + "|"));

                if (!string.IsNullOrWhiteSpace(matchedUserGroup))
                {
                    employeeDto.IsNNP = true;

                    string[] strArr = matchedUserGroup.Split('|');
                    if (strArr.Length == 2 && strArr[1] == "1")
                    {
                        employeeDto.EnabledNotification = true;
                    }
                    else
                    {
                        employeeDto.EnabledNotification = false;
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// Returns only the generated file name, not a path. Each saved photo gets a new GUID-based
        /// name in EmployeePictureCachePath. An empty string comes back when there is no photo or
        /// saving fails.
        /// </summary>
        private string GetPictureData(GraphClient aadGraph, string userId)
        {
            string pictureUrl = string.Empty;
            try
            {
                byte[] imageData = aadGraph.GetUserPhoto(userId, "beta");
                if (imageData != null)
                {
                    pictureUrl = Guid.NewGuid() + "_AAD.jpg";
                    DownloadTicket.SaveFile(imageData, pictureUrl, EnvironmentVariable.EmployeePictureCachePath);
                }
            }
            catch (Exception ex)
            {
                pictureUrl = "";
                _logger.Error(ex);
            }
            return pictureUrl;
        }

        private EmployeeDto GetEmployeeDto(GraphMember groupMember, EmployeeDto cacheEmployeeDto)
        {
            EmployeeDto employeeDto = new EmployeeDto();
            employeeDto.Id = groupMember.Id.ToString();
            // The UPN setting picks the source. Whichever address is empty here causes
            // GetEmployeeList to skip the user.
            employeeDto.EmailAddress = HandlerSettings.UPNAsEmailAddress ? groupMember.PrincipalEmailAddress : groupMember.AlternateEmailAddress;
            employeeDto.Surname = groupMember.Surname;
            employeeDto.FirstName = groupMember.FirstName;
            employeeDto.Prefix = groupMember.Prefix;
            employeeDto.Initials = groupMember.Initials;
            if (groupMember.DateOfBirth != null)
            {
                DateTime? dob = groupMember.DateOfBirth.Value;
                employeeDto.DateOfBirth = groupMember.DateOfBirth;
            }
            employeeDto.RoomNumber = groupMember.OfficeLocation;
            employeeDto.MobileNumber = groupMember.MobilePhone;
            if (groupMember.BusinessPhones != null && groupMember.BusinessPhones.Any())
            {
                // Only the first business phone is used.
                employeeDto.PhoneNumber = groupMember.BusinessPhones[0];
            }
            employeeDto.Function = groupMember.JobTitle;
            if (!string.IsNullOrEmpty(groupMember.Department))
            {
                // The department text serves as both Id and Name, and Department stays null when
                // the directory has none.
                employeeDto.Department = new DepartmentDto();
                employeeDto.Department.Id = groupMember.Department;
                employeeDto.Department.Name = groupMember.Department;
            }

            employeeDto.ExtensionNumber = groupMember.ExtensionNumber;
            // The business phone stands in when the directory has no extension, and the length
            // limit below then applies to it.
            if (string.IsNullOrEmpty(employeeDto.ExtensionNumber) && !string.IsNullOrEmpty(employeeDto.PhoneNumber))
            {
                employeeDto.ExtensionNumber = employeeDto.PhoneNumber;
            }
            
            if (!string.IsNullOrEmpty(employeeDto.ExtensionNumber) && HandlerSettings.AllowNumberOfDigitsForExtension > 0 && employeeDto.ExtensionNumber.Length > HandlerSettings.AllowNumberOfDigitsForExtension)
            {
                // Keeps the last N characters. For example, with a limit of 3, 0201234 (length 7)
                // becomes Substring(4), which is 234.
                employeeDto.ExtensionNumber = employeeDto.ExtensionNumber.Substring(employeeDto.ExtensionNumber.Length - HandlerSettings.AllowNumberOfDigitsForExtension);
            }

            // The logon name is always the principal address, whatever UPNAsEmailAddress says.
            employeeDto.LogOnUserName = groupMember.PrincipalEmailAddress;
            employeeDto.ObjectSource = GetType().Namespace;
            // True by default; SetNNPDetail may set it to false for NNP members whose flag is not
            // 1.
            employeeDto.EnabledNotification = true;

            if (cacheEmployeeDto != null)
            {
                // These fields are not read from the directory, so the cached values are kept
                // across syncs.
                employeeDto.ExtraInfo = cacheEmployeeDto.ExtraInfo;
                employeeDto.SkillsJson = cacheEmployeeDto.SkillsJson;
                employeeDto.Skills = cacheEmployeeDto.Skills;
                employeeDto.Note = cacheEmployeeDto.Note;
                employeeDto.WorkingHours = cacheEmployeeDto.WorkingHours;
            }

            return employeeDto;
        }

        public void Dispose()
        {

        }
    }
}
