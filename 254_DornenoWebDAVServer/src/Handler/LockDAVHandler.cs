using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Web;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.WebDAV.Server.Properties;

namespace Dorneno.WebDAV.Server.Handler
{
	/// <summary>
	/// WebDAV extended methods
	/// </summary>
	internal class LockDAVHandler : BaseDAVHandler
	{
		#region Public instance constructor

		/// <summary>
		/// Instantiates a new instance of the LockDAVHandler class.
		/// </summary>
		/// <param name="handler">Instance of a <see cref="WebDAVHandler"/> class.</param>
		public LockDAVHandler(WebDAVHandler handler) : base(handler)
		{
		}

		#endregion

		#region Public instance methods
		public override void Execute()
		{
			string requestPath = Context.Request.Path.ToString();
			if (requestPath.IndexOf("|") >= 0)
			{
				SetStatus(405, "Method Not Allowed");
				return;
			}

			string sLockType = string.Empty;
			string sUserName = string.Empty;
			string sLockScope = string.Empty;
			string sDepth = string.Empty;

			//If request has empty body - treat as refresh lock request.
			string sLockToken = GetToken(Context.Request.Headers["If"]);
			if (Context.Request.ContentLength == 0)
			{
				Lock currLock = Lock.CheckToken(sLockToken, App);
				if (currLock != null)
				{
					//We can only refresh the lock if we are re-identified as the same user.
					if ((string.Compare(currLock.Owner, App.User.UserName, true) == 0) && currLock.Update(GetTimeout(), App) > 0)
					{
						SetStatus(200, "OK");
						GenerateResponse(currLock);
					}
					else
					{
						SetStatus(409, "Conflict");
					}
				}
				else
				{
					SetStatus(412, "Precondition Failed");
				}
			}
			else
			{
				try
				{
					sDepth = GetDepth();
					//load body of request to find out about locking type
					StreamReader sr = new StreamReader(Context.Request.InputStream, Encoding.UTF8);
					XmlDocument xml = new XmlDocument();
					xml.XmlResolver = null;
					xml.Load(sr);
					XmlNamespaceManager nsManager = new XmlNamespaceManager(xml.NameTable);
					nsManager.AddNamespace("d", "DAV:");

					XmlNode node = xml.SelectSingleNode("/d:lockinfo/d:owner", nsManager);
					if (node != null)
						sUserName = node.InnerText;

					node = xml.SelectSingleNode("/d:lockinfo/d:locktype", nsManager);
					if ((node != null) && (node.FirstChild != null))
						sLockType = node.FirstChild.Name;

					node = xml.SelectSingleNode("/d:lockinfo/d:lockscope", nsManager);
					if ((node != null) && (node.FirstChild != null))
						sLockScope = node.FirstChild.Name;
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex);
					SetStatus(409, "Conflict");
					return;
				}

				//if lock token already supplied - update lock timeout
				if (sLockToken.Length != 0)
				{
					Lock currLock = Lock.CheckToken(sLockToken, App);
					if (currLock != null)
					{
						//We can only refresh the lock if we are re-identified as the same user.
						if ((string.Compare(currLock.Owner, App.User.UserName, true) == 0) && currLock.Update(GetTimeout(), App) > 0)
						{
							SetStatus(200, "OK");
							GenerateResponse(currLock);
						}
						else
						{
							SetStatus(409, "Conflict");
						}
					}
					else
						SetStatus(412, "Precondition Failed");
				}
				else
				{
					//otherwise - create new lock
					Lock newLock = DoLock(sUserName, sLockType, sLockScope, sDepth);

					if (newLock != null)
						GenerateResponse(newLock);
				}
			}
		}
		#endregion

