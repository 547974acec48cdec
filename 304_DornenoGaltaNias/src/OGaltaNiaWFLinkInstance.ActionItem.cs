// A workflow step's action code as an item (468's IGaltaNiaWFLinkInstance.ActionItem), which 460's actionable-message
// replies read and no file declared: the ACTION item that AppWorkFlow.GetActionCodeForLink names for the step.
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
	public partial class OGaltaNiaWFLinkInstance
	{
		public IGaltaNiaAction ActionItem
		{
			get
			{
				string sActionKey = Application.WorkFlow.GetActionCodeForLink(ItemKey);
				return string.IsNullOrEmpty(sActionKey) ? null : GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sActionKey, Application, "ACTION") as IGaltaNiaAction;
			}
		}
	}
}
