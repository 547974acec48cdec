/*
 * Handles DELETE. The item is found either through an item key that a PUT to the same path cached,
 * or by path. It refuses with 405 when a needed delete right is missing anywhere in the subtree
 * and with 423 when another user holds a lock in it; otherwise it deletes the item and reports the
 * result in a multistatus body. Blob and document deletions leave their item key in the cache
 * under "DELETE." plus the path. CheckRights and CheckLock are internal so that CopyDAVHandler can
 * run the same checks before it overwrites.
 */
namespace Dorneno.WebDAV.Server.Handler
{
    using Dorneno.EvdaBex;
    using System;
    using System.Diagnostics;

    internal class DeleteDAVHandler : BaseDAVHandler
    {
        public DeleteDAVHandler(WebDAVHandler handler) : base(handler)
        {
        }

        public override void Execute()
        {
            try
            {
                IWebDavItem item = null;
                // An item key cached under "PUT." plus this path takes priority over lookup by
                // path.
                if (this.Handler.Context.Cache["PUT." + Context.Request.Path] != null)
                {
                    item = GetItemFromKey(this.Handler.Context.Cache["PUT." + Context.Request.Path].ToString());
                }
                else
                {
                    item = GetItemFromPath(Context.Request.Path);
                }
                if (item != null)
                {
                    if (CheckRights(item))
                    {
                        SetStatus(0x195, "Method Not Allowed");
                        Context.Response.AppendHeader("Allow", OptionsBuilder(item).ToString());
                    }
                    else if (CheckLock(item))
                    {
                        SetStatus(0x1a7, "Locked");
                    }
                    else
                    {
                        StartMultiStatusResponse();
                        DoDelete(item);
                        EndMultiStatusResponse();
                    }
                }
                else
                {
                    SetStatus(0x194, "Not Found");
                }
            }
            catch(System.Exception exception)
            {
                Trace.WriteLine(exception);
                SetStatus(0x199, "Conflict");
            }
        }

        /// <summary>
        /// Returns true when another user holds a lock on the item or, for documents and
        /// containers, on any descendant. The search stops at the first hit.
        /// </summary>
        internal bool CheckLock(IWebDavItem item)
        {
            if (item is Blob)
            {
                Blob blob = item as Blob;
                if (ItemIsLocked(blob).Equals(Lock.LockStatus.LockedByOtherUser))
                {
                    return true;
                }
            }
            else if (item is Document)
            {
                Document document = item as Document;
                if (ItemIsLocked(document).Equals(Lock.LockStatus.LockedByOtherUser))
                {
                    return true;
                }
                foreach (IWebDavItem item2 in document.Children)
                {
                    if (CheckLock(item2))
                    {
                        return true;
                    }
                }
            }
            else
            {
                Container container = item as Container;
                if (ItemIsLocked(container).Equals(Lock.LockStatus.LockedByOtherUser))
                {
                    return true;
                }
                foreach (IWebDavItem item2 in container.Children)
                {
                    if (CheckLock(item2))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when a right is missing, so true means refuse. A blob needs MayEdit on its
        /// parent document and MayDelete on itself; documents and containers need MayDelete on
        /// themselves and on every descendant. A parent lookup that gives null or a non-document
        /// throws, and Execute turns that into 409.
        /// </summary>
        internal bool CheckRights(IWebDavItem item)
        {
            if (item is Blob)
            {
                Document document = GetItemFromKey(item.BaseItem.ParentItem) as Document;
                Blob blob = item as Blob;
                if (!document.Rights.MayEdit || !blob.Rights.MayDelete)
                {
                    return true;
                }
            }
            else if (item is Document)
            {
                Document document = item as Document;
                if (!document.Rights.MayDelete)
                {
                    return true;
                }
                foreach (IWebDavItem item2 in document.Children)
                {
                    if (CheckRights(item2))
                    {
                        return true;
                    }
                }
            }
            else
            {
                Container container = item as Container;
                if (!container.Rights.MayDelete)
                {
                    return true;
                }
                foreach (IWebDavItem item2 in container.Children)
                {
                    if (CheckRights(item2))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Calls DeleteItem only on the top item; descendants are not visited here. An exception
        /// changes the status to 409, and Execute still finishes the multistatus body.
        /// </summary>
        private void DoDelete(IWebDavItem item)
        {
            try
            {
                if (item is Blob)
                {
                    Blob blob = item as Blob;
                    blob.DeleteItem();
                    GenerateResponse(item);
                    // Stores the deleted key with a ten-second sliding expiration under "DELETE."
                    // plus the request path.
                    this.Handler.Context.Cache.Insert("DELETE." + base.Context.Request.Path, blob.ItemKey, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromSeconds(10));
                }
                else if (item is Document)
                {
                    Document document = item as Document;
                    document.DeleteItem();
                    GenerateResponse(document);
                    this.Handler.Context.Cache.Insert("DELETE." + base.Context.Request.Path, document.ItemKey, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromSeconds(10));
                }
                else
                {
                    // Containers are deleted without a cache entry.
                    Container container = item as Container;
                    container.DeleteItem();
                    GenerateResponse(container);
                }
            }
            catch(System.Exception exception)
            {
                Trace.WriteLine(exception);
                SetStatus(0x199, "Conflict");
            }
        }

        /// <summary>
        /// Writes a 200 OK entry with an empty prop for the deleted item.
        /// </summary>
        private void GenerateResponse(IWebDavItem item)
        {
            msWriter.WriteStartElement("response", "DAV:");
            msWriter.WriteElementString("href", "DAV:", System.Web.HttpUtility.UrlPathEncode(GetHref(item)));
            msWriter.WriteStartElement("propstat", "DAV:");
            msWriter.WriteElementString("status", "DAV:", "HTTP/1.1 200 OK");
            msWriter.WriteStartElement("prop", "DAV:");
            msWriter.WriteEndElement();
            msWriter.WriteEndElement();
        }
    }
}
