namespace JoinNow.Entities
{
    /// <summary>
    /// Host application that started the add-in; None means unknown.
    /// </summary>
    public enum JoinNowAppType
    {
        None,
        Outlook,
        Word,
        Excel,
        PowerPoint,
        GroupWise,
        Explorer,
        LibreOffice,
        Business,
        // the names the site (012) checks: Windows' file explorer is Explorer; mail from Outlook or a mail client
        // (its files on NAS storage), an Outlook appointment, a document or file brought in (BestandIn), the
        // portal without the DMS, the address, create and JoinNow flows, inserting from My Documents or a scan batch
        WindowsFileExplorer = Explorer,
        OutlookEmail = Business + 1,
        OutlookCalendar,
        MailClient,
        MailClientOnNasStorage,
        Document,
        DocumentIn,
        BestandIn,
        DMSOnly,
        ADDRESS,
        CREATE,
        CREATE_PAF,
        JOINNOW,
        InsertFromMyDocument,
        InsertFromScanBatch,
        // the add-in's own app types whose mail the site (011) classifies; no file gives their numbers
        Archive,
        ContentPartner
    }

    public enum JoinNowAppMode
    {
        None,
        Save,
        Open,
        New,
        Organization,
        MyOrganization,
        MobileUpload,
        DossierViewer,
        // the names the site (012) checks: opening an existing document is Open, adding to a folder is Save; the others
        // are modes of their own
        OpenExistingJoinNowDocument = Open,
        AddToJoinNowFolder = Save,
        OpenJoinNowFolderInMsOffice = DossierViewer + 1,
        EditDocument,
        Select,
        Email,
        Data,
        JoinNow,
        PortalActivate,
        Read_Simplified,
        Edit_Simplified,
        Actor,
        MASTER,
        SECONDARY,
        INPROGRESS_ACTIVITIES,
        PAFTASKS_MANAGER,
        DOCTEAMSESMANAGER,
        // the site's (011) names: mail mode is Email; the add-in's attachment dialog opened to edit or only to view
        Mail = Email,
        FormEdit = DOCTEAMSESMANAGER + 1,
        View,
    }

    /// <summary>
    /// Chooses whether several files go into one item or each file creates its own item.
    /// </summary>
    public enum FileSaveMode
    {
        SaveAllFilesToSingleItem,
        SaveEachFileToNewItem
    }

    public enum DefaultCheckInMode
    {
        AskWhenCloseCheckedOutFile,
        AlwaysOnCloseFile,
        AlwaysCheckOutOnClose,
    }
}
