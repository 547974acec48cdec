using System;
using System.Collections.Generic;

namespace Dorneno.WebDAV.Server.Handler
{
	/// <summary>
	/// WebDAV MOVE method
	/// </summary>
	internal class MoveDAVHandler : BaseDAVHandler
	{
		#region Public instance constructor

		/// <summary>
		/// Instantiates a new instance of the MoveDAVHandler class.
		/// </summary>
		/// <param name="handler">Instance of a <see cref="WebDAVHandler"/> class.</param>
		public MoveDAVHandler(WebDAVHandler handler)
			: base(handler)
		{
		}

		#endregion

		#region Public instance methods

		/// <summary>
		/// Executes the MOVE method.
		/// </summary>
		public override void Execute()
		{
			try {
				//get destination path
				string sDestination = GetDestination();

				//Get the resource path.
				string requestedPath = Context.Request.Path;

				//Compare the destination with the requestedPath. If this equals they are the same files and a windows filesystem would trow an error
				//This is not specified in the protocol, but behavior mimics Native SMB/CIFS WebDAV redirector
				if (string.Compare(sDestination, requestedPath, true) == 0) {
					GenerateResponse(403, "Forbidden");
					return;
				}

				//Obtain item for the resource path.
				IWebDavItem item = GetItemFromPath(Context.Request.Path);

				//If we found an actual item.
				if (item != null) {
					//If the user may edit an item.
					if (item.BaseItem.Rights.MayEdit) {

						//The current parent path and new parent path are the same, the actual item should be renamed.
						if (string.Compare(GetParentPath(sDestination), GetParentPath(requestedPath), true) == 0) {
							//Set the FilePath and FileName of the Blob
							string filePath, fileName, blobCount;
							Dorneno.WebDAV.Server.Server.ParseName(GetDestination(), GetFileName(sDestination), out filePath, out fileName, out blobCount);

							//Check if we are dealing with a blob item
							if (item is Blob) {
								//Get the actual blob item
								Blob blob = item as Blob;
								//Get the filename from the file system and physically rename it to the new name
								string oldFileName = blob.GetFileName();

								//As rename is possible (another item with the same name is not allowed) we rename the file
								//skip for Database File Storage mode
								if (!blob.Application.Config.DatabaseFileStorageEnabled && System.IO.File.Exists(oldFileName)) {
									//Combine the file path and the new file name
									sDestination = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(System.IO.Path.GetDirectoryName(oldFileName), GetFileName(sDestination));
									//Rename the old file to the new file
									System.IO.File.Move(blob.GetFileName(), sDestination);
								}

								//Update the filename in the Dorneno Database and commit
								blob.ItemDataRow["SUBJECT2"] = fileName;
								blob.Commit();
								//Get the filename, which will also update the cached filename in Framework Blob to the new name
								blob.GetFileName(blob.ItemKey);
							} else if (item is Document) {
								//Changing names of items really should only change SUBJECT / TEXT fields. 
								//i.e. Not the others, they are metadata-supported and incapable of moving. 
								Document document = item as Document;
								//For the document we update the SUBJECT1 to the new name directly as there are no caches to update
								document.ItemDataRow["SUBJECT1"] = fileName;
								document.Commit();
								if (this.Handler.Context.Cache[document.ItemKey] != null)
									this.Handler.Context.Cache.Remove(document.ItemKey);
							} else {
								Container container = item as Container;
								//Update the name of the container directly
								container.ItemDataRow["TEXT1"] = fileName;
								container.Commit();
								if (this.Handler.Context.Cache[container.ItemKey] != null)
									this.Handler.Context.Cache.Remove(container.ItemKey);
							}
							GenerateResponse(201, "Created");
						} else {
							//The current parent path and destination are different. The item to MOVE has to be moved.
							bool bUserNotified = false;
							//Get container for new destination path.
							IWebDavItem dest = GetItemFromPath(GetParentPath(sDestination));
							//Attempt to move the item.
							if (dest != null && item.BaseItem.MoveItem(dest.BaseItem.ItemKey, dest.BaseItem.ItemType, item.BaseItem.ItemType, ref bUserNotified)) {
								GenerateResponse(201, "Created");
							} else {
								GenerateResponse(409, "Conflict");
							}
						}
					} else //User may not edit an item.
					{
						//Return Status 405 MethodNotAllowed when ItemRights prevent a user from editting it
						Context.Response.AppendHeader("Allow", this.OptionsBuilder(item).ToString());
						GenerateResponse(405, "Method Not Allowed");
					}
				} else {
					GenerateResponse(404, "Not Found");
				}
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
				GenerateResponse(500, "Internal Server Error");
			}
		}
		#endregion

		#region Private instance methods

		/// <summary>
		/// Generates simple response for given code and description.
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
