namespace Dorneno.Zgw.Base.Clients
{
    /// <summary>
    /// The authorization component's answer to IAcClient.GetClaimsForApplicatieAsync: the claims granted to an
    /// application. No file reads its members yet.
    /// </summary>
    public class Response
    {
    }
}
