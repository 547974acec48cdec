// The reference copy settings (which related items a copy of an item takes along), which the object
// model (304) and the options service (395) use and the first commit declares nowhere. Each source
// type's setting is the global variable REFCOPY_<TYPE>: a pipe list of the related item types copied.
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public enum ReferenceCopyItems { None, Document, Folder, Address, Contact, LbCatalog, Email }

	public partial class Config
	{
		private ReferenceCopySettings m_ReferenceCopy;

		public ReferenceCopySettings ReferenceCopy
		{
			get { return m_ReferenceCopy ?? (m_ReferenceCopy = new ReferenceCopySettings(this)); }
		}
	}

	public class ReferenceCopySettings
	{
		private readonly Config m_Config;

		public ReferenceCopySettings(Config config)
		{
			m_Config = config;
		}

		public DornenoReferenceCopyItem this[ReferenceCopyItems eType]
		{
			get { return eType == ReferenceCopyItems.None ? null : GetReferenceCopyItem(eType == ReferenceCopyItems.Email ? "EMAIL" : eType.ToString().ToUpper()); }
		}

		public DornenoReferenceCopyItem this[string sItemType]
		{
			get { return String.IsNullOrEmpty(sItemType) ? null : GetReferenceCopyItem(sItemType); }
		}

		public DornenoReferenceCopyItem GetReferenceCopyItem(string sItemType)
		{
			return new DornenoReferenceCopyItem(m_Config, sItemType.ToUpper());
		}
	}

	public class DornenoReferenceCopyItem
	{
		/// <summary>The related item types a copy can take along, as the setting names them.</summary>
		public const string ValidItemTypesToCopy = "CONTACT|ADDRESS|FOLDER|DOCUMENT|ACTIVITY|BLOB|CATCHWORD|TABLECON|LBCATALOG|NOTES|ORIGINAL";

		private readonly Config m_Config;

		public DornenoReferenceCopyItem(Config config, string sItemType)
		{
			m_Config = config;
			ItemType = sItemType;
		}

		public string ItemType { get; private set; }

		public string Value
		{
			get { return m_Config.GetGlobalVar("REFCOPY_" + ItemType); }
			set { m_Config.SetGlobalVar("REFCOPY_" + ItemType, value); }
		}

		public bool CanCopy(string sItemType)
		{
			return ("|" + Value + "|").IndexOf("|" + sItemType + "|", StringComparison.OrdinalIgnoreCase) >= 0;
		}

		public string GetValidItemTypesToCopy()
		{
			return ValidItemTypesToCopy;
		}

		public bool CanCopyAddresses { get { return CanCopy("ADDRESS"); } }
		public bool CanCopyFolders { get { return CanCopy("FOLDER"); } }
		public bool CanCopyDocuments { get { return CanCopy("DOCUMENT"); } }
		public bool CanCopyActivities { get { return CanCopy("ACTIVITY"); } }
		public bool CanCopyAttachments { get { return CanCopy("BLOB"); } }
		public bool CanCopyCatchwords { get { return CanCopy("CATCHWORD"); } }
		public bool CanCopyMailingCodes { get { return CanCopy("TABLECON"); } }
		public bool CanCopyLBCatalog { get { return CanCopy("LBCATALOG"); } }
		public bool CanCopyNotes { get { return CanCopy("NOTES"); } }
		public bool CanCopyOriginalDocuments { get { return CanCopy("ORIGINAL"); } }
	}
}
