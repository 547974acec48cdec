/*
 * Handles CHECKOUT. It resolves the request path, moves from a blob to its parent, refuses with
 * 423 when another user holds the lock, and otherwise updates the status only when the item
 * reports Checkedin. The other results are 409 with an XML error when the status does not allow
 * checkout, 404 when nothing resolves, and 409 with a generic body on any exception.
 */
namespace Dorneno.WebDAV.Server.Handler
{
    using System;
    using System.Xml;
    using Dorneno.DornenoApp;
    using Lock = Dorneno.WebDAV.Server.Lock;
    using System.Diagnostics;

    internal class CheckOutDAVHandler : BaseDAVHandler
    {
        public CheckOutDAVHandler(WebDAVHandler handler) : base(handler)
        {
        }

        public override void Execute()
        {
            IWebDavItem targetItem = null;

            try
            {
                targetItem = GetItemFromPath(Context.Request.Path);
                if (targetItem != null)
                {
                    if (targetItem is Blob)
                    {
                        targetItem = GetItemFromKey(targetItem.BaseItem.ParentItem);
                    }

                    // Only a lock held by another user is refused; no lock, or a lock held by the
                    // current user, passes.
                    if (!ItemIsLocked(targetItem).Equals(Lock.LockStatus.LockedByOtherUser))
                    {
                        // Checkout requires the Checkedin status; every other status gives
                        // NORIGHT.
                        if (targetItem.BaseItem.MayCheckInOutItem().Equals(App.CheckInOutStatus.Checkedin))
                        {
                            targetItem.BaseItem.UpdateCheckInOutStatus(true);
                            GenerateResponse("SUCCES");
                        }
                        else
                        {
                            GenerateResponse("NORIGHT");
                        }
                    }
                    else
                    {
                        GenerateResponse("LOCKED");
                    }
                }
                else
                {
                    GenerateResponse("NOTFOUND");
                }
            }
            catch(System.Exception exception)
            {
                Trace.WriteLine(exception);
                GenerateResponse("CONFLICT");
            }
        }

        /// <summary>
        /// Same mapping as in CheckInDAVHandler plus LOCKED, where 0x1a7 is 423. With no default
        /// case, an unknown keyword writes nothing.
        /// </summary>
        private void GenerateResponse(string sStatus)
        {
            XmlTextWriter writer = new XmlTextWriter(base.Context.Response.Output);
            switch (sStatus.ToUpper())
            {
                case "NOTFOUND":
                    {
                        base.SetStatus(0x194, "Not Found");
                        break;
                    }
                case "CONFLICT":
                    {
                        base.SetStatus(0x199, "Conflict");
                        writer.WriteStartDocument();
                        writer.WriteStartElement("d", "error", "DAV:");
                        writer.WriteElementString("responsedescription", "Error");
                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Flush();
                        return;
                    }
                case "NORIGHT":
                    {
                        base.SetStatus(0x199, "Conflict");
                        base.Context.Response.ContentType = "text/xml; charset=\"utf-8\"";
                        writer.WriteStartDocument();
                        writer.WriteStartElement("d", "error", "DAV:");
                        writer.WriteElementString("responsedescription", "User must have check-out-rights");
                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Flush();
                        return;
                    }
                case "SUCCES":
                    {
                        base.SetStatus(200, "OK");
                        return;
                    }
                case "LOCKED":
                    {
                        base.SetStatus(0x1a7, "Locked");
                        return;
                    }
            }
        }
    }
}