		#region Private instance methods
		/// <summary>
		/// Tries to lock item identified in request.
		/// </summary>
		/// <param name="sUserName"></param>
		/// <param name="sLockType"></param>
		/// <param name="sLockScope"></param>
		/// <param name="sDepth"></param>
		/// <returns></returns>
		private Lock DoLock(string sUserName, string sLockType, string sLockScope, string sDepth)
		{
			try
			{
				//Obtain the item from the requested path.
				IWebDavItem item = GetItemFromPath(Context.Request.Path);

				//If item is found, try to lock it.
				if (item != null)
				{
					//Get the ExcelReport type if that is one. 
					ExcelReport excelReport = item as ExcelReport;
					bool canEditReport = false;

					//Test if the item is an Excel Report document
					if (excelReport != null)
					{
						canEditReport = excelReport.MayEdit;
					}
					else
					{
						//Test if we can edit a parent item, for any other item.
						IWebDavItem parentItem = this.GetItemFromKey(item.BaseItem.ParentItem);

						canEditReport = parentItem != null && parentItem.BaseItem.Rights.MayEdit && item.BaseItem.Rights.MayEdit;
					}

					//Handle read and write locks and check rights/permissions.
					if ((sLockType.IndexOf("read") >= 0 && (item.BaseItem.Rights.MayView || (excelReport != null && canEditReport))) ||
							(sLockType.IndexOf("write") >= 0 && canEditReport))
					{
						//Special check for files. If the blob is locked by an attached DMD and we are able to edit the DMD attachment, we allow lock 
						//commands to pass (so lock our document). This allows the user to use the document he is holding in his desktop management folder.
						bool userMayEditBlob = false;
						Blob blob = item as Blob;
						if (blob != null)
						{
							//Check if we are allowed to edit DMD attachments
							userMayEditBlob = blob.AllowedToEditDMDAttachment;

							if (!string.IsNullOrEmpty(blob.LockedBy) && (string.Compare(blob.LockedBy, "~DMD", true) != 0)
								&& (string.Compare(blob.LockedBy, App.User.UserName, true) != 0) && userMayEditBlob)
							{
								SetStatus(423, "Locked");
								return null;
							}
						}

						//Check lock status for an item.
						Lock.LockStatus lockStatus = ItemIsLocked(item);
						//Does the item have a lock status?
						if (!lockStatus.Equals(Lock.LockStatus.LockedByOtherUser) || userMayEditBlob)
						{
							//Do the actual locking in item
							Lock newLock = item.DoLock(sUserName, sLockType, sLockScope, sDepth, GetTimeout());
							//Returns OK if lock succeeded and we may return 200 OK
							if (newLock != null)
								SetStatus(200, "OK");
							else
							{
								Trace.WriteLine(string.Format("403: item.DoLock failed for {0}", sUserName));
								SetStatus(403, "Forbidden");
							}
							return newLock;
						}
						else //Cannot lock an item that is already locked by another user. Return status code 423
						{
							SetStatus(423, "Locked");
							return null;
						}
					}
					else //Lock type is not write and item may not edit.
					{
						SetStatus(405, "Method Not Allowed");
						this.Context.Response.AppendHeader("Allow", this.OptionsBuilder(item).ToString());
						return null;
					}
				}
				else
				{
					//Item is not found go search for it's parent.
					IWebDavItem parent = GetItemFromPath(GetParentPath(Context.Request.Path));

					if (parent != null)
					{
						//Check lock status of the parent item.
						Lock.LockStatus lockStatus = ItemIsLocked(parent);
						//Create new item from parent, if this is not locked by another user.
						if (!lockStatus.Equals(Lock.LockStatus.LockedByOtherUser))
						{
							Document doc = parent as Document;

							//A document can contain a new item (BLOB).
							if (doc != null)
							{
								//You may edit a document when it is unlocked or locked by yourself.
								if (doc.Rights.MayEdit)
									item = doc.CreateChild(GetFileName(Context.Request.Path), "BLOB");
								else
								{
									Trace.WriteLine("403: !doc.Rights.MayEdit");
									SetStatus(403, "Forbidden");
									return null;
								}
							}
							else //Parent is a container.
							{
								Container con = parent as Container;

								//You may add to a container.
								if (con.Rights.MayAdd)
									item = con.CreateChild(GetFileName(Context.Request.Path), "DOCUMENT");
								else
								{
									SetStatus(405, "Method Not Allowed");
									this.Context.Response.AppendHeader("Allow", this.OptionsBuilder(parent).ToString());
									return null;
								}
							}
						}
						else
						{
							SetStatus(423, "Locked");
							return null;
						}
					}
					else
						SetStatus(404, "Not Found");
				}

				//Item was created. Lock it.
				if (item != null)
				{
					SetStatus(201, "Created");
					//We insert a lock in the cache. Guarantees that any other concurrent lock request will receive the 
					//same new item and not create a new one.
					//The use of the cache is necessary, since multiple lock requests can be handled by web
					//threads within the same context/request.
					this.Handler.Context.Cache.Insert("LOCK." + Context.Request.Path, item.BaseItem.ItemKey, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromSeconds(15));

					return item.DoLock(sUserName, sLockType, sLockScope, sDepth, GetTimeout());
				}
				return null;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			SetStatus(409, "Conflict");
			return null;
		}

		/// <summary>
		/// Generates response.
		/// </summary>
		/// <param name="newLock"></param>
		private void GenerateResponse(Lock newLock)
		{
			Context.Response.AppendHeader("Lock-Token", "<opaquelocktoken:" + newLock.Token + ">");
			Context.Response.ContentType = "text/xml; charset=\"utf-8\"";

			XmlTextWriter writer = new XmlTextWriter(Context.Response.Output);
			writer.WriteStartDocument();
			writer.WriteStartElement("d", "prop", "DAV:");
			WriteLockDiscovery(writer, newLock);

			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Flush();
		}

		/// <summary>
		/// Writes lock discovery to <see cref="XmlTextWriter"/>
		/// </summary>
		/// <param name="w"></param>
		/// <param name="newLock"></param>
		private void WriteLockDiscovery(XmlTextWriter w, Lock newLock)
		{
			string sOwnerUser = newLock.Owner;
			string[] lockScopes = newLock.LockScope.Split('|');
			string lockOwner = lockScopes[0];
			if (lockScopes.Length > 1)
			{
				sOwnerUser = lockScopes[1];
			}


			w.WriteStartElement("lockdiscovery", "DAV:");
			w.WriteStartElement("activelock", "DAV:");

			w.WriteStartElement("locktype", "DAV:");
			if (newLock.LockType.IndexOf("write") >= 0)
				w.WriteElementString("write", "DAV:", "");
			else
				w.WriteElementString("read", "DAV:", "");
			w.WriteEndElement();

			w.WriteStartElement("lockscope", "DAV:");
			if (lockOwner.IndexOf("exclusive") >= 0)
				w.WriteElementString("exclusive", "DAV:", "");
			else
				w.WriteElementString("shared", "DAV:", "");
			w.WriteEndElement();

			w.WriteElementString("depth", "DAV:", newLock.LockDepth);

			w.WriteStartElement("locktoken", "DAV:");
			w.WriteElementString("href", "DAV:", "opaquelocktoken:" + newLock.Token);
			w.WriteEndElement();

			w.WriteStartElement("timeout", "DAV:");
			w.WriteString(newLock.TimeOut);
			w.WriteEndElement();

			w.WriteStartElement("owner", "DAV:");
			w.WriteString(sOwnerUser);
			w.WriteEndElement();

			w.WriteEndElement();
			w.WriteEndElement();
		}

		/// <summary>
		/// Gets the timeout set by the os/client. If no timeout in seconds is given, we return our own default.
		/// </summary>
		/// <returns></returns>
		private long GetTimeout()
		{
			try
			{
                if (Context.Request.Headers["Timeout"].Length == 0)
                {
                    return -1;
                }
				string sTemp = Context.Request.Headers["Timeout"].ToLower();
				int iComma = sTemp.IndexOf(',');
				if (iComma >= 0)
					sTemp = sTemp.Substring(0, iComma);
				if (sTemp.StartsWith("second-"))
					return Convert.ToInt64(sTemp.Substring(7));
			}
			catch { }
			return -1;
		}
		#endregion
	}
}
