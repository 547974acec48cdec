// The fields of the items on a destruction list (012's book table, lists DESTRUCTIONLIST, SELECTED and RETAINED), declared
// in no file: the profile the list's book gives its items (ITEMPROFILE_KEY2), else the default profile of the type of
// items the book holds (ITEMTYPE_KEY2; a type's default profile has the type's name).
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public class DornenoDestructionListProfile : DornenoProfile
	{
		public DornenoDestructionListProfile(App app, string sBookKey, ProfileType ptType)
			: base(app, ProfileOfBook(app, sBookKey), ptType)
		{
		}

		private static string ProfileOfBook(App app, string sBookKey)
		{
			if (app == null || string.IsNullOrEmpty(sBookKey))
				return string.Empty;
			string sProfile = app.Item.QueryField("ITEMPROFILE_KEY2", sBookKey).ConvertNullAndTrim();
			return sProfile.Length > 0 ? sProfile : app.Item.QueryField("ITEMTYPE_KEY2", sBookKey).ConvertNullAndTrim();
		}
	}
}
