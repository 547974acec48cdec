/*
 * Sends outgoing mail described by key=value text files placed in an outbox directory. Files
 * arrive either through a FileSystemWatcher on *.txt or through a sweep over mail*.txt started
 * from SendEmail, and both routes end in ProcessTextFile. ProcessTextFile claims each path in a
 * concurrent dictionary and has GetOutgoingMessage parse the file into an OutgoingMessage,
 * resolving recipients against a cached address table, adding attachments and applying stationary
 * templates to the body. It then renames the file to .busy, sends it, and deletes it, reschedules
 * it or moves it to a failed folder. Body HTML is built by merging text or HTML overviews into
 * stationary XML documents, turning image references into cid: related attachments and finally
 * inlining CSS. Parse state such as the HTML overview flag and the address cache lives in instance
 * fields shared by all calls.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Configuration;
using System.Data;
using System.IO;
using System.IO.Abstractions;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Collections.Generic;

using PreMailer.Net;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.DornenoNetwork.Mime;

namespace Decos.IxviDex
{
    /// <summary>
    /// Holds the application object, the outbox watcher and caches used across files. The
    /// constructor blocks until the application's data connection and the watcher come up, and
    /// Dispose releases the watcher.
    /// </summary>
    public class Sending : IDisposable
    {
        #region globals
        /// <summary>
        /// Supplies configuration (DocRoot, outbox, temp path, secure SMTP settings), the data
        /// connection and the email helpers used throughout; it is set once in the constructor.
        /// </summary>
        Dorneno.DornenoApp.App m_App;

        //A Filesystemwatcher to detect incoming email from calling applications (like Workflow.Control)
        System.IO.FileSystemWatcher m_Watch;

        /// <summary>
        /// Resolves the outbox directory lazily from configuration. When the cached value is empty
        /// or no longer starts with the current DocRoot (a case-sensitive StartsWith), it is
        /// reloaded and the watcher is released, so the next InitializeFileSystemWatcher call can
        /// create a watcher on the new directory.
        /// </summary>
        string OutBoxPath
        {
            get
            {
                if (m_sOutBoxPath.Length == 0 || !m_sOutBoxPath.StartsWith(m_App.Config.DocRoot))
                {
                    m_sOutBoxPath = m_App.Config.OutboxDirectory;
                    // This only releases the watcher and nothing here recreates it, so watcher
                    // events stop until InitializeFileSystemWatcher runs again.
                    ResetFileSystemWatcher();
                }
                return m_sOutBoxPath;
            }
        }
        private string m_sOutBoxPath = string.Empty;

        /// <summary>
        /// Disposes the current watcher, logging any exception, and clears the field; the null is
        /// what lets InitializeFileSystemWatcher build a new one.
        /// </summary>
        private void ResetFileSystemWatcher()
        {
            if (m_Watch != null)
            {
                try
                {
                    m_Watch.Dispose();
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
                m_Watch = null;
            }
        }

        /// <summary>
        /// When true, .htm/.html HTMLBODY files and RELATTACHMENT images are kept out of the
        /// regular attachments and used to build the mail body instead; when false they are sent as
        /// ordinary attachments.
        /// </summary>
        public bool SendHTMLAttachmentAsBody = false;
        /// <summary>
        /// Reset at the start of each GetOutgoingMessage call and set by an htmloverview=1 line.
        /// FillTextMessage, SetHtmlOverviewStationary and the body step all read it, so it holds
        /// the flag of the file most recently parsed.
        /// </summary>
        bool m_bHTMLOverview = false;
        //Dictionary to keep track of which files are currently being processed to skip them in case
        //of firing the filesystemwatcher multiple times in a row.
        //We use a ConcurrentDictionary here because the data structure will be modified by multiple
        //threads (whose code will run in different foldersystemwatcher-event-callbacks)
        ConcurrentDictionary<string, int> m_dicCurrentlyProcessedFiles;

        // we have the e-mail addresses in memory, so we only need to check for email addresses
        // in the system once per run of IxviDexSending
        DataTable m_dtEmails = null;

        /// <summary>
        /// File name looked up inside each stationary folder, for example
        /// DocRoot\email\stationary\default\stationary.html.
        /// </summary>
        const string STATIONARYFILENAME = "stationary.html";
        /// <summary>
        /// Folder name passed to FindStationary in place of a sender address when an HTML overview
        /// is sent, giving DocRoot\email\stationary\htmloverviews\stationary.html.
        /// </summary>
        const string HTMLOVERVIEWSUBDIR = "htmloverviews";
        #endregion

        #region constructor

        // constructor 
        public Sending(Dorneno.DornenoApp.App app)
        {
            // The constructor stores the application and turns socket debugging on when profiling
            // is enabled. It then blocks until the watcher can be set up. The log line here is
            // skipped on the online server.
            if (!ConfigDornenoOnline.IsDornenoOnlineServer)
            {
                Trace.WriteLine("New sending object created");
            }

            // copy params     
            m_App = app;

            Dorneno.DornenoNetwork.Core.DebugSocket = m_App.Config.IsProfiling;

            // Created before the retry loop, because InitializeFileSystemWatcher enables events at
            // once and the handler's first call reaches ProcessTextFile, which needs the
            // dictionary.
            m_dicCurrentlyProcessedFiles = new ConcurrentDictionary<string, int>();

            // initialize
            bool retry = true;
            int attemptCount = 0;
            // Retries with no attempt limit until the data connection is valid and the watcher
            // starts, or the application runs with the NoWatcher flag. Because of
            // short-circuiting, the watcher is tried only once the connection is valid. On the
            // online server InitializeFileSystemWatcher reports success without creating a
            // watcher, so only the connection is awaited there.
            while (retry)
            {
                attemptCount++;
                if ((app.DataConn.ValidConnection() && InitializeFileSystemWatcher()) || App.InitializationFlags == App.InitFlags.NoWatcher)
                {
                    retry = false;
                }
                else
                {
                    // The 13-second wait between attempts is slept as thirteen one-second steps.
                    int wait = 13;
                    Trace.WriteLine(string.Format("InitializeFileSystemWatcher failed, we'll try again in {0} seconds, count {1}", wait, attemptCount), "WARNING");
                    for (int i = 0; i < wait; ++i)
                    {
                        System.Threading.Thread.Sleep(1 * 1000);
                    }
                }
            }
        }

        #endregion

        #region FileSystemWatcher

        /// <summary>
        /// Creates the watcher on the outbox for *.txt and routes both Created and Changed events
        /// to m_Watch_Created. It returns true when a watcher was created, and always on the online
        /// server. Off that server it returns false when the outbox directory is missing, when an
        /// exception occurs, or when a watcher already exists. Reading OutBoxPath first may release
        /// the current watcher, which is why the null test comes after it in the condition.
        /// </summary>
        public bool InitializeFileSystemWatcher()
        {
            bool ok = ConfigDornenoOnline.IsDornenoOnlineServer;
            try
            {
                if (System.IO.Directory.Exists(OutBoxPath) && m_Watch == null && !ConfigDornenoOnline.IsDornenoOnlineServer)
                {
                    m_Watch = new System.IO.FileSystemWatcher(OutBoxPath, "*.txt");
                    // Changed goes to the same handler because a file created empty is only
                    // processed once a later write gives it content.
                    m_Watch.Created += new FileSystemEventHandler(m_Watch_Created);
                    m_Watch.Changed += new FileSystemEventHandler(m_Watch_Created);
                    m_Watch.EnableRaisingEvents = true;
                    Trace.WriteLine("FileSystemWatcher initialized...");
                    ok = true;
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            return ok;
        }

        /// <summary>
        /// Pauses or resumes event raising on an existing watcher without recreating it; with no
        /// watcher it only writes a console message.
        /// </summary>
        public void EnableOrDisableFileSystemWatcher(bool bEnable)
        {
            try
            {
                if (m_Watch != null)
                {
                    System.Console.WriteLine(string.Format("{0} FileSystemWatcher", bEnable ? "Enabling" : "Disabling"));
                    m_Watch.EnableRaisingEvents = bEnable;
                }
                else
                {
                    System.Console.WriteLine("FileSystemWatcher can not be enabled or disabled, as it is not initialized");
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on a watcher callback thread for each Created or Changed event, so the same file
        /// can arrive here several times and from several threads at once. Zero-byte files are
        /// skipped because their writer may not have filled them yet. A file already in the
        /// dictionary is skipped here as well, and ProcessTextFile repeats that check atomically.
        /// </summary>
        private void m_Watch_Created(object sender, FileSystemEventArgs e)
        {
            if (e.ChangeType == WatcherChangeTypes.Created || e.ChangeType == WatcherChangeTypes.Changed)
            {
                try
                {
                    if (DornenoFSO.FileLength(e.FullPath) > 0)
                    {
                        // this must always be reset to null, because you just added an email
                        // please note this object is not thread sage !!!
                        m_dtEmails = null;
                        int dummy;
                        // This lookup is only a quick pre-check. The claim that actually reserves
                        // the file is the GetOrAdd inside ProcessTextFile.
                        if (!m_dicCurrentlyProcessedFiles.TryGetValue(e.FullPath, out dummy))
                        {
                            Trace.WriteLine("Found new e-mail file through FileSystemWatcher: " + e.FullPath);
                            ProcessTextFile(e.FullPath);
                        }
                        else
                        {
                            Trace.WriteLine("Found new e-mail file through FileSystemWatcher: " + e.FullPath + ". Skipping it since it is already in process");
                        }
                    }
                    else
                    {
                        Trace.WriteLine("New file [" + e.FullPath + "] found through FileSystemWatcher is 0 bytes, ignored for now.");
                    }
                }
                catch (System.Exception ex)
                {
                    Trace.WriteLine(ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// Entry point for a polling pass over the outbox. It picks up files the watcher does not
        /// revisit, such as ones left in the outbox because their resendafter or groupsendafter
        /// time had not yet come.
        /// </summary>
        public void SendEmail()
        {
            // Check for text files coming from sources such as the DecosWorkflow.Control Validation
            SendTextFiles();
        }

        /// <summary>
        /// Looks for stationary under DocRoot\email\stationary and returns an empty string when
        /// that folder is missing or nothing matches. Later checks override earlier ones: first the
        /// default stationary (only with bAllowDefault), then the sender's own folder, then, with
        /// bUseNotificationStationary, the Notifications folder itself. For sender a@b the sender
        /// candidate is ...\stationary\a@b\stationary.html. The notification result is a directory
        /// path, not a file, and the BODY step uses it as the image folder.
        /// </summary>
        private string FindStationary(string sFromEmail, bool bAllowDefault, bool bUseNotificationStationary = false)
        {
            // use the DOC folder of the mail user (instead of SYSTEM) so multiple DOC systems are supported
            string sRet = string.Empty;
            try
            {
                string sEmailPath = DornenoGlobal.AssemblePath(m_App.Config.DocRoot, "email\\stationary");
                if (DornenoFSO.DirectoryExists(sEmailPath))
                {
                    if (bAllowDefault)
                    {
                        string sDefaultSat = DornenoGlobal.AssemblePath(sEmailPath, string.Format(@"default\{0}", STATIONARYFILENAME));
                        if (DornenoFSO.FileExists(sDefaultSat))
                        {
                            sRet = sDefaultSat;
                        }
                    }

                    string sSat = DornenoGlobal.AssemblePath(sEmailPath, string.Format(@"{0}\{1}", sFromEmail, STATIONARYFILENAME));
                    if (DornenoFSO.FileExists(sSat))
                    {
                        sRet = sSat;
                    }

                    // use notification stationary if Global Option "Send notification stationary" is checked
                    if (bUseNotificationStationary)
                    {
                        string notificationSat = DornenoGlobal.AssemblePath(sEmailPath, "Notifications");
                        if (DornenoFSO.DirectoryExists(notificationSat))
                            sRet = notificationSat;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sRet;
        }

        /// <summary>
        /// Sweeps the outbox for mail*.txt files and processes them one by one. It does nothing
        /// while the database connection reports a problem or the outbox is missing. Each file has
        /// its own try/catch, so one failure does not stop the sweep. The connection is checked
        /// again after each file ProcessTextFile reports as handled, and a problem ends the sweep.
        /// </summary>
        private void SendTextFiles()
        {
            string sPath = OutBoxPath;

            if (m_App.DataConn.ConnectionProblem)
            {
                Trace.WriteLine("Database connection problem detected in IxviDexSending.SendTextFiles (1)");
                return;
            }

            if (!DornenoFSO.DirectoryExists(sPath))
                return;

            string[] saTextFiles = DornenoFSO.GetEmailFiles(sPath, "mail*.txt", DateTime.Now);
            for (int i = 0; i < saTextFiles.Length; i++)
            {
                /** Try/Catch for each file */
                try
                {
                    string sLocalFile = saTextFiles[i];
                    // Each file is claimed, parsed and sent synchronously before the next one is
                    // started. A file already claimed by a watcher callback is skipped inside
                    // ProcessTextFile.
                    if (ProcessTextFile(sLocalFile))
                    {
                        if (m_App.DataConn.ConnectionProblem)
                        {
                            Trace.WriteLine("Database connection problem detected in IxviDexSending.SendTextFiles (2)");
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Error on send text file : ", e.Message);
                }
            }
        }
        #region private methods

        /// <summary>
        /// Convenience overload that always attaches the images found in the tree.
        /// </summary>
        private void DoImages(ref OutgoingMessage o, string sImagePath, XmlNode xnNode)
        {
            DoImages(ref o, sImagePath, xnNode, true);
        }

        private void DoImages(ref OutgoingMessage o, string sImagePath, XmlNode xnNode, bool bAddImages)
        {
            try
            {
                if (xnNode == null)
                {
                    return;
                }
                // SelectNodes("img") is a relative XPath, so it matches only direct children;
                // deeper images are reached by the recursion below.
                XmlNodeList imgs = xnNode.SelectNodes("img");
                Attachment mailAttachment = null;
                if (imgs != null)
                {
                    foreach (XmlNode node in imgs)
                    {
                        if (node.Attributes != null)
                        {
                            XmlNode xnSrc = node.Attributes.GetNamedItem("src");
                            if (xnSrc != null)
                            {
                                try
                                {
                                    //Check if the image contains the userphoto class. If it does, replace it with a stock image.
                                    XmlNode xnClass = node.Attributes.GetNamedItem("class");
                                    if (xnClass != null && xnClass.Value.Contains("userwrapperuser") && bAddImages)
                                    {
                                        string userPhotoFolder = Path.Combine(this.m_App.Config.DocRoot, "userphoto");
                                        // The src of a user photo is a file name relative to the
                                        // userphoto folder; the fallback nophoto.png is looked up
                                        // in sImagePath instead.
                                        if (!DornenoFSO.FileExists(DornenoGlobal.AssemblePath(userPhotoFolder, xnSrc.Value)))
                                        {
                                            xnSrc.Value = "cid:" + AddRelatedAttachments(ref o, "nophoto.png", sImagePath, false);
                                        }
                                        else
                                        {
                                            xnSrc.Value = "cid:" + AddRelatedAttachments(ref o, xnSrc.Value, userPhotoFolder, false);
                                        }
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    Trace.Write(ex);
                                }

                                // The cid: prefix marks references that are already converted, so
                                // a photo handled just above, or a tree processed a second time,
                                // is not attached again.
                                if (!xnSrc.Value.StartsWith("cid:"))
                                {
                                    if (bAddImages)
                                        xnSrc.Value = "cid:" + AddRelatedAttachments(ref o, xnSrc.Value, sImagePath, false);
                                    else
                                    {
                                        // With bAddImages false nothing new is attached. The image
                                        // is expected among related attachments added earlier, for
                                        // example by RELATTACHMENT lines, and is compared by file
                                        // name ignoring case. When no match is found, the src is
                                        // left unchanged.
                                        mailAttachment = null;
                                        foreach (Attachment a in o.StationaryAttachments)
                                        {
                                            if (String.Compare(a.FileName, Path.GetFileName(xnSrc.Value), true) == 0)
                                            {
                                                mailAttachment = a;
                                                break;
                                            }
                                        }

                                        if (mailAttachment != null)
                                        {
                                            xnSrc.Value = "cid:" + mailAttachment.CID;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Background images are converted whatever bAddImages says, and img children are
                // not descended into.
                foreach (XmlNode node in xnNode.ChildNodes)
                {
                    if (node.Name.ToUpper() != "IMG")
                    {
                        if (node.Attributes != null)
                        {
                            XmlNode xnSrc = node.Attributes.GetNamedItem("background");
                            if (xnSrc != null && !xnSrc.Value.StartsWith("cid:"))
                            {
                                xnSrc.Value = "cid:" + AddRelatedAttachments(ref o, xnSrc.Value, sImagePath, false);
                            }
                        }
                        DoImages(ref o, sImagePath, node, bAddImages);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private XmlNode FindNode(XmlNode xnNode, string sXPath)
        {
            XmlNode xnRet = xnNode.SelectSingleNode(sXPath);
            if (xnRet != null)
            {
                return xnRet;
            }

            foreach (XmlNode childNode in xnNode.ChildNodes)
            {
                xnRet = FindNode(childNode, sXPath);
                if (xnRet != null)
                {
                    return xnRet;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds o.Html from a stationary file. It loads the file as XML, attaches its images from
        /// the stationary's folder and puts the message into the div with id mail. That content is
        /// the body of an existing o.Html when there is one, otherwise the HTML-encoded text. If
        /// the stationary cannot be loaded or has no mail div, o.Html becomes a plain Courier New
        /// page of the text message.
        /// </summary>
        private void FillTextMessage(ref OutgoingMessage o, string sTextMessage, string sStationary)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Loading into an XmlDocument requires the stationary to be well-formed XHTML.
                // Anything else throws and falls through to the plain-text page at the end.
                xmlDoc.Load(sStationary);
                DoImages(ref o, System.IO.Path.GetDirectoryName(sStationary), xmlDoc.DocumentElement);

                // insert text message

                XmlNode xmlNode = FindNode(xmlDoc.DocumentElement, "div[@id='mail']");

                if (xmlNode != null)
                {
                    // A unique placeholder is added to the div and swapped for the body only after
                    // serialization. The body is therefore inserted as a raw string and does not
                    // have to be well-formed XML.
                    string Uid = "#" + DornenoGlobal.DornenoGetUID() + "#";
                    xmlNode.InnerXml += Uid;

                    string fullHtml = xmlDoc.OuterXml;
                    string body = string.Empty;
                    string headStylesheet = string.Empty;

                    // Example: o.Html "<html><head><style>p{}</style></head><body
                    // class='x'>Hi</body></html>" yields body "Hi". With the HTML overview flag
                    // set it also yields headStylesheet "<style>p{}</style>", which is inserted
                    // before the stationary's </head>.
                    if (o.Html != null && o.Html.Length > 0) // we already have an html overview
                    {
                        // Positions are found in a lower-cased copy but applied to the original
                        // string, so the tag search ignores case while the extracted text keeps
                        // its case.
                        string lowerHtml = o.Html.ToLower();

                        //Firstly, fetch the stylesheet from the head, so we can insert it into the top of the emailbody later. Doing this eliminates 
                        //The stylesheet definitions that get caught in-between of the html. This causes deletion of the unparsed text that was just 
                        //before the styles.
                        int styleStart = lowerHtml.IndexOf("<style");
                        int styleEnd = lowerHtml.IndexOf("</style>", styleStart + 1);
                        if (m_bHTMLOverview && styleStart >= 0 && styleEnd > styleStart)
                            headStylesheet = o.Html.Substring(styleStart, styleEnd - styleStart + "</style>".Length);

                        int startParagraph = lowerHtml.IndexOf("<body");
                        if (startParagraph >= 0)
                        {
                            startParagraph = lowerHtml.IndexOf('>', startParagraph);
                        }

                        // When there is no <body tag, or it has no closing '>', the whole existing
                        // Html is used as the body. When </body> is missing, the body stays empty
                        // and the encoded text message is used instead.
                        if (startParagraph > 0) /// gevonden en > 0 ingelezen
                        {
                            startParagraph++;
                            int endParagraph = lowerHtml.IndexOf("</body>", startParagraph);
                            if (endParagraph > startParagraph)
                            {
                                body = o.Html.Substring(startParagraph, endParagraph - startParagraph);
                            }
                            else
                            {
                                Trace.WriteLine("Did not find </body> tag in o.Html");
                            }

                        }
                        else
                        {
                            body = o.Html;
                        }

                        // remove the table with the arial font settings so the generated template with different font settings has precedence
                        string defaultFontTable = DornenoGlobal.DefaultMemoFontStyle("Arial", 10);
                        body = body.Replace(defaultFontTable, string.Empty);
                    }

                    // Also reached when o.Html had no usable body. CRLF line breaks become
                    // &nbsp;<br>, and FixTextLinks is applied to the encoded text.
                    if (body.Length == 0)
                    {
                        body = DornenoGlobal.FixTextLinks(DornenoGlobal.HtmlEncode(sTextMessage).Replace("\r\n", "&nbsp;<br>"));
                    }

                    o.Html = fullHtml.Replace("</head>", headStylesheet + "</head>").Replace(Uid, body);
                    return;
                }

            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }

            // Fallback for any failure above and for stationary without a mail div; the successful
            // path returns before reaching it.
            sTextMessage = DornenoGlobal.HtmlEncode(sTextMessage).Replace("\r\n", "&nbsp;<br>");
            sTextMessage = DornenoGlobal.FixTextLinks(sTextMessage);
            o.Html = "<html><body style='font-family: Courier New; font-size: 10pt;'>" +
                     sTextMessage + "</body></html>";
        }

        /// <summary>
        /// Puts the text message at the top of an HTML overview attachment and hands the result to
        /// SetHtmlOverviewStationary. The bytes are decoded as code page 1252. A font spec is taken
        /// from between the last '{' and the first '}' inside the region running from the first QB1
        /// to the first QH2, both found ignoring case; without a spec, Arial 10pt is used. Example:
        /// a region QB1{font-family:Verdana}QH2 gives font-family:Verdana. Without a BODY tag the
        /// HTML is passed on unchanged.
        /// </summary>
        private void SetTextHtml(ref OutgoingMessage o, string sTextMessage, byte[] sHTMLFile)
        {
            try
            {
                // the Windows ANSI/ASCII codepage 1252 for Western-Europe is a superset of everything we need to support 
                string tempString = Encoding.GetEncoding(1252).GetString(sHTMLFile);

                // look for QB1 and QH2 tags, which specifies the font for the entire document
                int start = tempString.IndexOf("QB1", StringComparison.InvariantCultureIgnoreCase);
                int end = tempString.IndexOf("QH2", StringComparison.InvariantCultureIgnoreCase);
                string fontSpec = string.Empty;
                if (start != -1 && end != -1 && end > start)
                {
                    int length = end - start;
                    string sFontDef = tempString.Substring(start, length);
                    start = sFontDef.LastIndexOf('{') + 1;
                    end = sFontDef.IndexOf('}');
                    if (start != -1 && end != -1 && end > start)
                    {
                        length = end - start;
                        fontSpec = sFontDef.Substring(start, length);
                    }
                }
                // compute body position
                int startBodyIndex = -1;
                int endBodyIndex = -1;
                startBodyIndex = tempString.IndexOf("<BODY", StringComparison.InvariantCultureIgnoreCase);
                if (startBodyIndex != -1)
                {
                    // if we found a specification for the font in the HTML then use that
                    if (fontSpec.Length == 0)
                        fontSpec = "font-size: " + 10.ToString() + "pt; font-family: Arial";

                    // The span goes directly after the '>' that ends the opening BODY tag, so any
                    // attributes on that tag stay intact.
                    endBodyIndex = tempString.IndexOf('>', startBodyIndex + 1);
                    if (endBodyIndex != -1)
                    {
                        // only insert the text message and nothing else now
                        tempString = tempString.Substring(0, endBodyIndex + 1) + "<span style='" + fontSpec + "'>" + DornenoGlobal.HtmlEncode(sTextMessage).Replace("\r\n", "&nbsp;<br>") + "<br/></span>" + tempString.Substring(endBodyIndex + 1);
                    }
                }

                SetHtmlOverviewStationary(ref o, tempString);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Stores sHTML as the message HTML. Only when the HTML overview flag is set and an
        /// htmloverviews stationary exists is it wrapped in that stationary. FillTextMessage then
        /// uses the body of this HTML, so the empty text argument matters only if that body cannot
        /// be found.
        /// </summary>
        private void SetHtmlOverviewStationary(ref OutgoingMessage o, string sHTML)
        {
            o.Html = sHTML;
            string sStationary = string.Empty;

            //If the setting "Send HTML overview" is checked in the Mail Profile "Options" tab, Send the e-mail with the HTML overview stationary
            if (m_bHTMLOverview)
                sStationary = FindStationary(HTMLOVERVIEWSUBDIR, false);
            if (sStationary.Length > 0)
            {
                FillTextMessage(ref o, string.Empty, sStationary);
            }
        }

        /// <summary>
        /// Resolves each address of a TO, CC or BCC line and adds the results to the matching list
        /// of o; any other sCase adds nothing. Each trimmed entry is first resolved directly by
        /// GetAndCheckValidEmailId. Otherwise the cached address table is searched for a row whose
        /// TEXT1 equals the entry ignoring case, and that row's ITEM_KEY is resolved instead.
        /// Entries that resolve nowhere are logged and skipped, so one bad address does not drop
        /// the others.
        /// </summary>
        private void GetValidEMailAddress(ref OutgoingMessage o, string[] aEmailAddress, string sCase)
        {
            try
            {
                bool validMail = false;
                string emailItem = string.Empty;
                string emailKeys = string.Empty;
                string emailLocalPart = string.Empty;
                string[] presetKey;
                string emails = string.Empty;

                // The table is loaded on first use and kept until the watcher callback clears it,
                // so later lookups in this and following files reuse it.
                if (m_dtEmails == null)
                {
                    m_dtEmails = m_App.Email.GetAllEmailAddresses();
                }

                for (int i = 0; i < aEmailAddress.Length; i++)
                {
                    // Blank entries, such as the empty part after a trailing ;, are skipped
                    // without a log line.
                    emailItem = DornenoGlobal.ConvertNullAndTrim(aEmailAddress[i]);
                    if (emailItem != null && emailItem.Length > 0)
                    {
                        validMail = false;
                        emails = emailItem;
                        if (GetAndCheckValidEmailId(emailItem, ref emails))
                        {
                            validMail = true;
                        }
                        else
                        {
                            emails = string.Empty;
                            // Then let's check if the email has a valid e-mail address
                            for (int j = 0; j < m_dtEmails.Rows.Count; j++)
                            {
                                // The first matching row with a non-empty ITEM_KEY decides the
                                // entry. Matching rows with an empty key are passed over, and the
                                // search goes on.
                                if (string.Compare(DornenoGlobal.ConvertNullAndTrim(m_dtEmails.Rows[j]["TEXT1"]), emailItem, true) == 0)
                                {
                                    emailKeys = DornenoGlobal.ConvertNullAndTrim(m_dtEmails.Rows[j]["ITEM_KEY"]);
                                    // In DM we have email keys or no key. So a Key address can have email addresses. It can be more than one. The divider is ;
                                    if (emailKeys.Length > 0)
                                    {
                                        // A key containing SMTP: is treated as a single value.
                                        // Otherwise it is a ;-separated list whose parts are
                                        // resolved one by one. Example: "a@x;b@y" gives two
                                        // candidates, and the valid ones are joined back with ;.
                                        if (emailKeys.IndexOf("SMTP:") > -1)
                                        {
                                            presetKey = new string[1];
                                            presetKey[0] = emailKeys;
                                        }
                                        else
                                        {
                                            presetKey = emailKeys.Split(';');
                                        }
                                        for (int k = 0; k < presetKey.Length; k++)
                                        {
                                            emailLocalPart = string.Empty;
                                            if (DornenoGlobal.ConvertNullAndTrim(presetKey[k]).Length > 0)
                                            {
                                                if (GetAndCheckValidEmailId(DornenoGlobal.ConvertNullAndTrim(presetKey[k]), ref emailLocalPart))
                                                {
                                                    DornenoGlobal.AddStringToList(ref emails, emailLocalPart, ";");
                                                }
                                                else
                                                {
                                                    Trace.WriteLine("Error: Invalid e-mail [" + DornenoGlobal.ConvertNullAndTrim(presetKey[k]) + "] address was used in addressing the mail <" + emailItem + ">");
                                                }
                                            }
                                        }
                                        // The entry counts as valid once its row is found, even
                                        // when none of the keys resolved. In that case emails is
                                        // empty, nothing is added, and only the per-key errors are
                                        // logged.
                                        validMail = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Add addresses to the object
                        if (validMail && emails.Length > 0)
                        {
                            string[] emailsToAdd = null;
                            // A result can hold several ;-separated addresses, so it is split
                            // before being added.
                            if (emails.IndexOf(";") != -1)
                            {
                                emailsToAdd = emails.Split(';');
                            }
                            else
                            {
                                emailsToAdd = new string[] { emails };
                            }

                            switch (sCase)
                            {
                                case "TO":
                                    o.To.AddRange(emailsToAdd);
                                    break;
                                case "CC":
                                    o.Cc.AddRange(emailsToAdd);
                                    break;
                                case "BCC":
                                    o.Bcc.AddRange(emailsToAdd);
                                    break;
                            }
                        }
                        if (!validMail)
                        {
                            Trace.WriteLine("Error: Invalid e-mail address was used in addressing the mail <" + emailItem + ">");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Turns an address or identifier into an address to send to, and writes it to sRet only on
        /// success. GetEmailIdFromSMTP is tried first, and its output is used without the
        /// ValidEmailAddress check. Otherwise GetSmtpFromEmailAddress supplies a candidate that
        /// must pass ValidEmailAddress. An empty input or an exception returns false and leaves
        /// sRet unchanged.
        /// </summary>
        private bool GetAndCheckValidEmailId(string sEmailAddr, ref string sRet)
        {
            string localInternetPart = string.Empty;
            bool ok = false;
            try
            {
                if (sEmailAddr.Length > 0)
                {
                    localInternetPart = sEmailAddr;
                    if (!m_App.Email.GetEmailIdFromSMTP(sEmailAddr, ref localInternetPart))
                    {
                        localInternetPart = m_App.Email.GetSmtpFromEmailAddress(sEmailAddr);
                        if (Dorneno.DornenoApp.Email.AppEmail.ValidEmailAddress(localInternetPart))
                        {
                            sRet = localInternetPart;
                            ok = true;
                        }
                        else
                        {
                            ok = false;
                        }
                    }
                    else
                    {
                        // We found a valid email in the system
                        sRet = localInternetPart;
                        ok = true;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return ok;
        }

        /// <summary>
        /// Handles one outbox mail file from claim to cleanup. It skips maildata* files, files that
        /// are missing or cannot yet be opened, and files another call is already handling. It then
        /// parses the file, moves it to the failed folder when it has no recipients, leaves it in
        /// place while it is scheduled, and otherwise renames it to .busy and sends it. After a
        /// send it deletes the mail file and its helper files. After an SMTP connection failure it
        /// rewrites the file with a resend stamp, and after any other failure it moves the files to
        /// the failed folder with the reason.
        /// </summary>
        public bool ProcessTextFile(string sFile)
        {
            bool bProcessedByCurrentThread = false;

            try
            {
                // Files whose name starts with maildata also match mail*.txt but are never
                // processed as mail files here.
                if (Path.GetFileName(sFile).ToLower().StartsWith("maildata"))
                    return false;

                if(!DornenoFSO.FileExists(sFile))
                {
                    return false;
                }

                // A file that cannot be opened with ReadWrite sharing is left for a later event or
                // sweep.
                if (!DornenoFSO.CanBeOpened(sFile, System.IO.FileShare.ReadWrite))
                {
                    return false;
                }

                // skip circular from file system watcher
                m_dicCurrentlyProcessedFiles.GetOrAdd(sFile, key => 
                {
                    bProcessedByCurrentThread = true;
                    return m_dicCurrentlyProcessedFiles.Count;
                });
                // GetOrAdd runs the factory only when the path was absent, so the flag shows that
                // this call made the claim; the stored count is never read in this class. The
                // finally block removes the entry only for the claiming call, so a skipped call
                // never releases another call's claim.
                if (!bProcessedByCurrentThread)
                {
                    Trace.WriteLine("Skip " + sFile + " since it is already being processed");
                    return false;
                }

                string sLocalFile = sFile;
                string sTempDir = m_App.Config.TempPath;
                string sErrorMessage = string.Empty;

                m_App.Email.ProcessNotificationFile(sFile);

                OutgoingMessage outgoingMessage = GetOutgoingMessage(sFile);
                // A parse error returns null and leaves the file untouched in the outbox, so it is
                // parsed again on the next event or sweep.
                if (outgoingMessage == null)
                    return false;

                // Stop processing if no ValidNames are found.
                if (outgoingMessage.To.Count == 0 && outgoingMessage.Cc.Count == 0 && outgoingMessage.Bcc.Count == 0)
                {
                    // Recipients reach these lists only when they resolved. A file whose addresses
                    // all failed lands here and is moved to the failed folder while it still has
                    // its .txt name.
                    Trace.WriteLine("Mail contains no recipients.", "WARNING");
                    MoveFileToFailedFolder(ref sLocalFile, outgoingMessage);
                    return false;
                }

                // Check if the file has been scheduled to be sent after a certain time/date.
                if (outgoingMessage.ResendAfter > DateTime.Now || outgoingMessage.GroupSendAfter > DateTime.Now)
                {
                    // Both times default to DateTime.MinValue, so only a file carrying a future
                    // resendafter or groupsendafter returns here. It stays in the outbox under its
                    // .txt name for a later sweep.
                    Trace.WriteLine("File does not have to be sent yet");
                    return false;
                }

                // Removes the per-message folder beside the mail file, but only when it holds no
                // files.
                CleanTempSubdirectory(sLocalFile);

                //Mail ready for sending. Send it.
                Trace.WriteLine("File OK, sending ...");

                //Remove the .busy file extension if it already exists, so we can overwrite it.
                if (DornenoFSO.FileExists(sLocalFile + ".busy"))
                {
                    // A .busy file left from an earlier attempt is deleted first so the rename has
                    // a free target.
                    DornenoFSO.DeleteFile(sLocalFile + ".busy");
                }

                // The .busy name no longer ends in .txt, so the watcher's *.txt filter stops
                // matching it. Every later step refers to sLocalFile + ".busy".
                DornenoFSO.MoveFile(sLocalFile, sLocalFile + ".busy");

                //Send the outgoing message
                if (outgoingMessage.Send())
                {
                    Trace.WriteLine("File sent, saving in Decos...");
                    // A message with a data file is not saved here. For the others,
                    // SaveSentMail(FromEmail) decides whether the save step runs.
                    if (outgoingMessage.MessageDataFile.Length == 0)
                    {
                        //Mail was sent, determine if the mail has to be saved in Decos (Stationary Setting)
                        if (m_App.Email.SaveSentMail(outgoingMessage.FromEmail))
                        {

                            //Save the outgoing mail in Decos DM
                            Trace.WriteLine("Saving mail...");
                            outgoingMessage.SaveInDecos();
                        }
                        else
                        {
                            Trace.WriteLine("Mail does not need to be saved");
                        }
                    }

                    //Remove the temporary .busy file...
                    Trace.WriteLine("Deleting sent files...");

                    try
                    {
                        DornenoFSO.DeleteFile(sLocalFile + ".busy");
                        if (!string.IsNullOrEmpty(outgoingMessage.HtmlBodyPath) && DornenoFSO.FileExists(outgoingMessage.HtmlBodyPath))
                        {
                            DornenoFSO.DeleteFile(outgoingMessage.HtmlBodyPath);
                        }
                        if (!string.IsNullOrEmpty(outgoingMessage.MessageDataFile) && DornenoFSO.FileExists(outgoingMessage.MessageDataFile))
                        {
                            DornenoFSO.DeleteFile(outgoingMessage.MessageDataFile);
                        }
                        //Remove the attached files and images that were part of the mail.
                        foreach (string sTempFile in outgoingMessage.TempFiles)
                        {
                            // Names in TempFiles are relative, so each is deleted from the
                            // configured temp path and, when present, also from the outbox.
                            DornenoFSO.DeleteFile(DornenoGlobal.AssemblePath(sTempDir, sTempFile));

                            // the attachment is maybe also in the outbox directory, if all fails, we'll just have an orphan file which we'll deal with later
                            if (DornenoFSO.FileExists(DornenoGlobal.AssemblePath(OutBoxPath, sTempFile)))          // the outbox directory always ends with (back)slash
                            {
                                DornenoFSO.DeleteFile(DornenoGlobal.AssemblePath(OutBoxPath, sTempFile));
                            }
                        }
                    }
                    catch (Exception exRemove)
                    {
                        Trace.Write("Error while deleting files");
                        Trace.Write(exRemove);
                    }
                }
                else
                {
                    // When the SMTP server could not be reached, the mail is rescheduled instead
                    // of failed. InsertResendStamp writes a new .txt carrying a resendafter time,
                    // the .busy file is deleted, and TempFiles is cleared so the loop below keeps
                    // the attachments for the retry. If rescheduling fails, the file is renamed in
                    // place to .busy.failed.
                    if (outgoingMessage.SMTPConnectionError)
                    {
                        //Check to see if smtp server rejected connection attempt (if so, sleep instead of .failed error messages)
                        Trace.WriteLine("Connection to smtp server failed when attempting to send " + Path.GetFileName(sLocalFile));
                        if (InsertResendStamp(sLocalFile, sLocalFile))
                        {
                            //Remove the .busy files...
                            DornenoFSO.DeleteFile(sLocalFile + ".busy");
                            outgoingMessage.TempFiles.Clear();
                        }
                        else
                        {
                            sLocalFile += ".busy";
                            DornenoFSO.MoveFile(sLocalFile, sLocalFile += ".failed");
                        }
                    }
                    else
                    {
                        //File could not be sent (Like wrong smtp username or password)
                        Trace.WriteLine("File sending failed, renaming to .failed");
                        // The failure reason is written into the moved file as a failreason line
                        // right after the ixvidex header.
                        string sFailedLocalFile = MoveFileToFailedFolder(ref sLocalFile, outgoingMessage);
                        // sErrorMessage is still empty at this point, so the failreason written is
                        // the message's own ErrorMessage after trimming.
                        AddErrorToString(ref sErrorMessage, outgoingMessage.ErrorMessage);
                        WriteFailure(sFailedLocalFile, sErrorMessage);
                    }

                    //remove attached files.
                    foreach (string sTempFile in outgoingMessage.TempFiles)
                    {
                        // Runs after both kinds of failure. After a successful reschedule
                        // TempFiles is empty, so nothing is deleted.
                        if (DornenoFSO.FileExists(DornenoGlobal.AssemblePath(sTempDir, sTempFile)))
                        {
                            DornenoFSO.DeleteFile(DornenoGlobal.AssemblePath(sTempDir, sTempFile));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                if (bProcessedByCurrentThread)
                {
                    int dummy;
                    m_dicCurrentlyProcessedFiles.TryRemove(sFile, out dummy);
                }
            }

            return false;
        }

        /// <summary>
        /// Moves the mail file, together with its HTML body and data files, into
        /// DocRoot\email\failed, creating the folder when needed, and returns the mail file's new
        /// path. The .txt name is used while it still exists, as in the no-recipients case before
        /// the rename; otherwise the .busy name is used, and sLocalFile is updated to the name
        /// actually moved. Example: mail0001.txt.busy becomes failed\ + timestamp +
        /// mail0001.txt.busy.failed.
        /// </summary>
        private string MoveFileToFailedFolder(ref string sLocalFile, OutgoingMessage outgoingMessage)
        {
            // send failed,  rename to .busy.failed
            if (!DornenoFSO.FileExists(sLocalFile))
                sLocalFile += ".busy"; // not necessary to check the content of the busy file
            string failedPath = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(m_App.Config.DocRoot, "email"), "failed");
            if (!DornenoFSO.DirectoryExists(failedPath))
            {
                DornenoFSO.CreateDirectory(failedPath);
            }
            string sFailedLocalFile = DornenoGlobal.AssemblePath(failedPath, GetFreeFailedSlot(Path.GetFileName(sLocalFile) + ".failed"));
            DornenoFSO.MoveFile(sLocalFile, sFailedLocalFile);

            if (!string.IsNullOrEmpty(outgoingMessage.HtmlBodyPath) && DornenoFSO.FileExists(outgoingMessage.HtmlBodyPath))
            {
                string sFailedHtmlFile = DornenoGlobal.AssemblePath(failedPath, GetFreeFailedSlot(Path.GetFileName(outgoingMessage.HtmlBodyPath) + ".failed"));
                DornenoFSO.MoveFile(outgoingMessage.HtmlBodyPath, sFailedHtmlFile);
            }
            if (!string.IsNullOrEmpty(outgoingMessage.MessageDataFile) && DornenoFSO.FileExists(outgoingMessage.MessageDataFile))
            {
                string sFailedMessageDataFile = DornenoGlobal.AssemblePath(failedPath, GetFreeFailedSlot(Path.GetFileName(outgoingMessage.MessageDataFile) + ".failed"));
                DornenoFSO.MoveFile(outgoingMessage.MessageDataFile, sFailedMessageDataFile);
            }
            return sFailedLocalFile;
        }

        /// <summary>
        /// Derives a folder from the mail file path, for example outbox\mail0001 for
        /// outbox\mail0001.txt. It deletes that folder, subfolders included, only when it directly
        /// contains no files. Errors are logged and ignored.
        /// </summary>
        private static void CleanTempSubdirectory(string sLocalFile)
        {
            try
            {
                string messageTempDir = Path.Combine(Path.GetDirectoryName(sLocalFile), Path.GetFileNameWithoutExtension(sLocalFile));
                if (Directory.Exists(messageTempDir) && Directory.GetFiles(messageTempDir).Length == 0)
                {
                    Directory.Delete(messageTempDir, true);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Parses a mail text file of key=value lines into an OutgoingMessage. Returns null when
        /// the file is missing, the first line is not "ixvidex", or any step sets bError.
        /// </summary>
        internal OutgoingMessage GetOutgoingMessage(string sLocalFile)
        {

            //Check if the email txt file does not exist
            if (!DornenoFSO.FileExists(sLocalFile))
            {
                return null;
            }

            ///Flag to keep track on errors occurred in reading/processing the text file
            bool bError = false;
            ///Flag to enable / disable the use of a notification stationary 
            bool bUseNotificationStationary = false;
            // Relative names in HTMLBODY, DATA, ATTACHMENT and regular RELATTACHMENT lines are
            // resolved against the mail file's own folder.
            string sTempDir = Path.GetDirectoryName(sLocalFile);
            ///String that keeps track of the actual error message
            string sErrorMessage = string.Empty;
            ///Create the Instance of OutgoingMessage, which is the base class used as the base class for sending messages out.
            OutgoingMessage outgoingMessage = new OutgoingMessage(m_App);
            // MinValue means no schedule, so ProcessTextFile's future-time test passes unless a
            // line sets a time.
            outgoingMessage.GroupSendAfter = DateTime.MinValue;
            outgoingMessage.ResendAfter = DateTime.MinValue;

            // Opened with ReadWrite sharing so a producer that still holds the file open does not
            // block reading; lines are decoded as code page 1252.
            using (Stream moveStream = DornenoGlobal.FileSystem.File.Open(sLocalFile, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader srMailText = new StreamReader(moveStream, Encoding.GetEncoding(1252)))
            {
                Trace.WriteLine("Processing text file " + sLocalFile);
                bool bFoundHTMLAttachment = false;
                // Reset for each file because this instance field is read by the stationary
                // helpers during the parse.
                m_bHTMLOverview = false;
                try
                {
                    //Variables used to keep track on the section in the text file we are processing.
                    bool bFirstLine = true;
                    string sHTMLAttachmentLocation = string.Empty;

                    //Keep reading the file till the end.
                    while (srMailText.Peek() != -1)
                    {
                        string sLine = srMailText.ReadLine();
                        // Lines are key=value, and keys are matched ignoring case; unknown keys
                        // are ignored. A split limit of 2 keeps later = signs in the value, so
                        // subject=a=b gives the subject a=b. A known key other than body on a line
                        // without = throws on aLine[1], and the catch below turns that into a
                        // parse error.
                        string[] aLine = sLine.Split(new char[] { '=' }, 2);
                        if (bFirstLine)
                        {
                            bFirstLine = false;
                            // Besides being checked as the first line, the ixvidex line is also
                            // handled by the switch, which compares its value with the file name.
                            if (aLine[0].ToUpper() != "IXVIDEX")
                            {
                                bError = true;
                                break;
                            }
                        }
                        if (m_App.Config.IsProfiling)
                        {
                            Trace.WriteLine("Processing tag " + aLine[0]);
                        }
                        switch (aLine[0].ToUpper())
                        {
                            case "SENDSECURELY":
                                {
                                    // Convert.ToBoolean accepts only true or false, ignoring case,
                                    // and any other value throws and makes the file a parse error.
                                    // When true, the secure server and port, user and password
                                    // from configuration replace the message's SMTP settings.
                                    if (!Convert.ToBoolean(aLine[1]))
                                        break;
                                    outgoingMessage.m_sServer = m_App.Config.SecureServerName + ":" + m_App.Config.SecurePortNumber.ToString();
                                    outgoingMessage.m_sSmtpUser = m_App.Config.SecureUserName;
                                    outgoingMessage.m_sSmtpPassword = m_App.Config.SecurePassword;
                                    outgoingMessage.SecureEmail = true;
                                    break;
                                }
                            #region HTML
                            //HTML-Body Tag was found. The raw HTML is loaded from file, passed as outgoingMessage.Html field, (this will become the "bodytext" of the mail)
                            case "HTMLBODY":
                                {
                                    // The body file is resolved in the mail file's folder and
                                    // remembered as HtmlBodyPath, so it is deleted after sending
                                    // or moved along with a failed mail.
                                    string sHTMLBodyFile = Path.Combine(sTempDir, aLine[1]);
                                    if (sHTMLBodyFile.Length == 0)
                                    {
                                        if (aLine[1].Length > 0)
                                        {
                                            string sError = "HTML body file not found: " + aLine[1];
                                            AddErrorToString(ref sErrorMessage, sError);
                                            Trace.WriteLine(sError);
                                            bError = true;
                                        }
                                        else
                                        {
                                            AddErrorToString(ref sErrorMessage, "");
                                        }
                                        bError = true;
                                        break;
                                    }
                                    string fileExtension = Path.GetExtension(sHTMLBodyFile).ToUpper();
                                    // An .htm or .html file is either sent as an ordinary
                                    // attachment or, with SendHTMLAttachmentAsBody, kept aside and
                                    // turned into the body after all lines are read.
                                    if (fileExtension.EndsWith(".HTM") || fileExtension.EndsWith(".HTML"))
                                    {
                                        if (!this.SendHTMLAttachmentAsBody)
                                        {
                                            bError = !AddAttachment(ref outgoingMessage, aLine[1], sTempDir);
                                            if (!bError)
                                            {
                                                outgoingMessage.TempFiles.Add(aLine[1]);
                                            }
                                        }
                                        else
                                        {
                                            sHTMLAttachmentLocation = sHTMLBodyFile;
                                            bFoundHTMLAttachment = true;
                                        }
                                    }
                                    else
                                    {
                                        // Other extensions are read whole (bAddOnlyBody false) and
                                        // stored through SetHtmlOverviewStationary. That call
                                        // wraps the body in the htmloverviews stationary only if
                                        // an htmloverview=1 line came earlier in the file.
                                        string sBody = GetHTMLBody(sHTMLBodyFile, string.Empty, false);
                                        SetHtmlOverviewStationary(ref outgoingMessage, sBody);
                                    }
                                    outgoingMessage.HtmlBodyPath = sHTMLBodyFile;
                                }
                                break;
                            #endregion
                            //Reference to the file holding the message data
                            case "DATA":
                                {
                                    // The data file path is kept with the message. A message with
                                    // a data file is not saved after sending, and the file is
                                    // deleted or moved along with the mail file.
                                    outgoingMessage.MessageDataFile = Path.Combine(sTempDir, aLine[1]);
                                    if (outgoingMessage.MessageDataFile.Length == 0)
                                    {
                                        AddErrorToString(ref sErrorMessage, "");
                                        bError = true;
                                    }
                                    break;
                                }
                            //Check if the ixvidex tag matches the name of the file
                            case "IXVIDEX":
                                {
                                    // The value must equal the file name without extension,
                                    // compared case-insensitively. For mail0001.txt that is
                                    // "MAIL0001". Because this runs for every ixvidex line, the
                                    // result overrides earlier bError values.
                                    string sArgument = Path.GetFileNameWithoutExtension(sLocalFile).ToUpper().Replace(".TXT", "");
                                    string sActualArgument = aLine[1].ToUpper();
                                    bError = !(sActualArgument == sArgument);
                                    break;
                                }
                            //To Addresses 
                            case "TO":
                                {

                                    // TO, CC and BCC values are ;-separated lists, and the
                                    // upper-cased key selects the target list.
                                    string[] aEmailaddress = aLine[1].Split(';');
                                    GetValidEMailAddress(ref outgoingMessage, aEmailaddress, aLine[0].ToUpper());
                                    break;
                                }
                            //CC addresses
                            case "CC":
                                {
                                    string[] aEmailaddress = aLine[1].Split(';');
                                    GetValidEMailAddress(ref outgoingMessage, aEmailaddress, aLine[0].ToUpper());
                                    break;
                                }
                            //BCC addresses
                            case "BCC":
                                {
                                    string[] aEmailaddress = aLine[1].Split(';');
                                    GetValidEMailAddress(ref outgoingMessage, aEmailaddress, aLine[0].ToUpper());
                                    break;
                                }
                            //From Address
                            case "FROM":
                                {
                                    // Example: "Sales" <s@x> splits on < into "Sales" and s@x>,
                                    // giving FromName Sales without quotes and FromEmail s@x. A
                                    // value equal to the angle-bracketed mailbox placeholder,
                                    // ignoring case and spaces, is replaced by the configured
                                    // mailbox sender before splitting.
                                    if (aLine[1].IndexOf("<") > -1)
                                    {
                                        string[] emailFrom;
                                        if (aLine[1].ToUpper().Replace(" ", "") == "<DECOSMAILBOX>")
                                        {
                                            emailFrom = m_App.Email.DornenoMailboxFrom().Split('<');
                                        }
                                        else
                                        {
                                            emailFrom = aLine[1].Split('<');
                                        }
                                        outgoingMessage.FromName = emailFrom[0].Trim();
                                        //Remove the " surrounding the name.
                                        if (outgoingMessage.FromName.StartsWith("\"") && outgoingMessage.FromName.EndsWith("\""))
                                        {
                                            outgoingMessage.FromName = outgoingMessage.FromName.Substring(1, outgoingMessage.FromName.Length - 2);
                                        }
                                        outgoingMessage.FromEmail = emailFrom[1].Replace(">", "");
                                    }
                                    else
                                    {
                                        // Without angle brackets, the value serves as both display
                                        // name and address.
                                        outgoingMessage.FromName = aLine[1];
                                        outgoingMessage.FromEmail = aLine[1];
                                    }
                                    break;
                                }
                            //Subject receiving....
                            case "SUBJECT":
                                {
                                    outgoingMessage.Subject = aLine[1];
                                    break;
                                }
                            //Inclusion of ReplyTo Address...
                            case "REPLYTO":
                                {
                                    outgoingMessage.ReplyTo = aLine[1];
                                    break;
                                }
                            //Addition of file attachments
                            case "ATTACHMENT":
                                {
                                    // Attachment names are recorded in TempFiles so they are
                                    // deleted after sending. A failed attachment ends the case
                                    // with bError set.
                                    bError = !AddAttachment(ref outgoingMessage, aLine[1], sTempDir);
                                    if (bError)
                                    {
                                        break;
                                    }
                                    outgoingMessage.TempFiles.Add(aLine[1]);
                                    break;
                                }
                            //Addition of image attachments
                            case "RELATTACHMENT":
                                {
                                    // With SendHTMLAttachmentAsBody the image becomes a related
                                    // attachment read from the outbox, not the mail file's folder,
                                    // and is deleted from there once read. The value may carry a
                                    // content id after |. The HTML overview built after the loop
                                    // then points its img tags at these attachments by file name.
                                    if (!this.SendHTMLAttachmentAsBody)
                                    {
                                        bError = !AddAttachment(ref outgoingMessage, aLine[1], sTempDir);
                                        if (bError)
                                        {
                                            break;
                                        }
                                        outgoingMessage.TempFiles.Add(aLine[1]);
                                    }
                                    else
                                    {
                                        AddRelatedAttachments(ref outgoingMessage, aLine[1], this.OutBoxPath, true);
                                    }
                                    break;
                                }

                            //Specify at which moment the mail should be send...
                            case "GROUPSENDAFTER":
                                {
                                    // Parsed by DornenoDate.StringToDate; InsertResendStamp writes
                                    // resendafter values in yyyymmddhhmmss form.
                                    DateTime ddSendAfter = DornenoDate.StringToDate(aLine[1]);
                                    outgoingMessage.GroupSendAfter = ddSendAfter;
                                    break;
                                }
                            //Specify in case of an error when the mail should be retried to be sent, if this setting is found file will remain in inbox,
                            //retrying itself every x minute untill all went well...
                            case "RESENDAFTER":
                                {
                                    DateTime ddResendAfter = DornenoDate.StringToDate(aLine[1]);
                                    outgoingMessage.ResendAfter = ddResendAfter;
                                    break;
                                }

                            //Specified the documentkey linked with this document...
                            case "DOCKEY":
                                {
                                    outgoingMessage.ItemKey = aLine[1];
                                    break;
                                }
                            //Indicates if the mail contains an HTMLOverview or not
                            case "HTMLOVERVIEW":
                                {
                                    // Only the exact value 1, after trimming, turns the HTML
                                    // overview on. The line must come before body to affect the
                                    // stationary chosen there.
                                    m_bHTMLOverview = aLine[1].Trim() == "1";
                                    break;
                                }
                            //Indicates if the mail should use the notification stationary.
                            case "SENDNOTIFICATIONSTATIONARY":
                                {
                                    bUseNotificationStationary = DornenoGlobal.ConvertNullToBool(aLine[1]);
                                    break;
                                }
                            #region Body
                            //The remaining text has to be the user fill in text as specified on a module like wF.
                            //We apply the stationary with subsitution of the main message here.
                            case "BODY":
                                {
                                    // body ends the parse: everything after this line, trimmed,
                                    // becomes the message text, and no later key is read. Text
                                    // after = on the body line itself is not used, and
                                    // sendnotificationstationary must also come earlier to take
                                    // effect.
                                    string sTextMessage = srMailText.ReadToEnd().Trim();
                                    outgoingMessage.Text = sTextMessage;

                                    // Skipped when an HTML overview body is deferred, because that
                                    // path builds the body after the loop.
                                    if (!bFoundHTMLAttachment)
                                    {
                                        string htmlTextMessage = sTextMessage; // this can be plain text!                                         
                                        if (outgoingMessage.Html != null && outgoingMessage.Html.Length > 0)
                                        {
                                            htmlTextMessage = outgoingMessage.Html;
                                        }

                                        bool htmlOverviewSet = false;

                                        // set html overview as body
                                        if (outgoingMessage.Attachments.Count == 1 && this.SendHTMLAttachmentAsBody && m_bHTMLOverview)
                                        {
                                            // The overview becomes the body only when it is the
                                            // single attachment, both flags are on, its name ends
                                            // in .htm or .html, and it is at most 4194304 bytes (4
                                            // MiB). A larger attachment, whatever its extension,
                                            // instead gets the localized EMAIL_HTMLOVERVIEWTOOLONG
                                            // note appended to the text after a blank line.
                                            Attachment attachment = null;
                                            try
                                            {
                                                attachment = (Attachment)outgoingMessage.Attachments[0];
                                            }
                                            catch
                                            { }

                                            var isSmalerHTML = attachment.FileData.Length <= 4194304;

                                            if (attachment != null && (attachment.FileName.ToUpper().EndsWith(".HTML") || attachment.FileName.ToUpper().EndsWith(".HTM")) && isSmalerHTML)
                                            {
                                                htmlOverviewSet = true;
                                                SetTextHtml(ref outgoingMessage, htmlTextMessage, attachment.FileData);
                                            }
                                            else if (isSmalerHTML == false)
                                            {
                                                if (!string.IsNullOrEmpty(sTextMessage))
                                                { 
                                                    sTextMessage = sTextMessage + "\r\n" + "\r\n"; // Newline
                                                }
                                                sTextMessage = sTextMessage + m_App.LoadString("EMAIL_HTMLOVERVIEWTOOLONG"); // Tekst
                                            }
                                        }

                                        // Otherwise a stationary is chosen. With the HTML overview
                                        // flag only the htmloverviews stationary is considered;
                                        // without it, the sender's own or the default. In both
                                        // cases the notification flag can swap in the
                                        // Notifications folder.
                                        if (!htmlOverviewSet)
                                        {
                                            // No HTML Overview, check for default stationary
                                            string sStationary;
                                            if (m_bHTMLOverview)
                                            {
                                                //Use the settings explicitly specified
                                                sStationary = FindStationary(HTMLOVERVIEWSUBDIR, false, bUseNotificationStationary);
                                            }
                                            else
                                            {
                                                //Find the stationary of the sender's e-mail address, or the default one
                                                sStationary = FindStationary(outgoingMessage.FromEmail, true, bUseNotificationStationary);
                                            }
                                            // For notifications, the existing HTML, or a text that
                                            // starts with <, is parsed as XHTML, and its images
                                            // are attached with sStationary as the image folder.
                                            // &nbsp; is rewritten as &#160; because XmlDocument
                                            // does not know HTML named entities. Text used this
                                            // way is cleared.
                                            if (bUseNotificationStationary && !string.IsNullOrEmpty(sStationary))
                                            {
                                                try
                                                {
                                                    // Append the HTML / text message to the notification stationary
                                                    // Create XmlDocument of the Notification Stationary
                                                    XmlDocument xdStationary = new XmlDocument();

                                                    // Check if the document contains XHTML code.
                                                    if (!string.IsNullOrEmpty(outgoingMessage.Html))
                                                    {
                                                        // Fix legacy method of writing nonbreaking spaces
                                                        xdStationary.LoadXml(outgoingMessage.Html.Replace("&nbsp;", "&#160;"));
                                                    }
                                                    else if (outgoingMessage.Text.StartsWith("<"))
                                                    {
                                                        xdStationary.LoadXml(outgoingMessage.Text);
                                                        outgoingMessage.Text = string.Empty;
                                                    }
                                                    // Update image paths
                                                    DoImages(ref outgoingMessage, sStationary, xdStationary.DocumentElement);

                                                    outgoingMessage.Html = xdStationary.OuterXml;
                                                }
                                                catch (Exception e)
                                                {
                                                    Trace.WriteLine(e);
                                                }
                                            }
                                            else if (sStationary.Length > 0)
                                            {
                                                FillTextMessage(ref outgoingMessage, sTextMessage, sStationary);
                                            }
                                            else if (outgoingMessage.Html == null || outgoingMessage.Html.Length == 0)
                                            {
                                                // add only converted text converted text version                                                    
                                                sTextMessage = DornenoGlobal.HtmlEncode(sTextMessage).Replace("\r\n", "&nbsp;<br>");
                                                // With no stationary and no HTML yet, the text
                                                // becomes a Courier New 10pt page.
                                                sTextMessage = DornenoGlobal.FixTextLinks(sTextMessage);
                                                outgoingMessage.Html = "<html>" + Environment.NewLine +
                                                                       "<body style='font-family: Courier New; font-size: 10pt;'>" + Environment.NewLine +
                                                                       sTextMessage + Environment.NewLine +
                                                                       "</body>" + Environment.NewLine +
                                                                       "</html>";
                                            }

                                            // Runs for every body built in this branch. First, img
                                            // tags without a cid: source are removed (only in
                                            // labelled mails), then the editor font CSS is added
                                            // and inlined.
                                            RemoveMissingHtmlImages(outgoingMessage);

                                            AddHtmlEditorFontStyles(outgoingMessage);
                                        }
                                    }
                                }
                                break;
                                #endregion
                        }
                    }
                    // Deferred HTML overview: the plain text made from Text is XML-encoded and
                    // placed above the overview's body content, separated by <hr/>. The result is
                    // parsed as XML, and its images are pointed at related attachments already
                    // added, with nothing new attached (bAddImages false). A result that is not
                    // well-formed XML is logged, and o.Html is not set from the overview.
                    if (bFoundHTMLAttachment && sHTMLAttachmentLocation.Length > 0)
                    {
                        // HTML Overview bestand
                        outgoingMessage.Text = DornenoGlobal.HTMLToText(outgoingMessage.Text, false);
                        string retval = GetHTMLBody(sHTMLAttachmentLocation, DornenoGlobal.XmlEncode(outgoingMessage.Text), true);
                        if (retval.Length > 0)
                        {
                            XmlDocument xmld = new XmlDocument();
                            try
                            {
                                xmld.LoadXml(retval);
                                DoImages(ref outgoingMessage, OutBoxPath, xmld.DocumentElement, false);
                                SetHtmlOverviewStationary(ref outgoingMessage, xmld.OuterXml);
                            }
                            catch (Exception exc)
                            {
                                Trace.WriteLine(exc.Message);
                            }
                        }
                    }
                }
                catch (Exception exc2)
                {
                    // Any exception during parsing, including one from a malformed line, records
                    // its message on the OutgoingMessage and makes the method return null.
                    Trace.WriteLine("Error while sending " + sLocalFile);
                    Trace.WriteLine(exc2);
                    outgoingMessage.AddErrorMessage(exc2.Message);
                    bError = true;
                }
            }
            if (bError)
                return null;
            return outgoingMessage;
        }

        // Add the html editor font styles to the stylesheet of the mail and move the css inline
        private bool AddHtmlEditorFontStyles(OutgoingMessage o)
        {
            // The font CSS goes just before the first </style>. Failing that, a new style element
            // goes before </head>; failing that, a new head goes before <body. A fragment with
            // none of these is first wrapped in <html><body>. Example: a bare <p>Hi</p> becomes
            // <html>, a new head with the style element, then <body><p>Hi</p></body></html>. HTML
            // that starts with <body gives position 0, and it is left unchanged with a warning.
            try
            {
                if (!string.IsNullOrEmpty(o.Html))
                {
                    string style = Quill.NET.DornenoQuill.FontsCss(this.m_App, Quill.NET.DornenoQuill.FontsCssStyle.Overrule);

                    // Insert fonts css in stylesheet
                    int insertPos = o.Html.IndexOf("</style>", StringComparison.OrdinalIgnoreCase);
                    if (insertPos < 0)
                    {
                        // append a style node to the head section
                        style = "<style>" + style + "</style>";
                        insertPos = o.Html.IndexOf("</head>", StringComparison.OrdinalIgnoreCase);
                        if (insertPos < 0)
                        {
                            insertPos = o.Html.IndexOf("<body");
                            if (insertPos < 0)
                            {
                                o.Html = "<html><body>" + o.Html + "</body></html>";
                                insertPos = o.Html.IndexOf("<body");
                            }

                            if (insertPos > 0)
                                style = "<head>" + style + "</head>";
                            else
                            {
                                Trace.WriteLine("Cannot insert style node into HTML: " + Environment.NewLine + o.Html, "WARNING");
                                return false;
                            }
                        }
                    }
                    o.Html = o.Html.Substring(0, insertPos) + Environment.NewLine + style + o.Html.Substring(insertPos);

                    try
                    {
                        // Inline CSS
                        using (var pm = new PreMailer.Net.PreMailer(o.Html))
                        {
                            // PreMailer.Net moves the combined CSS into style attributes, and true
                            // as the first argument asks it to remove the style elements
                            // afterwards. A failure here keeps the HTML before inlining, and the
                            // method still returns true.
                            InlineResult result = pm.MoveCssInline(true);
                            o.Html = result.Html;
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.Write(e);
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            finally
            {
                // A full garbage collection is forced on every call, whatever the outcome.
                System.GC.Collect();
            }
            return false;
        }

        // Remove the images that do not refer to an attached (cid:) image.

        private void RemoveMissingHtmlImages(OutgoingMessage o)
        {
            try
            {
                // Only mails containing the user photo class or a JOIN image are touched. Each
                // <img tag whose own text lacks src="cid: is cut out. Example: <img
                // src="a.png"></img> is removed whole, while <img src="cid:x"> is kept. After a
                // removal the scan continues from the same position.
                if (!string.IsNullOrEmpty(o.Html))
                {
                    // only for files with the specific label
                    if (o.Html.IndexOf("userwrapperuser") >= 0 || o.Html.IndexOf("img src=\"JOIN") >= 0)
                    {
                        int imgIndex = o.Html.IndexOf("<img ");

                        while (imgIndex >= 0)
                        {
                            int endImgIndex = o.Html.IndexOf('>', imgIndex);
                            int imgSrcIndex = o.Html.IndexOf("src=\"cid:", imgIndex);

                            if (imgSrcIndex < 0 || imgSrcIndex > endImgIndex)
                            {
                                int imgCloseSecondIndex = o.Html.IndexOf("></img>", imgIndex);
                                // A match for ></img> at the tag's own '>' means the element has
                                // an explicit closing tag, so the cut is extended by six
                                // characters to include it.
                                if (imgCloseSecondIndex == endImgIndex)
                                {
                                    endImgIndex += "></img>".Length - 1;
                                }

                                // remove the image element
                                o.Html = o.Html.Substring(0, imgIndex) + o.Html.Substring(endImgIndex + 1);
                                endImgIndex = imgIndex;
                            }

                            imgIndex = o.Html.IndexOf("<img ", endImgIndex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        //Set a reference to the remote path (lastResortDirRemotePath) or the file system path (lastResortDirLocalPath)
        private string GetRemoteOrLocalFile(string sTargetFile, bool bRemote, string sRemotePath, string sLocalPath, ref ArrayList alRemoveFiles)
        {
            //First determine if the file exists on the remote path
            string fileRef = DornenoGlobal.AssemblePath(sRemotePath, sTargetFile);

            try
            {
                if (!DornenoFSO.FileExists(fileRef))
                {
                    //Ok, the file doesn't exist on the remote path, so we set the fileRef to string.empty, so we can validate it later
                    fileRef = string.Empty;
                }
                else
                {
                    if (bRemote)
                    {
                        //Copy the file to the local path
                        string tempFile = DornenoGlobal.AssemblePath(sLocalPath, sTargetFile);
                        DornenoFSO.CopyFile(fileRef, tempFile, true);
                        fileRef = tempFile;
                    }
                    //And finally add the file to the removal list, we want to remove afterwards...
                    alRemoveFiles.Add(sTargetFile);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
            return fileRef;
        }

        /// <summary>
        /// Adds an image file as a related attachment and returns the content id to use after cid:
        /// in the HTML. A value already starting with cid: just yields its id and adds nothing. A
        /// value of the form name|id uses the id after the last | and the name before it, so
        /// logo.png|abc gives id abc for sImagePath\logo.png. Otherwise a fresh UID is the id. The
        /// id is returned even when the file is missing, in which case nothing is attached.
        /// </summary>
        private string AddRelatedAttachments(ref OutgoingMessage oMessage, string sImage, string sImagePath, bool bDeleteOnSuccess)
        {
            string cid = string.Empty;
            try
            {
                if (sImage != null && sImage.Length > 0)
                {
                    if (sImage.StartsWith("cid:"))
                    {
                        cid = sImage.Substring(4);
                    }
                    else
                    {
                        int iPos = sImage.LastIndexOf('|');
                        if (iPos > 0)
                        {
                            cid = sImage.Substring(iPos + 1);
                            sImage = sImage.Substring(0, iPos);
                        }
                        else
                        {
                            cid = DornenoGlobal.DornenoGetUID();
                        }
                        string imgAtt = DornenoGlobal.AssemblePath(sImagePath, sImage);

                        if (DornenoGlobal.FileSystem.File.Exists(imgAtt))
                        {
                            using (Stream stream = DornenoGlobal.FileSystem.File.OpenRead(imgAtt))
                            {
                                Attachment attachment = new Attachment(imgAtt, stream);
                                attachment.CID = cid;
                                oMessage.StationaryAttachments.Add(attachment);
                            }

                            // Deleted only after the using block has closed the stream handed to
                            // the attachment.
                            if (bDeleteOnSuccess)
                            {
                                DornenoFSO.DeleteFile(imgAtt);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return cid;
        }

        /// <summary>
        /// Adds a file from sLocalPath as a regular attachment. When the MAX_ATTACHMENT_SIZE app
        /// setting is present, a file longer than that many bytes is listed in MissingAttachments
        /// instead of attached, and the call still reports success, so the mail goes out without
        /// it. A setting that does not parse as a number is logged, and the file is attached
        /// anyway.
        /// </summary>
        private bool AddAttachment(ref OutgoingMessage oMessage, string sAttachmentFile, string sLocalPath)
        {
            bool added = false;
            try
            {
                string attachment = DornenoGlobal.AssemblePath(sLocalPath, sAttachmentFile);

                // Maximum size kontrolleren voor DOOR-117

                string sMaxAttachmentSize = ConfigurationSettings.AppSettings.Get("MAX_ATTACHMENT_SIZE");
                if (sMaxAttachmentSize != null && sMaxAttachmentSize.Length > 0)
                {
                    try
                    {
                        long lSize = long.Parse(sMaxAttachmentSize);
                        long lSizeImage = DornenoFSO.FileLength(attachment);
                        if (lSizeImage > lSize)
                        {
                            // file to large
                            oMessage.MissingAttachments.Add(sAttachmentFile);
                            Trace.WriteLine(string.Format("Attachment {0} is too large ({1}/{2})", sAttachmentFile, lSizeImage, lSize));
                            return true;
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("Exception while determining attachment size: " + sAttachmentFile);
                        Trace.Write(e);
                    }
                }

                Trace.WriteLine("Adding attachment " + attachment);
                Attachment mailAttachment = new Attachment(attachment);
                oMessage.Attachments.Add(mailAttachment);
                added = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception while adding attachment " + DornenoGlobal.AssemblePath(sLocalPath, sAttachmentFile));
                Trace.WriteLine(e);
                oMessage.AddErrorMessage(e.Message);
                added = true;
            }
            return added;
        }

        /// <summary>
        /// Reads an HTML file with its detected encoding and applies HtmlEntityEncode; an empty
        /// path or a missing file gives an empty string. With bAddOnlyBody, the content between the
        /// body tags is wrapped in a new document whose head holds a fixed style block for
        /// Title/Subtitle spans and img0/img1 images. sDefaultText, followed by &lt;hr/&gt; when it
        /// is not empty, is placed before that content. Without body tags, the whole file content
        /// is wrapped.
        /// </summary>
        private string GetHTMLBody(string sFilePath, string sDefaultText, bool bAddOnlyBody)
        {
            // returned html string   
            string retVal, procStyle;
            retVal = procStyle = string.Empty;

            try
            {
                if (sFilePath != null && sFilePath.Length > 0 && DornenoFSO.FileExists(sFilePath))
                {
                    // read the file
                    Encoding encoding = DornenoGlobal.GetFileEncoding(sFilePath);
                    retVal = DornenoGlobal.HtmlEntityEncode(DornenoFSO.ReadAllText(sFilePath, encoding));
                    if (bAddOnlyBody)
                    {
                        int end_body = -1;
                        int start_body = -1;

                        // keep only the content between the <body> tags
                        GetBodyTagIndex(retVal, ref start_body, ref end_body);
                        if (end_body > start_body)
                        {
                            retVal = retVal.Substring(start_body + 1, end_body - start_body - 1);
                        }

                        // construct our 'new' head -- requested by the designers
                        procStyle = "<style>" + System.Environment.NewLine;
                        procStyle = procStyle + "\tSPAN.Title { font-family: Tahoma; font-size: 14pt; font-weight: bold; }" + System.Environment.NewLine;
                        procStyle = procStyle + "\tSPAN.Subtitle { font-family: Tahoma; font-size: 9pt; }" + System.Environment.NewLine;
                        // DOOR-26: Hotmail and Gmail blank images overlap their alternate text - https://www.emailonacid.com/blog/article/email-development/blank_images_suck
                        procStyle = procStyle + "\t.img0 { display:block;border-width:0px }" + System.Environment.NewLine;
                        procStyle = procStyle + "\t.img1 { display:none;border-width:0px }" + System.Environment.NewLine;
                        procStyle += "</style>";

                        if (sDefaultText.Length > 0)
                        {
                            sDefaultText += "<hr/>";
                        }

                        retVal = "<html>" + System.Environment.NewLine +
                                 "<head>" + procStyle + System.Environment.NewLine + "</head>" + "<body>" + sDefaultText + retVal + "</body>" + "</html>";
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }


            return retVal;
        }

        /// <summary>
        /// Finds the span of a document's body, ignoring case. iStartBody is the index of the
        /// '&gt;' closing the opening BODY tag, and iEndBody the index of &lt;/BODY&gt;; either is
        /// -1 when not found. iEndBody briefly holds the position of &lt;BODY during the search.
        /// Example: for &lt;html&gt;&lt;body class='a'&gt;X&lt;/body&gt;, iStartBody is 21 and
        /// iEndBody is 23, so GetHTMLBody keeps just X.
        /// </summary>
        private void GetBodyTagIndex(string sHtmlText, ref int iStartBody, ref int iEndBody)
        {
            iStartBody = iEndBody = -1;

            // compute body position
            iEndBody = sHtmlText.IndexOf("<BODY", StringComparison.InvariantCultureIgnoreCase);
            if (iEndBody != -1)
            {
                iStartBody = sHtmlText.IndexOf('>', iEndBody + 1);
                if (iStartBody != -1)
                {
                    iEndBody = sHtmlText.IndexOf("</BODY>", StringComparison.InvariantCultureIgnoreCase);
                }
            }
        }

        /// <summary>
        /// Prefixes the name with a timestamp string, so repeated failures of one file name get
        /// distinct names in the failed folder whenever their timestamps differ.
        /// </summary>
        private string GetFreeFailedSlot(string sFailedFile)
        {
            return DornenoGlobal.TimestampString() + sFailedFile;
        }

        /// <summary>
        /// Rewrites sFile with a failreason line inserted after its ixvidex header. The file is
        /// then replaced by deleting and moving, so a failure between the two steps leaves it only
        /// at the temp path.
        /// </summary>
        private bool WriteFailure(string sFile, string sText)
        {
            try
            {
                string sNewFile = EvtaDorFile.GetTempFileName(m_App.Config.TempPath);
                using (StreamWriter textWriter = new StreamWriter(sNewFile)) //No Encoding -> UTF has to remain
                {
                    using (StreamReader textReader = DornenoGlobal.OpenStreamReaderWithEncoding(sFile))
                    {
                        try
                        {
                            string sRead = textReader.ReadLine();
                            // Case-sensitive check. A header written as "IXVIDEX=" leaves the new
                            // file empty, and it still replaces the original.
                            if (sRead.StartsWith("ixvidex="))
                            {
                                textWriter.WriteLine(sRead);
                                textWriter.WriteLine("failreason=" + sText);
                                // The header line is written once, and its exact text is removed
                                // wherever else it appears in the rest, so the failreason line
                                // sits directly after a single header.
                                sRead = textReader.ReadToEnd().Replace(sRead, "");
                                textWriter.Write(sRead);
                            }
                        }
                        catch (Exception e)
                        {
                            Trace.Write(e);
                        }
                        textReader.Close();
                    }
                    textWriter.Close();
                }
                DornenoFSO.DeleteFile(sFile);
                DornenoFSO.MoveFile(sNewFile, sFile);
                return true;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Appends a trimmed error to a ;-separated message, and blank errors are dropped. Example:
        /// starting from "", adding " timeout " and then "auth" gives "timeout; auth".
        /// </summary>
        private void AddErrorToString(ref string sErrorMessage, string sError)
        {
            sError = sError.Trim();
            if (sError.Length > 0)
            {
                if (sErrorMessage.Length == 0)
                {
                    sErrorMessage = sError;
                }
                else
                {
                    sErrorMessage += "; " + sError;
                }
            }
        }

        /// <summary>
        /// Rewrites the mail file, read from sSrcFile or its .busy copy, into sTargetFile so a
        /// later sweep retries it. The copy gets an ixvidex line naming the target and a
        /// resendafter time one hour ahead, and any old resendafter line is dropped. It returns
        /// true only when the file was written; an exception also returns false. The watcher is
        /// paused during the write so the new file raises no event.
        /// </summary>
        private bool InsertResendStamp(string sSrcFile, string sTargetFile)
        {
            if (!File.Exists(sSrcFile) && File.Exists(sSrcFile + ".busy"))
                sSrcFile += ".busy";

            using (System.IO.StreamReader srTextReader = Dorneno.EvdaBex.DornenoGlobal.OpenStreamReaderWithEncoding(sSrcFile))
            {
                bool warningDialog = true;
                bool resetWatcher = false;
                bool success = false;

                if (m_Watch != null)
                {
                    // The watcher's current state is remembered so that finally restores it
                    // exactly, leaving an already paused watcher paused.
                    resetWatcher = m_Watch.EnableRaisingEvents;
                }
                try
                {
                    //Find an available file name for the mail file with the new "resendafter" date
                    if (DornenoFSO.FileExists(sTargetFile))
                    {
                        // When the target name is taken, the first free name from mail0001.txt to
                        // mail9999.txt in the outbox is used, skipping names that also exist as
                        // .busy or .busy.failed. Example: with mail0001 and mail0002 taken, the
                        // file becomes mail0003.txt. If every name is taken, nothing is written
                        // and false is returned. Called from ProcessTextFile, the .txt has already
                        // been renamed, so the original name is normally reused.
                        for (int i = 1; i <= 9999; i++) // To avoid an endless loop
                        {
                            sTargetFile = DornenoGlobal.AssemblePath(OutBoxPath, "mail" + i.ToString().PadLeft(4, '0') + ".txt");
                            if (!File.Exists(sTargetFile) && !File.Exists(sTargetFile + ".busy") && !File.Exists(sTargetFile + ".busy.failed"))
                            {
                                warningDialog = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The original file 
                        warningDialog = false;
                    }

                    if (m_Watch != null)
                    {
                        //Turn off the watcher, so we don't get a notification from the newly created file.
                        m_Watch.EnableRaisingEvents = false;
                    }
                    if (!warningDialog)
                    {
                        // The placeholder temp file is first copied to the target, then truncated
                        // and refilled with the new content, and copied to the target again before
                        // it is deleted.
                        string strTempLocalFile = GetEmailLocalTempFile();
                        DornenoFSO.CopyFile(strTempLocalFile, sTargetFile);

                        using (System.IO.Stream moveStream = DornenoGlobal.FileSystem.File.Open(strTempLocalFile, System.IO.FileMode.Truncate, FileAccess.Write, FileShare.None))
                        using (StreamWriter stWriter = new StreamWriter(moveStream, Encoding.GetEncoding(1252)))
                        {
                            if (stWriter != null && srTextReader != null)
                            {
                                string sResendTime = String.Empty;
                                while (srTextReader.Peek() != -1)
                                {
                                    string sRead = srTextReader.ReadLine();//1 pass complete.
                                    // Splitting without a limit is enough here because only the
                                    // key before the first = is examined; the whole original line
                                    // is what gets written.
                                    string[] aRead = sRead.Split('=');
                                    bool bWrite = true;
                                    // resendafter is written just before the body or data line,
                                    // and that line itself is still copied. It must come before
                                    // body because GetOutgoingMessage reads everything after body
                                    // as message text.
                                    switch (aRead[0].ToUpper())
                                    {
                                        case "BODY":
                                        case "DATA":  //Make sure this is always the last
                                            {
                                                sResendTime = new DornenoDate(DateTime.Now.AddHours(1)).yyyymmddhhmmss();
                                                stWriter.WriteLine("resendafter=" + sResendTime);
                                                Trace.WriteLine(string.Format("{0} is scheduled to be resent at {1}." ,Path.GetFileName(sTargetFile), sResendTime));
                                            }
                                            break;
                                        case "IXVIDEX":
                                            {
                                                // The ixvidex value must equal the new file name
                                                // without extension, which is what
                                                // GetOutgoingMessage checks; for example
                                                // ixvidex=mail0003 for mail0003.txt.
                                                stWriter.WriteLine("ixvidex=" + System.IO.Path.GetFileNameWithoutExtension(sTargetFile));
                                                bWrite = false;
                                            }
                                            break;
                                        case "RESENDAFTER":
                                            {
                                                bWrite = false;
                                            }
                                            break;
                                    }
                                    if (bWrite)
                                    {
                                        stWriter.WriteLine(sRead);
                                    }
                                }
                            }
                        }
                        DornenoFSO.CopyFile(strTempLocalFile, sTargetFile);
                        DornenoFSO.DeleteFile(strTempLocalFile);
                        success = true;
                    }
                    return success;
                }
                catch (Exception e)
                {
                    Trace.Write("Error while updating file for resend time stamp.");
                    Trace.Write(e);
                    return false;
                }
                finally
                {
                    if (m_Watch != null)
                    {
                        //Turn the watcher back on when we're done
                        m_Watch.EnableRaisingEvents = resetWatcher;
                    }
                }
            }
        }

        #endregion

        #region temporary file methods

        /// <summary>
        /// Returns TempPath\IxviDexService, creating the folder when missing. On an exception the
        /// error is logged and the path computed so far is returned.
        /// </summary>
        private string GetEmailLocalPath()
        {
            string strTempCossEmailPath = string.Empty;
            try
            {
                strTempCossEmailPath = m_App.Config.TempPath;
                strTempCossEmailPath = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(strTempCossEmailPath, "IxviDexService");
                if (!System.IO.Directory.Exists(strTempCossEmailPath))
                {
                    System.IO.Directory.CreateDirectory(strTempCossEmailPath);
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            return strTempCossEmailPath;
        }

        /// <summary>
        /// Creates a unique temp file under TempPath\IxviDexService with placeholder content.
        /// Returns an empty string on failure.
        /// </summary>
        private string GetEmailLocalTempFile()
        {
            string tempFile = string.Empty;
            try
            {
                tempFile = System.IO.EvtaDorFile.GetTempFileName(GetEmailLocalPath());
                //Write a file to temp so, it will create a file that is unique..
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(tempFile))  
                {
                    // The placeholder line only gives the file some content; InsertResendStamp
                    // truncates the file before writing the real mail into it.
                    sw.WriteLine("Dummy text...");
                    sw.Close();
                }

            }
            catch
            {
            }

            return tempFile;
        }

        #endregion

        // check and install updated notification images if needed
        public void InstallStationary()
        {
            // Does nothing when DocRoot is missing. Otherwise it makes sure the notifications
            // stationary folder exists and refreshes each embedded image whose copy is missing or
            // older than its threshold date.
            if (!DornenoGlobal.FileSystem.Directory.Exists(m_App.Config.DocRoot))
                return;

            string notificationSat = DornenoGlobal.AssemblePath(m_App.Config.DocRoot, "email\\stationary\\notifications");
            if (!DornenoFSO.DirectoryExists(notificationSat))
            {
                DornenoFSO.CreateDirectory(notificationSat);
            }

            // Each date is the minimum last write time an installed copy must carry, so raising
            // one makes that image be rewritten on the next run.
            InstallStationary(notificationSat, "Decos_logo.png", new DateTime(2016, 03, 14));
            InstallStationary(notificationSat, "GotoNoti_EN.png", new DateTime(2016, 03, 30));
            InstallStationary(notificationSat, "GotoNoti_NL.png", new DateTime(2016, 03, 31));
            InstallStationary(notificationSat, "JOIN_EN.png", new DateTime(2016, 03, 30));
            InstallStationary(notificationSat, "JOIN_NL.png", new DateTime(2016, 03, 30));
            InstallStationary(notificationSat, "nophoto.png", new DateTime(2015, 03, 20));
        }

        //Check if the file format is outdated, if it is, overwrite.
        private bool InstallStationary(string sPath, string sFileName, DateTime dtFileDate)
        {
            // A copy whose last write time is at or after dtFileDate is kept. Otherwise the
            // embedded resource is copied to a .tmp file in 64 KiB chunks, stamped with dtFileDate
            // plus two hours and moved over the old file. Because of that stamp, the next run
            // finds the file current and skips it. A missing resource produces no .tmp file and
            // returns false.
            bool success = false;
            //First, determine if the file is outdated, if not, keep it
            try
            {
                sPath = DornenoGlobal.AssemblePath(sPath, sFileName);

                if (DornenoGlobal.FileSystem.File.Exists(sPath))
                {
                    if (DornenoGlobal.FileSystem.File.GetLastWriteTimeUtc(sPath) < dtFileDate)
                    {
                        Trace.WriteLine(string.Format("{0} is outdated (last modified before {1:dd MMM yyyy}).", sPath, dtFileDate));
                    }
                    else
                    {
                        //We already have the latest version, apparently
                        return true;
                    }
                }

                //Now that we're here, it's time to write the file
                string sTempPath = sPath + ".tmp";

                using (Stream input = EmailResourceStream(sFileName))
                {
                    if (input != null)
                    {
                        using (Stream output = DornenoGlobal.FileSystem.File.Create(sTempPath))
                        {
                            byte[] bytes = new byte[65536];
                            int bytesRead;
                            while ((bytesRead = input.Read(bytes, 0, bytes.Length)) > 0)
                            {
                                output.Write(bytes, 0, bytesRead);
                            }
                        }
                    }
                }

                //Then move the file to the proper place
                if (DornenoGlobal.FileSystem.File.Exists(sTempPath))
                {
                    //Before moving it, set the date of the temp file to, whatever it has to be.

                    //we add 2 hours to ensure the date stays the same with Daylight Savings Time
                    DornenoGlobal.FileSystem.File.SetLastWriteTimeUtc(sTempPath, dtFileDate.AddHours(2));

                    if (DornenoGlobal.FileSystem.File.Exists(sPath))
                        DornenoGlobal.FileSystem.File.Delete(sPath);
                    DornenoGlobal.FileSystem.File.Move(sTempPath, sPath);
                    Trace.WriteLine("Created or updated " + sPath);
                    success = true;
                    return true;
                }
            }
            catch
            {
                Trace.WriteLine("Failed to update files in DOC directory.");
            }

            return success;
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose it; InstallStationary does so with
        /// a using block.
        /// </summary>
        internal static Stream EmailResourceStream(string sResourceName)
        {
            try
            {
                // Resources are named "Decos.IxviDex.Resources." followed by the file name, for
                // example "Decos.IxviDex.Resources.nophoto.png". Returns null when the resource
                // is not found.
                Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Decos.IxviDex.Resources." + sResourceName);

                if (manifestResourceStream != null)
                    return manifestResourceStream;

                Trace.WriteLine("Resource not found: IxviDex.Resources." + sResourceName);
            }
            catch (Exception err)
            {
                Trace.Write(err);
            }
            return null;
        }

        /// <summary>
        /// Only the watcher is released; the application object passed to the constructor is not
        /// disposed here.
        /// </summary>
        public void Dispose()
        {
            ResetFileSystemWatcher();
        }
    }
}
