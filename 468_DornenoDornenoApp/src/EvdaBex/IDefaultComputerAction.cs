// The workflow's standard computer actions that the MideTec site's DefaultComputerActions web service (011) runs for a
// step (sComputeractionLinkInstance, at sComputerActionPath in the workflow file): written from that service's calls.
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public interface IDefaultComputerAction
	{
		App Application { get; set; }
		string CreateAnswer(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sTargetBook, string sTemplateKey);
		bool MergeWithTemplate(string sComputeractionLinkInstance, string sComputerActionPath, string sItemKey, string sTemplateKey);
		bool CreateHtmlEmailing(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sEmailTemplateKey, string sFrom, string sSubject, bool bIncludeFile, string sReplyTo);
		bool CreateNewItemAndHtmlEmailing(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sBookKey, string sEmailTemplateKey, string sFrom, string sSubject, bool bIncludeFile, string sReplyTo);
		bool ChangeItemFieldValue(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sFieldToSet, object oValueToSet, bool bIsMacroValue);
		bool CreateItemAndStartWorkflow(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sBookKey, string sWorkflowToStart);
	}
}
