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
        Business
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
