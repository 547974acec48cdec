using System;
using System.Diagnostics;
using System.Text;

using Dorneno.GaltaNia;
using Dorneno.WebDAV.Server.Properties;

namespace Dorneno.WebDAV.Server.Handler
{
	/// <summary>
	/// WebDAV OPTIONS method
	/// </summary>
	internal class OptionsDAVHandler : BaseDAVHandler
	{
		#region Public instance constructor

		/// <summary>
		/// Instantiates a new instance of the OptionsDAVHandler class.
		/// </summary>
		/// <param name="handler">Instance of a <see cref="WebDAVHandler"/> class.</param>
		public OptionsDAVHandler(WebDAVHandler handler)
			: base(handler)
		{
		}

		#endregion

		#region Public instance methods

		/// <summary>
		/// Executes the OPTIONS method.
		/// </summary>
		public override void Execute()
		{
			try
			{
				//Test for existing item, using request path.
				IWebDavItem item = null;
				item = GetItemFromPath(Context.Request.Path);
				//If item is found, return info about item, according to item rights.
				if (item != null)
				{
					if (LibreOfficeFolderQuery)
					{
						GenerateLibreOfficeFolderResponse(item);
					}
					else
					{
						GenerateResponse(item);
					}
				}
				else
				{
					//Not found. Look for the parent.
					item = GetItemFromPath(GetParentPath(Context.Request.Path));
					//Return options, according to parent item rights.
					if (item != null)
						GenerateResponse(item);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				SetStatus(409, "Conflict");
			}
		}
		#endregion

		#region Private instance methods

		private void GenerateLibreOfficeFolderResponse(IWebDavItem item)
		{
			try
			{
				//These headers make LibreOffice believe the environment is DAV compatible.
				Context.Response.AppendHeader("Allow", "OPTIONS, TRACE, GET, HEAD, POST, COPY, PROPFIND, DELETE, MOVE, PROPPATCH, MKCOL");
				Context.Response.AppendHeader("Public", "OPTIONS, TRACE, GET, HEAD, POST, PROPFIND, PROPPATCH, MKCOL, PUT, DELETE, COPY, MOVE");
				Context.Response.AppendHeader("DAV", "1");
				Context.Response.AppendHeader("MS-Author-Via", "DAV");
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				Context.Response.Clear();
				Context.Response.ClearHeaders();
				SetStatus(409, "Conflict");
				SetStatus(200, "OK");
			}
		}

		/// <summary>
		/// Just sets status and Allow header for given item.
		/// </summary>
		/// <param name="item"></param>
		private void GenerateResponse(IWebDavItem item)
		{
			try
			{
				//Get headers options for the webdavitem
				StringBuilder options = OptionsBuilder(item);

				//Create header options
				Trace.WriteLine(string.Format("Allow: {0}", options.ToString()));
				Context.Response.AppendHeader("DAV", "1,2");
				Context.Response.AppendHeader("MS-Author-Via", "DAV");
				Context.Response.AppendHeader("Allow", options.ToString());
				Context.Response.AppendHeader("Public", options.ToString());
				Context.Response.AppendHeader("DASL", "<DAV:basicsearch>");
				//Without this header Microsoft clients will request ranges on every file request.
				Context.Response.AppendHeader("Accept-Ranges", "none");
				SetStatus(200, "OK");
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				Context.Response.Clear();
				Context.Response.ClearHeaders();
				SetStatus(409, "Conflict");
			}
		}
		#endregion
	}
}
