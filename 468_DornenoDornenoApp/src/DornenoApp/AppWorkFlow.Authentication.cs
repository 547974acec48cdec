// Action codes whose handling asks the user to authenticate, as the site's pending-item actions (319, 012) ask it: declared in
// no file. The ACTION item keeps it as BOL1 (a guess: no file names the field); BOL2 says the step is handled by signing its file.
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		/// <summary>Handling a step of the action code asks the user to authenticate.</summary>
		public bool IsAuthenticationRequiredForAction(string sActionKey)
		{
			return ActionFlag(sActionKey, "BOL1");
		}

		/// <summary>A step of the action code is handled once its file is signed.</summary>
		public bool IsHandledAfterSigningForAction(string sActionKey)
		{
			return ActionFlag(sActionKey, "BOL2");
		}

		private bool ActionFlag(string sActionKey, string sField)
		{
			if (string.IsNullOrEmpty(sActionKey))
				return false;
			return DornenoGlobal.ConvertNullToBool(m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT " + sField + " FROM ITEM WHERE ITEM_KEY = {0} AND ITEMTYPE_KEY = 'ACTION'",
				sActionKey)));
		}
	}
}
