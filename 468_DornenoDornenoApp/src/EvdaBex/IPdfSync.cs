// The PDF form synchroniser, a plug-in found beside the program (DornenoObjectManager.InstantiatePluggableObject):
// it writes an item's fields into its fillable PDF (XPDF) and back. No plug-in ships here, so no one implements it.
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public interface IPdfSync
	{
		App App { get; set; }

		/// <summary>Fills the PDF file with the item's fields; true when it was written.</summary>
		bool SyncPdfFromItem(string sItemKey, string sPdfFile);

		/// <summary>Writes the PDF's form fields back to the item; true when the item changed.</summary>
		bool SyncItemFromPdf(string sItemKey, string sPdfFile);

		/// <summary>A flat (no longer fillable) copy of the blob's PDF; the copy's path.</summary>
		string CreateFlatPdfFromXPdf(string sBlobKey, string sPdfFile);
	}
}
