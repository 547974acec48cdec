/*
 * Declares an empty page class with only a parameterless constructor.
 */
using System.Web;
using System.Web.UI;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
	public class DirectConfig : System.Web.UI.Page
	{
		public DirectConfig()
		{
		}
	}
}
