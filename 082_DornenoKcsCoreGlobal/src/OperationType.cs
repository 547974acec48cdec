/*
 * Named operations and rights, ranging from application access and record actions such as Add,
 * Delete and Link to the display of dashboard sections and person details. Values come from
 * declaration order, from ApplicationAccess 0 to VIEW_HISTORY_WORKITEMS 92, followed by four
 * aliases and two explicitly placed values at the end.
 */
namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Without a Flags attribute each value names a single operation, so a set of rights has to be
    /// held as a collection of values rather than combined with bitwise OR.
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// ApplicationAccess is 0, so a default OperationType reads as ApplicationAccess; each
        /// following line adds one.
        /// </summary>
        ApplicationAccess,                            //ApplicationAccess
        View,                                         //View
        Print,                                        //Print
        Add,                                          //Add
        Delete,                                       //Delete
        Edit,                                         //Edit
        Link,                                         //Link
        SendEmail,                                    //SendEmail
        ReplyEmail,                                   //ReplyEmail
        ForwardEmail,                                 //ForwardEmail
        ReportBrowserAccess,                          //ReportBrowserAccess
        Email,                                        //Email
        Reassign,                                     //Reassign
        CanHandleAnyTask,                             //CanHandleAnyTask
        CanDeleteAnyTask,                             //CanDeleteAnyTask
        ReplyNote,                                    //ReplyNote
        AssignTaskToMe,                               //AssignTaskToMe
        Unlink,                                       //Unlink
        CanDeleteAnyEmail,                            //CanDeleteAnyEmail
        CanEditAnyTask,                               //CanEditAnyTask
        CanEditAnyNote,                               //CanEditAnyNote
        CanDeleteAnyNote,                             //CanDeleteAnyNote
        PublishNotification,                          //PublishNotification
        /// <summary>
        /// CanHandleAnySession is 23, the value Admin reuses below.
        /// </summary>
        CanHandleAnySession,                          //CanHandleAnySession
        CanBulkHandleTask,                            //CanBulkHandleTask
        CanBulkHandleAnyTask,                         //CanBulkHandleAnyTask
        ForwardSession,                               //ForwardSession
        ArchiveEmail,                                 //ArchiveEmail
        CanArchiveAnyEmail,                           //CanArchiveAnyEmail
        BulkDelete,                                   //BulkDelete
        ShoppingBasket,                               //ShoppingBasket
        ShowTopHeader,                                //ShowTopHeader
        ShowWorkloadSection,                          //ShowWorkloadSection
        ShowPopularSection,                           //ShowPopularSection
        ShowNewsSection,                              //ShowNewsSection
        ShowBirthdaySection,                          //ShowBirthdaySection
        CanViewAnyContactHistory,                     //CanViewAnyContactHistory
        ShowQuickLinkSection,                         //ShowQuickLinkSection
        ShowThemeSection,                             //ShowThemeSection
        AddToDashboard,                               //AddToDashboard
        CanHandleAnySocialMessage,                    //CanHandleAnySocialMessage
        ShowAuditLog,                                 //ShowAuditLog
        CanHandleAnyTicket,                           //CanHandleAnyTicket
        CanDeleteAnyTicket,                           //CanDeleteAnyTicket
        CanEditAnyTicket,                             //CanEditAnyTicket
        CanBulkHandleTicket,                          //CanBulkHandleTicket
        ShowChildren,                                 //ShowChildren
        ShowParent,                                   //ShowParent
        ShowPartner,                                  //ShowPartner
        ShowTravelDocument,                           //ShowTravelDocument
        ShowHistoricAddress,                          //ShowHistoricAddress
        CanHandleMyDepartmentTask,                    //CanHandleMyDepartmentTask
        TemplateTypes,                                //TemplateTypes
        CanViewMyDepartmentContactHistory,            //CanViewMyDepartmentContactHistory
        Mailboxes,                                    //Mailboxes    
        SendTaskReminder,                             //SendTaskReminder
        SendTicketReminder,                           //SendTicketReminder
        CanManageTeamTask,                            //CanManageTeamTask  
        CanManageTeamContactHistory,                  //CanManageTeamContactHistory 
        BulkReplySocialMessage,                       //BulkReplySocialMessage           
        CanHandleAnyEmail,                            //CanHandleAnyEmail
        ShowDashboardMenu,                            //ShowDashboardMenu
        /// <summary>
        /// CanHandleMyDepartmentSession is 62, reused by MyDepartment below.
        /// </summary>
        CanHandleMyDepartmentSession,                 //CanHandleMyDepartmentSession
        ManagementConsoleAccess,                      //ManagementConsoleAccess
        ConfigureWallboard,                           //ConfigureWallboard
        ArchiveSocialMedia,                           //ArchiveSocialMedia
        CanViewEmployeeExtraInfo,                     //CanViewEmployeeExtraInfo
        CanEditAnyEmployee,                           //CanEditAnyEmployee
        MergeLetterTemplatePerson,                    //MergeLetterTemplatePerson
        MergeLetterTemplateOrganization,              //MergeLetterTemplateOrganization
        CanChangeContactChannel,                      //CanChangeContactChannel
        ShowIgnoreSessionButton,                      //ShowIgnoreSessionButton
        ManageLocalGroup,                             //ManageLocalGroup
        PrivateField,                                 //PrivateField
        ShowImportantSection,                         //ShowImportantSection
        ConfigureImportantSection,                    //ConfigureImportantSection
        CanHandleMyLocalGroupTask,                    //CanHandleMyLocalGroupTask
        Viewer,                                       //Viewer
        CanHandleAnyDocument,                         //CanHandleAnyDocument
        LiveWallboard,                                //LiveWallboard       
        CanEditClosedTicket,                          //CanEditClosedTicket
        CanHandleMyDepartmentTicket,                  //CanHandleMyDepartmentTicket
        CanViewAllRelatedTicket,                      //CanViewAllRelatedTicket
        MergeData,                                    //MergeData
        CanViewRelatedMyDepartmentTicket, //CanViewRelatedMyDepartmentTicket
        Summarize, //Summarize
        /// <summary>
        /// Web_Login is 86; these upper-case names continue the same positional count up to
        /// VIEW_HISTORY_WORKITEMS at 92.
        /// </summary>
        Web_Login,
        ALDEVIK_AUTHENTICATION,
        ALDEVIK_Authentication_FA,
        ALDEVIK_Authentication_VV,
        USER_GROUPS,
        VIEW_TEAM_ITEMS,
        /// <summary>
        /// Inserting any member above this line pushes VIEW_HISTORY_WORKITEMS to 93, the value
        /// MailboxAccess is pinned to. C# accepts the duplicate without error, so new positional
        /// members belong after ViewAll.
        /// </summary>
        VIEW_HISTORY_WORKITEMS,
        /// <summary>
        /// Read is View (1), one value under two names, so a switch can list only one of them and
        /// ToString may print either.
        /// </summary>
        Read = View,
        /// <summary>
        /// Admin equals CanHandleAnySession (23) and MyDepartment equals
        /// CanHandleMyDepartmentSession (62); they add names, not new values.
        /// </summary>
        Admin = CanHandleAnySession,
        MyDepartment = CanHandleMyDepartmentSession,
        /// <summary>
        /// MailboxAccess is fixed at 93, one past VIEW_HISTORY_WORKITEMS, and differs from
        /// Mailboxes, which is 54.
        /// </summary>
        MailboxAccess = 93,
        /// <summary>
        /// ViewAll follows the explicit 93 and so is 94.
        /// </summary>
        ViewAll
    }
}
