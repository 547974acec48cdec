/*
 * Defines the enums the DTOs use for status, platform, media kind, search filter and reply sender.
 * Several members are aliases that share a value.
 */
namespace Dorneno.Kcs.SocialMedia.Dtos
{
    public enum SocialMediaStatus
    {
        Unhandled = 0,
        Handled = 1,
        All = 2,
        /// <summary>
        /// Aliases share the underlying value, so Closed == Handled and Pending == Unhandled are
        /// both true, and the code cannot tell them apart.
        /// </summary>
        Open = Unhandled,
        Closed = Handled,
        Completed = Handled,
        Automatic = Handled,
        Done = Handled,
        FINISHED = Handled,
        Inbox = Unhandled,
        InProgress = Unhandled,
        NotFinished = Unhandled,
        FollowUp = Unhandled,
        Pending = Unhandled,
        Opened = Unhandled,
        UnhandledWaiting = Unhandled,
        PROCESSING = Unhandled,
        Unprocessed = Unhandled
    }

    public enum SocialMediaType
    {
        /// <summary>
        /// All is 0, so an unset SocialMediaType field reads as All.
        /// </summary>
        All = 0,
        WhatsApp = 1,
        Twitter = 2,
        Facebook = 3,
        Web = 4
    }

    public enum MessageMediaType
    {
        Text = 0,
        Image = 1,
        Voice = 2,
        Vedio = 3,
        Other = 10,
        NONE = Text,
        IMAGE = Image,
        OTHER = Other,
        File = Other,
        Picture = Image,
        /// <summary>
        /// Hyperlink is 4, while Other, OTHER and File are all 10.
        /// </summary>
        Hyperlink = 4
    }

    public enum SocialMediaSearchType
    {
        All = 0,
        New = 1,
        My = 2,
        Published = 3,
        Unread = New,
        DirectMessage = 4,
        Notification = 5,
        Closed = 6,
        Objects = 7,
        OpenAll = 8,
        /// <summary>
        /// OpenMe, Client and MessageAssigned all equal My (2), and Open and Latest equal OpenAll
        /// (8).
        /// </summary>
        OpenMe = My,
        Client = My,
        MessageAssigned = My,
        Normal = New,
        SearchNewMessage = New,
        Open = OpenAll,
        Latest = OpenAll,
        Timeline = Published,
        Related = 9,
        MessageCount = 10,
        NewMessageCount = 11
    }
    public enum SocialMediaReplyBy
    {
        User = 0,
        Handler = 1,
        System = 2
    }
}
