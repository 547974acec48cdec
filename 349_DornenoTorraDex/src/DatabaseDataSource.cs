/*
 * Builds the XML tree that lists what is attached to one database item. GetDataSource loads the
 * item from Key when needed, checks view rights and then takes one of two branches. For file-batch
 * item types it queries the related blob keys in a computed order and splits them into scan
 * batches, each with its pages, and other linked files. For root item types it lists related
 * documents, with an optional "more" entry. The Include* helpers each build one node, and every
 * attribute set comes from AddAttributes. m_bMayEdit, set in the file-batch branch, drives the
 * drag, drop and select flags of scan nodes. m_iScanAttachmentCounter restarts for each batch and
 * numbers its subsplitter pages. Exceptions are traced and give null, either for the whole tree or
 * for the one node that failed.
 */
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Xml;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// A scan-list data source whose tree comes from the related items of a database item rather
    /// than from files on disk.
    /// </summary>
    public class DatabaseDataSource : ScanListDataSource
    {
        /// <summary>
        /// Stays false unless GetDataSource takes the file-batch branch. Its negation becomes the
        /// nodrag, nodrop and noselect flags on scan batch and page nodes, so users without edit
        /// rights get locked nodes.
        /// </summary>
        private bool m_bMayEdit = false;
        /// <summary>
        /// Numbers the attachment pages within the scan batch being built. GetDataSource resets it
        /// before each batch, and IncludeScan increments it.
        /// </summary>
        private int m_iScanAttachmentCounter = 0;
        /// <summary>
        /// Cached item behind Item. It is filled lazily from Key or by the setter.
        /// </summary>
        private IGaltaNia m_di;

        /// <summary>
        /// The getter loads the item from Key only while nothing is cached and Key is non-empty, so
        /// changing Key after the first load does not reload it. The setter keeps Key in step with
        /// the assigned item's key.
        /// </summary>
        public IGaltaNia Item
        {
            get
            {
                if (m_di == null && Key != null && Key.Length > 0)
                {
                    m_di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Key, DornenoApp);
                }
                return m_di;
            }
            set
            {
                m_di = value;
                Key = m_di.ItemKey;
            }
        }

        /// <summary>
        /// Returns null when there is no application object, when the item cannot be loaded, when
        /// the user lacks view rights, or when any exception occurs. An item that matches neither
        /// branch still gets a root element, holding only the optional map node.
        /// </summary>
        public override XmlDocument GetDataSource()
        {
            try
            {
                bool bIsFileBatch = false;
                List<IGaltaNiaBlob> oScans = null;
                List<IGaltaNiaBlob> oLinkedFiles = null;
                ArrayList arrList = null;
                List<string> lScanBatchKeys = null;

                if (DornenoApp != null)
                {
                    // This reads Item, so a source that only had Key set loads the item from Key
                    // here.
                    if (Item != null && m_di.Rights.MayView)
                    {
                        // The type list is pipe-delimited, and wrapping ItemType in pipes matches
                        // whole entries only. For example, "|AB|" is not found by searching for
                        // "|A|".
                        if (m_di.Application.FileMainItemTypes.IndexOf("|" + m_di.ItemType + "|") >= 0)
                        {
                            string[] sScanBatchKeys;
                            bIsFileBatch = true;
                            oScans = new List<IGaltaNiaBlob>();
                            oLinkedFiles = new List<IGaltaNiaBlob>();
                            m_bMayEdit = m_di.Rights.MayEdit;

                            GetRelItemKeysParameters oParameters = new GetRelItemKeysParameters();

                            // For example, PrimarySortField "DATE1" with Descending gives
                            // "COALESCE(I.BOL1, '0'), I.DATE1 DESC, I.IT_SEQUENCE DESC". An empty
                            // field with Ascending gives "COALESCE(I.BOL1, '0'), I.IT_SEQUENCE".
                            // The BOL1 key always comes first and ascending.
                            string sPrimarySort = PrimarySortField.Length > 0 ? "I." + PrimarySortField + (SortOrder == enuSortOrder.Descending ? " DESC, " : ", ") : string.Empty;
                            if (SortOrder == enuSortOrder.Ascending)
                                oParameters.OrderBy = "COALESCE(I.BOL1, '0'), " + sPrimarySort + "I.IT_SEQUENCE";
                            else
                                oParameters.OrderBy = "COALESCE(I.BOL1, '0'), " + sPrimarySort + "I.IT_SEQUENCE DESC";

                            // A null result leaves both lists empty and lScanBatchKeys null. The
                            // later scan loop then runs zero times and never indexes the key list.
                            sScanBatchKeys = m_di.GetRelItemKeys("BLOB", DornenoApp.Item.GetRelType(m_di.ItemType, "BLOB"), true, oParameters);
                            if (sScanBatchKeys != null)
                            {
                                lScanBatchKeys = new List<string>();

                                for (int iChild = 0; iChild < sScanBatchKeys.Length; iChild++)
                                {
                                    IGaltaNiaBlob oChild = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sScanBatchKeys[iChild], DornenoApp, "BLOB") as IGaltaNiaBlob;
                                    // A key that does not load as an IGaltaNiaBlob gives null
                                    // here and throws, which aborts the whole tree into the outer
                                    // catch.
                                    if (oChild.IsScan)
                                    {
                                        oScans.Add(oChild);
                                        // The key list is kept parallel to oScans, so index
                                        // iScanBatch later yields the key of the same blob.
                                        lScanBatchKeys.Add(sScanBatchKeys[iChild]);
                                    }
                                    else
                                    {
                                        oLinkedFiles.Add(oChild);
                                    }
                                }
                            }
                        }
                        else if (m_di.Application.User.CurrentFramesetMode != EvdaBex.DornenoUser.FrameSetMode.ScanReindexSearch && 
                            m_di.Application.Item.RootItemTypes.IndexOf("|" + m_di.ItemType + "|") >= 0)
                        {
                            // The related-document ordering is placed in the item's display
                            // context before the documents are fetched.
                            m_di.DisplayContext["RelDocOrder"] = "R.SEQUENCE DESC";

                            arrList = CommonWeb.GetRelatedDocumentItems(m_di);
                        }

                        XmlDocument xmlDataSource = new XmlDocument();
                        XmlDeclaration xmlDec = xmlDataSource.CreateXmlDeclaration("1.0", null, null);
                        xmlDataSource.AppendChild(xmlDec);

                        XmlNode rootNode = xmlDataSource.CreateElement("root");

                        // The map entry needs both the configuration switch and an item that is a
                        // folder or a location item. It is the first child of root.
                        if (m_di.Application.Config.ShowFolderMap)
                        {
                            if (m_di is IGaltaNiaFolder || DornenoGMap.IsLocationItem(m_di))
                            {
                                rootNode.AppendChild(MapNode(xmlDataSource));
                            }
                        }

                        // In this branch the scans collection is appended before the files
                        // collection, although the files collection is built first.
                        if (bIsFileBatch == true)
                        {
                            var linkedFilesNode = xmlDataSource.CreateElement("linkedFiles");
                            AddAttributes(xmlDataSource, linkedFilesNode, "Root_Files", "filebatch", DornenoApp.LoadString("LINKEDFILES"), true, true, true);
                            for (int iLinkedFile = 0; iLinkedFile < oLinkedFiles.Count; iLinkedFile++)
                            {
                                linkedFilesNode.AppendChild(IncludeFile(xmlDataSource, oLinkedFiles[iLinkedFile]));
                            }

                            var linkedScansNode = xmlDataSource.CreateElement("linkedScans");
                            // The scans root cannot be dragged or selected. It accepts drops only
                            // when the user may edit, because bNoDrop is the negated edit right.
                            AddAttributes(xmlDataSource, linkedScansNode, "Root_Scans", "batch", DornenoApp.LoadString("LINKEDSCANS"), true, !m_bMayEdit, true);
                            for (int iScanBatch = 0; iScanBatch < oScans.Count; iScanBatch++)
                            {
                                // Resetting here makes attachment numbering start at 1 again in
                                // every batch.
                                m_iScanAttachmentCounter = 0;
                                int batch = iScanBatch;
                                // Descending lists are shown in reverse, so the label number is
                                // mirrored. With 3 scans, index 0 gets batch 2 and label "3" after
                                // IncludeScanBatch adds 1, so each label keeps its ascending
                                // position.
                                if (SortOrder == enuSortOrder.Descending) 
                                    batch = (oScans.Count - batch) - 1;
                                linkedScansNode.AppendChild(IncludeScanBatch(xmlDataSource, oScans[iScanBatch], lScanBatchKeys[iScanBatch], batch));
                            }

                            rootNode.AppendChild(linkedScansNode);
                            rootNode.AppendChild(linkedFilesNode);
                        }
                        else if (arrList != null)
                        {
                            var linkedDocumentsNode = xmlDataSource.CreateElement("linkeddocuments");
                            AddAttributes(xmlDataSource, linkedDocumentsNode, "Root_Documents", "filebatch", DornenoApp.LoadString("LINKEDDOCUMENTS"), true, true, true);
                            foreach (GaltaNia.GaltaNia.RelatedDocument oRelatedDocument in arrList)
                            {
                                linkedDocumentsNode.AppendChild(IncludeDocument(xmlDataSource, oRelatedDocument));
                            }

                            // The "more" entry is added only when the display context flag
                            // MaxRelatedDocumentItems converts to true.
                            if (DornenoGlobal.ConvertNullToBool(m_di.DisplayContext["MaxRelatedDocumentItems"]))
                            {
                                linkedDocumentsNode.AppendChild(IncludeMore(xmlDataSource, m_di.Application.LoadString("MOREDOCUMENTS")));
                            }

                            rootNode.AppendChild(linkedDocumentsNode);
                        }

                        xmlDataSource.AppendChild(rootNode);
                        return xmlDataSource;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while building is only traced, and the caller receives null.
                System.Diagnostics.Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// The map entry is a single item with node id "Map" and icon "pdok". It can be selected
        /// but not dragged or dropped onto.
        /// </summary>
        private XmlNode MapNode(XmlDocument xdDoc)
        {
            XmlNode xnNode = xdDoc.CreateElement("item");
            string itemKey = m_di.ItemKey;
            string mapString = DornenoApp.LoadString("MAP");
            AddAttributes(xdDoc, xnNode, "Map", "pdok", mapString, true, true, false);
            return xnNode;
        }

        /// <summary>
        /// The label is the file name, followed by TEXT1 in parentheses when TEXT1 is present. The
        /// icon name is derived from the extension and later overridden by PDF state.
        /// </summary>
        private XmlNode IncludeFile(XmlDocument xdDoc, IGaltaNiaBlob dibItem)
        {
            try
            {
                XmlNode xnItem = xdDoc.CreateElement("item");

                string sItemKey = dibItem.ItemKey;
                string sExtension = System.IO.Path.GetExtension(dibItem.GetFileName()).Replace(".", "");
                // The extension is cut to three characters, so "docx" becomes "doc".
                if (sExtension.Length > 3) { sExtension = sExtension.Substring(0, 3); }
                string sFileName = System.IO.Path.GetFileName(dibItem.GetFileName());
                string sText1 = DornenoGlobal.ConvertNullAndTrim(dibItem.ItemDataRow["TEXT1"]);
                if (sText1.Length > 0)
                {
                    sFileName = sFileName + " (" + sText1 + ")";
                }

                if ("|VSD|VSDX|VDX|VSS|VSX|".IndexOf("|" + sExtension.ToUpper() + "|") >= 0)
                { sExtension = "vsd"; }

                // Extension "822" is shown with the "eml" icon.
                if (String.Compare(sExtension, "822") == 0) { sExtension = "eml"; }

                // When both PDF flags are set, the anonymized check runs last and wins.
                if (dibItem.HasSignedPDF) { sExtension = "signed"; }
                if (dibItem.HasAnonymizedPDF) { sExtension = "anonymized"; }

                // Only file nodes can carry MergePending. They are draggable, droppable and
                // selectable.
                AddAttributes(
                    xdDoc,
                    xnItem,
                    "File-" + sItemKey,
                    sExtension,
                    sFileName,
                    false,
                    false,
                    false,
                    new AttributeParameters { MergePending = dibItem.DCRMergePending });

                return xnItem;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// For example, book "B", sequence 12 and subject "X" give the label "B/12 (X)". The node
        /// can be selected but not dragged or dropped onto.
        /// </summary>
        private XmlNode IncludeDocument(XmlDocument xdDoc, GaltaNia.GaltaNia.RelatedDocument rd)
        {
            try
            {
                XmlNode xnItem = xdDoc.CreateElement("item");

                string sItemKey = rd.ItemKey;
                string sFileName = rd.BookName + "/" + rd.Sequence;
                string subject = DornenoGlobal.ConvertNullAndTrim(rd.DocumentItem.ItemDataRow["SUBJECT1"]);
                if (subject.Length > 0)
                {
                    sFileName = sFileName + " (" + subject + ")";
                }
                AddAttributes(
                    xdDoc,
                    xnItem,
                    "Document-" + sItemKey,
                    "right-arrow",
                    sFileName,
                    true,
                    true,
                    false);
                return xnItem;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// A fixed, non-interactive item with node id "Message" that carries the given text.
        /// </summary>
        private XmlNode IncludeMore(XmlDocument xdDoc, string sMessage)
        {
            XmlNode xnItem = xdDoc.CreateElement("item");

            AddAttributes(
                xdDoc,
                xnItem,
                "Message",
                "more",
                sMessage,
                true,
                true,
                true);

            return xnItem;
        }

        /// <summary>
        /// Builds one collection for a scan blob and adds one page item per related scan key, with
        /// pages ordered by IT_SEQUENCE. iBatch is zero-based.
        /// </summary>
        private XmlNode IncludeScanBatch(XmlDocument xdDoc, IGaltaNiaBlob dibItem, string sBlobKey, int iBatch)
        {
            try
            {
                XmlNode xnBatch = xdDoc.CreateElement("collection");

                GetRelItemKeysParameters parameters = new GetRelItemKeysParameters { OrderBy = "I.IT_SEQUENCE" };
                string[] sScans = dibItem.GetRelItemKeys("SCAN", "BLOBSCAN", true, parameters);

                string sText = DornenoApp.LoadString("SCAN").Replace("%1", (iBatch + 1).ToString());
                // A NUM4 value of 1 labels the batch as a fax with " %1" removed. In that case
                // neither the file name nor TEXT1 is added.
                if (DornenoGlobal.ConvertNullToInt32(dibItem.ItemDataRow["NUM4"]) == 1)
                {
                    sText = sText + " (" + DornenoApp.LoadString("FAX").Replace(" %1", "") + ")";
                }
                else
                {
                    var fileName = dibItem.FileName;
                    // The file name is shown only for non-symbolic blobs whose name does not end
                    // in "_<item key>.pdf", compared without case. For example, with key 123,
                    // "scan_123.pdf" is left out.
                    if (!dibItem.IsSymbolicBlob && !(fileName.EndsWith($"_{dibItem.ItemKey}.pdf", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        sText = sText + ": " + System.IO.Path.GetFileName(fileName);
                    }
                    string sText1 = DornenoGlobal.ConvertNullAndTrim(dibItem.ItemDataRow["TEXT1"]);
                    // TEXT1 is appended unless it contains either marker text.
                    if (sText1.Length > 0 && sText1.IndexOf("-->Gebr.:") < 0 && sText1.IndexOf("-->User.:") < 0)
                    {
                        sText = sText + " (" + sText1 + ")";
                    }
                }

                AddAttributes(
                    xdDoc,
                    xnBatch,
                    "Blob-" + sBlobKey,
                    "batch",
                    sText,
                    !m_bMayEdit,
                    !m_bMayEdit,
                    !m_bMayEdit);

                // A null page list leaves the batch as an empty collection.
                if (sScans != null)
                {
                    for (int iScan = 0; iScan < sScans.Length; iScan++)
                    {
                        // Passing the index together with the total lets GenerateNumber format the
                        // page number relative to the page count.
                        xnBatch.AppendChild(IncludeScan(xdDoc, sScans[iScan], sBlobKey, iScan, sScans.Length));
                    }
                }

                return xnBatch;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Page labels come from the PAGE string. A subsplitter page also gets an attachment suffix
        /// whose number comes from the counter shared across the current batch.
        /// </summary>
        private XmlNode IncludeScan(XmlDocument xdDoc, string sItemKey, string sBlobKey, int iScan, int iTotal)
        {
            try
            {
                XmlNode xnScan = xdDoc.CreateElement("item");

                string sText = DornenoApp.LoadString("PAGE").Replace("%1", ScanListManager.GenerateNumber(iScan + 1, iTotal));
                if (IsSubsplitterPage(sItemKey))
                {
                    m_iScanAttachmentCounter++;
                    sText = sText + " - " + DornenoApp.LoadString("ATTACHMENT").Replace("%1", m_iScanAttachmentCounter.ToString());
                }

                AddAttributes(
                    xdDoc,
                    xnScan,
                    "Scan-" + sItemKey,
                    "page",
                    sText,
                    !m_bMayEdit,
                    !m_bMayEdit,
                    !m_bMayEdit);

                return xnScan;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Loads the scan by key and reads its BOL2 flag. It returns false for a key that is not a
        /// scan and on any exception.
        /// </summary>
        private bool IsSubsplitterPage(string sItemKey)
        {
            bool bIsSubsplitterPage = false;

            try
            {
                IGaltaNiaScan iScan = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp, "SCAN") as IGaltaNiaScan;
                if (iScan != null)
                {
                    bIsSubsplitterPage = DornenoGlobal.ConvertNullToBool(iScan.ItemDataRow["BOL2"]);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bIsSubsplitterPage;
        }

        /// <summary>
        /// Convenience overload that passes default parameters, so no MergePending attribute is
        /// written.
        /// </summary>
        private void AddAttributes(XmlDocument xmlDoc, XmlNode xmlNode, string sNodeId, string sIcon, string sStringId, bool bNoDrag, bool bNoDrop, bool bNoSelect)
        {
            AddAttributes(xmlDoc, xmlNode, sNodeId, sIcon, sStringId, bNoDrag, bNoDrop, bNoSelect, new AttributeParameters());
        }

        private void AddAttributes(XmlDocument xmlDoc, XmlNode xmlNode, string sNodeId, string sIcon, string sStringId, bool bNoDrag, bool bNoDrop, bool bNoSelect, AttributeParameters oParameters)
        {
            try
            {
                // The method works on a memberwise copy of the parameters. A null argument stays
                // null, which also skips MergePending.
                oParameters = oParameters?.Clone();
                XmlAttribute nodeIdAttribute = xmlDoc.CreateAttribute("nodeId");
                XmlAttribute stringIdAttribute = xmlDoc.CreateAttribute("stringId");
                XmlAttribute iconAttribute = xmlDoc.CreateAttribute("icon");
                XmlAttribute noDragAttribute = xmlDoc.CreateAttribute("nodrag");
                XmlAttribute noDropAttribute = xmlDoc.CreateAttribute("nodrop");
                XmlAttribute noSelectAttribute = xmlDoc.CreateAttribute("noselect");

                nodeIdAttribute.Value = sNodeId;
                iconAttribute.Value = sIcon;
                stringIdAttribute.Value = sStringId;
                noDragAttribute.Value = bNoDrag ? "1" : "0";
                noDropAttribute.Value = bNoDrop ? "1" : "0";
                noSelectAttribute.Value = bNoSelect ? "1" : "0";

                // Every node gets the same six attributes in this order, with flags written as "1"
                // or "0".
                xmlNode.Attributes.Append(nodeIdAttribute);
                xmlNode.Attributes.Append(stringIdAttribute);
                xmlNode.Attributes.Append(iconAttribute);
                xmlNode.Attributes.Append(noDragAttribute);
                xmlNode.Attributes.Append(noDropAttribute);
                xmlNode.Attributes.Append(noSelectAttribute);
                // MergePending is written only when it is true. It is absent otherwise rather than
                // "0".
                if (oParameters != null && oParameters.MergePending)
                {
                    XmlAttribute mergePendingAttribute = xmlDoc.CreateAttribute("MergePending");
                    mergePendingAttribute.Value = "1";
                    xmlNode.Attributes.Append(mergePendingAttribute);
                }
            }
            catch (Exception ex)
            {
                // A failure part-way leaves the node with whichever attributes were already
                // appended.
                System.Diagnostics.Trace.Write(ex);
            }
        }
    }

    /// <summary>
    /// Optional extras for AddAttributes. Its only field is a bool, so the MemberwiseClone copy is
    /// fully independent of the original.
    /// </summary>
    internal class AttributeParameters
    {
        public bool MergePending = false;

        public AttributeParameters Clone()
        {
            return (AttributeParameters)MemberwiseClone();
        }
    }

}
