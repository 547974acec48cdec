/*
 * Builds the scan tree from files on disk in a directory derived from Key. Each .dsi batch file
 * becomes a collection whose page items are the files with the same base name and a numeric
 * extension. A queuing directory then supplies an "UnlinkedFiles" collection. The finished XML
 * text is cached under a configured key for ScanDetectionInterval seconds and reused while the
 * cached root has at least two children. InitHiddenNodeHashset first consumes a per-user cache
 * entry of node ids to hide and calls ResetScanXmlCache, and NodeShouldBeHidden uses that set to
 * drop batches and pages. GetLastModifiedDate separately reports the newest .DSI write time,
 * creating the directory if needed.
 */
using System;
using System.IO;
using System.Xml;
using System.Web;
using System.Web.UI;
using System.IO.Abstractions;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.FileComparers;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// A scan-list data source fed by batch files in the user's scan directory rather than by
    /// database relations.
    /// </summary>
    public class FileDataSource : ScanListDataSource
    {
        /// <summary>
        /// Numbers subsplitter attachment pages within one batch. GetDataSource resets it per .dsi
        /// file.
        /// </summary>
        private int m_iScanAttachmentCounter = 0;
        private IGaltaNia m_di;
        /// <summary>
        /// Stays null until a hide list is read, and is then kept for later calls on this instance.
        /// Null means nothing is hidden.
        /// </summary>
        private HashSet<string> m_hsHiddenNodeIds;

        /// <summary>
        /// A plain property that is never loaded from Key. Here it only decides whether a folder
        /// item locks drag and drop on page and file nodes.
        /// </summary>
        public IGaltaNia Item
        {
            get
            {
                return m_di;
            }
            set
            {
                m_di = value;
            }
        }

        public override XmlDocument GetDataSource()
        {
            try
            {
                XmlDocument xmlDataSource = new XmlDocument();
                InitHiddenNodeHashset();

                string dirUserScans = DornenoApp.Config.ScanSourceUserDir(Key);
                var xmlCacheKey = DornenoApp.Config.ScanXmlCacheKey;

                // With no configured cache key, the tree is rebuilt on every call and never
                // stored.
                if (!string.IsNullOrEmpty(xmlCacheKey))
                {
                    var cachedScanXml = DornenoApp.Cache.ExpiringCache[xmlCacheKey];
                    if (cachedScanXml != null)
                    {
                        try
                        {
                            xmlDataSource.LoadXml(cachedScanXml.ToString());
                            // A cached tree is reused only when root has two or more children. For
                            // example, a cached root holding a single batch is rebuilt on each
                            // call.
                            if (xmlDataSource.DocumentElement.HasChildNodes && xmlDataSource.DocumentElement.ChildNodes.Count >= 2)
                            {
                                return xmlDataSource;
                            }
                            // A fresh document is needed so the declaration and new root are not
                            // added to the document loaded from the cache.
                            xmlDataSource = new XmlDocument();
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.Write(ex);
                        }
                    }
                }

                XmlDeclaration xmlDec = xmlDataSource.CreateXmlDeclaration("1.0", null, null);
                xmlDataSource.AppendChild(xmlDec);
                XmlNode rootNode = xmlDataSource.CreateElement("root");

                // A missing or empty scan path leaves root empty and also skips the unlinked
                // files.
                if (!string.IsNullOrEmpty(dirUserScans) && DornenoFSO.DirectoryExists(dirUserScans))
                {
                    // Batches are read only when the user has bulk scanning or the scan source is
                    // not shared.
                    if (DornenoApp.User.BulkScanningEnabled || !DornenoApp.Config.SharedScanSource)
                    {
                        string[] allFiles = Dorneno.EvdaBex.DornenoGlobal.FileSystem.Directory.GetFiles(dirUserScans);
                        // The .dsi filter ignores case, and SortOrder drives the order of the
                        // batches.
                        string[] dsiFiles = allFiles.Where(f => f.EndsWith(".dsi", StringComparison.InvariantCultureIgnoreCase)).ToArray();
                        Array.Sort(dsiFiles, new SortFilesAndScans(SortOrder));
                        for (int iDSI = 0; iDSI < dsiFiles.Length; iDSI++)
                        {
                            m_iScanAttachmentCounter = 0;
                            IncludeScanBatch(allFiles, xmlDataSource, rootNode, dirUserScans, dsiFiles[iDSI], iDSI + 1);
                        }
                    }
                    // Key is passed as the user name for the queuing directory.
                    IncludeUnlinkedFiles(Key, xmlDataSource, rootNode);
                }

                xmlDataSource.AppendChild(rootNode);

                // Even an empty root is cached. The entry expires a fixed ScanDetectionInterval
                // seconds after this call, with no sliding renewal.
                if (!string.IsNullOrEmpty(xmlCacheKey))
                {
                    DornenoApp.Cache.ExpiringCache.Add(
                    key: xmlCacheKey,
                    value: xmlDataSource.OuterXml,
                    dependencies: null,
                    absoluteExpiration: DateTime.Now.AddSeconds(DornenoApp.Config.ScanDetectionInterval),
                    slidingExpiration: System.Web.Caching.Cache.NoSlidingExpiration,
                    priority: System.Web.Caching.CacheItemPriority.Normal,
                    onRemoveCallback: null);
                }


                return xmlDataSource;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Reads the "LINKED_SCANS_&lt;user&gt;" cache entry as a pipe-separated list of node ids,
        /// skipping empty parts.
        /// </summary>
        private void InitHiddenNodeHashset()
        {
            try
            {
                string cacheKey = $"LINKED_SCANS_{DornenoApp.User.UserName}";
                string hiddenNodeIds = DornenoApp.Cache.ExpiringCache[cacheKey] as string;

                if (!string.IsNullOrEmpty(hiddenNodeIds))
                {
                    m_hsHiddenNodeIds = new HashSet<string>();

                    foreach (string nodeId in hiddenNodeIds.Split('|'))
                    {
                        if (!string.IsNullOrEmpty(nodeId))
                        {
                            if (nodeId.Contains("_"))
                            {
                                // Only the text after the last underscore is kept, lowercased. For
                                // example, "X_S1.0002" becomes "s1.0002".
                                m_hsHiddenNodeIds.Add(nodeId.Substring(nodeId.LastIndexOf("_") + 1).ToLower());
                            }
                            else
                            {
                                m_hsHiddenNodeIds.Add(nodeId.ToLower());
                            }
                        }
                    }

                    // The entry is removed after reading, so each list is taken only once, and the
                    // scan XML cache is then reset.
                    DornenoApp.Cache.ExpiringCache.Remove(cacheKey);

                    DornenoApp.Config.ResetScanXmlCache();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Does nothing when the document or node is null. The node id is stripped of characters
        /// invalid in an XML NCName. Unlike the database version, no MergePending attribute is
        /// written.
        /// </summary>
        private void AddAttributes(XmlDocument xmlDoc, XmlNode xmlNode, string sNodeId, string sIcon, string sStringId, bool bNoDrag, bool bNoDrop, bool bNoSelect)
        {
            try
            {
                if (xmlDoc != null && xmlNode != null)
                {
                    XmlAttribute nodeIdAttribute = xmlDoc.CreateAttribute("nodeId");
                    XmlAttribute stringIdAttribute = xmlDoc.CreateAttribute("stringId");
                    XmlAttribute iconAttribute = xmlDoc.CreateAttribute("icon");
                    XmlAttribute noDragAttribute = xmlDoc.CreateAttribute("nodrag");
                    XmlAttribute noDropAttribute = xmlDoc.CreateAttribute("nodrop");
                    XmlAttribute noSelectAttribute = xmlDoc.CreateAttribute("noselect");

                    nodeIdAttribute.Value = DornenoGlobal.StripInvalidXmlNCNameChars(sNodeId);
                    iconAttribute.Value = sIcon;
                    stringIdAttribute.Value = sStringId;
                    noDragAttribute.Value = bNoDrag ? "1" : "0";
                    noDropAttribute.Value = bNoDrop ? "1" : "0";
                    noSelectAttribute.Value = bNoSelect ? "1" : "0";

                    xmlNode.Attributes.Append(nodeIdAttribute);
                    xmlNode.Attributes.Append(stringIdAttribute);
                    xmlNode.Attributes.Append(iconAttribute);
                    xmlNode.Attributes.Append(noDragAttribute);
                    xmlNode.Attributes.Append(noDropAttribute);
                    xmlNode.Attributes.Append(noSelectAttribute);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Places a "Root_Unlinked" collection first under root. It writes no nodrop attribute, so
        /// only dragging and selection are blocked.
        /// </summary>
        private void InsertEmptyUnlinkedScansNode(XmlDocument xdDoc, XmlNode xnRoot)
        {
            try
            {
                XmlNode xnCollection = xdDoc.CreateElement("collection");
                XmlAttribute xaCollNodeId = xdDoc.CreateAttribute("nodeId");
                xaCollNodeId.Value = "Root_Unlinked";
                xnCollection.Attributes.Append(xaCollNodeId);

                XmlAttribute xaCollStringId = xdDoc.CreateAttribute("stringId");
                xaCollStringId.Value = DornenoApp.LoadString("UNLINKEDSCANS");
                xnCollection.Attributes.Append(xaCollStringId);

                XmlAttribute xaIcon = xdDoc.CreateAttribute("icon");
                xaIcon.Value = "batch";
                xnCollection.Attributes.Append(xaIcon);

                XmlAttribute xaNoDrag = xdDoc.CreateAttribute("nodrag");
                xaNoDrag.Value = "1";
                xnCollection.Attributes.Append(xaNoDrag);

                XmlAttribute xaNoSelect = xdDoc.CreateAttribute("noselect");
                xaNoSelect.Value = "1";
                xnCollection.Attributes.Append(xaNoSelect);

                xnRoot.PrependChild(xnCollection);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue when no scan directory is configured.
        /// </summary>
        public DateTime GetLastModifiedDate()
        {
            DateTime lastModifiedDate = DateTime.MinValue;
            string dirUserScans = DornenoApp.Config.ScanSourceUserDir(Key);

            if (string.IsNullOrEmpty(dirUserScans))
                return lastModifiedDate;

            string cacheKeyDirScanExists = dirUserScans + "_Exists";
            // Once the "<dir>_Exists" flag is cached as true, the directory is no longer checked
            // or created on later calls.
            var directoryExists = DornenoGlobal.ConvertNullToBool(DornenoApp.Cache.InMemoryCache[cacheKeyDirScanExists]);
            if (!directoryExists)
            {
                if (!DornenoFSO.DirectoryExists(dirUserScans))
                    DornenoFSO.CreateDirectory(dirUserScans);

                DornenoApp.Cache.InMemoryCache[cacheKeyDirScanExists] = true;
            }

            // DefaultIfEmpty makes an empty directory yield default(DateTime), which is MinValue,
            // instead of throwing from Max.
            return DornenoGlobal.FileSystem.DirectoryInfo.FromDirectoryName(dirUserScans).GetFiles("*.DSI").Select(f => f.LastWriteTime).DefaultIfEmpty().Max();
        }

        /// <summary>
        /// Returns false when the batch is hidden, when an empty batch is deleted, or on an
        /// exception. It returns true otherwise, even when nothing was appended because no page
        /// qualified but the .dsi file has content.
        /// </summary>
        private bool IncludeScanBatch(string[] sAllFiles, XmlDocument xdDoc, XmlNode xnRootNode, string sDirectory, string sScanBatchFile, int counter)
        {
            string sScanBatchFileName;
            try
            {
                sScanBatchFileName = Path.GetFileNameWithoutExtension(ScanListManager.RemoveFileNameSpaces(sDirectory, sScanBatchFile));

                // Picks every file whose path starts with "<dir>\<base>." ignoring case, which
                // includes the .dsi file itself. For example, base "S1" matches "S1.0001",
                // "S1.0002" and "S1.dsi", sorted by numeric extension.
                string[] allFilesMatchingBatchFile = sAllFiles.Where(f => f.StartsWith(Path.Combine(sDirectory, sScanBatchFileName + "."), StringComparison.InvariantCultureIgnoreCase)).ToArray();
                Array.Sort(allFilesMatchingBatchFile, new SortFilesByNumericExtension());

                XmlNode xnCollection = xdDoc.CreateElement("collection");
                XmlAttribute xaCollNodeId = xdDoc.CreateAttribute("nodeId");
                // The node id is the base name plus the .dsi file's own extension, such as
                // "S1.dsi". It is checked against the hide set before anything is appended.
                xaCollNodeId.Value = sScanBatchFileName + Path.GetExtension(sScanBatchFile);
                if (NodeShouldBeHidden(xaCollNodeId.Value))
                    return false;

                xnCollection.Attributes.Append(xaCollNodeId);

                XmlAttribute xaCollStringId = xdDoc.CreateAttribute("stringId");

                // The ini file is opened only when subsplitter pages are supported, and it is
                // disposed once the pages are built. Without it, no page counts as a subsplitter
                // page and no fax name is read.
                if (DornenoApp.Config.SupportSubSplitterPages)
                {
                    using (IniFile dsi = new IniFile(sScanBatchFile, DornenoApp.Config))
                    {
                        IncludeScanBatchPages(xdDoc, sScanBatchFileName, allFilesMatchingBatchFile, xnCollection, xaCollStringId, dsi);
                    }
                }
                else
                {
                    IncludeScanBatchPages(xdDoc, sScanBatchFileName, allFilesMatchingBatchFile, xnCollection, xaCollStringId, null);
                }

                // A batch with no pages and a zero-length .dsi file is deleted from disk and not
                // shown.
                if (xnCollection.ChildNodes.Count == 0 && DornenoFSO.FileLength(sScanBatchFile) == 0)
                {
                    DornenoFSO.DeleteFile(sScanBatchFile);
                    System.Diagnostics.Trace.Write(string.Format("Scan batch '{0}' was empty and therefore removed.", sScanBatchFile));
                    return false;
                }

                if (xnCollection.ChildNodes.Count > 0)
                {
                    xnRootNode.AppendChild(xnCollection);
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return false;
        }

        private void IncludeScanBatchPages(XmlDocument xdDoc, string sScanBatchFileName, string[] sScans, XmlNode xnCollectionNode, XmlAttribute xaCollStringId, IniFile iniDsi)
        {
            // Labels follow the base name. A "U-" prefix gives the unlinked-scans text, a leading
            // F or f gives the fax text with the rest of the name (for example "F123" gives
            // "123"), and any other name gives the scan text with the full name.
            if (sScanBatchFileName.StartsWith("U-"))
            {
                xaCollStringId.Value = DornenoApp.LoadString("UNLINKEDSCANS");
            }
            else
            {
                string sCollectionString = String.Empty;
                if (sScanBatchFileName.ToUpper().StartsWith("F"))
                {
                    sCollectionString = DornenoApp.LoadString("FAX").Replace("%1", sScanBatchFileName.Substring(1));

                    if (iniDsi != null)
                    {
                        // A non-empty FaxName from the [Info] section is appended in parentheses.
                        string sFaxName = iniDsi.IniReadValue("Info", "FaxName");
                        if (sFaxName.Length > 0)
                        {
                            sCollectionString = sCollectionString + " (" + sFaxName + ")";
                        }
                    }
                }
                else
                {
                    sCollectionString = DornenoApp.LoadString("SCAN").Replace("%1", sScanBatchFileName);
                }
                xaCollStringId.Value = sCollectionString;
            }

            xnCollectionNode.Attributes.Append(xaCollStringId);

            XmlAttribute xaCollIcon = xdDoc.CreateAttribute("icon");
            xaCollIcon.Value = "batch";
            xnCollectionNode.Attributes.Append(xaCollIcon);

            for (int iScan = 0; iScan < sScans.Length; iScan++)
            {
                IncludeScanItem(xdDoc, xnCollectionNode, sScans[iScan], iniDsi);
            }
        }

        /// <summary>
        /// Only files with a numeric extension become pages. For example, "S1.0003" is added while
        /// "S1.pdf" and "S1.dsi" are skipped. The result is true only when an item was appended.
        /// </summary>
        private bool IncludeScanItem(XmlDocument xdDoc, XmlNode xnCollectionNode, string sScan, IniFile iniDsi)
        {
            try
            {
                if (sScan.EndsWith(".DSI") == false)
                {
                    string sExtension = Path.GetExtension(sScan).Replace(".", "");
                    if (DornenoGlobal.IsNumeric(sExtension)) // Test if it's a real scan and not an attachment 
                    {
                        XmlNode xnItem = xdDoc.CreateElement("item");

                        XmlAttribute xaNodeId = xdDoc.CreateAttribute("nodeId");
                        // The node id is the full path, but NodeShouldBeHidden compares only the
                        // lowercased file name.
                        xaNodeId.Value = sScan;
                        if (NodeShouldBeHidden(xaNodeId.Value))
                            return false;

                        xnItem.Attributes.Append(xaNodeId);

                        XmlAttribute xaStringId = xdDoc.CreateAttribute("stringId");
                        string pageNumber = ScanListManager.GenerateNumber(sExtension);
                        string pageTitle = DornenoApp.LoadString("PAGE").Replace("%1", pageNumber);
                        if (IsSubsplitterPage(sScan, iniDsi))
                        {
                            m_iScanAttachmentCounter++;
                            pageTitle = $"{pageTitle} - {DornenoApp.LoadString("ATTACHMENT").Replace("%1", m_iScanAttachmentCounter.ToString())}";
                        }
                        xaStringId.Value = pageTitle;
                        xnItem.Attributes.Append(xaStringId);

                        XmlAttribute xaIcon = xdDoc.CreateAttribute("icon");
                        xaIcon.Value = "page";
                        xnItem.Attributes.Append(xaIcon);

                        XmlAttribute xaNoDrag = xdDoc.CreateAttribute("nodrag");
                        XmlAttribute xaNoDrop = xdDoc.CreateAttribute("nodrop");
                        XmlAttribute xaNoSelect = xdDoc.CreateAttribute("noselect");

                        // Pages under a folder item cannot be dragged or dropped onto, while pages
                        // for other items can. Selection is always allowed.
                        if (Item != null && Item is IGaltaNiaFolder)
                            xaNoDrag.Value = xaNoDrop.Value = "1";
                        else
                            xaNoDrag.Value = xaNoDrop.Value = "0";

                        xaNoSelect.Value = "0";

                        xnItem.Attributes.Append(xaNoDrag);
                        xnItem.Attributes.Append(xaNoDrop);
                        xnItem.Attributes.Append(xaNoSelect);

                        xnCollectionNode.AppendChild(xnItem);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Both sides are lowercased file names, so hidden entry "s1.0002" hides "...\S1.0002".
        /// </summary>
        private bool NodeShouldBeHidden(string sNodeId)
        {
            try
            {
                if (m_hsHiddenNodeIds == null || m_hsHiddenNodeIds.Count == 0)
                    return false;

                sNodeId = Path.GetFileName(sNodeId).ToLower();

                return m_hsHiddenNodeIds.Contains(sNodeId);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Looks up the page's extension as a key in the [SUBSPLIT] section, defaulting to "0".
        /// Without an ini file the result is false.
        /// </summary>
        private bool IsSubsplitterPage(string sScan, IniFile iniDsi)
        {
            try
            {
                if (iniDsi == null)
                    return false;

                string sExtension = Path.GetExtension(sScan).Replace(".", "");

                return DornenoGlobal.ConvertNullToBool(iniDsi.IniReadValue("SUBSPLIT", sExtension, "0"));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Nothing is added when the queuing directory is missing or empty. Otherwise the
        /// collection is appended even when every file is filtered out, leaving an empty
        /// UnlinkedFiles node.
        /// </summary>
        private void IncludeUnlinkedFiles(string sUserName, XmlDocument xdDoc, XmlNode xnRoot)
        {
            try
            {
                string sDir = DornenoApp.Config.GetFileQueuingPath(sUserName);
                if (!DornenoFSO.DirectoryExists(sDir))
                {
                    return;
                }

                string[] sFiles = DornenoFSO.GetFiles(sDir, "*.*");

                if (sFiles == null || sFiles.Length == 0)
                {
                    return;
                }

                Array.Sort(sFiles, new SortFilesAndScans(SortOrder));

                XmlNode xnCollection = xdDoc.CreateElement("UnlinkedFiles");
                AddAttributes(xdDoc, xnCollection, "Root_UnlinkedFiles", "filebatch", DornenoApp.LoadString("UNLINKEDFILES"), false, false, false);

                XmlNode xnItem = null;
                bool bAllowNodragNodrop, bAllowRootDrop;
                for (int iFile = 0; iFile < sFiles.Length; iFile++)
                {
                    // Both flags are reset for each file, so a file that is not allowed cannot
                    // carry over the previous values.
                    bAllowNodragNodrop = bAllowRootDrop = false;
                    if (DornenoApp.Config.FileTypeIsAllowed(sFiles[iFile], true))
                    {
                        xnItem = xdDoc.CreateElement("item");
                        string sExtension = Path.GetExtension(sFiles[iFile]).Replace(".", string.Empty).Trim();
                        // The extension is cut to three characters before the icon check, so
                        // "docx" becomes "doc".
                        if (sExtension.Length > 3) { sExtension = sExtension.Substring(0, 3); }
                        if ("|VSD|VSDX|VDX|VSS|VSX|".IndexOf("|" + sExtension.ToUpper() + "|") >= 0)
                        {
                            sExtension = "vsd";
                        }

                        // For a folder item, both nodrag and nodrop become "1" on each file.
                        if (Item != null && Item is IGaltaNiaFolder)
                        {
                            bAllowNodragNodrop = bAllowRootDrop = true;
                        }

                        // The node id is "File-" plus the file name, cleaned by AddAttributes,
                        // while the label keeps the raw file name.
                        AddAttributes(xdDoc, xnItem, "File-" + Path.GetFileName(sFiles[iFile]), sExtension, Path.GetFileName(sFiles[iFile]), bAllowNodragNodrop, bAllowRootDrop, false);
                        xnCollection.AppendChild(xnItem);
                    }
                }

                xnRoot.AppendChild(xnCollection);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
    }
}
