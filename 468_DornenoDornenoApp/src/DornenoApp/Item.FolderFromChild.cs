// A new folder made for an item, as the DDC service (319's clsDirectApp) asks it when an item is linked to a folder that is
// still to be made ("<book key>-%NEWITEM%"): declared in no file. The folder, of the type the book holds, takes the values
// its field macros take from the item (DornenoMacro.CopyMacroValues) and is linked to the item as its parent (FOLDER).
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>Makes the folder in the book for the item and links the item to it; the folder's key, empty when
		/// none was made.</summary>
		public string CreateFolderItemFromChildItem(string sParentBookKey, IGaltaNia diChild)
		{
			if (string.IsNullOrEmpty(sParentBookKey) || diChild == null || !diChild.Exists)
				return string.Empty;
			string sItemType = GetItemType2(sParentBookKey);
			if (string.IsNullOrEmpty(sItemType))
				sItemType = "FOLDER";
			IGaltaNia diFolder = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType(sItemType);
			if (diFolder == null)
				return string.Empty;
			diFolder.Application = m_App;
			if (!diFolder.NewItem(sParentBookKey, sItemType))
				return string.Empty;
			new DornenoMacro(m_App).CopyMacroValues(diChild, diFolder);
			diFolder.Commit();
			diChild.LinkItemByKey(diFolder.ItemKey, "FOLDER", true);
			return diFolder.ItemKey;
		}
	}
}
