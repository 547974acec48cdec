// A workflow step around signing (the interface members in 468's IGaltaNia.Signing.cs): the step's action code
// (AppWorkFlow.GetActionCodeForLink) says whether it asks for authentication and whether signing its file handles it.
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
	public partial class OGaltaNiaWFLinkInstance
	{
		public bool HandleAfterSigning
		{
			get { return Application.WorkFlow.IsHandledAfterSigningForAction(Application.WorkFlow.GetActionCodeForLink(ItemKey)); }
		}

		public bool ShowAuthenticationWindows
		{
			get
			{
				string sActionKey = Application.WorkFlow.GetActionCodeForLink(ItemKey);
				return Application.WorkFlow.IsAuthenticationRequiredForAction(sActionKey) && !Application.WorkFlow.IsHandledAfterSigningForAction(sActionKey);
			}
		}

		public bool HandleWFLinkInstanceAfterSigning(string sUserName)
		{
			if (!Exists || !HandleAfterSigning || string.IsNullOrEmpty(sUserName))
				return false;
			string sRes = Application.EditFormService.HandleAcivity(sUserName, new DornenoUser(Application, sUserName), ItemKey, false, false);
			if (sRes != "OK")
				return false;
			AddNote(Application.LoadString("HANDLED_AFTER_SIGNING"), Note.enNoteType.nType_General);
			CommitMemo();
			return true;
		}
	}
}
