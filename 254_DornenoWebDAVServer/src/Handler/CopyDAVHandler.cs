/*
 * Handles COPY. It validates the Destination header, the source's existence and view right, and
 * refuses a copy onto the same path. An existing destination is handled according to the Overwrite
 * header before edit and add rights are checked on the destination's parent. The copy recurses
 * through DoCopy, writing one multistatus entry per created item, and the Depth header decides
 * whether children are copied. Results: 404 for a missing source, 403 for the same path or no view
 * right, 412 for no destination or an existing one without overwrite, 405 for missing rights, 423
 * for locks, 409 on any exception.
 */
namespace Dorneno.WebDAV.Server.Handler
{
    using Dorneno.EvdaBex;
    using System;
    using System.Web;
    using System.Diagnostics;

    internal class CopyDAVHandler : BaseDAVHandler
    {
        /// <summary>
        /// Read once at construction. Null, empty or "infinity" (any case) copies children
        /// recursively; any other value copies only the top item.
        /// </summary>
        private string m_sDepth;
        /// <summary>
        /// Name for the top-level copy, taken from the destination. DoCopy uses it on its first
        /// call and clears it, so nested copies keep their source names.
        /// </summary>
        private string m_sDestName;

        public CopyDAVHandler(WebDAVHandler handler) : base(handler)
        {
            m_sDepth = GetDepth();
        }

        public override void Execute()
        {
            try
            {
                if (GetDestination().Length > 0)
                {
                    IWebDavItem sourceItem = GetItemFromPath(Context.Request.Path);
                    if (sourceItem == null)
                    {
                        GenerateResponse(404, "Not Found");
                        return;
                    }

                    // An ordinal, case-sensitive comparison of the decoded destination path with
                    // the request path.
                    if (string.Compare(GetDestination(), base.Context.Request.Path) == 0)
                    {
                        Trace.WriteLine("403: base.GetDestination() == base.Context.Request.Path: " + Context.Request.Path);
                        GenerateResponse(403, "Forbidden");
                        return;
                    }

                    if (!sourceItem.BaseItem.Rights.MayView)
                    {
                        Trace.WriteLine("403: !sourceItem.BaseItem.Rights.MayView");
                        GenerateResponse(403, "Forbidden");
                        return;
                    } 
                    
                    IWebDavItem destItem = GetItemFromPath(GetDestination());
                    if (destItem != null)
                    {
                        // Overwrite must be "T" in any case; when it is absent or "F", an existing
                        // destination gives 412.
                        if (string.Compare(base.Context.Request.Headers["Overwrite"], "T", true) == 0)
                        {
                            // Reuses DeleteDAVHandler's recursive checks on the destination.
                            // CheckRights returns true when a right is missing, so true here means
                            // refuse.
                            DeleteDAVHandler deleteHandler = new DeleteDAVHandler(Handler);
                            if (deleteHandler.CheckRights(destItem))
                            {
                                Context.Response.AppendHeader("Allow", OptionsBuilder(destItem).ToString());
                                GenerateResponse(405, "Method Not Allowed");
                                return;
                            }
                            if (deleteHandler.CheckLock(destItem))
                            {
                                GenerateResponse(423, "Locked");
                                return;
                            }
                            // The existing destination is deleted here, before the destination
                            // parent is looked up or its rights are checked.
                            destItem.BaseItem.DeleteItem();
                        }
                        else
                        {
                            GenerateResponse(412, "Precondition Failed");
                            return;
                        }
                    }
                    // Both MayEdit and MayAdd are required on the destination's parent; if that
                    // parent does not resolve, the access throws and the result is 409.
                    IWebDavItem parentDestItem = GetItemFromPath(GetParentPath(GetDestination()));
                    if (!parentDestItem.BaseItem.Rights.MayEdit || !parentDestItem.BaseItem.Rights.MayAdd)
                    {
                        GenerateResponse(405, "Method Not Allowed");
                    }
                    else
                    {
                        StartMultiStatusResponse();
                        // The trailing slash is trimmed so that "/dav/new/" gives "new" rather
                        // than an empty name.
                        m_sDestName = System.IO.Path.GetFileName(GetDestination().TrimEnd('/'));
                        DoCopy(sourceItem, parentDestItem);
                        EndMultiStatusResponse();
                    }
                }
                else
                {
                    GenerateResponse(412, "Preconcondition Failed");
                }
            }
            catch (System.Exception exception)
            {
                Trace.WriteLine(exception);
                GenerateResponse(409, "Conflict");
            }
        }

