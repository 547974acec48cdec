/*
 * Shared base for the WebDAV method handlers. The constructor captures the request context, the
 * handler and the app, and subclasses get helpers to set status, build Allow lists from item
 * rights, resolve paths or keys to items, split paths, read the Depth, Destination and lock-token
 * headers, and report whether a blob is locked. Multi-status XML is built in three steps: call
 * StartMultiStatusResponse, write response elements through msWriter, then call
 * EndMultiStatusResponse, which copies the buffer to the output and traces it. Temp file deletions
 * run on background threads tracked in a static dictionary keyed by file path, so a new schedule
 * or an abort for the same path cancels the pending one. Most helpers catch exceptions, trace them
 * and return an empty or null default.
 */
namespace Dorneno.WebDAV.Server.Handler
{
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Lock = Dorneno.WebDAV.Server.Lock;
    using System;
    using System.Text;
    using System.IO;
    using System.Xml;
    using System.Web;
    using System.Collections.Generic;
	using System.Collections.Concurrent;
    using System.Threading;
    using System.Diagnostics;

    internal class BaseDAVHandler
    {
        /// <summary>
        /// True when the user agent equals "LibreOffice" exactly (case-sensitive) and the request
        /// URL ends with a slash. It is set once in the constructor for subclasses to read.
        /// </summary>
        protected bool LibreOfficeFolderQuery;

        /// <summary>
        /// The base does nothing; each subclass overrides this to handle its method and write the
        /// status and body.
        /// </summary>
        public virtual void Execute()
        {
        }

        public BaseDAVHandler(WebDAVHandler handler)
        {
            m_Handler = handler;
            m_Context = handler.Context;
            m_App = handler.App;
            LibreOfficeFolderQuery = m_Context.Request.UserAgent == "LibreOffice" && m_Context.Request.Url.AbsoluteUri.EndsWith("/");
        }

        protected void StartMultiStatusResponse()
        {
            try
            {
                // The status is set first; 207 tells the client that the body lists a result for
                // each item.
                SetStatus(207, "Multi-Status");
                m_Context.Response.ContentType = "text/xml; charset=\"utf-8\"";
                // The XML is buffered in memory so it can be copied to the response in one piece
                // and then traced as a whole.
                msStream = new System.IO.MemoryStream();
                msWriter = new XmlTextWriter(msStream, System.Text.Encoding.UTF8);
                msWriter.WriteStartDocument();
                msWriter.WriteStartElement("D", "multistatus", "DAV:");
                // Declares the Office namespace prefix on the multistatus root element.
                msWriter.WriteAttributeString("xmlns", "Office", null, "urn:schemas-microsoft-com:office:office");
            }
            catch (System.Exception exception2)
            {
                Trace.WriteLine(exception2);
            }
        }

        /// <summary>
        /// Requires a successful StartMultiStatusResponse first, because msWriter and msStream are
        /// used here without null checks.
        /// </summary>
        protected void EndMultiStatusResponse()
        {
            // Closes the innermost open element, and WriteEndDocument then closes any still open,
            // before the writer is flushed.
            msWriter.WriteEndElement();
            msWriter.WriteEndDocument();
            msWriter.Flush();

            // After writing, the position is at the end, so without this rewind CopyTo would copy
            // nothing.
            msStream.Position = 0;
            msStream.CopyTo(this.m_Context.Response.OutputStream);

            msWriter = null;

            // Rewound again so the trace reads the full body. Disposing the StreamReader also
            // disposes msStream, which makes the later Dispose a repeat call.
            msStream.Position = 0;
            try
            {
                using (StreamReader sr = new StreamReader(msStream))
                {
                    Trace.WriteLine("Response: " + sr.ReadToEnd());
                }
            }
            catch (System.Exception ex)
            {
                // Trace failures are swallowed, so logging cannot change a response that has
                // already been copied out.
                Trace.Write(ex);
            }
            msStream.Dispose();
            msStream = null;
        }

