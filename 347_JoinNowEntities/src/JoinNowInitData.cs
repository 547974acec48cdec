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
