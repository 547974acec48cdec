// The MideTec site's (011) item profiles by key and fields by column name.
namespace Dorneno.EvdaBex
{
	public partial class DornenoProfile
	{
		/// <summary>An item profile (the fields of an item type's book).</summary>
		public DornenoProfile(Dorneno.DornenoApp.App app, string sProfileKey) : this(app, sProfileKey, ProfileType.ItemProfile)
		{
		}

		/// <summary>The field of that column; null when there is none.</summary>
		public DornenoField this[string sField]
		{
			get { return this[sField, true]; }
		}
	}
}