        private void GenerateResponse(int iCode, string sDescription)
        {
            SetStatus(iCode, sDescription);
        }

        /// <summary>
        /// Writes one response element per created item, with status 201 and an empty prop.
        /// </summary>
        private void GenerateMSResponse(IWebDavItem item)
        {
            msWriter.WriteStartElement("response", "DAV:");
            msWriter.WriteElementString("href", "DAV:", HttpUtility.UrlPathEncode(GetHref(item)));
            msWriter.WriteStartElement("propstat", "DAV:");
            msWriter.WriteElementString("status", "DAV:", "HTTP/1.1 201 Created");
            msWriter.WriteStartElement("prop", "DAV:"); 
            msWriter.WriteEndElement();
            msWriter.WriteEndElement();
            msWriter.WriteEndElement();
        }

        /// <summary>
        /// Creates a copy of sourceItem under destParent according to its type: a blob goes under a
        /// document, and a document or container goes under a container. It copies properties and
        /// link fields, and for blobs the stored file too. Exceptions are traced and rethrown so
        /// Execute answers 409; items created before the failure remain.
        /// </summary>
        private void DoCopy(IWebDavItem sourceItem, IWebDavItem destParent)
        {
            IWebDavItem copyItem = null;
            // Takes the pending name and clears the field, so only the first call uses the name
            // from the destination.
            string sCopyName = m_sDestName;
            m_sDestName = null;
            try
            {
                if (sourceItem is Blob)
                {
                    Document destDocument = destParent as Document;
                    // A blob child is created from the source's extension, not from the
                    // destination name. destParent must be a Document, or the null from the cast
                    // throws.
                    copyItem = destDocument.CreateChild(System.IO.Path.GetExtension(sourceItem.Name()), "BLOB") as Blob;
                    copyItem.CopyProperties(sourceItem);
                    (copyItem as Blob).BaseItem.CopyLinkFields((sourceItem as Blob).BaseItem.ItemKey);
                    Blob sourceBlob = sourceItem as Blob;
                    Blob copyBlob = copyItem as Blob;
                    // The true argument overwrites any file already at the new blob's storage
                    // path.
                    DornenoFSO.CopyFile(sourceBlob.GetFileName(), copyBlob.GetFileName(), true);
                    GenerateMSResponse(copyItem);
                }
                else if (sourceItem is Document)
                {
                    Document sourceDocument = sourceItem as Document;
                    Container destContainer = destParent as Container;
                    // Nested children fall back to the source's own name, because sCopyName is
                    // null after the first call.
                    copyItem = (destContainer as Container).CreateChild(sCopyName ?? sourceDocument.Name(), "DOCUMENT");
                    copyItem.CopyProperties(sourceItem);
                    (copyItem as Document).BaseItem.CopyLinkFields((sourceItem as Document).BaseItem.ItemKey);
                    GenerateMSResponse(copyItem);
                    // m_sDepth is fixed for the whole request, so a non-infinite Depth stops at
                    // the top item and infinity copies the whole subtree.
                    if ((this.m_sDepth == null) || (this.m_sDepth.Length == 0) || (string.Compare(this.m_sDepth, "infinity", true) == 0))
                    {
                        foreach (IWebDavItem i in sourceDocument.Children)
                        {
                            DoCopy(i, copyItem as Document);
                        }
                    }
                }
                else
                {
                    // Anything that is neither a blob nor a document is treated as a container.
                    Container sourceContainer = sourceItem as Container;
                    Container destContainer = destParent as Container;
                    copyItem = (destContainer as Container).CreateChild(sCopyName ?? sourceContainer.Name(), "CONTAINER");
                    copyItem.CopyProperties(sourceItem);
                    (copyItem as Container).BaseItem.CopyLinkFields((sourceItem as Container).BaseItem.ItemKey);
                    GenerateMSResponse(copyItem);
                    if ((this.m_sDepth == null) || (this.m_sDepth.Length == 0) || (string.Compare(this.m_sDepth, "infinity", true) == 0))
                    {
                        foreach (IWebDavItem i in sourceContainer.Children)
                        {
                            DoCopy(i, copyItem as Container);
                        }
                    }
                }
            }
            catch(System.Exception exception)
            {
                Trace.WriteLine(exception);
                throw;
            }
        }
    }
}
