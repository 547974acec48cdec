namespace Dorneno.Kcs.Email.Receive
{
    /// <summary>The values of the HANDLERENABLED setting, stored by name.</summary>
    public enum HandlerStatus
    {
        FALSE,
        TRUE
    }

    /// <summary>The formats a received mail is saved in (MessageFormat setting), stored by name.</summary>
    public enum MailFormat
    {
        eml,
        msg
    }
}
