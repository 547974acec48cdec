/*
 * Upper-cased, dot-qualified property paths of the issue DTO used as search field keys.
 */
namespace Dorneno.Kcs.Core.Global;

public class IssueSearchField
{
    //issue entity name
    public const string QUERY = "DORNENO.KCS.ISSUES.DTOS.ISSUEDTO.QUERY";
    public const string NUMBER = "DORNENO.KCS.ISSUES.DTOS.ISSUEDTO.NUMBER";
    public const string EMAIL = "DORNENO.KCS.ISSUES.DTOS.ISSUEDTO.EMAIL";
    public const string DATE = "DORNENO.KCS.ISSUES.DTOS.ISSUEDTO.DATE";
}
