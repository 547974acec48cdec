/*
 * Upper-cased, dot-qualified property paths of the case DTO, one constant for each field that case
 * searches refer to.
 */
namespace Dorneno.Kcs.Core.Global;

public class CaseSearchField
{
	//Case entity name
	public const string ID = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID";
	public const string DESCRIPTION = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION";
	public const string START_DATE = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.STARTDATE";
	/// <summary>
	/// PETITIONER points at the PRIMARYSUBJECTNAME property, not at a property with its own name.
	/// </summary>
	public const string PETITIONER = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.PRIMARYSUBJECTNAME";
}
