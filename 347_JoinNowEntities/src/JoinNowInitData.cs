namespace JoinNow.Entities
{
    /// <summary>
    /// Wizard steps; the names match the step text used in menu values, such as "BookList".
    /// </summary>
    public enum JoinNowStep
    {
        BookList,
        ItemList,
        RecentList,
        NewItem,
        OpenFile,
        // the step in which the user selects the file to open (012's name)
        SelectFile = OpenFile,
        // the site's (011) names of the wizard steps: the same steps in capitals, the file preview is the open-file step,
        // the first step is the book list; at start-up "your environment" is the book list, "file and save" the item
        // list (where pending-task menus open), "recent" the recent list
        BOOKLIST = BookList,
        ITEMLIST = ItemList,
        RECENTLIST = RecentList,
        NEWITEM = NewItem,
        FILEPREVIEW = OpenFile,
        FIRSTSTEP = BookList,
        Yourenvironment = BookList,
        FileAndSave = ItemList,
        Recent = RecentList,
    }

    public enum JNQueryParam
    {
        JoinNowAppmode,
        JoinNowAppType,
        MID,
    }

    public enum JNCookie
    {
        JNAM,
    }
}
