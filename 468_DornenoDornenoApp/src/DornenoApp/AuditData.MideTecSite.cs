// The MideTec site's (011) DDC handler records a printed file as a file action of the file's item.
namespace Dorneno.DornenoApp
{
	public partial class AuditData
	{
		/// <summary>Writes at once that the user printed the file of the item (blob).</summary>
		public void AddPrintFileAudit(string sFileName, string sItemKey)
		{
			AddOpenFileAudit(sFileName, "Print", sItemKey);
		}
	}
}
