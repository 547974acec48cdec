namespace Dorneno.Prinolor.Files.Dtos
{
    /// <summary>
    /// Values serialize as numbers; append new members only.
    /// </summary>
    public enum ResultStatus
    {
        SUCCESS,

        ERROR,

        PATHNOTCONFIGURE,

        FAILEDTOFETCH
    }
}