        /// <summary>
        /// Expires -1 and private cache control keep shared caches from storing the reply.
        /// Exceptions, such as one raised when headers were already sent, are traced and not
        /// rethrown.
        /// </summary>
        protected void SetStatus(int iCode, string sDescription)
        {
            try
            {
                m_Context.Response.Expires = -1;
                m_Context.Response.CacheControl = "private";

                m_Context.Response.StatusCode = iCode;
                m_Context.Response.StatusDescription = sDescription;
            }
            catch(System.Exception exception)
            {
                Trace.WriteLine(exception);
            }
        }

        /// <summary>
        /// Builds the Allow header value: "OPTIONS, SEARCH" always, then one method group per
        /// granted right. For example, MayView plus MayDelete gives "OPTIONS, SEARCH, PROPFIND,
        /// GET, LOCK, UNLOCK, REPORT, DELETE". If reading the rights throws, whatever was built so
        /// far is returned.
        /// </summary>
        protected System.Text.StringBuilder OptionsBuilder(IWebDavItem item)
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.Append("OPTIONS, SEARCH");

                DornenoRights rights = item.BaseItem.Rights;
                if (rights.MayView)
                {
                    Append(builder, "PROPFIND, GET, LOCK, UNLOCK, REPORT");
                }
                if (rights.MayEdit)
                {
                    Append(builder, "PROPPATCH, COPY, MOVE, PUT, VERSION-CONTROL, CHECKIN, CHECKOUT, LOCK, UNLOCK");
                }
                if (rights.MayAdd)
                {
                    Append(builder, "MKCOL");
                }
                if (rights.MayDelete)
                {
                    Append(builder, "DELETE");
                }
            }
            catch(System.Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return builder;
        }

        /// <summary>
        /// Adds ", " only when the builder already has text, which always holds here because it
        /// starts with "OPTIONS, SEARCH".
        /// </summary>
        private void Append(System.Text.StringBuilder builder, string s)
        {
            if (builder.Length > 0)
            {
                builder.Append(", ");
            }
            builder.Append(s);
        }

