/*
 * Handles UNLOCK requests. The Lock-Token header must yield a non-empty token, and then the target
 * blob is released in the current user's name, with 204 on success.
 */
using System;
using System.Diagnostics;

using Dorneno.GaltaNia;

namespace Dorneno.WebDAV.Server.Handler
{
	internal class UnlockDAVHandler : BaseDAVHandler
	{
		public UnlockDAVHandler(WebDAVHandler handler) 
			: base(handler)
		{
		}

		public override void Execute()
		{
			try
			{
				String sToken = GetToken(this.Context.Request.Headers["Lock-Token"]);

				if (sToken.Length > 0)
				{
					IWebDavItem item = GetItemFromPath(this.Context.Request.Path);

					Blob blob = item as Blob;

					// The blob is unlocked by user name; the token only has to be non-empty. A
					// non-blob or a refused unlock gets 405.
					if(blob != null && blob.Unlock(this.App.User.UserName)) 
						GenerateResponse();
					else 
					{
						SetStatus(405, "Method Not Allowed");
						this.Context.Response.AppendHeader("Allow", OptionsBuilder(item).ToString());
					}
				}
				else
				{
					this.SetStatus(400, "Bad Request");
				}
			} 
			catch(Exception e) 
			{
				Trace.WriteLine(e);
				SetStatus(409, "Conflict");
			}
		}

		private void GenerateResponse()
		{
			SetStatus(204, "No Content");
		}
	}
}
