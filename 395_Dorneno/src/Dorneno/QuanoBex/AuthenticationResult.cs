namespace Dorneno.QuanoBex
{
    /// <summary>
    /// The outcomes of a disposal list approval besides those of IGaltaNiaDestructionList.AuthenticateList (0: already
    /// approved by the user, 1: approved now): its -1 is ErrorNotAuthenticate; the others no file numbers.
    /// </summary>
    public enum AuthenticationResult
    {
        ErrorNotAuthenticate = -1,
        ErrorNotAvailableAnymore = -2,
        ErrorNo = -3
    }
}
