// The MideTec site's (011) shorter call of the HTML parser.
namespace Dorneno.Html
{
	public partial class HtmlDocument
	{
		/// <summary>Parses the HTML text; white space is kept as it stands.</summary>
		public static HtmlDocument Create(string sHtml)
		{
			return Create(sHtml, true);
		}
	}
}
