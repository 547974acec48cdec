/*
 * Upper-cased, dot-qualified property paths of the document DTO, one constant per searchable
 * field. They share one prefix and differ only in the final property name.
 */
namespace Dorneno.Kcs.Core.Global;

public class DocumentSearchField
{
	//Document entity name
	public const string DESCRIPTION = "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.DESCRIPTION";
	public const string ID = "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.ID";
	public const string IDENTIFICATION = "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.IDENTIFICATION";
	public const string RECEIVED_DATE = "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.RECEIVEDDATE";
	public const string SUBJECT = "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.SUBJECT";
}
