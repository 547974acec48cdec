using System.Web.UI.WebControls;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
	public partial class DornenoMenuControl
	{
		/// <summary>The panel holding the book tree</summary>
		protected Panel pnlBookContent;

		/// <summary>The tree showing the books of the menu</summary>
		protected DornenoTreeControl dtBooks;
	}
}
