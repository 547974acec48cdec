// The MideTec site (011) reads its books through this wrapper: the members hand on to the container item of the GaltaNia plug-in (304).
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.GaltaNia
{
	public partial class GaltaNiaContainer
	{
		public App Application
		{
			get { return m_diContainer.Application; }
			set { m_diContainer.Application = value; }
		}

		public bool Exists
		{
			get { return m_diContainer != null && m_diContainer.Exists; }
		}

		public string ItemType2
		{
			get { return m_diContainer.ItemType2; }
		}

		public string ItemProfileKey
		{
			get { return m_diContainer.ItemProfileKey; }
		}

		public string Title
		{
			get { return m_diContainer.Title; }
		}

		public DornenoRights Rights
		{
			get { return m_diContainer.Rights; }
		}

		public IGaltaNiaBookData MetaDataItem
		{
			get { return m_diContainer.MetaDataItem; }
		}

		public string[] GetRelItemKeys(string sRelItemType, string sRelType, bool bIsParent)
		{
			return m_diContainer.GetRelItemKeys(sRelItemType, sRelType, bIsParent);
		}

		public string[] GetRelItemKeys(string sRelItemType, string sRelType, bool bIsParent, GetRelItemKeysParameters oParameters)
		{
			return m_diContainer.GetRelItemKeys(sRelItemType, sRelType, bIsParent, oParameters);
		}

		public DataSet GetRelItems(string sItemType)
		{
			return m_diContainer.GetRelItems(sItemType);
		}

		public string GetSelectionBookForType(string sBookType)
		{
			return m_diContainer.GetSelectionBookForType(sBookType);
		}

		public bool CheckBookProperty(App.BookProperty bpValue)
		{
			return m_diContainer.CheckBookProperty(bpValue);
		}
	}
}
