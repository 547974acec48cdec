/*
 * Page class for this 404 path; its load handler does nothing.
 */
using System;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen.images.enjoin
{
	public class _404 : System.Web.UI.Page
	{
		#region Page Events
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
