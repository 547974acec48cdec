/*
 * Handles WebDAV PUT requests for the item store. Execute sends paths containing "|" to
 * WriteVersion, which writes the request body as a numbered version file beside the blob's local
 * file. Other paths go through GetItem, which finds the target from cached item keys or from the
 * path, and creates a document and a new blob when nothing exists yet. Excel reports are replaced
 * from the body, and blobs are uploaded by GenerateResponse after rights and lock checks. Helpers
 * record their own failure status (405, 423) through SetStatus, and Execute falls back to 409 only
 * when the status is still 200.
 */
using System;
using System.IO;
using System.Diagnostics;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.WebDAV.Server.Handler
{
	internal class PutDAVHandler : BaseDAVHandler
	{
		public PutDAVHandler(WebDAVHandler handler) 
			: base(handler)
		{
		}

		public override void Execute()
		{
			try
			{
				String sPath = this.Context.Request.Path;

				// A "|" in the path marks a version write; only requests carrying the "Dorneno:
				// DDC" header (compared case-insensitively) may do it, and others get 405.
				if(sPath.IndexOf("|") >= 0) 
				{
					// Used by DDC to version a file
					if (string.Compare(
						this.Context.Request.Headers["Dorneno"], 
						"DDC", 
						true) == 0)
					{
						if (WriteVersion(sPath))
							this.SetStatus(200, "OK");
						else
							this.SetStatus(409, "Conflict");
					}
					else
							this.SetStatus(405, "Method Not Allowed");
				}
				else if (sPath.EndsWith("Thumbs.db")) 
				{
					// Explorer is generating a Thumbs.db
					this.SetStatus(405, "Method Not Allowed");
				}
				else 
				{
					// Besides resolving an existing item, this may create a document and blob, or
					// set a 405 or 423 status and return null.
					IWebDavItem item = GetItem(sPath);

					if(item != null) 
					{
						if(item is Dorneno.WebDAV.Server.ExcelReport)
						{
							// Update exiting Excel Report with new definition
							if(((Dorneno.WebDAV.Server.ExcelReport)item).Upload(this.Context.Request.InputStream))
								SetStatus(201, "Created");
							else
								SetStatus(409, "Conflict");
						}
						else if(item is Dorneno.WebDAV.Server.Blob) 
						{
							// Save new version of file
							Blob blob = item as Blob;
							// The parent is looked up by key because the blob's own rights are not
							// enough: both the blob and the document holding it must allow
							// editing.
							IWebDavItem parent = GetItemFromKey(item.BaseItem.ParentItem); 

							// Rights ok?
							if(!blob.IsScan && blob.BaseItem.Rights.MayEdit && parent.BaseItem.Rights.MayEdit) 
								GenerateResponse(blob);
							else
								SetStatus(405, "Method Not Allowed");
						}
						else
						{
							// Any other item type (containers, for example) cannot take a body, so
							// the reply lists the methods the item does allow.
							SetStatus(405, "Method Not Allowed");
							this.Context.Response.AppendHeader("Allow", OptionsBuilder(item).ToString());
						}
					}
					else if(this.Context.Response.StatusCode == 200)
					{
						// A null item with status 200 means nothing more specific was recorded, so
						// 409 is reported; an earlier 405 or 423 is kept.
						SetStatus(409, "Conflict");
					}
				}
			}
			catch(Exception e) 
			{
				// Every unexpected failure in the handling above is reported as 409 after being
				// traced.
				Trace.WriteLine(e);
				SetStatus(409, "Conflict");
			}
		}

		/// <summary>
		/// Resolves the PUT target in a fixed order: cached DELETE, LOCK and PUT keys for this
		/// path, then the path itself. If none is found, it creates one under the parent path.
		/// Exceptions are traced and whatever was resolved so far, possibly null, is returned.
		/// </summary>
		private IWebDavItem GetItem(String sPath)
		{
			IWebDavItem item = null;
			
			try
			{
				// A recent delete of this path is undone, so a client that deletes and then
				// re-puts a file keeps the same item.
				if(this.Handler.Context.Cache["DELETE." + sPath] != null) 
				{
					item = GetItemFromKey(this.Handler.Context.Cache["DELETE." + sPath].ToString());

					this.Handler.Context.Cache.Remove("DELETE." + sPath);

					// Undelete 
					item.BaseItem.UndeleteItem();

					// An undeleted document reuses its last child blob, or gets a new one if it
					// has none.
					if(item is Document) 
					{
						Document doc = item as Document;

						if(doc.Children.Length > 0)
							item = doc.Children[doc.Children.Length-1]; 
						else
							item = GenerateBlob(doc);
					}
				}
				else if(this.Handler.Context.Cache["LOCK." + sPath] != null) 
				{
					item = GetItemFromKey(this.Handler.Context.Cache["LOCK." + sPath].ToString());

					this.Handler.Context.Cache.Remove("LOCK." + sPath);

					// A locked path that names a document gets a fresh blob for the upload; a
					// locked blob is renamed from its parent document instead.
					if(item is Document) 
						item = GenerateBlob(item);
					else 
					{
						Document doc = GetItemFromKey(item.BaseItem.ParentItem) as Document; 
						NameBlob(item, DornenoGlobal.ConvertNullAndTrim(doc.ItemDataRow["IT_SEQUENCE"]));
					}
				}
				else if(this.Handler.Context.Cache["PUT." + sPath] != null) 
				{
					// The key cached by GenerateBlob lets repeated PUTs to the same path, within
					// its 10-second sliding window, land on the same blob instead of creating
					// another.
					item = GetItemFromKey(this.Handler.Context.Cache["PUT." + sPath].ToString());

					this.Handler.Context.Cache.Remove("PUT." + sPath);
				}
				else
				{
					item = GetItemFromPath(sPath);
				}

				// Nothing exists at the path yet: a container parent gets a new DOCUMENT named
				// after the file, while a document parent receives the blob directly.
				if(item == null) 
				{
					Document doc = null;

					String sParentPath = GetParentPath(sPath);

					IWebDavItem parent = GetItemFromPath(sParentPath);

					if(parent != null) 
					{
						if(parent is Container) 
						{
							// Create as child of parent
							Container container = parent as Container;

							if(container != null) 
							{
								if(container.BaseItem.Rights.MayAdd)
									doc = container.CreateChild(GetFileName(sPath), "DOCUMENT") as Document;
								else 
								{
									SetStatus(405, "Method Not Allowed");
									this.Context.Response.AppendHeader("Allow", OptionsBuilder(parent).ToString());
								}
							}
						}
						else
						{
							// Set existing document as parent
							doc = parent as Document;	
						}

						// Rights?
						if(doc != null) 
						{
							// Edit rights on the document are required before a blob is added to
							// it.
							if(doc.Rights.MayEdit) 
								item = GenerateBlob(doc); 
							else
							{
								SetStatus(405, "Method Not Allowed");
								this.Context.Response.AppendHeader("Allow", OptionsBuilder(parent).ToString());
							}
						}
					}
				}
			} 
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}

			return item;
		}

		/// <summary>
		/// Creates a new BLOB child named by the request path's extension, unless another user
		/// holds the lock, in which case it sets 423 and returns null. The new blob's key is cached
		/// under "PUT." plus the path with a 10-second sliding expiration, and caching errors are
		/// ignored.
		/// </summary>
		private IWebDavItem GenerateBlob(IWebDavItem item) 
		{
			Blob blob = null;

			if(item != null) 
			{
				if (this.ItemIsLocked(item).Equals(Lock.LockStatus.LockedByOtherUser)) 
				{
					this.SetStatus(423, "Locked");
				} 
				else 
				{
					// Create new Blob
					Document doc = item as Document;
					blob = doc.CreateChild(System.IO.Path.GetExtension(this.Context.Request.Path), "BLOB") as Blob;
					
					try 
					{
						if(this.Context.Request.Path.EndsWith("Thumbs.db") == false)
						{
							this.Handler.Context.Cache.Insert(
								"PUT." + this.Context.Request.Path, 
								blob.ItemKey, 
								null, 
								System.Web.Caching.Cache.NoAbsoluteExpiration,
								TimeSpan.FromSeconds(10));
						}
					} 
					catch{}
				}
			}
			
			return blob;
		}

		/// <summary>
		/// Sets the blob's SUBJECT2 field to its default file name, keeping its current extension,
		/// commits it, and redirects the client to the blob's href without ending the response.
		/// Errors are only traced.
		/// </summary>
		private void NameBlob(IWebDavItem item, string sSequence)
		{
			try
			{
				Blob blob = item as Blob;

				string fileName = blob.GetDefaultFileName(System.IO.Path.GetExtension(blob.GetFileName()));

				blob.ItemDataRow["SUBJECT2"] = fileName;
				blob.Commit();

				Context.Response.Redirect(GetHref(blob), false);
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Uploads the request body into a blob; a document is replaced by its last child first.
		/// The upload is refused with 423 when another user, compared case-insensitively, holds the
		/// blob's lock.
		/// </summary>
		private void GenerateResponse(IWebDavItem item)
		{
			try
			{
				if(item is Document)
				{
					Document doc = item as Document;
					item = doc.Children[doc.Children.Length-1] as Blob;
				}

				Blob blob = item as Blob;

				if(blob != null)
				{
					String lockedBy = blob.LockedBy;

					bool useBlobVersions = false;

					// Versions are used when version management is on and either no next version
					// is set or the last version is still below it. For example, last version
					// "3.2" gives 3, so a LockNextVersion of 4 enables versions and 3 does not.
					if(blob.UseVersionManagement)
					{
						if (blob.LockNextVersion <= 0)
						{
							useBlobVersions = true;
						}
						else
						{
							long lastVersionNumber = DornenoGlobal.ConvertNullToInt64(blob.GetLastVersionNumber().Split('.')[0]);
                            useBlobVersions = (lastVersionNumber < blob.LockNextVersion);
						}
					}

					if(!String.IsNullOrEmpty(lockedBy) && string.Compare(lockedBy, App.User.UserName, true) != 0)
					{
						SetStatus(423, "Locked");
					}
					else
					{
						if(blob.UploadBlob(
							this.Context.Request.InputStream,
							useBlobVersions))
							SetStatus(201, "Created");
						else
							SetStatus(409, "Conflict");
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
				SetStatus(409, "Conflict");
			}
		}

		/// <summary>
		/// Writes the request body as a version file and returns true only once it is fully copied.
		/// Example: "/docs/report_3.docx|" loses the "|", the text after the last "_" gives version
		/// 3, and "/docs/report.docx" is the blob looked up. The file lands in a folder named after
		/// the parent's IT_SEQUENCE and is named after the local file with "_3_", the upper-cased
		/// user name, the local extension and ".dz-" appended.
		/// </summary>
		private bool WriteVersion(String sPath)
		{
			try
			{
				if(sPath.EndsWith(".dz-")) 
					sPath = sPath.Replace(".dz-", "");

				sPath = sPath.Replace("|", "");

				// Check if version exists
				String sVersion = System.IO.Path.GetFileNameWithoutExtension(sPath);

				int idx = sVersion.LastIndexOf("_");

				long iVersion = (long)DornenoGlobal.ConvertStrToNum(sVersion.Substring(idx+1, sVersion.Length-idx-1));
				sVersion = sVersion.Substring(0, idx);

				// Rebuild path
				sVersion += System.IO.Path.GetExtension(sPath);

				sPath = DornenoGlobal.AssembleURL(GetParentPath(sPath), sVersion); 

				Blob item = GetItemFromPath(sPath) as Blob;
	
				if(item != null) 
				{
					String sFile = item.LocalPath;

					// Get sequence nbr of current item 
					String sDornenoPath = Path.GetDirectoryName(sFile);
					// If the parent's IT_SEQUENCE cannot be read or parsed, -1 is kept and used as
					// the folder name.
					long lSequence = -1;

					try
					{
						String sSequence = DornenoGlobal.ConvertNullAndTrim(App.Item.QueryField("IT_SEQUENCE", item.ParentItem));

						lSequence = Convert.ToInt64(sSequence);
					}
					catch{}

					// Get versioned part (ie BROCHURE_1.jpg.DZ-)
					sVersion = System.IO.Path.GetFileNameWithoutExtension(sFile); // Remove .DZ-

					// Compose full path
					sDornenoPath = System.IO.Path.Combine(sDornenoPath, lSequence.ToString());

					// Create new version name
					sVersion = sVersion + "_" + iVersion.ToString();

					// Add username to version
					sVersion = sVersion + "_" + App.User.UserName.ToUpper(); 

					// Add extensions to version
					sVersion += System.IO.Path.GetExtension(sFile);

					// Add .DZ-
					sVersion += ".dz-";

					// Add version to path
					sDornenoPath = System.IO.Path.Combine(sDornenoPath, sVersion);
					
					System.IO.Stream src = this.Context.Request.InputStream;

					// FileMode.Create overwrites a version file that already has the same name.
					FileStream dest = new FileStream(sDornenoPath, FileMode.Create, FileAccess.Write, FileShare.None);

					try
					{                           
						int iRead;
						byte[] bytes = new byte[32768];
                                   
						// The body is copied in 32 KB chunks until Read returns 0.
						while((iRead = src.Read(bytes, 0, bytes.Length)) > 0)
							dest.Write(bytes, 0, iRead);

						dest.Close();
					} 
					catch(Exception e) 
					{
						Trace.WriteLine(e);

						try
						{
							dest.Close();
						}
						catch{}

						return false;
					}

					return true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
			return false;
		}
	}
}
