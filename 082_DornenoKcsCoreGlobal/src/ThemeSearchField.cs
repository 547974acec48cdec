/*
 * Upper-cased, dot-qualified property paths of the theme DTO, one constant per searchable field,
 * all sharing one prefix.
 */
namespace Dorneno.Kcs.Core.Global;

public class ThemeSearchField
{
    // Theme Entity
    public const string TITLE = "DORNENO.KCS.THEMES.DTOS.THEMEDTO.TITLE";
    public const string KEYWORDS = "DORNENO.KCS.THEMES.DTOS.THEMEDTO.KEYWORDS";
    public const string DESCRIPTION = "DORNENO.KCS.THEMES.DTOS.THEMEDTO.DESCRIPTION";
    public const string CREATED_DATE = "DORNENO.KCS.THEMES.DTOS.THEMEDTO.CREATEDDATE";
    public const string ID = "DORNENO.KCS.THEMES.DTOS.THEMEDTO.ID";
}
