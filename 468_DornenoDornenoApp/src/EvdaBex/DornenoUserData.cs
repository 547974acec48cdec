// The state a tree node of the site's menus is kept in, as the STATUS_KIND of the user's application status
// (DornenoUser.AppStatus.cs); declared in no file: written from its caller (011's SelectNewTableLevel). The menus read
// their open node and level ("MENUCATKEY", "LEVEL") with kind 1, so a visible node is kind 1.
namespace Dorneno.EvdaBex
{
	public static class DornenoUserData
	{
		public enum TreeNodeStatus
		{
			tnsVisible = 1
		}
	}
}
