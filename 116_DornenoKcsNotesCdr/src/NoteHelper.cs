/*
 * Decides which notes, and which parts of a note's HTML, a given user may see. GetFilteredNoteList
 * first drops notes whose start time has not come unless the user wrote them. It then looks up the
 * user's department over an OData web call and drops any note that has a notification row the user
 * or department does not match. FilterByBlockRightsNoteList and
 * SetDescriptionAsPerBlockWisePrivilege both read a note's ManageLocalGroupPrivilege string: the
 * first keeps or drops whole notes, the second strips the HTML sections the user's local groups
 * cannot reach. All methods are static and keep no state between calls.
 */
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Users.Authorization;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Notes.Cdr
{
    internal class NoteHelper
    {
        // Get the Department Id of the login users.
        internal static string GetDepartmentIdOfEmployee(string userId)
        {
            // The empty string is the result on every failure path: an empty response, an empty
            // array, or a first record without DepartmentId.
            string departmentId = string.Empty;
            using (var web = new KcsWebClient())
            {
                // Single quotes in the id are doubled to keep the OData string literal closed,
                // then the whole value is URL-escaped; a null id becomes an empty filter value.
                // callback=? asks for a JSONP-wrapped reply, which is why the response is
                // unwrapped below.
                string employeeListUrl =
                        string.Format(
                            "{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?",
                            EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString((userId ?? string.Empty).Replace("'", "''")));
                string json = web.DownloadString(employeeListUrl); // getting the list from web call.
                if (string.IsNullOrEmpty(json))
                {
                    return departmentId;
                }
                // Strips the JSONP wrapper, so a reply like ?([{...}]); becomes [{...}] before it
                // is parsed.
                JArray entities = JsonConvert.DeserializeObject<JArray>(json.TrimStart('?', '(').
                                                                TrimEnd(')', ';'));
                if (entities == null || !entities.Any())
                {
                    return departmentId;
                }

                // Only the first matching employee is read; the cast throws if that element is not
                // a JSON object, and the exception leaves this method.
                var firstEntity = (JObject)entities[0];
                if (firstEntity != null && firstEntity["DepartmentId"] != null)
                {
                    departmentId = firstEntity["DepartmentId"].ToString();
                }
            }
            return departmentId;
        }

        // Get the filtered departments list as per publish to.
        internal static List<NoteEntity> GetFilteredNoteList(List<NoteEntity> noteList, string employeeId, IPersistenceManager persistenceManager)
        {
            // Start-date filtering comes first, and the notification loop below only ever removes
            // from this already-filtered list.
            List<NoteEntity> publishedNoteEntityList = FilterUnpublishedList(noteList, employeeId);

            string departmentId = GetDepartmentIdOfEmployee(employeeId);

            // Loads every notification for the incoming notes, not only the start-date-filtered
            // ones, in a single query.
            var cdrQuery = persistenceManager.Session.CreateQuery
                         ("select nm from Dorneno.Kcs.Notes.Entities.NotificationMessageEntity nm where nm.NoteEntity.Id in (:NoteEntityId)");
            cdrQuery.SetParameterList("NoteEntityId", noteList.Select(x => x.Id).ToList());
            cdrQuery.SetTimeout(-1);
            var notificationList = cdrQuery.List<NotificationMessageEntity>();

            // Notes with no notification rows are never removed, so with no rows at all the
            // start-date-filtered list is returned unchanged.
            if (notificationList == null || notificationList.Count == 0)
            {
                return publishedNoteEntityList;
            }
            // A notification that passes its case hits continue and leaves the note alone; every
            // other one falls through to the removal after the switch. A note is therefore kept
            // only if all of its notifications match. For example, a note published to Everyone
            // with rows for employees A and B is removed when the user is A, because B's row
            // fails. PublishTo values not listed in the switch also reach the removal.
            foreach (NotificationMessageEntity notification in notificationList)
            {
                switch (notification.PublishTo)
                {
                    case PublishTo.Everyone:
                    case PublishTo.OwnerOnly:
                        {
                            if (notification.HandlerId == employeeId && notification.HandlerType == HandlerType.Employee)
                                continue;
                            break;
                        }

                    case PublishTo.GroupOrDepartment:
                    case PublishTo.GroupOrDepartmentOnly:
                        {
                            if ((notification.HandlerId == departmentId && notification.HandlerType == HandlerType.Department))
                                continue;
                            break;
                        }

                    // SelectedUsers rows never cause removal, whatever their handler.
                    case PublishTo.SelectedUsers:
                        {
                            continue;
                        }
                }
                // SingleOrDefault throws if the list holds two notes with the same Id; a note
                // already removed by an earlier row is simply not found.
                NoteEntity noteEntity = publishedNoteEntityList.SingleOrDefault(r => r.Id == notification.NoteEntity.Id);
                if (noteEntity != null)
                    publishedNoteEntityList.Remove(noteEntity);
            }
            return publishedNoteEntityList;
        }

        // Double checking for unpublished notes.
        internal static List<NoteEntity> FilterUnpublishedList(List<NoteEntity> noteEntityList, string createdById)
        {
            // Null or empty input gives an empty list, never null.
            var publishedNoteEntityList = new List<NoteEntity>();
            if (noteEntityList != null && noteEntityList.Any())
            {
                foreach (NoteEntity noteEntity in noteEntityList)
                {
                    // The creator sees their own notes regardless of start time; everyone else
                    // sees them only once local DateTime.Now has reached StartDateTime. E.g. with
                    // a start of 10:00 and a time of 09:30, the note is kept for the creator and
                    // skipped for others.
                    if (noteEntity.CreatedById != createdById)
                    {
                        if (noteEntity.StartDateTime != null)
                        {
                            if (DateTime.Now < noteEntity.StartDateTime.Value)
                                continue;
                        }
                    }
                    publishedNoteEntityList.Add(noteEntity);
                }
            }
            return publishedNoteEntityList;
        }

        //FilterByBlockRightsNote
        internal static List<NoteEntity> FilterByBlockRightsNoteList(List<NoteEntity> noteEntityList, string userId)
        {
            // A note is kept when it has no privilege string, when the user created it, or when
            // AuthorizationManager reports block access; the authorization call is skipped in the
            // first two cases.
            var blockRightsNoteEntityList = new List<NoteEntity>();
            if (noteEntityList != null && noteEntityList.Any())
            {
                foreach (NoteEntity noteEntity in noteEntityList)
                {
                    if (string.IsNullOrEmpty(noteEntity.ManageLocalGroupPrivilege) || userId == noteEntity.CreatedById ||
                        AuthorizationManager.HasAnyBlockAccessRights(noteEntity.ManageLocalGroupPrivilege, userId, noteEntity.CreatedById))
                    {
                        blockRightsNoteEntityList.Add(noteEntity);
                    }
                }
            }
            return blockRightsNoteEntityList;
        }

        /// <summary>
        /// Rewrites the DTO's Description in place and returns the same instance. The privilege
        /// string is read as ';'-separated entries of the form sectionId|group1,group2. For
        /// example, "s1|7,9;s2|4" with user groups "9,12" keeps section s1, removes s2 and sets
        /// IsPrivate. Creators and notes without a privilege string are returned untouched, without
        /// the trailing &lt;br/&gt;&lt;br/&gt;.
        /// </summary>
        internal static NoteEntityDto SetDescriptionAsPerBlockWisePrivilege(NoteEntityDto noteEntityDto, string userId)
        {
            try
            {
                if (string.IsNullOrEmpty(noteEntityDto.ManageLocalGroupPrivilege)
                 || userId == noteEntityDto.CreatedById)
                {
                    return noteEntityDto;
                }
                var mainHtmlDocument = new HtmlDocument();

                mainHtmlDocument.LoadHtml(noteEntityDto.Description);

                // Every section element anywhere in the document is a separately guarded block. A
                // description with no sections is passed through, only re-serialized with the
                // trailing breaks added.
                var sectionNotes = mainHtmlDocument.DocumentNode.SelectNodes("//section");
                if (sectionNotes != null && sectionNotes.Any())
                {
                    string[] userGroupPrivileges = noteEntityDto.ManageLocalGroupPrivilege.Split(';');
                    if (userGroupPrivileges.Any())
                    {
                        // Comma-separated list of the user's local group ids; when it is empty, no
                        // section is accessible and all of them are removed.
                        string userGroupIds = AuthorizationManager.GetLocalUserGroupIds(userId);
                        // totalNotes counts down once per accessible section, so a non-zero
                        // remainder means at least one section was removed.
                        int totalNotes = sectionNotes.Count;
                        foreach (var sectionNote in sectionNotes)
                        {
                            bool isAccessible = false;
                            if (!string.IsNullOrEmpty(userGroupIds))
                            {
                                foreach (string userGroupPrivilege in userGroupPrivileges)
                                {
                                    // The entry's section id, up to the '|', must equal the
                                    // section's id exactly.
                                    if (!string.IsNullOrEmpty(userGroupPrivilege) && !string.IsNullOrEmpty(sectionNote.Id) && userGroupPrivilege.StartsWith(sectionNote.Id + "|", StringComparison.Ordinal))
                                    {
                                        string[] sectionIdAndGroups = userGroupPrivilege.Split('|');
                                        // An entry with more than one '|' or no groups after it
                                        // ends the search, and the section stays inaccessible.
                                        if (sectionIdAndGroups.Length != 2 || string.IsNullOrEmpty(sectionIdAndGroups[1])) break;
                                        string[] userGroups = sectionIdAndGroups[1].Split(',');
                                        foreach (var userGroup in userGroups)
                                        {
                                            // Group ids are compared as exact strings, so " 9"
                                            // with a space does not match "9".
                                            if (userGroupIds.Split(',').Contains(userGroup))
                                            {
                                                totalNotes--;
                                                isAccessible = true;
                                                break;
                                            }
                                        }
                                        // Only the first entry naming this section is consulted;
                                        // later entries for the same id are ignored.
                                        break;
                                    }
                                }
                            }
                            if (!isAccessible)
                            {
                                // Sections without an id never match an entry, so they are always
                                // removed here.
                                sectionNote.ParentNode.RemoveChild(sectionNote);
                            }
                        }
                        if (totalNotes != 0)
                        {
                            noteEntityDto.IsPrivate = true;
                        }
                    }
                }
                // OuterHtml re-serializes the pruned tree; the two breaks are appended on every
                // path that reaches this line.
                noteEntityDto.Description = mainHtmlDocument.DocumentNode.OuterHtml + "<br/><br/>";
            }
            catch (Exception)
            {
                // Any exception during parsing, group lookup or pruning hides the whole text and
                // marks the note private, instead of returning unfiltered content.
                noteEntityDto.Description = string.Empty;
                noteEntityDto.IsPrivate = true;
            }
            return noteEntityDto;
        }

        internal static bool IsPublished(DateTime? startDateTime)
        {
            // This is the same start-date test FilterUnpublishedList applies to non-creators: null
            // means published at once, and the exact start instant already counts as published.
            return startDateTime == null || DateTime.Now >= startDateTime.Value;
        }
    }
}
