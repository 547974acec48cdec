using Dorneno.GaltaNia;
using System;

namespace Dorneno.WebDAV.Server.Handler
{
	/// <summary>
	/// WebDAV MKCOL method
	/// </summary>
	internal class MkcolDAVHandler : BaseDAVHandler
	{
		#region Public instance constructor

		/// <summary>
		/// Instantiates a new instance of the MkcolDAVHandler class.
		/// </summary>
		/// <param name="handler">Instance of a <see cref="WebDAVHandler"/> class.</param>
		public MkcolDAVHandler(WebDAVHandler handler)
			: base(handler)
		{
		}

		#endregion

		#region Public instance methods
		/// <summary>
		/// Execute method for MKCOL.
		/// See: http://msdn.microsoft.com/en-us/library/aa143023(v=exchg.65).aspx
		/// </summary>
		public override void Execute()
		{
			//Test if resource already exists.
			IWebDavItem item = null;
			item = GetItemFromPath(Context.Request.Path);
			//If it doesn't exist in the evdabexs, go create something with that name, given that we are allowed to.
			if (item == null)
			{
				//Obtain parent path.
				string parentPath = GetParentPath(Context.Request.Path);
				//Obtain name for new folder.
				string newFolder = GetFileName(Context.Request.Path);
				//We may only create new folders in a parent folder that allows adding items. 
				Container parent = GetItemFromPath(parentPath) as Container;

				if (parent != null)
				{
					if (parent.Rights.MayAdd)
					{
						//Check the parent is not locked.
						if (ItemIsLocked(parent).Equals(Lock.LockStatus.LockedByOtherUser))
						{
							GenerateResponse(423, "Locked");
							return;
						}

						//Create the child
						if (parent.CreateChild(newFolder, "CONTAINER") != null)
						{
							GenerateResponse(201, "Created");
						}
						else //Server responds with error if items is not created for some reason.;
						{
							GenerateResponse(409, "Conflict");
						}
					}
					else
					{
						GenerateResponse(405, "Method Not Allowed");
						this.Context.Response.AppendHeader("Allow", this.OptionsBuilder(parent).ToString());
					}
				}
				else
				{
					GenerateResponse(409, "Conflict");
				}
			}
			else //Something exists already under that name. Return OK.
			{
				//Check if the item is locked, return status code 423
				if (ItemIsLocked(item).Equals(Lock.LockStatus.LockedByOtherUser))
				{
					GenerateResponse(423, "Locked");
				}
				else
				{
					GenerateResponse(200, "OK");
				}
			}
		}
		#endregion

		#region Private instance methods
		/// <summary>
		/// Just return a HTTP error response code description.
		/// </summary>
		/// <param name="iCode"></param>
		/// <param name="sDescription"></param>
		private void GenerateResponse(int iCode, string sDescription)
		{
			SetStatus(iCode, sDescription);
		}

		#endregion
	}
}
