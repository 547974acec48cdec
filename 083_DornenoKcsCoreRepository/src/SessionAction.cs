namespace Dorneno.Kcs.Core.Repository
{
    /// <summary>
    /// The SessionAction enumeration.
    /// </summary>
    public enum SessionAction
    {
        Begin = 0x00,
        Continue = 0x01,
        End = 0x02,
        BeginAndEnd = 0x03
    }
}
