/*
 * Upper-cased, dot-qualified property paths of the note entity DTO used as search field keys.
 */
namespace Dorneno.Kcs.Core.Global;

public class NoteSearchField
{
	//Note Entity
	public const string ID = "DORNENO.KCS.NOTES.DTOS.NOTEENTITYDTO.ID";
	public const string ON_DATE_TIME = "DORNENO.KCS.NOTES.DTOS.NOTEENTITYDTO.ONDATETIME";
	public const string STATUS = "DORNENO.KCS.NOTES.DTOS.NOTEENTITYDTO.STATUS";
	public const string DESCRIPTION = "DORNENO.KCS.NOTES.DTOS.NOTEENTITYDTO.DESCRIPTION";
}
