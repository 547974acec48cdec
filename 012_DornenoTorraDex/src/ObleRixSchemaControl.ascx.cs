/*
 * Lets a user build an XPath query by picking an element or attribute from a tree built from an
 * XML schema, then choosing an operator and a value. On each request Page_Load reads the posted
 * state (ProcessPagePostback), builds the tree if it has no nodes yet (UpdateTree,
 * BuildTreeFromSchema and its helpers), re-selects and expands the chosen node
 * (UpdateSelectedNode), and writes all state back into the controls (UpdateControls). The chosen
 * node's path travels between requests in two hidden fields. Clicking the add control turns that
 * path, the operator and the value into a query (AddQuery, CreateQuery). The schema file comes
 * from XmlSchemaKey, which must be set before the first load.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Xml.Schema;
using System.IO;
using System.Web;
using System.Reflection;

namespace Dorneno.TorraDex
{
    public partial class ObleRixSchemaControl : System.Web.UI.UserControl
    {
        #region Properties
        /// <summary>
        /// Text of the tree's single root node; with no value given, the node's value is the same
        /// text, so posted value paths begin with this segment.
        /// </summary>
        private const string m_sTreenodeText = "Schema";
        /// <summary>
        /// The comparison operators offered in ddlSign, split on ';' into six items whose text and
        /// value are the same.
        /// </summary>
        private const string Signs = "=;>;<;>=;<=;!="; 

        private string AttributeImageUrl = "images/xmlattribute.gif";
        private string ElementImageUrl = "images/xmlelement.gif";

        /// <summary>
        /// Set by the host; XmlSchemaFileName resolves it to a file the first time it is needed.
        /// </summary>
        private string m_sXmlSchemaKey = string.Empty;
        private string m_sXmlSchemaFileName = string.Empty;

        private XmlSchema m_xsSchema = null;
        private Dorneno.DornenoApp.Xsd m_xsd = null;

        /// <summary>
        /// Request state: the built query, the tree's value path of the selected node, the XPath
        /// derived from it, the comparison value and the operator. Each is filled from the posted
        /// form and written back in UpdateControls.
        /// </summary>
        private string m_sXPathQuery = string.Empty;
        private string m_sValuePath = string.Empty;
        private string m_sXPath = string.Empty;
        private string m_sXPathCondition = string.Empty;
        private string m_sXPathSign = string.Empty;

        private string m_sXPathLabelText = string.Empty;
        private string m_sConditionLabelText = string.Empty;
        private string m_sOperatorLabelText = string.Empty;
        private string m_sXPathQueryLabelText = string.Empty;
        private string m_sOKButtonText = string.Empty;
        private string m_sCancelButtonText = string.Empty;
        private string m_sAddButtonText = string.Empty;
        /// <summary>
        /// Prefix plus ':' that the schema declares for its target namespace, or empty;
        /// BuildTreeFromSchema sets it and it goes in front of every element name in node values.
        /// </summary>
        private string m_sTargetNamespacePrefix = string.Empty;
        private string m_sXPathLabelCssClass = string.Empty;
        private string m_sConditionLabelCssClass = string.Empty;
        private string m_sXPathQueryLabelCssClass = string.Empty;
        /// <summary>
        /// Complex types being expanded on the current branch of the tree, so a type that contains
        /// itself is not expanded again without end.
        /// </summary>
        private System.Collections.Generic.List<XmlSchemaType> m_lstTypesInPath = new System.Collections.Generic.List<XmlSchemaType>();



        public string XmlSchemaKey
        {
            get
            {
                return m_sXmlSchemaKey;
            }
            set
            {
                m_sXmlSchemaKey = value;
            }
        }

        /// <summary>
        /// Resolved lazily from XmlSchemaKey and cached; an empty result is not cached, so the
        /// lookup runs again on the next access.
        /// </summary>
        private string XmlSchemaFileName
        {
            get
            {
                if (m_sXmlSchemaFileName.Length == 0)
                {
                    m_sXmlSchemaFileName = xsd.GetFileNameFromKey(XmlSchemaKey);
                }
                return m_sXmlSchemaFileName;
            }
        }

        private XmlSchema XmlSchema
        {
            get
            {
                return m_xsSchema;
            }
            set
            {
                m_xsSchema = value;
            }
        }

        /// <summary>
        /// Created on first use and kept for the life of this control instance.
        /// </summary>
        private Dorneno.DornenoApp.Xsd xsd
        {
            get
            {
                if(m_xsd == null)
                {
                    m_xsd = new Dorneno.DornenoApp.Xsd(Common.DornenoApp);
                }
                return m_xsd;
            }
        }

        public string XPathQuery
        {
            get
            {
                return m_sXPathQuery;
            }
            set
            {
                m_sXPathQuery = value;
            }
        }

        public string XPathLabelText
        {
            get
            {
                return m_sXPathLabelText;
            }
            set
            {
                m_sXPathLabelText = value;
            }
        }
        public string ConditionLabelText
        {
            get
            {
                return m_sConditionLabelText;
            }
            set
            {
                m_sConditionLabelText = value;
            }
        }
        public string XPathQueryLabelText
        {
            get
            {
                return m_sXPathQueryLabelText;
            }
            set
            {
                m_sXPathQueryLabelText = value;
            }
        }
        public string OKButtonText
        {
            get
            {
                return m_sOKButtonText;
            }
            set
            {
                m_sOKButtonText = value;
            }
        }
        public string CancelButtonText
        {
            get
            {
                return m_sCancelButtonText;
            }
            set
            {
                m_sCancelButtonText = value;
            }
        }

        public string AddButtonText
        {
            get
            {
                return m_sAddButtonText;
            }
            set
            {
                m_sAddButtonText = value;
            }
        }

        public string XPathLabelCssClass
        {
            get
            {
                return m_sXPathLabelCssClass;
            }
            set
            {
                m_sXPathLabelCssClass = value;
            }
        }

        public string ConditionLabelCssClass
        {
            get
            {
                return m_sConditionLabelCssClass;
            }
            set
            {
                m_sConditionLabelCssClass = value;
            }
        }

        public string XPathQueryLabelCssClass
        {
            get
            {
                return m_sXPathQueryLabelCssClass;
            }
            set
            {
                m_sXPathQueryLabelCssClass = value;
            }
        }

        public string TreeViewAttributeImageUrl
        {
            get
            {
                return AttributeImageUrl;
            }
            set
            {
                AttributeImageUrl = value;
            }
        }

        public string TreeViewElementImageUrl
        {
            get
            {
                return ElementImageUrl;
            }
            set
            {
                ElementImageUrl = value;
            }
        }

        /// <summary>
        /// Script that hides the element whose id is the tree's client ID followed by "n0", if it
        /// exists; the check on oNode keeps it from failing when that element is absent.
        /// </summary>
        protected string ClientScriptBlock
        {
            get
            {
                string sTreeViewName = tvSchema.ClientID;
                return "{var oNode = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(sTreeViewName + "n0")+ "); if (oNode) oNode.style.display='none';}";
            }
        }

        
        /// <summary>
        /// The query text box's client ID wrapped in single quotes, ready to drop into script as a
        /// string literal.
        /// </summary>
        protected string QueryId
        {
            get
            {
                return "'" + txtXPathQuery.ClientID + "'";
            }
        }

        /// <summary>
        /// Gives "'True'" or "'False'", the quoted text of the boolean, for use in script.
        /// </summary>
        protected string BrowserIsIE
        {
            get
            {
                return "'" + Common.BrowserTypeStartsWith("ie").ToString() + "'";
            }
        }

        #endregion

        #region Page events

        /// <summary>
        /// The three Update steps run on every request, after any postback values have been read,
        /// so the controls always show the current state.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if( IsPostBack )
            {
                ProcessPagePostback();
            }
            else
            {
                if( XPathQuery.Length > 0 )
                {
                    m_sXPathQuery = XPathQuery;
                }
            }
            UpdateTree();
            UpdateSelectedNode();
            UpdateControls();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Copies posted values into fields before anything else reads them, then handles a tree
        /// click or an add click if one caused the postback.
        /// </summary>
        private void ProcessPagePostback()
        {
            m_sXPathQuery = txtXPathQuery.Text;
            m_sXPathCondition = txtCondition.Text;
            m_sXPath = hfXPath.Value;
            m_sValuePath = hfValuePath.Value;
            // The drop-down's value is read from Request.Form directly, using its client ID turned
            // into the posted field name, because the list is cleared and refilled later in
            // UpdateControls.
            m_sXPathSign = DornenoGlobal.ConvertNullAndTrim(Request.Form[ddlSign.ClientID.Replace(ClientIDSeparator, IdSeparator)]);
            string eventTarget = Request.Params["__EVENTTARGET"];
            string eventArgument = Request.Params["__EVENTARGUMENT"];

            if(eventTarget != null)
            {
                try
                {
                    // HasEventSource
                    string sControlId = this.ClientID.Replace(ClientIDSeparator, IdSeparator);
                    string sEventTarget = eventTarget.Replace(ClientIDSeparator, IdSeparator);
                    // Only events aimed at this control or its children are handled; other
                    // postbacks leave the posted values as read above.
                    if(sEventTarget.Contains(sControlId))
                    {
                        if(sEventTarget.Contains(tvSchema.ID))
                        {
                            // The event argument holds the node's value path with '\\' between
                            // segments; removing "sSchema" drops the root segment. For example
                            // "sSchema\\order\\[@id%1]" becomes "/order/[@id%1]" and then
                            // "/order[@id%1]".
                            m_sValuePath = eventArgument;
                            m_sXPath = m_sValuePath.Replace("sSchema", string.Empty).Replace("\\", "/").Replace("/[@", "[@");
                        }
                        else if(sEventTarget.Contains(btnAdd.ID))
                        {
                            AddQuery();
                        }                            
                    }
                }
                catch(Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree's path form of the stored value path, e.g. "sSchema\\order\\total"
        /// becomes "Schema/order/total", finds that node, selects it and expands it and every
        /// ancestor up to the root.
        /// </summary>
        private void UpdateSelectedNode()
        {
            try
            {
                TreeNode tnSelected = tvSchema.FindNode(m_sValuePath.Replace("sSchema", m_sTreenodeText).Replace("\\", "/"));
                if (tnSelected != null)
                {
                    tnSelected.Selected = true;
                    while (tnSelected != null)
                    {
                        tnSelected.Expand();
                        if (tnSelected.Parent != null)
                        {
                            tnSelected = (TreeNode)tnSelected.Parent;
                        }
                        else 
                        {
                            tnSelected = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Reads and builds the schema only when the tree is empty; on later requests the nodes
        /// already present are kept. Errors are written to the trace and leave the tree as it was.
        /// </summary>
        private void UpdateTree()
        {
            if (XmlSchemaFileName.Length > 0)
            {
                try
                {
                    if (tvSchema.Nodes.Count == 0)
                    {
                        // The schema is read from a temporary copy of the file. The copy is
                        // deleted even when reading throws.
                        string sTempFile = System.IO.Path.GetTempFileName();
                        try
                        {
                            DornenoFSO.CopyFile(XmlSchemaFileName, sTempFile);
                            using (StreamReader sr = new StreamReader(sTempFile))
                            {
                                XmlSchema = System.Xml.Schema.XmlSchema.Read(sr, new ValidationEventHandler(this.SchemaValidationHandler));
                            }
                        }
                        finally
                        {
                            DornenoFSO.DeleteFile(sTempFile);
                        }
                        if (XmlSchema != null)
                        {
                            BuildTreeFromSchema(XmlSchema);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Labels get HTML-encoded text; the operator list is rebuilt from Signs on every call, so
        /// the posted operator is selected again by matching its value.
        /// </summary>
        private void UpdateControls()
        {
            lblConditionText.Text = DornenoGlobal.HtmlEncode(ConditionLabelText);
            lblXPathText.Text = DornenoGlobal.HtmlEncode(XPathLabelText);
            lblXPathQueryText.Text = DornenoGlobal.HtmlEncode(XPathQueryLabelText);
            btnOK.Text = OKButtonText;
            btnAdd.Attributes["title"] = AddButtonText;
            ddlSign.Items.Clear();
            foreach (string sSign in Signs.Split(';'))
            {
                ddlSign.Items.Add(new ListItem(sSign, sSign));
            }

            hfValuePath.Value = m_sValuePath;
            hfXPath.Value = m_sXPath;
            lblXPath.Text = DornenoGlobal.HtmlEncode(m_sXPath);
            txtCondition.Text = m_sXPathCondition;
            txtXPathQuery.Text = m_sXPathQuery;

            // Css
            if (XPathLabelCssClass.Length > 0)
            {
                lblXPathText.CssClass = XPathLabelCssClass;
            }
            if (ConditionLabelCssClass.Length > 0)
            {
                lblConditionText.CssClass = ConditionLabelCssClass;
            }
            if (XPathQueryLabelCssClass.Length > 0)
            {
                lblXPathQueryText.CssClass = XPathQueryLabelCssClass;
            }
            if(m_sXPathSign.Length > 0)
            {
                foreach(ListItem li in ddlSign.Items)
                {
                    if(String.Compare(m_sXPathSign, li.Value) == 0)
                    {
                        li.Selected = true;
                        break;
                    }
                }
            }

            // OK can only be pressed once a query exists, either typed in or built by AddQuery.
            btnOK.Enabled = (m_sXPathQuery.Length > 0);
        }

        private void AddQuery()
        {
            m_sXPathQuery = string.Empty;
            m_sXPathQuery = CreateQuery(m_sXPath, m_sXPathCondition, m_sXPathSign);
        }

        private string CreateQuery(string sPath, string sCondition, string sSign)
        {
            string sXPathQuery = string.Empty;
            try
            {
                if (sPath.IndexOf("%1") > 0)
                {
                    sXPathQuery = sPath.Replace("%1", " " + sSign + " " + DornenoBookTable.XPathLiteral(sCondition));
                }
                else
                {
                    int iLastOccurence = sPath.LastIndexOf("/");
                    if (iLastOccurence > 0)
                    {
                        // The element's trimmed text is compared, e.g. "/order/total" with "=" and
                        // "10" gives "/order/total[normalize-space(string()) = '10']". The value
                        // is written as an XPath string literal.
                        sXPathQuery = sPath + "[normalize-space(string()) " + sSign + " " + DornenoBookTable.XPathLiteral(sCondition) + "]";
                    }
                }
            }
            catch { }
            return sXPathQuery;
        }
        #endregion

        #region SchemaTree

        /// <summary>
        /// The target namespace prefix is looked up only for a non-empty target namespace that
        /// contains neither "tempuri.org" nor "w3.org"; the first declared prefix mapped to it
        /// (case-insensitive) is used.
        /// </summary>
        private void BuildTreeFromSchema(XmlSchema xs)
        {
            m_sTargetNamespacePrefix = string.Empty;
            string sTargetNameSpace = xs.TargetNamespace;
            if (
                !string.IsNullOrEmpty(sTargetNameSpace) &&
                xs.Namespaces != null &&
                sTargetNameSpace.IndexOf("tempuri.org") < 0 &&
                sTargetNameSpace.IndexOf("w3.org") < 0
            )
            {
                foreach (System.Xml.XmlQualifiedName qn in xs.Namespaces.ToArray())
                {
                    if (String.Compare(qn.Namespace, sTargetNameSpace, true) == 0)
                    {
                        m_sTargetNamespacePrefix = qn.Name + ":";
                        break;
                    }
                }
            }
            // Compile must come first: the global Elements table and the element types, attribute
            // uses and content particles read below are only filled in after compilation.
            xs.Compile(this.SchemaValidationHandler);
            try
            {
                tvSchema.Nodes.Clear();                
                TreeNode tnSchema = new TreeNode(m_sTreenodeText);
                tvSchema.Nodes.Add(tnSchema);
                foreach(XmlSchemaElement xse in xs.Elements.Values)
                {
                    AddSchemaElementNode(xse, tnSchema);
                }

                // Leaves only the root open, showing the top-level elements.
                tvSchema.CollapseAll();
                tvSchema.Nodes[0].Expand();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Node text is the element's local name and its value is the prefixed name, so the value
        /// path forms a prefixed XPath. Elements without a Name get no node.
        /// </summary>
        private void AddSchemaElementNode(XmlSchemaElement xse, TreeNode tnParent)
        {
            if (xse != null && !string.IsNullOrEmpty(xse.Name))
            {
                TreeNode tnElement = new TreeNode(xse.QualifiedName.Name, m_sTargetNamespacePrefix + xse.QualifiedName.Name);
                tnElement.ImageUrl = ElementImageUrl;

                tnParent.ChildNodes.Add(tnElement);
                XmlSchemaType xst = xse.ElementSchemaType;
                // A type already on the current branch gets its node but no children; it is
                // removed in finally so that sibling branches can still expand the same type.
                if (xst != null && !m_lstTypesInPath.Contains(xst))
                {
                    m_lstTypesInPath.Add(xst);
                    try
                    {
                        AddSchemaSubTree(xst as XmlSchemaComplexType, tnElement);
                    }
                    finally
                    {
                        m_lstTypesInPath.Remove(xst);
                    }
                }
            }
        }
        private void AddSchemaAttributeNode(XmlSchemaAttribute xsa, TreeNode tnParent)
        {
            TreeNode tnElement = new TreeNode(xsa.Name, "[@" + xsa.Name + "%1]");
            tnElement.ImageUrl = AttributeImageUrl;
            tnParent.ChildNodes.Add(tnElement);
        }

        /// <summary>
        /// Only complex types get children; a simple type arrives here as null and adds nothing.
        /// Attributes come from AttributeUses, then elements from the content particle.
        /// </summary>
        private void AddSchemaSubTree(XmlSchemaComplexType xst, TreeNode tn)
        {
            if (xst != null)
            {
                XmlSchemaObjectTable xsot = xst.AttributeUses;
                if (xsot != null)
                {
                    foreach (XmlSchemaAttribute xsa in xsot.Values)
                    {
                        AddSchemaAttributeNode(xsa, tn);
                    }
                }

                XmlSchemaParticle xpte = xst.ContentTypeParticle;
                if (xpte != null)
                {
                    // Sequence, choice and all particles expose an Items collection; any other
                    // particle has no such property and adds no child elements. Only elements
                    // directly in Items are added; nested groups within Items are passed over.
                    PropertyInfo pi = xpte.GetType().GetProperty("Items");
                    if (pi != null)
                    {
                        XmlSchemaObjectCollection items = (XmlSchemaObjectCollection)pi.GetValue(xpte, null);
                        if (items != null)
                        {
                            foreach (XmlSchemaObject xso in items)
                            {
                                if (xso is XmlSchemaElement)
                                {
                                    AddSchemaElementNode(xso as XmlSchemaElement, tn);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Passed to Read and Compile so schema errors and warnings go to the trace.
        /// </summary>
        private void SchemaValidationHandler(object sender, ValidationEventArgs args)
        {
            System.Diagnostics.Trace.WriteLine(args.Message);
        }
        #endregion
    }
}
