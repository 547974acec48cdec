/*
 * Upper-cased, dot-qualified property paths of the file DTO used as search field keys.
 */
namespace Dorneno.Kcs.Core.Global;

public class FileSearchField
{
    //File Entity
    public const string TITLE = "DORNENO.KCS.FILES.DTOS.FILEDTO.TITLE";
    public const string DESCRIPTION = "DORNENO.KCS.FILES.DTOS.FILEDTO.DESCRIPTION";
    public const string NAME = "DORNENO.KCS.FILES.DTOS.FILEDTO.NAME";
    /// <summary>
    /// CREATED_DATE points at the CREATEDON property.
    /// </summary>
    public const string CREATED_DATE = "DORNENO.KCS.FILES.DTOS.FILEDTO.CREATEDON";
}