        /// <summary>
        /// Cuts the application root off by length, not by comparing text, before asking the
        /// handler. For example, root "/dav" and path "/dav/a/b.docx" give "/a/b.docx"; a path no
        /// longer than the root maps to "/". Any exception gives null.
        /// </summary>
        protected IWebDavItem GetItemFromPath(string sPath)
        {
            try
            {
                string sRoot = m_Context.Request.ApplicationPath;
                if (sPath.Length > sRoot.Length)
                {
                    return m_Handler.GetItemFromPath(sPath.Substring(sRoot.Length, sPath.Length - sRoot.Length));
                }
                else
                {
                    return m_Handler.GetItemFromPath("/");
                }
            }
            catch(System.Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return null;
        }

        /// <summary>
        /// An empty key returns null without calling the handler; a null key throws on Length and
        /// also ends in null.
        /// </summary>
        protected IWebDavItem GetItemFromKey(string sItemKey)
        {
            try
            {
                if (sItemKey.Length > 0)
                {
                    return m_Handler.GetItemFromKey(sItemKey);
                }
            }
            catch (System.Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return null;
        }

        /// <summary>
        /// Drops one trailing slash and cuts at the last "/": "/a/b/" gives "/a", and "/a" gives
        /// "". When there is no "/", the same is tried with a backslash, so "C:\\x\\y" gives
        /// "C:\\x". A string with neither separator gives an empty result.
        /// </summary>
        protected string GetParentPath(string sPath)
        {
            string result = string.Empty;
            try
            {
                if (sPath.EndsWith("/"))
                {
                    sPath = sPath.Substring(0, sPath.Length - 1);
                }
                int iSep = sPath.LastIndexOf("/");
                result = iSep >= 0 ? sPath.Substring(0, iSep) : sPath;
                if (sPath.Length == result.Length)
                {
                    if (sPath.EndsWith("\\"))
                    {
                        sPath = sPath.Substring(0, sPath.Length - 1);
                    }
                    iSep = sPath.LastIndexOf("\\");
                    result = iSep >= 0 ? sPath.Substring(0, iSep) : string.Empty;
                }
            }
            catch (System.Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return result;
        }

        /// <summary>
        /// Uses the same split as GetParentPath but keeps the part after the last separator.
        /// "/a/b.txt/" gives "b.txt", and "C:\\x\\y.txt" gives "y.txt" through the backslash
        /// branch.
        /// </summary>
        protected string GetFileName(string sPath)
        {
            string sResult = string.Empty;
            try
            {
                if (sPath.EndsWith("/"))
                {
                    sPath = sPath.Substring(0, sPath.Length - 1);
                }
                int iSep = sPath.LastIndexOf("/");
                sResult = sPath.Substring(iSep + 1, sPath.Length - (iSep + 1));
                if (sPath.Length == sResult.Length)
                {
                    if (sPath.EndsWith("\\"))
                    {
                        sPath = sPath.Substring(0, sPath.Length - 1);
                    }
                    iSep = sPath.LastIndexOf("\\");
                    sResult = sPath.Substring(iSep + 1, sPath.Length - (iSep + 1));
                }
            }
            catch (System.Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return sResult;
        }

        /// <summary>
        /// Only blobs produce a path: ItemKey, then "/", then the name of the stored file. Other
        /// item types, and any exception, give an empty string.
        /// </summary>
        private string GetItemPath(IWebDavItem item, string sItemKey, string sItemType)
        {
            try
            {
                Blob blob = item as Blob;
                if (blob != null)
                {
                    return blob.ItemKey + "/" + System.IO.Path.GetFileName(blob.GetFileName());
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds an absolute URL from the request's scheme, host and port, then the application
        /// path joined with GetItemPath. The port is left out only when it is 80.
        /// </summary>
        protected string GetHref(IWebDavItem item)
        {
            string sHref = string.Empty;
            try
            {
                sHref = Context.Request.Url.Scheme + "://" + Context.Request.Url.Host + (Context.Request.Url.Port == 80 ? ""  : ":" + Context.Request.Url.Port.ToString()) + DornenoGlobal.AssembleURL(Context.Request.ApplicationPath, GetItemPath(item, null, null));
            }
            catch (System.Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return sHref;
        }

        /// <summary>
        /// Returns the text between the first ':' and the first '&gt;', so
        /// "&lt;opaquelocktoken:abc&gt;" gives "abc". It returns empty for null input, or when the
        /// first '&gt;' does not come after the first ':'.
        /// </summary>
        protected string GetToken(string sToken)
        {
            try
            {
                if (sToken != null)
                {
                    int iIndex1 = sToken.IndexOf(':');
                    int iIndex2 = sToken.IndexOf('>');
                    if ((iIndex2 > iIndex1) && (iIndex1 < (sToken.Length - 1)))
                    {
                        return sToken.Substring(iIndex1 + 1, iIndex2 - iIndex1 - 1);
                    }
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the raw Depth header, which is null when absent; CopyDAVHandler treats null and
        /// empty the same as "infinity".
        /// </summary>
        protected string GetDepth()
        {
            string sResult = string.Empty;
            try
            {
                sResult = Context.Request.Headers["Depth"];
            }
            catch
            {

            }
            return sResult;
        }

        /// <summary>
        /// Only blobs can report a lock here. Any other item, an empty LockedBy, or an exception
        /// gives NotLocked. User names are compared without regard to case.
        /// </summary>
        protected Lock.LockStatus ItemIsLocked(IWebDavItem item)
        {
            try
            {
                Blob blb = item as Blob;
                if (blb != null)
                {
                    string sLockedBy = blb.LockedBy;
                    string sCurrentUser = App.User.UserName;
					if (!string.IsNullOrEmpty(sLockedBy))
					{
                        if (string.Compare(sLockedBy, sCurrentUser, true) == 0)
                        {
                            return Lock.LockStatus.LockedByCurrentUser;
                        }
                        else
                        {
                            return Lock.LockStatus.LockedByOtherUser;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return Lock.LockStatus.NotLocked;
        }

        protected string GetDestination()
        {
            try
            {
               return HttpUtility.UrlDecode(new Uri(this.m_Context.Request.Headers["Destination"]).AbsolutePath);
            }
            catch (System.Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return string.Empty;
        }

        protected HttpContext Context
        {
            get { return this.m_Context; }
        }
        protected WebDAVHandler Handler
        {
            get { return this.m_Handler; }
        }

        protected Dorneno.DornenoApp.App App
        {
            get { return m_App; }
        }

        /// <summary>
        /// Cancels any pending deletion for the same path, then starts a thread that deletes the
        /// file after the delay (2.5 s by default). The thread is registered before Start so that
        /// ThreadProc's finally block can find and remove its own entry.
        /// </summary>
        protected static void ScheduleFileDeletion(string sTempFile, int iWaitMilliSeconds = 2500)
        {
            AbortFileDeletion(sTempFile);

            try
            {
                FileDeletionThread deletionThread = new FileDeletionThread(sTempFile, iWaitMilliSeconds);
                Thread thDeletionThread = new Thread(deletionThread.ThreadProc);
                m_cdDeletionThreads.TryAdd(sTempFile, thDeletionThread);
                thDeletionThread.Start();
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Removes the tracked thread for this path and aborts it if it is still running. The abort
        /// reaches ThreadProc as a ThreadAbortException, which skips the delete.
        /// </summary>
        public static void AbortFileDeletion(string sTempFile)
        {
            try
            {
                if (m_cdDeletionThreads.TryRemove(sTempFile, out Thread thDeletionThread))
                {
                    if (thDeletionThread.IsAlive)
                    {
                        try
                        {
                            thDeletionThread.Abort();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Holds the path and delay for one scheduled deletion; ThreadProc is the body of the
        /// thread.
        /// </summary>
        class FileDeletionThread 
        {
            private string m_sTempFile;
            private int m_iDelay;

            public FileDeletionThread(string sTempFile, int iDelay)
            {
                m_sTempFile = sTempFile;
                m_iDelay = iDelay;
            }

            /// <summary>
            /// Sleeps, deletes the file if it still exists, and in finally removes only the entry
            /// that pairs this path with this thread. A newer thread registered for the same path
            /// therefore keeps its entry.
            /// </summary>
            public void ThreadProc()
            {
                try
                {
                    Thread.Sleep(m_iDelay);
                    if (File.Exists(m_sTempFile))
                    {
                        File.Delete(m_sTempFile);
                        Trace.Write("Deleted temporary file: " + m_sTempFile);
                    }
                }
                catch (ThreadAbortException)
                {
                    // file deletion is aborted
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
                finally
                {
                    ((ICollection<KeyValuePair<string, Thread>>)m_cdDeletionThreads).Remove(new KeyValuePair<string, Thread>(m_sTempFile, Thread.CurrentThread));
                }
            }
        }

        /// <summary>
        /// Static, so it is shared by every handler instance and request; it is keyed by temp file
        /// path.
        /// </summary>
        private static ConcurrentDictionary<string, Thread> m_cdDeletionThreads = new ConcurrentDictionary<string, Thread>();

        // data members
        private HttpContext m_Context;
        private WebDAVHandler m_Handler;
        /// <summary>
        /// Open only between StartMultiStatusResponse and EndMultiStatusResponse; subclasses write
        /// their response elements to it in between.
        /// </summary>
        protected XmlTextWriter msWriter;
        private MemoryStream msStream;
        private Dorneno.DornenoApp.App m_App;
    }
}
