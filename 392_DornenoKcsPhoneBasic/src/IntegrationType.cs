namespace Dorneno.Kcs.Phone.Basic
{
    /// <summary>
    /// The telephony service that reports calls to this component's web endpoint (setting
    /// INTEGRATIONTYPE, default 1); any other value turns both endpoints away.
    /// </summary>
    public enum IntegrationType
    {
        None = 0,
        Roger365 = 1,
        Communicativ = 2
    }

    /// <summary>
    /// The call state that Roger365 posts: a call is taken, or it ends.
    /// </summary>
    public enum Roger365State
    {
        Established,
        Terminated
    }
}
