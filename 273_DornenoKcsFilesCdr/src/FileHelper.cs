/*
 * Shared helpers for the file handlers. They build download tickets from a file DTO and the
 * caller's session, and trim search results to the files a user may see through local group
 * privileges. The privilege filter fetches the user's group ids once and compares them against
 * each file's privilege list; when no groups are found, nothing is filtered.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Files.Dtos;
using Dorneno.Kcs.Files.Entities;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Files.Cdr
{
    public static class FileHelper
    {
        #region Properties

        private static ILog logger;
        #endregion
        static FileHelper()
        {
            logger = LogManager.GetLogger(typeof(FileHelper));
        }
        #region Methods
        public static string GetDownloadTicketId(FileDto fileDto, string sessionId)
        {
            // Callers get an empty string, not null, when no ticket or ticket id is available.
            string ticketId = "";

            if (fileDto != null && !string.IsNullOrEmpty(sessionId))
            {
                // The ticket is built from the DTO's Path and Name together with the session id.
                var downloadTicket = DownloadTicket.GetByteArrayForFile(fileDto.Path, sessionId, fileDto.Name);
                if (downloadTicket != null && !string.IsNullOrEmpty(downloadTicket.TicketId))
                {
                    ticketId = downloadTicket.TicketId;
                }



            }
            return ticketId;
        }

        /// <summary>
        /// find download ticket by give parameter
        /// </summary>
        public static DownloadTicket GetDownloadTicket(FileDto fileDto, string sessionId)
        {
            // Stays null when the DTO is missing or the session id is null or empty.
            DownloadTicket downloadTicket = null;

            if (fileDto != null && !string.IsNullOrEmpty(sessionId))
            {
                 downloadTicket = DownloadTicket.GetByteArrayForFile(fileDto.Path, sessionId, fileDto.Name);
            }
            return downloadTicket;
        }
        /// <summary>
        /// Filter file list based on the local group privileges of the user.
        /// </summary>
        public static List<FileEntity> FilterByLocalGroupPrivileges(List<FileEntity> fileList, string userId)
        {
            //Only  those files can be returned for which the user that invoked the search request has a LocalGroupPrivilege, 
            //or when the LocalGroupPrivilege is empty.
            bool isLocalGroupsConfigured;
            List<string> userLocalGroups = GetLocalGroupsIdByEmployeeId(userId, out isLocalGroupsConfigured);

            // Files are filtered only when the user has groups configured; otherwise the input
            // list is returned unchanged, as is an empty input list.
            if (fileList.Any() && isLocalGroupsConfigured)
            {
                List<FileEntity> filteredFileList = new List<FileEntity>();
                foreach (var file in fileList)
                {
                    // The creator always keeps access, and a file with an empty privilege string
                    // is visible to everyone.
                    if (file.CreatedById == userId || string.IsNullOrEmpty(file.ManageLocalGroupPrivilege))
                    {
                        filteredFileList.Add(file);
                        continue;
                    }
                    if (userLocalGroups.Any())
                    {
                        foreach (var localGroupId in userLocalGroups)
                        {
                            // The file's privilege string may separate entries with comma,
                            // semicolon or pipe, and entries are trimmed, so "G1; G2|G3" matches a
                            // user group " G2". The break stops the inner loop after the first
                            // match, so the file is added once.
                            if (file.ManageLocalGroupPrivilege.Split(',', ';', '|').Select(x => x.Trim()).Contains(localGroupId.Trim()))
                            {
                                filteredFileList.Add(file);
                                break;
                            }
                        }

                    }
                }
                return filteredFileList;
            }

            return fileList;
        }

        private static List<string> GetLocalGroupsIdByEmployeeId(string userId, out bool isLocalGroupsConfigured)
        {
            List<string> userLocalGroups = new List<string>();
            isLocalGroupsConfigured = false;
            try
            {
                string localGroupIds = AuthorizationManager.GetLocalUserGroupIds(userId);
                // Any() over the string is true for any non-empty value; a null value makes Any
                // throw, and the catch turns that into "not configured".
                if (localGroupIds.Any())
                {
                    isLocalGroupsConfigured = true;
                    // User group ids are split on commas only; trimming happens when they are
                    // compared.
                    userLocalGroups = localGroupIds.Split(new char[] { ',' }).ToList();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);

            }
            return userLocalGroups;
        }
        #endregion
    }
}
