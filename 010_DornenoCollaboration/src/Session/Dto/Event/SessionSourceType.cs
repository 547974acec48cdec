/*
 * Same values as SessionInit's SessionSourceType: None=0, LocalFileSystem=1, ThirdPartySystem=2.
 */
namespace Dorneno.Collaboration.Session.Dto.Event
{
    public enum SessionSourceType
    {
        None = 0,
        LocalFileSystem = 1,
        ThirdPartySystem = 2
    }
}
