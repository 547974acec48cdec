// A file's confidentiality within a decision document, as the site's decision-making forms (319's DornenoEditFormService)
// set it and the thumbnail viewer (012) shows it: declared in no file. It is the role (the confidentiality table value's
// TEXT1) of the extension of the document's link to the file (DECISIONATTACHMENT; DOCUMENTTIFF for a proposal's PDF).
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The public confidentiality, which a file unlinked from the decision document returns to (as the site
		/// takes a document without rank).</summary>
		private const string PUBLIC_CONFIDENTIALITY = "Openbaar";

		/// <summary>Gives the document's link to the file the confidentiality (or, with bSetPublic and none given, the public
		/// one), making the link's extension when it has none; true when it was written.</summary>
		public bool CreateorUpdateFileConfidentiality(IGaltaNiaBlob diBlob, IGaltaNia diDocument, IGaltaNia diConfidentiality, bool bSetPublic = false)
		{
			if (diBlob == null || diDocument == null || diBlob.RelExtension == null)
				return false;
			string sRole = diConfidentiality != null && diConfidentiality.ItemDataRow != null ? DornenoGlobal.ConvertNullAndTrim(diConfidentiality.ItemDataRow["TEXT1"])
				: (bSetPublic ? PUBLIC_CONFIDENTIALITY : string.Empty);
			if (sRole.Length == 0)
				return false;
			string sRelType = string.Compare(diBlob.ItemType2, "PROPOSALPDF", true) == 0 ? "DOCUMENTTIFF" : "DECISIONATTACHMENT";
			IGaltaNiaRelExtension ext = diBlob.RelExtension;
			ext.SetItemRelExtension(diDocument.ItemKey, "DOCUMENT", diBlob.ItemKey, "BLOB", sRelType);
			if (!ext.Exists && !ext.CreateItemRelExtension())
				return false;
			ext.Role = sRole;
			ext.Commit();
			return true;
		}
	}
}
