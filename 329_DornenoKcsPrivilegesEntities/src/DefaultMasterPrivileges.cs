/*
 * Builds the fixed catalogue of master privileges as a list of PrivilegeDto objects. Each entry
 * carries a name key, a description key, a privilege type, an access type, an operation value and,
 * for EntitySpecific entries, an EntityDto holding the full name of the entity it applies to.
 * GetPrivilegeList is the only public entry point: it puts a new empty list into the privilegeList
 * field and then calls SetMasterPrivileges, which appends all 92 entries in the order of its Add
 * calls. No input is read and every value is a literal, so each call yields the same entries as
 * newly created objects. General and GeneralEntitySpecific entries leave Entity null, while every
 * EntitySpecific entry gets one.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Privileges.Dtos;

namespace Dorneno.Kcs.Privileges.Entities
{
    /// <summary>
    /// Master privileges. Used to create master privileges.
    /// </summary>
    [Schema(ClassType.MasterPrivileges)]
    public class DefaultMasterPrivileges : IDefaultMasterPrivileges
    {
        /// <summary>
        /// Holds the list being filled. It is null until the first GetPrivilegeList call. After a
        /// call it still points at the list the caller received, so the caller's changes to that
        /// list are visible here until the next call replaces the reference.
        /// </summary>
        private IList<PrivilegeDto> privilegeList;

        /// <summary>
        /// Nothing is prepared here. privilegeList stays null, so SetMasterPrivileges cannot be
        /// used before GetPrivilegeList has run.
        /// </summary>
        public DefaultMasterPrivileges()
        {}

        /// <summary>
        /// Returns a new list on each call rather than a cached one. Two calls give two distinct
        /// lists holding distinct PrivilegeDto objects, so a caller may sort, filter or edit its
        /// result without changing what the next caller gets.
        /// </summary>
        public IList<PrivilegeDto> GetPrivilegeList()
        {
            // This must come before SetMasterPrivileges, which only appends. Without it the first
            // Add would throw NullReferenceException on the null field. Reusing the previous list
            // would append a second copy of every entry to it.
            privilegeList = new List<PrivilegeDto>();

            // After this call the list holds 92 entries, index 0 to 91, in the order the blocks
            // below are written.
            SetMasterPrivileges();

            // The reference handed out is the field itself, not a copy.
            return privilegeList;
        }

        /// <summary>
        /// Appends each entry in turn with the same five steps: create a PrivilegeDto, set the name
        /// and description keys, set the three type values, bind or clear the entity, then add it.
        /// Eleven entries use Data access and the rest use Operation. The method is private and
        /// assumes privilegeList is already a list; it adds to the list and never clears it.
        /// </summary>
        private void SetMasterPrivileges()
        {
            // One variable serves every entry. This works only because each block assigns a new
            // PrivilegeDto before setting properties. The list stores the reference, so setting
            // properties without that new object would overwrite the entry already added.
            PrivilegeDto privilege;

            privilege = new PrivilegeDto();
            // Index 0. Its description key is built from ApplicationAccess rather than from the
            // AccessToKcs wording of the name key, so in this code neither key can be derived from
            // the other.
            privilege.NameKey = "Privilege_AccessToKcs";
            privilege.DescriptionKey = "Privilege_General_ApplicationAccess_Description";
            // In this method every General entry sets Entity to null; the General type and the
            // missing entity always go together.
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ApplicationAccess;
            // This explicit null leaves the entry without an entity whatever the PrivilegeDto
            // constructor may have put there.
            privilege.Entity = null;
            privilegeList.Add(privilege);

            //Begin ReportBrowser :7323
            privilege = new PrivilegeDto();
            // Index 1. Like index 0, the description key swaps the word order of the name key:
            // AccessToReportBrowser becomes ReportBrowserAccess.
            privilege.NameKey = "Privilege_AccessToReportBrowser";
            privilege.DescriptionKey = "Privilege_General_ReportBrowserAccess_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ReportBrowserAccess;
            privilege.Entity = null;
            privilegeList.Add(privilege);
            //End ReportBrowser :7323

            privilege = new PrivilegeDto();
            // Starts the GeneralEntitySpecific run at index 2, which continues to index 11: View,
            // Print, Add, Delete, BulkDelete, Edit, Link, Unlink, Email and Reassign. None of
            // these rows names an entity, unlike the EntitySpecific rows further down.
            privilege.NameKey = "Privilege_View";
            privilege.DescriptionKey = "Privilege_GeneralEntitySpecific_View_Description";
            // For this type the description key has the form
            // Privilege_GeneralEntitySpecific_<Name>_Description. For example, the Print row at
            // index 3 pairs with Privilege_GeneralEntitySpecific_Print_Description.
            privilege.PrivilegeType = PrivilegeType.GeneralEntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.View;
            // No GeneralEntitySpecific row in this method sets an entity. ShowDashboardMenu
            // further down keeps the same rule.
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_Print";
            privilege.DescriptionKey = "Privilege_GeneralEntitySpecific_Print_Description";
            privilege.PrivilegeType = PrivilegeType.GeneralEntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.Print;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 4. Every row in this run has a different operation value, so within the run
            // the operation alone identifies the row.
            privilege.NameKey = "Privilege_Add";
            privilege.DescriptionKey = "Privilege_GeneralEntitySpecific_Add_Description";
            privilege.PrivilegeType = PrivilegeType.GeneralEntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.Add;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 5. The bulk variant that follows is a separate row with its own operation
            // value; nothing in the list ties the two together.
            privilege.NameKey = "Privilege_Delete";
            privilege.DescriptionKey = "Privilege_GeneralEntitySpecific_Delete_Description";
            privilege.PrivilegeType = PrivilegeType.GeneralEntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.Delete;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            // [CR91528]
            privilege = new PrivilegeDto();
            // Index 6, BulkDelete. Its keys follow the same GeneralEntitySpecific pattern as
            // Delete, with the Bulk prefix carried through the name key, the description key and
            // the operation value.
            privilege.NameKey = "Privilege_BulkDelete";
            privilege.DescriptionKey = "Privilege_GeneralEntitySpecific_BulkDelete_Description";
            privilege.PrivilegeType = PrivilegeType.GeneralEntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.BulkDelete;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 7. Edit, Link and Unlink use the same layout as the other rows of the run and
            // differ only in keys and operation value.
            privilege.NameKey = "Privilege_Edit";
            privilege.DescriptionKey = "Privilege_GeneralEntitySpecific_Edit_Description";
            privilege.PrivilegeType = PrivilegeType.GeneralEntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.Edit;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_Link";
            privilege.DescriptionKey = "Privilege_GeneralEntitySpecific_Link_Description";
            privilege.PrivilegeType = PrivilegeType.GeneralEntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.Link;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 9. Link and Unlink are two rows with two operation values, not one row with a
            // direction.
            privilege.NameKey = "Privilege_Unlink";
            privilege.DescriptionKey = "Privilege_GeneralEntitySpecific_Unlink_Description";
            privilege.PrivilegeType = PrivilegeType.GeneralEntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.Unlink;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 10. This Email row is GeneralEntitySpecific with no entity, and it is kept
            // apart from the SendEmail row below, which is bound to the email entity.
            privilege.NameKey = "Privilege_Email";
            privilege.DescriptionKey = "Privilege_GeneralEntitySpecific_Email_Description";
            privilege.PrivilegeType = PrivilegeType.GeneralEntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.Email;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 11, the last row of the GeneralEntitySpecific run before the EntitySpecific
            // rows begin.
            privilege.NameKey = "Privilege_Reassign";
            privilege.DescriptionKey = "Privilege_GeneralEntitySpecific_Reassign_Description";
            privilege.PrivilegeType = PrivilegeType.GeneralEntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.Reassign;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 12, first of six email-bound rows running to index 17: SendEmail, ReplyEmail,
            // ForwardEmail, CanDeleteAnyEmail, ArchiveEmail and CanArchiveAnyEmail. From here the
            // description keys switch to the Privilege_EntitySpecific_ prefix.
            privilege.NameKey = "Privilege_SendEmail";
            privilege.DescriptionKey = "Privilege_EntitySpecific_SendEmail_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.SendEmail;
            // The EntityDto must be created before the next line sets FullyQualifiedName. Swapped,
            // the name would be written to whatever Entity held before, or fail on null.
            privilege.Entity = new EntityDto();
            // The entity is identified only by this string, which the compiler does not check
            // against any type. The same text is repeated in every email-bound row and has to be
            // typed identically each time.
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Email.Entities.Email";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 13. Reply and forward, at index 14, are separate rows with separate operation
            // values, bound to the same email entity as SendEmail.
            privilege.NameKey = "Privilege_ReplyEmail";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ReplyEmail_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ReplyEmail;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Email.Entities.Email";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_ForwardEmail";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ForwardEmail_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ForwardEmail;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Email.Entities.Email";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 15. The Any wording appears only in the keys and the operation value; the
            // type, access and entity are the same as on the plain email rows.
            privilege.NameKey = "Privilege_CanDeleteAnyEmail";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanDeleteAnyEmail_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanDeleteAnyEmail;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Email.Entities.Email";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // ArchiveEmail at index 16 and CanArchiveAnyEmail at index 17 form a pair with two
            // operation values, matching the delete pair just above.
            privilege.NameKey = "Privilege_ArchiveEmail";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ArchiveEmail_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ArchiveEmail;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Email.Entities.Email";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_CanArchiveAnyEmail";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanArchiveAnyEmail_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanArchiveAnyEmail;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Email.Entities.Email";
            privilegeList.Add(privilege);

            // Task specific privileges: 

            privilege = new PrivilegeDto();
            // Index 18, first of the rows bound to the task entity. Note-bound rows are mixed in
            // among them further down, so the entity name, not the position, shows which entity a
            // row covers.
            privilege.NameKey = "Privilege_CanHandleAnyTask";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanHandleAnyTask_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanHandleAnyTask;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 19. The task entity string here must match the one used by every other
            // task-bound row, including those added much later in the method.
            privilege.NameKey = "Privilege_CanDeleteAnyTask";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanDeleteAnyTask_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanDeleteAnyTask;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 20. Unlike the Any rows around it, this operation value names the current
            // user's own assignment, and it still binds to the task entity.
            privilege.NameKey = "Privilege_AssignTaskToMe";
            privilege.DescriptionKey = "Privilege_EntitySpecific_AssignTaskToMe_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.AssignTaskToMe;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // CanBulkHandleTask at index 21 and CanBulkHandleAnyTask at index 22 form a pair with
            // two operation values.
            privilege.NameKey = "Privilege_CanBulkHandleTask";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanBulkHandleTask_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanBulkHandleTask;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_CanBulkHandleAnyTask";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanBulkHandleAnyTask_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanBulkHandleAnyTask;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 23. Although placed among the task rows, this one is bound to the note entity,
            // whose name ends in NoteEntity rather than the bare entity word used elsewhere.
            privilege.NameKey = "Privilege_ReplyNote";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ReplyNote_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ReplyNote;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Notes.Entities.NoteEntity";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 24, back on the task entity after the note row above.
            privilege.NameKey = "Privilege_CanEditAnyTask";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanEditAnyTask_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanEditAnyTask;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Indexes 25 to 27 are all bound to the note entity. That includes
            // PublishNotification, which has no entity name of its own in this list and reuses the
            // note one.
            privilege.NameKey = "Privilege_CanEditAnyNote";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanEditAnyNote_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanEditAnyNote;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Notes.Entities.NoteEntity";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 26. Edit-any and delete-any for notes are separate rows, as they are for tasks
            // and tickets.
            privilege.NameKey = "Privilege_CanDeleteAnyNote";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanDeleteAnyNote_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanDeleteAnyNote;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Notes.Entities.NoteEntity";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 27. The description key keeps the EntitySpecific pattern even though the name
            // speaks of a notification rather than a note.
            privilege.NameKey = "Privilege_PublishNotification";
            privilege.DescriptionKey = "Privilege_EntitySpecific_PublishNotification_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.PublishNotification;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Notes.Entities.NoteEntity";
            privilegeList.Add(privilege);

            // Session specific privileges: 

            privilege = new PrivilegeDto();
            // Session-bound rows fill indexes 28 to 30: CanHandleAnySession,
            // CanHandleMyDepartmentSession and ForwardSession.
            privilege.NameKey = "Privilege_CanHandleAnySession";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanHandleAnySession_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanHandleAnySession;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Sessions.Entities.Session";
            privilegeList.Add(privilege);

            //Begin Suite:24270
            privilege = new PrivilegeDto();
            // Index 29. The MyDepartment variant is its own operation value next to the Any
            // variant. The same Any and MyDepartment split recurs later for tasks, tickets and
            // contact history.
            privilege.NameKey = "Privilege_CanHandleMyDepartmentSession";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanHandleMyDepartmentSession_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanHandleMyDepartmentSession;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Sessions.Entities.Session";
            privilegeList.Add(privilege);
            //End Suite:24270

            privilege = new PrivilegeDto();
            // Index 30. It shares the session entity string with the two rows above.
            privilege.NameKey = "Privilege_ForwardSession";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ForwardSession_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ForwardSession;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Sessions.Entities.Session";
            privilegeList.Add(privilege);

            // Theme privileges: 

            privilege = new PrivilegeDto();
            // Index 31. Within this section it is the only row that names the theme entity; the
            // show rows after it are General with no entity.
            privilege.NameKey = "Privilege_AddToDashboard";
            privilege.DescriptionKey = "Privilege_EntitySpecific_AddToDashboard_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.AddToDashboard;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Themes.Entities.Theme";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Indexes 32 to 37 are General show rows with description keys of the form
            // Privilege_General_<Name>_Description. Each one leaves Entity null.
            privilege.NameKey = "Privilege_ShowTopHeader";
            privilege.DescriptionKey = "Privilege_General_ShowTopHeader_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowTopHeader;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 33. It follows the same General layout as its neighbours and differs only in
            // keys and operation value.
            privilege.NameKey = "Privilege_ShowWorkloadSection";
            privilege.DescriptionKey = "Privilege_General_ShowWorkloadSection_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowWorkloadSection;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_ShowPopularSection";
            privilege.DescriptionKey = "Privilege_General_ShowPopularSection_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowPopularSection;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_ShowNewsSection";
            privilege.DescriptionKey = "Privilege_General_ShowNewsSection_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowNewsSection;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 36. It follows the same General layout as the other show rows, with its own
            // operation value.
            privilege.NameKey = "Privilege_ShowQuickLinkSection";
            privilege.DescriptionKey = "Privilege_General_ShowQuickLinkSection_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowQuickLinkSection;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 37, the last show row before the contact-history row breaks the run.
            privilege.NameKey = "Privilege_ShowBirthdaySection";
            privilege.DescriptionKey = "Privilege_General_ShowBirthdaySection_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowBirthdaySection;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 38, an entity-bound row placed among the General show rows. Its keys say
            // ContactHistory, but it names the ContactMoment entity. Every row whose name key
            // mentions ContactHistory uses that same entity string.
            privilege.NameKey = "Privilege_CanViewAnyContactHistory";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanViewAnyContactHistory_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanViewAnyContactHistory;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.ContactHistory.Entities.ContactMoment";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 39. General again, with no entity, like the show rows before the
            // contact-history row.
            privilege.NameKey = "Privilege_ShowThemeSection";
            privilege.DescriptionKey = "Privilege_General_ShowThemeSection_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowThemeSection;
            privilege.Entity = null;
            privilegeList.Add(privilege);
            //Begin Suite:8943
            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_CanHandleAnyTask";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanHandleAnyTask_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanHandleAnyTask;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 41. General with no entity, like the show rows above.
            privilege.NameKey = "Privilege_ShowAuditLog";
            privilege.DescriptionKey = "Privilege_General_ShowAuditLog_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowAuditLog;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            // Ticket specific privileges: 

            privilege = new PrivilegeDto();
            // Ticket-bound rows fill indexes 42 to 45: handle any, delete any, edit any and bulk
            // handle. Each has its own operation value, matching part of the task set.
            privilege.NameKey = "Privilege_CanHandleAnyTicket";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanHandleAnyTicket_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanHandleAnyTicket;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tickets.Entities.Ticket";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 43. It uses the same ticket entity string as every other ticket row, including
            // CanEditClosedTicket and the MyDepartment ticket rows much later.
            privilege.NameKey = "Privilege_CanDeleteAnyTicket";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanDeleteAnyTicket_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanDeleteAnyTicket;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tickets.Entities.Ticket";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 44. Editing any ticket is a separate operation value from editing a closed
            // ticket, which appears later at index 84.
            privilege.NameKey = "Privilege_CanEditAnyTicket";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanEditAnyTicket_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanEditAnyTicket;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tickets.Entities.Ticket";
            privilegeList.Add(privilege);

            // Suite:20156
            privilege = new PrivilegeDto();
            // Index 45. Tickets get only this bulk row here; unlike tasks, the list has no
            // separate bulk Any variant for them.
            privilege.NameKey = "Privilege_CanBulkHandleTicket";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanBulkHandleTicket_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanBulkHandleTicket;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tickets.Entities.Ticket";
            privilegeList.Add(privilege);
            // Begin Suite:429

            privilege = new PrivilegeDto();
            // Indexes 46 to 50 are bound to the person entity and use Operation access. The person
            // rows with Data access come later, with the letter template merge and private field
            // rows.
            privilege.NameKey = "Privilege_ShowChildren";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ShowChildren_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowChildren;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Persons.Entities.Person";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 47. Children, parent and partner are three rows with three operation values
            // rather than one shared relation value.
            privilege.NameKey = "Privilege_ShowParent";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ShowParent_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowParent;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Persons.Entities.Person";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_ShowPartner";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ShowPartner_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowPartner;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Persons.Entities.Person";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 49. It uses the same person entity string and the same EntitySpecific key
            // pattern as the relation rows above.
            privilege.NameKey = "Privilege_ShowTravelDocument";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ShowTravelDocument_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowTravelDocument;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Persons.Entities.Person";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 50, the last of the person show rows.
            privilege.NameKey = "Privilege_ShowHistoricAddress";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ShowHistoricAddress_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowHistoricAddress;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Persons.Entities.Person";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 51. It comes after the person rows but is bound to the task entity, so its
            // position does not group it with the other task rows.
            privilege.NameKey = "Privilege_CanHandleMyDepartmentTask";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanHandleMyDepartmentTask_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanHandleMyDepartmentTask;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            // End Suite:429
            privilege = new PrivilegeDto();
            // Data access type, unlike the Operation entries before it.
            privilege.NameKey = "Privilege_TemplateTypes";
            // Index 52. It is bound to the email entity like the other email rows, and its
            // operation value TemplateTypes appears only in this row.
            privilege.DescriptionKey = "Privilege_EntitySpecific_TemplateTypes_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Data;
            privilege.OperationType = OperationType.TemplateTypes;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Email.Entities.Email";
            privilegeList.Add(privilege);

            //Begin Suite:143
            privilege = new PrivilegeDto();
            // Index 53. It pairs with CanViewAnyContactHistory at index 38; both use the same
            // entity string and differ in keys and operation value.
            privilege.NameKey = "Privilege_CanViewMyDepartmentContactHistory";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanViewMyDepartmentContactHistory_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanViewMyDepartmentContactHistory;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.ContactHistory.Entities.ContactMoment";
            privilegeList.Add(privilege);
            //End Suite:143

            privilege = new PrivilegeDto();
            // Mailbox rights also use the Data access type and are bound to the email entity.
            privilege.NameKey = "Privilege_Mailboxes";
            // Index 54. Of the email-bound rows, this one and TemplateTypes are the only ones with
            // Data access; all the others use Operation.
            privilege.DescriptionKey = "Privilege_EntitySpecific_Mailboxes_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Data;
            privilege.OperationType = OperationType.Mailboxes;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Email.Entities.Email";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // SendTaskReminder at index 55 and SendTicketReminder at index 56 are a reminder pair,
            // one row per entity, each with its own operation value rather than a shared one.
            privilege.NameKey = "Privilege_SendTaskReminder";
            privilege.DescriptionKey = "Privilege_EntitySpecific_SendTaskReminder_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.SendTaskReminder;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_SendTicketReminder";
            privilege.DescriptionKey = "Privilege_EntitySpecific_SendTicketReminder_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.SendTicketReminder;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tickets.Entities.Ticket";
            privilegeList.Add(privilege);

            //Begin Suite:12347
            privilege = new PrivilegeDto();
            // CanManageTeamTask at index 57 and CanManageTeamContactHistory at index 58 pair the
            // same team wording across the task and contact-history entities, with separate
            // operation values.
            privilege.NameKey = "Privilege_CanManageTeamTask";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanManageTeamTask_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanManageTeamTask;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 58. It uses the ContactMoment entity string, like every contact-history row.
            privilege.NameKey = "Privilege_CanManageTeamContactHistory";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanManageTeamContactHistory_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanManageTeamContactHistory;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.ContactHistory.Entities.ContactMoment";
            privilegeList.Add(privilege);
            //End Suite:12347

            // Start Suite:12591
            privilege = new PrivilegeDto();
            // Index 59, bound to the social media entity. ArchiveSocialMedia at index 64 repeats
            // the same entity string.
            privilege.NameKey = "Privilege_BulkReplySocialMessage";
            privilege.DescriptionKey = "Privilege_EntitySpecific_BulkReplySocialMessage_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.BulkReplySocialMessage;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.SocialMedia.Entities.SocialMedia";
            privilegeList.Add(privilege);
            // End Suite:12591

            privilege = new PrivilegeDto();
            // Index 60. It comes long after the other email rows but names the same email entity,
            // so grouping by entity has to compare the strings, not rely on position.
            privilege.NameKey = "Privilege_CanHandleAnyEmail";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanHandleAnyEmail_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanHandleAnyEmail;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Email.Entities.Email";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 61, the only GeneralEntitySpecific row outside the early run. Like that run,
            // it has no entity.
            privilege.NameKey = "Privilege_ShowDashboardMenu";
            privilege.DescriptionKey = "Privilege_GeneralEntitySpecific_ShowDashboardMenu_Description";
            privilege.PrivilegeType = PrivilegeType.GeneralEntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowDashboardMenu;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 62. Its description key,
            // Privilege_General_ManagementConsoleAccess_Description, swaps the name key's word
            // order in the same way as the two access rows at the top.
            privilege.NameKey = "Privilege_AccessToManagementConsole";
            privilege.DescriptionKey = "Privilege_General_ManagementConsoleAccess_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ManagementConsoleAccess;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 63. The name key Privilege_Wallboard does not match the operation value
            // ConfigureWallboard, and the description key drops the General_ part. The key and the
            // operation have to be kept in step by hand.
            privilege.NameKey = "Privilege_Wallboard";
            privilege.DescriptionKey = "Privilege_Wallboard_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ConfigureWallboard;
            privilege.Entity = null;
            privilegeList.Add(privilege);


            // Start Suite:18493
            privilege = new PrivilegeDto();
            // Index 64. It shares the social media entity string with BulkReplySocialMessage.
            privilege.NameKey = "Privilege_ArchiveSocialMedia";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ArchiveSocialMedia_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ArchiveSocialMedia;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.SocialMedia.Entities.SocialMedia";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // CanEditAnyEmployee at index 65 and CanViewEmployeeExtraInfo at index 66 are bound to
            // the employee entity. The employee private field row at index 77 uses the same
            // string.
            privilege.NameKey = "Privilege_CanEditAnyEmployee";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanEditAnyEmployee_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanEditAnyEmployee;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Employees.Entities.Employee";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_CanViewEmployeeExtraInfo";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanViewEmployeeExtraInfo_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanViewEmployeeExtraInfo;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Employees.Entities.Employee";
            privilegeList.Add(privilege);
            
            // End Suite:18493

            // Suite:42148
            privilege = new PrivilegeDto();
            // Letter template merge is split per entity. Person and Organization each get their
            // own Data entry.
            privilege.NameKey = "Privilege_MergeLetterTemplatePerson";
            // Indexes 67 and 68 are Data rows with one operation value per entity,
            // MergeLetterTemplatePerson and MergeLetterTemplateOrganization. This is unlike the
            // MergeData pair further down, which shares a single operation value.
            privilege.DescriptionKey = "Privilege_EntitySpecific_MergeLetterTemplatePerson_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Data;
            privilege.OperationType = OperationType.MergeLetterTemplatePerson;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Persons.Entities.Person";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 68. This is the first use of the organization entity string; it is repeated
            // for the private field row at index 74 and the merge data row at index 88.
            privilege.NameKey = "Privilege_MergeLetterTemplateOrganization";
            privilege.DescriptionKey = "Privilege_EntitySpecific_MergeLetterTemplateOrganization_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Data;
            privilege.OperationType = OperationType.MergeLetterTemplateOrganization;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Organizations.Entities.Organization";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 69. It is bound to the contact-history entity and uses Operation access.
            privilege.NameKey = "Privilege_CanChangeContactChannel";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanChangeContactChannel_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanChangeContactChannel;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.ContactHistory.Entities.ContactMoment";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 70. Despite the session wording in its name, it is bound to the
            // contact-history entity, not the session entity.
            privilege.NameKey = "Privilege_ShowIgnoreSessionButton";
            privilege.DescriptionKey = "Privilege_EntitySpecific_ShowIgnoreSessionButton_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowIgnoreSessionButton;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.ContactHistory.Entities.ContactMoment";
            privilegeList.Add(privilege);

            // [Suite:67120]
            privilege = new PrivilegeDto();
            // Indexes 71 and 72 share OperationType.ManageLocalGroup and Data access and differ
            // only in keys and entity. A lookup by operation alone finds both, so the entity
            // string is what tells them apart.
            privilege.NameKey = "Privilege_ManageLocalGroup_ContactHistory";
            privilege.DescriptionKey = "Privilege_ManageLocalGroup_ContactHistory_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Data;
            privilege.OperationType = OperationType.ManageLocalGroup;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.ContactHistory.Entities.ContactMoment";
            privilegeList.Add(privilege);

            // [Suite:67120]
            privilege = new PrivilegeDto();
            // Index 72. Because the operation value carries no entity, the name key has the _Task
            // suffix and the description key its own _Task_Description form.
            privilege.NameKey = "Privilege_ManageLocalGroup_Task";
            privilege.DescriptionKey = "Privilege_ManageLocalGroup_Task_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Data;
            privilege.OperationType = OperationType.ManageLocalGroup;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Indexes 73 to 77 are five Data rows for person, organization, task, contact history
            // and employee. They share OperationType.PrivateField and the single description key
            // Privilege_PrivateField_Description; only the name key suffix and the entity differ.
            privilege.NameKey = "Privilege_PrivateField_Person";
            privilege.DescriptionKey = "Privilege_PrivateField_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Data;
            privilege.OperationType = OperationType.PrivateField;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Persons.Entities.Person";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 74. As with every PrivateField row, the name key suffix is the only key that
            // tells this row apart from the other four.
            privilege.NameKey = "Privilege_PrivateField_Organization";
            privilege.DescriptionKey = "Privilege_PrivateField_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Data;
            privilege.OperationType = OperationType.PrivateField;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Organizations.Entities.Organization";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 75, the third of the five PrivateField rows. It reuses the task entity string
            // used by the task rows.
            privilege.NameKey = "Privilege_PrivateField_Task";
            privilege.DescriptionKey = "Privilege_PrivateField_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Data;
            privilege.OperationType = OperationType.PrivateField;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 76. Its name key says ContactHistory while its entity string names
            // ContactMoment, as on every contact-history row.
            privilege.NameKey = "Privilege_PrivateField_ContactHistory";
            privilege.DescriptionKey = "Privilege_PrivateField_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Data;
            privilege.OperationType = OperationType.PrivateField;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.ContactHistory.Entities.ContactMoment";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 77, the last PrivateField row. It reuses the employee entity string from
            // indexes 65 and 66.
            privilege.NameKey = "Privilege_PrivateField_Employee";
            privilege.DescriptionKey = "Privilege_PrivateField_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Data;
            privilege.OperationType = OperationType.PrivateField;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Employees.Entities.Employee";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // ShowImportantSection at index 78 and ConfigureImportantSection at index 79 are a
            // General pair without entity, with separate operation values.
            privilege.NameKey = "Privilege_ShowImportantSection";
            privilege.DescriptionKey = "Privilege_General_ShowImportantSection_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ShowImportantSection;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            privilege.NameKey = "Privilege_ConfigureImportantSection";
            privilege.DescriptionKey = "Privilege_General_ConfigureImportantSection_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.ConfigureImportantSection;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            // [Suite:67120]
            privilege = new PrivilegeDto();
            // Index 80. It uses Operation access, unlike the ManageLocalGroup Data rows above, and
            // it names the task entity with its own operation value.
            privilege.NameKey = "Privilege_CanHandleMyLocalGroupTask";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanHandleMyLocalGroupTask_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanHandleMyLocalGroupTask;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tasks.Entities.Task";
            privilegeList.Add(privilege);

            // [Suite:54140]
            privilege = new PrivilegeDto();
            // Index 81, a General row whose keys drop the General_ part, as the Wallboard row
            // does: Privilege_Viewer and Privilege_Viewer_Description.
            privilege.NameKey = "Privilege_Viewer";
            privilege.DescriptionKey = "Privilege_Viewer_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.Viewer;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            // [Suite:38117]
            privilege = new PrivilegeDto();
            // Index 82. No other row in this method uses the document entity string.
            privilege.NameKey = "Privilege_CanHandleAnyDocument";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanHandleAnyDocument_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanHandleAnyDocument;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Documents.Entities.Document";
            privilegeList.Add(privilege);

            // [Suite:62258]
            privilege = new PrivilegeDto();
            // Index 83. This is a separate General row from the Wallboard row at index 63, with
            // its own operation value LiveWallboard and the same shortened key style.
            privilege.NameKey = "Privilege_LiveWallboard";
            privilege.DescriptionKey = "Privilege_LiveWallboard_Description";
            privilege.PrivilegeType = PrivilegeType.General;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.LiveWallboard;
            privilege.Entity = null;
            privilegeList.Add(privilege);

            // [Suite:73098]
            privilege = new PrivilegeDto();
            // Index 84. It is bound to the ticket entity with an operation value distinct from
            // CanEditAnyTicket at index 44.
            privilege.NameKey = "Privilege_CanEditClosedTicket";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanEditClosedTicket_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanEditClosedTicket;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tickets.Entities.Ticket";
            privilegeList.Add(privilege);

            // Start Suite:71502
            privilege = new PrivilegeDto();
            // Index 85. It is the ticket counterpart of the MyDepartment session and task rows,
            // with its own operation value.
            privilege.NameKey = "Privilege_CanHandleMyDepartmentTicket";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanHandleMyDepartmentTicket_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanHandleMyDepartmentTicket;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tickets.Entities.Ticket";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 86. Viewing related tickets is a separate operation value from the
            // MyDepartment related-ticket row at index 89.
            privilege.NameKey = "Privilege_CanViewAllRelatedTicket";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanViewAllRelatedTicket_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanViewAllRelatedTicket;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tickets.Entities.Ticket";
            privilegeList.Add(privilege);
            // End Suite:71502

            // Start Suite:72161
            privilege = new PrivilegeDto();
            // MergeData for person at index 87 and for organization at index 88 share the
            // operation value and the description key Privilege_MergeData_Description. They use
            // Operation access, unlike the Data letter template merge rows at indexes 67 and 68.
            privilege.NameKey = "Privilege_MergeData_Person";
            privilege.DescriptionKey = "Privilege_MergeData_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.MergeData;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Persons.Entities.Person";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 88. Only the name key suffix and the organization entity string distinguish it
            // from the person row above.
            privilege.NameKey = "Privilege_MergeData_Organization";
            privilege.DescriptionKey = "Privilege_MergeData_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.MergeData;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Organizations.Entities.Organization";
            privilegeList.Add(privilege);
            // End Suite:72161

            // Start Suite:73850
            privilege = new PrivilegeDto();
            // Index 89. It narrows the related-ticket view of index 86 to the MyDepartment
            // wording, with its own operation value.
            privilege.NameKey = "Privilege_CanViewRelatedMyDepartmentTicket";
            privilege.DescriptionKey = "Privilege_EntitySpecific_CanViewRelatedMyDepartmentTicket_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.CanViewRelatedMyDepartmentTicket;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Tickets.Entities.Ticket";
            privilegeList.Add(privilege);
            // End Suite:73850
            // Start Suite:1474
            privilege = new PrivilegeDto();
            // Indexes 90 and 91 share OperationType.Summarize. The first names the theme entity
            // and the second the product entity, so the two differ only in keys and entity, and a
            // lookup needs both the operation and the entity string to pick one.
            privilege.NameKey = "Privilege_Summarize_Theme_Page";
            privilege.DescriptionKey = "Privilege_Summarize_Theme_Page_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.Summarize;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Themes.Entities.Theme";
            privilegeList.Add(privilege);

            privilege = new PrivilegeDto();
            // Index 91, the last entry. Anything added below it lands at the end of the returned
            // list and shifts no existing index.
            privilege.NameKey = "Privilege_Summarize_PDC";
            privilege.DescriptionKey = "Privilege_Summarize_PDC_Description";
            privilege.PrivilegeType = PrivilegeType.EntitySpecific;
            privilege.AccessType = PrivilegeAccessType.Operation;
            privilege.OperationType = OperationType.Summarize;
            privilege.Entity = new EntityDto();
            privilege.Entity.FullyQualifiedName = "Dorneno.Kcs.Products.Entities.Product";
            privilegeList.Add(privilege);
            // End Suite:1474
        }
    }
}
