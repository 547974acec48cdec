/*
 * Builds a tree of scan items in memory and renders it as nested HTML tables followed by a client
 * script. Callers add nodes with AddNode, or load a whole source XML collection with
 * AddChildNodesToTree, which recurses and calls AddNode for each child. Each node becomes an XML
 * element named after its id under a single root element, and it carries its label, image,
 * optional page count and merge flag. HTML then walks that XML depth first through NewNodes, and
 * each fragment goes through AddHtmlString into one shared StringBuilder. AddNode caches the last
 * parent and the last created node, so runs of siblings and direct descents skip a document
 * search.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Web;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.TorraDex
{
    public class ScanTree
    {
        #region Internal classes
        /// <summary>
        /// Per-node options passed to AddNode; Clone is a shallow member copy, which is complete
        /// here because the class holds only a bool.
        /// </summary>
        public class ScanTreeNodeParameters
        {
            /// <summary>
            /// When true, AddNode writes MergePending="1" on the element, and NewNodes later turns
            /// that into the mergePending CSS classes.
            /// </summary>
            public bool MergePending = false;
			public ScanTreeNodeParameters Clone()
			{
				return (ScanTreeNodeParameters)this.MemberwiseClone();
			}
        }
        #endregion
        private XmlDocument m_xdTreeXml = new XmlDocument();
        /// <summary>
        /// Parent used by the most recent AddNode call; it is reused when the next node names the
        /// same parent, so consecutive siblings avoid a search.
        /// </summary>
        private XmlNode m_xnParentOfPreviousNode;
        /// <summary>
        /// Element created by the most recent AddNode call; it is checked first when the next node
        /// descends one level.
        /// </summary>
        private XmlNode m_xnPreviousNode;
        private XmlNode m_xnLastCreatedNode;
        private XmlNode m_xnCurrentNode;
        private string m_sDragDisableID = string.Empty;
        private string m_sDropDisableID = string.Empty;
        private string m_sSelectDisableID = string.Empty;
        private string m_sHeight = string.Empty;
        private string m_sWidth = string.Empty;
        private string m_sTreeID = "ScanTree";
        /// <summary>
        /// Output buffer; it is created anew by HTML, and AddHtmlString appends to it, so neither
        /// AddHtmlString nor NewNodes may run before HTML.
        /// </summary>
        private StringBuilder Arr;
        /// <summary>
        /// Counts nodes added by AddNode until HTML uses it to size the buffer; HTML then resets it
        /// and AddHtmlString reuses it to count appended fragments.
        /// </summary>
        private int iNodes;

        private string m_sOnClick;
        private string m_sOnImageClick;
        private bool m_bEnableSelect;
        private bool m_bEnableDragDrop;
        private bool m_bEnableCopy;
        private App m_App;
        public string DragDisableID
        {
            get { return m_sDragDisableID; }
            set { m_sDragDisableID = value; }
        }
        public string DropDisableID
        {
            get { return m_sDropDisableID; }
            set { m_sDropDisableID = value; }
        }
        public string SelectDisableID
        {
            get { return m_sSelectDisableID; }
            set { m_sSelectDisableID = value; }
        }
        public string TreeID
        {
            get { return m_sTreeID; }
            set { m_sTreeID = value; }
        }
        public bool EnableSelect
        {
            get { return m_bEnableSelect; }
            set { m_bEnableSelect = value; }
        }
        public bool EnableDragDrop
        {
            get { return m_bEnableDragDrop; }
            set { m_bEnableDragDrop = value; }
        }
        public bool EnableCopy
        {
            get { return m_bEnableCopy; }
            set { m_bEnableCopy = value; }
        }
        public App DornenoApp
        {
            get { return m_App; }
            set { m_App = value; }
        }
        public ScanTree(App app)
        {
            // DocumentElement is the XML wrapper and its first child is the root element; parent
            // id "root" and every fallback in AddNode resolve to that element.
            m_xdTreeXml.LoadXml("<XML type=\"text/xml\"><root></root></XML>");
            m_App = app;
        } // Constructor
        public void AddNode(string sParentId, string sNodeId, string sTextOrHTML)
        {
            AddNode(sParentId, sNodeId, sTextOrHTML, "folder.gif");
        }

        public void AddNode(string sParentId, string sNodeId, string sTextOrHTML, string sImgSrc)
        {
            AddNode(sParentId, sNodeId, sTextOrHTML, sImgSrc, string.Empty);
        }
        public void AddNode(string sParentId, string sNodeId, string sTextOrHTML, string sImgSrc, string sTotalScanPages)
        {
            // A null page count becomes empty here because the full overload reads its Length.
            AddNode(sParentId, sNodeId, sTextOrHTML, sImgSrc, sTotalScanPages ?? string.Empty, new ScanTreeNodeParameters());
        }
		public void AddNode(string sParentId, string sNodeId, string sTextOrHTML, string sImgSrc, string sTotalScanPages, ScanTreeNodeParameters oTreeNodeParams)
		{
			bool bNodeIsStillToFind = true;

			if (oTreeNodeParams != null)
			{
				// Works on a copy, so the flag read below is a snapshot of the caller's object at
				// call time.
				oTreeNodeParams = oTreeNodeParams.Clone();
			}

			// Go all the way back to the root (top)
			m_xnLastCreatedNode = m_xdTreeXml.DocumentElement;

			// Clear active node
			if (m_xnCurrentNode != null)
				m_xnCurrentNode = null;

			// If Parent ID just added then set current node as this node
			if (m_xnParentOfPreviousNode != null && string.Compare(sParentId, m_xnParentOfPreviousNode.Name) == 0)
			{
				m_xnCurrentNode = m_xnParentOfPreviousNode;
				bNodeIsStillToFind = false;
			}
			else
			{
				// Else Parent just made is possible parent
				// Perhaps next node added belongs to it
				if (bNodeIsStillToFind && m_xnPreviousNode != null && string.Compare(sParentId, m_xnPreviousNode.Name) == 0)
				{
					m_xnCurrentNode = m_xnPreviousNode;
					bNodeIsStillToFind = false;

					m_xnParentOfPreviousNode = m_xnCurrentNode;
				}
				else
				{
					// Else Go through XML
					// Find the parent of this new node
					if (bNodeIsStillToFind)
					{
						// The string compares are case-sensitive. For other ids the first element
						// with that tag name in document order wins, so with duplicate ids
						// children attach to the first one; Item(0) gives null when no element
						// matches.
						if (string.Compare(sParentId, "root") == 0)
							m_xnCurrentNode = m_xdTreeXml.DocumentElement.FirstChild;
						else
							m_xnCurrentNode = m_xdTreeXml.GetElementsByTagName(sParentId).Item(0);

						// After a search, including one that found nothing, the cached parent is
						// replaced with the search result.
						m_xnParentOfPreviousNode = m_xnCurrentNode;
					}
				}
			}

			// An unknown parent id puts the node directly under the root element instead of
			// failing.
			if (m_xnCurrentNode == null)
				m_xnCurrentNode = m_xdTreeXml.FirstChild.FirstChild;

			// Now create node and fill in appropriately
			// and add as child to the parent above
			XmlElement xeNodeToAdd = m_xdTreeXml.CreateElement(DornenoGlobal.XmlEncode(sNodeId));
			xeNodeToAdd.SetAttribute("html", sTextOrHTML);
			xeNodeToAdd.SetAttribute("img", sImgSrc);
			// The attribute is written only for a non-empty count; NewNodes tests for its
			// presence.
			if (sTotalScanPages.Length > 0)
				xeNodeToAdd.SetAttribute("totalscanpages", sTotalScanPages);
			if (oTreeNodeParams != null && oTreeNodeParams.MergePending)
			{
				xeNodeToAdd.SetAttribute("MergePending", "1");
			}
			m_xnLastCreatedNode = m_xnCurrentNode.AppendChild(xeNodeToAdd);
			// The count only sizes the buffer in HTML; it is not used for lookup.
			this.iNodes++;

			// Record current node, and clear Doc object
			m_xnPreviousNode = xeNodeToAdd;
			xeNodeToAdd = null;
		} // Function AddNode

		public string HTML()
        {
            // Follow tree from root
            Arr = new StringBuilder(iNodes * 2 + 100 + 1);
            iNodes = 0;

			string sOverflow = " style=\"overflow:visible;\"";
			// These handler attributes are set here, before NewNodes reads them, which is why
			// rendering has to start from HTML.
			this.m_sOnClick = "onclick=\"Node_OnClick(this, event)\" ";
            this.m_sOnImageClick = "onclick=\"NodeImage_OnClick(this, event)\" ";

            AddHtmlString("<div id=\"" + this.TreeID + "\" class=\"st_tree\"" + sOverflow + "><div class=\"st_di2\">");
            AddHtmlString("<div class=\"st_d2b\"><table class=\"st_t2c\" cellspacing=\"0\" style=\"display:block;\"><tbody style=\"display:block;\"><tr style=\"display:block;\"><td class=\"st_t5\">");

            // The root element itself is not rendered; only its descendants become rows.
            XmlNode xnRootNode = m_xdTreeXml.DocumentElement.ChildNodes[0]; // root
            XmlNodeList xnlChildNodes = m_xdTreeXml.DocumentElement.ChildNodes[0].ChildNodes; // root
            NewNodes(xnlChildNodes, xnRootNode);

            AddHtmlString("</td></tr></tbody></table></div></div></div>");

            // Output Script at end
            this.AddHtmlString("<script type=\"text/javascript\" language=\"JavaScript\">");


            // The disabled-id lists are wrapped in pipes and appended to client-side variables, so
            // one page can hold several trees.
            this.AddHtmlString("m_sNoSelectNodes=m_sNoSelectNodes+'|" + this.SelectDisableID + "|';");
            string sDropDrag = "";
            if (this.EnableDragDrop)
            {
                sDropDrag = "InitDragDrop(document.getElementById(\"" + this.TreeID + "\"));\r\nInit_NodeNoDrag('" + this.DragDisableID + "');";
                this.AddHtmlString("m_sNoDrop=m_sNoDrop+'|" + this.DropDisableID + "|';");

                // bool.ToString gives "True" or "False"; lowercasing turns it into a JavaScript
                // literal.
                this.AddHtmlString("m_bAllowCopy = " + this.EnableCopy.ToString().ToLower() + ";");

                AddHtmlString("m_sInvalidLocationMessage = '" + DornenoApp.LoadString("SCANTREE_INVALIDDROP") + "';");
            }
            // When drag and drop is off, this string is empty and AddHtmlString skips it.
            this.AddHtmlString(sDropDrag);

            this.AddHtmlString("</script>");
            this.AddHtmlString(Environment.NewLine);

            xnlChildNodes = null;

            return Arr.ToString();
        }
        private void AddHtmlString(string sValue)
        {
			// Empty or null fragments are dropped, and each kept fragment ends with exactly one
			// trailing newline, since one already present is not doubled.
			if (sValue != null && sValue.Length > 0)
			{
				if (!sValue.EndsWith(Environment.NewLine))
				{
					sValue = sValue + Environment.NewLine;
				}
				this.Arr.Append(sValue);
				this.iNodes++;
			}
        }

        /// <summary>
        /// Renders one sibling list and recurses into each node that has children; recursion depth
        /// equals tree depth. Callers pass a node's ChildNodes together with that node, so indexing
        /// the node's ChildNodes walks the same list.
        /// </summary>
        private void NewNodes(XmlNodeList xnlChildNodes, XmlNode xnRootNode)
        {

            XmlNode xnNode = null;
            XmlNodeList xnlNodeChildNodes = null;
            string sTotalScanPages = string.Empty;
            string sScanPageNumber = string.Empty;
            int iScanPageNumber = 0;

            for (int iCounter = 0; iCounter < xnlChildNodes.Count; iCounter++)
            {
                xnNode = xnRootNode.ChildNodes[iCounter];
                string sHTML;
                string sChildClass;
                string sLastClass;
                // Every element made by AddNode has html and img attributes, so these lookups do
                // not find null for nodes built through this class.
                string sHTMLText = DornenoGlobal.HtmlEncode(xnNode.Attributes["html"].Value);
                string sImgSrc = xnNode.Attributes["img"].Value;
                sTotalScanPages = string.Empty;
                sScanPageNumber = string.Empty;
                // A node counts as a scan when its id contains ".dsi" or "scan" in any case. With
                // a totalscanpages attribute it gets that attribute; otherwise it gets its 1-based
                // position among siblings, so the third child gets scanpagenumber="3".
                if ((xnNode.Name.ToLower().IndexOf(".dsi") >= 0
                    || xnNode.Name.ToLower().IndexOf("scan") >= 0) && xnNode.Attributes["totalscanpages"] != null)
                {
                    sTotalScanPages = "totalscanpages=\"" + HttpUtility.HtmlAttributeEncode(xnNode.Attributes["totalscanpages"].Value) + "\" ";
                }
                else
                {
                    if (xnNode.Name.ToLower().IndexOf(".dsi") >= 0
                        || xnNode.Name.ToLower().IndexOf("scan") >= 0
                        )
                    {
                        iScanPageNumber = iCounter + 1;
                        sScanPageNumber = "scanpagenumber=\"" + iScanPageNumber.ToString() + "\" ";
                    }
                }
                // Ensure files are always found even if it is embedded
                try
                {
					// The image is checked on disk under images/scantree; the path is lowercased
					// and "\webservices" is removed so the check also resolves when the request
					// comes through that folder.
					if (!File.Exists(HttpContext.Current.Server.MapPath("images/scantree/" + sImgSrc).ToLower().Replace(@"\webservices", String.Empty)))
                    {
                        sImgSrc = "page.gif";
                    }
                }
                catch (Exception e)
                {
                    sImgSrc = "page.gif";
                    System.Diagnostics.Trace.WriteLine(e);
                }
                string sOkNodids = "id=\"" + HttpUtility.HtmlAttributeEncode(xnNode.Name) + "\" ";
                xnlNodeChildNodes = xnNode.ChildNodes;
                // An image name containing "batch" selects the st_t6 style for the expander cell;
                // every other node gets st_t6v.
                if (sImgSrc.ToLower().IndexOf("batch") >= 0)
                {
                    sChildClass = "st_t6";
                }
                else
                {
                    sChildClass = "st_t6v";
                }
                // The last sibling leaves its connector cell unclassed; each earlier sibling gets
                // st_t5v.
                if (iCounter == xnlChildNodes.Count - 1)
                {
                    sLastClass = "";
                }
                else
                {
                    sLastClass = " class=\"st_t5v\"";
                }
				bool bMergePending = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValue(ref xnNode, "MergePending"));
				string sClass = bMergePending ? "class=\"mergePending\"" : string.Empty; 
                sHTML = "<td class=\"st_t7v\"><div class=\"st_t7v\"><img alt=\"\" " + sClass + " src=\"images/scantree/" + HttpUtility.HtmlAttributeEncode(sImgSrc) + "\"" + this.m_sOnImageClick +  "/></div></td>";
				if (xnlNodeChildNodes.Count > 0)
                {
                    AddHtmlString("<div class=\"st_d2b\"><table class=\"st_t2b\" cellspacing=\"0\"><tr><td class=\"" + sChildClass + "\"><img alt=\"\" src=\"images/HandlerUI/down-arrow.png\" onclick=\"Node_OnPlusMinClick(this)\" /></td>" +
                        sHTML +
                        "<td " + sOkNodids + this.m_sOnClick + sTotalScanPages + " title=\"" + sHTMLText + "\" class=\"st_t2\">" + sHTMLText + "</td>" +
                        "</tr></table><table class=\"st_t2c\" cellspacing=\"0\" style=\"display:block;\"><tbody style=\"display:block;\"><tr style=\"display:block;\"><td" + sLastClass + "></div></td><td class=\"st_t5\">");
                    NewNodes(xnlNodeChildNodes, xnNode);
                }
                else
                {
                    // A leaf writes a spacer image and then its label, split over two fragments.
                    AddHtmlString("<div class=\"st_d2c\"><table class=\"st_t2g\" cellspacing=\"0\"><tbody><tr><td class=\"" + sChildClass + "\"><img alt=\"\" src=\"images/pixel.gif\" class=\"" + sChildClass + "\" /></td>");
                    AddHtmlString(
                        sHTML +
                        "<td " + sOkNodids + this.m_sOnClick + sScanPageNumber + "class=\"st_t2" + (bMergePending ? " mergePendingDescription" : string.Empty) + "\" title=\"" + sHTMLText + "\">" + sHTMLText);

                }
                AddHtmlString("</td></tbody></tr></table></div>");
            }
            if (xnNode != null)
                xnNode = null;

            if (xnlNodeChildNodes != null)
                xnlNodeChildNodes = null;
        }
        /// <summary>
        /// Adds a collection and all it's child nodes (recursive) into the Scantree
        /// </summary>
        /// <param name="inXmlNode">The XML node representing a collection node, usually from a collection fetched from the DMS</param>
        /// <param name="sParentNodeId">The name of the Scantree parent node that the collection child nodes should be mapped to.</param>
        public void AddChildNodesToTree(XmlNode inXmlNode, string sParentNodeId)
        {
            XmlNode xnXmlNode;
            string sNodeId;
            string sImage;
            string sStringId;
            string sTotalScanPages;
            ScanTreeNodeParameters oScanTreeNodeParameters;

            try
            {

                // The source's child elements each need nodeId, icon and stringId attributes. A
                // missing attribute throws, and the catch below ends this call, so the remaining
                // siblings at this level are skipped while outer calls carry on.
                if (inXmlNode.HasChildNodes)
                {
                    XmlNodeList xnlChildNodes = inXmlNode.ChildNodes;

                    for (int iCounter = 0; iCounter < xnlChildNodes.Count; iCounter++)
                    {
                        xnXmlNode = xnlChildNodes[iCounter];
                        // Only the last path segment of nodeId is kept, so "docs/x.dsi" under
                        // parent "root" becomes tree id "root_x.dsi"; building ids from the parent
                        // chain keeps them distinct across branches.
                        sNodeId = Path.GetFileName(xnXmlNode.Attributes.GetNamedItem("nodeId").Value);
                        sImage = xnXmlNode.Attributes.GetNamedItem("icon").Value;
                        sStringId = xnXmlNode.Attributes.GetNamedItem("stringId").Value;
                        sTotalScanPages = string.Empty;
                        if (string.Compare(xnXmlNode.Name, "collection", true) == 0)
                        {
                            // For a collection, the page count is the number of its child nodes.
                            sTotalScanPages = xnXmlNode.ChildNodes.Count.ToString();
                        }
                        oScanTreeNodeParameters = new ScanTreeNodeParameters();

						oScanTreeNodeParameters.MergePending = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValue(ref xnXmlNode, "MergePending"));
						// This single call turns each source child into a tree node, with ".gif"
						// appended to its icon name.
						AddNode(sParentNodeId, sParentNodeId + "_" + sNodeId, sStringId, (sImage + ".gif"), sTotalScanPages, oScanTreeNodeParameters);

                        DragDisableID = ProcessAllowedNodeAction(xnXmlNode, sParentNodeId + "_" + sNodeId, "nodrag", DragDisableID);
                        DropDisableID = ProcessAllowedNodeAction(xnXmlNode, sParentNodeId + "_" + sNodeId, "nodrop", DropDisableID);
                        SelectDisableID = ProcessAllowedNodeAction(xnXmlNode, sParentNodeId + "_" + sNodeId, "noselect", SelectDisableID);

                        // On top of the prefixed id added just above, a noselect node also has its
                        // bare nodeId added to the select-disabled list.
                        if (xnXmlNode.Attributes["noselect"] != null && DornenoGlobal.ConvertNullToBool(xnXmlNode.Attributes["noselect"].Value))
                        {
                            var NoSelectDisableID = SelectDisableID;
                            DornenoGlobal.AddStringToList(ref NoSelectDisableID, sNodeId, "|");
                            SelectDisableID = NoSelectDisableID;
                        }

						// Recursing with the new id as parent lets AddNode take the previous-node
						// path, so direct descents need no document search.
						AddChildNodesToTree(xnXmlNode, sParentNodeId + "_" + sNodeId);

                    }

                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

        }

        /// <summary>
        /// Returns the pipe-separated list with sNodeId added when the node's named attribute
        /// converts to true; otherwise the list comes back unchanged.
        /// </summary>
        private string ProcessAllowedNodeAction(XmlNode xnNode, string sNodeId, string sNodeAttributeId, string sPropertyValue)
        {
            if (xnNode.Attributes[sNodeAttributeId] != null && DornenoGlobal.ConvertNullToBool(xnNode.Attributes[sNodeAttributeId].Value))
            {
                DornenoGlobal.AddStringToList(ref sPropertyValue, sNodeId, "|");
            }

            return sPropertyValue;
        }

    } // Class ScanTree
} // Namespace 
