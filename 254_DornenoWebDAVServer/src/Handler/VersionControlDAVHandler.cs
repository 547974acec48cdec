/*
 * Handles VERSION-CONTROL by setting the target item's BOL9 field to "1" and committing it when
 * the user may edit. A missing item gets 404 and missing rights get 405 with an Allow header.
 */
using System;

namespace Dorneno.WebDAV.Server.Handler
{
	internal class VersionControlDAVHandler : BaseDAVHandler
	{
		public VersionControlDAVHandler(WebDAVHandler handler) 
			: base(handler)
		{
		}

		public override void Execute()
		{
			try
			{
				IWebDavItem item = GetItemFromPath(this.Context.Request.Path);

				if(item != null) 
				{
					if(item.BaseItem.Rights.MayEdit) 
					{
						item.BaseItem.ItemDataRow["BOL9"] = "1";
						item.BaseItem.Commit();
						
						SetStatus(200, "OK");
					}
					else
					{
						SetStatus(405, "Method Not Allowed");
						this.Context.Response.AppendHeader("Allow", OptionsBuilder(item).ToString());
					}
				}
				else 
					SetStatus(404, "Not Found");
			} 
			catch(Exception e) 
			{
				System.Diagnostics.Trace.WriteLine(e);
				SetStatus(409, "Conflict");
			}
		}

		private void GenerateResponse()
		{}
	}
}
