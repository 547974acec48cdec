/*
 * Implicit numbering matches the event enum: None=0, LocalFileSystem=1, ThirdPartySystem=2.
 */
namespace Dorneno.Collaboration.SessionInit.Dto
{
    public enum SessionSourceType
    {
        None = 0,
        LocalFileSystem ,
        ThirdPartySystem
    }
}
