// The MideTec site's (011) search page takes a query back from the user's search history: the history's entries are
// the children of its root, numbered in their order (the page's drop-down values).
using System.Xml;

namespace Dorneno.DornenoApp
{
	public partial class AppSearchEngine
	{
		/// <summary>The history's entry of that number; null when there is none (or no history).</summary>
		public XmlNode GetSearchNodeFromHistory(int iIndex)
		{
			if (string.IsNullOrEmpty(SearchHistory) || iIndex < 0)
				return null;
			XmlDocument xd = new XmlDocument();
			try
			{
				xd.LoadXml(SearchHistory);
			}
			catch (XmlException ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return null;
			}
			return xd.DocumentElement != null && iIndex < xd.DocumentElement.ChildNodes.Count ? xd.DocumentElement.ChildNodes[iIndex] : null;
		}
	}
}
