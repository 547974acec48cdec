/*
 * Upper-cased, dot-qualified property paths of the case-type DTO used as search field keys.
 */
namespace Dorneno.Kcs.Core.Global;

public class CaseTypeSearchField
{
    //Case type entity name
    public const string NAME = "DORNENO.KCS.CASETYPES.DTOS.CASETYPEDTO.NAME";
    public const string ID = "DORNENO.KCS.CASETYPES.DTOS.CASETYPEDTO.ID";
}
