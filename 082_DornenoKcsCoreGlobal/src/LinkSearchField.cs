/*
 * Upper-cased, dot-qualified property paths of the link DTO used as search field keys.
 */
namespace Dorneno.Kcs.Core.Global;

public class LinkSearchField
{
    //Link entity name
    public const string TITLE = "DORNENO.KCS.LINKS.DTOS.LINKDTO.TITLE";
    public const string DESCRIPTION = "DORNENO.KCS.LINKS.DTOS.LINKDTO.DESCRIPTION";
    public const string URL = "DORNENO.KCS.LINKS.DTOS.LINKDTO.URL";
    /// <summary>
    /// DATE points at the LASTCHANGEDDATE property.
    /// </summary>
    public const string DATE = "DORNENO.KCS.LINKS.DTOS.LINKDTO.LASTCHANGEDDATE";
}
