/*
 * Holds the settings of workflow computer actions that a property grid edits, and converts them to
 * and from a flat set of WEBCALL_* and related XML elements. Reading starts at a FromXML override,
 * which checks the WEBCALL_TYPE number from GetCallType and then calls down the base chain; the
 * bases fill Url and WebParams through GetDetails or a direct WEBCALL_PARAMETERS read, and derived
 * classes then split WebParams with GetMethodParameters into their own fields. Writing runs the
 * other way: each ToXML override takes the base fragment for the requested call method and appends
 * its own elements. GridMetaData builds and caches the grid's editor metadata for the runtime type
 * on first read. Every conversion method catches its exceptions, writes them to Trace and reports
 * failure as false or an empty string.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using Dorneno.WCF.Common;
using System.Diagnostics;
using System.Xml;
using Dorneno.DornenoApp;

namespace Dorneno.Workflow.Designer
{
    [DataContract]
    public class ComputerActionProperties
    {
        private string m_sWebUrl        = string.Empty;
        private string m_sWebParams     = string.Empty;

        [DataMember]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string SenderId;
        /// <summary>
        /// Cache behind GridMetaData; while null, the next read of GridMetaData rebuilds it from
        /// the runtime type.
        /// </summary>
        private ObservableCollection<PropertyEditorInfo> m_PropMetaData;

        [DataMember]
        [PropertyOrder(1)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        public virtual string Url
        {
            get { return m_sWebUrl; }
            set { m_sWebUrl = value; }
        }

        [DataMember]
        [PropertyOrder(2)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        public virtual string WebParams
        {
            get { return m_sWebParams; }
            set { m_sWebParams = value; }
        }

        [DataMember]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ObservableCollection<PropertyEditorInfo> GridMetaData
        {
            get
            {
                if (m_PropMetaData == null)
                {
                    // Metadata comes from GetType(), so a subclass gets the attributes of its own
                    // properties, including those it hides from the editor.
                    m_PropMetaData = PropertyEditorInfo.GetCollectionFromType(GetType());
                    // Only CreateItemAndStartWorkflowProperties gets a workflow dropdown; its
                    // config defaults to "WORKFLOW|DOCUMENT" unless the dynamic editor config
                    // keyed by "WorkflowKey." plus the current WorkflowKey supplies another.
                    if (this as CreateItemAndStartWorkflowProperties!=null)
                    {
                        PropertyEditorInfo[] wfProp = m_PropMetaData.Where(prop => prop.PropertyName == "WorkflowKey").ToArray();
                        // The editor is changed only when exactly one entry is named WorkflowKey;
                        // no match or several matches leave the metadata as built.
                        if (wfProp != null && wfProp.Length == 1)
                        {
                            string sEditConfig;
                            sEditConfig = "WORKFLOW|DOCUMENT";
                            sEditConfig = CustomAttributeHelper.GetDynamicEditorConfig(
                                "WorkflowKey." + ((CreateItemAndStartWorkflowProperties)this).WorkflowKey, sEditConfig);
                            wfProp[0].Editor = DefaultEditor.GetEditor(EditorType.DropDownEditor, sEditConfig);
                        }
                    }
                    else if (this as CreateHTMLEmailProperties != null)
                    {
                        PropertyEditorInfo[] bookKey = m_PropMetaData.Where(prop => prop.PropertyName == "BookKey").ToArray();
                        PropertyEditorInfo[] bookType = m_PropMetaData.Where(prop => prop.PropertyName == "BookType").ToArray();
                        // BookKey and BookType stay editable only when the dynamic config keyed by
                        // the current WorkflowKey converts to true; the "false" default makes both
                        // read-only when nothing is configured.
                        bool bNewItem = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(CustomAttributeHelper.GetDynamicEditorConfig("CreateHTMLEmailProperties_CreatenewItem." + ((CreateHTMLEmailProperties)this).WorkflowKey, "false"));
                        if (bookKey != null && bookKey.Length == 1)
                        {
                            bookKey[0].IsReadOnly = !bNewItem;
                        }

                        if (bookType != null && bookType.Length == 1)
                        {
                            bookType[0].IsReadOnly = !bNewItem;
                        }
                    }
                }
                return m_PropMetaData;
            }
            // Assigning null here makes the next get rebuild the metadata, including the per-type
            // adjustments above.
            set
            {
                m_PropMetaData = value;
            }
        }
        /// <summary>
        /// Returns -1 when the document is null, has no root, the root has no child nodes, the root
        /// has no WEBCALL_TYPE child, or conversion throws; otherwise it returns that element's
        /// text converted to an integer.
        /// </summary>
        protected int GetCallType(XmlDocument xdXmlData)
        {
            int ret = -1;
            try
            {
                if (xdXmlData != null && xdXmlData.DocumentElement != null && xdXmlData.DocumentElement.ChildNodes.Count > 0)
                {
                    // The path is relative to the root, so only a direct child named WEBCALL_TYPE
                    // is found, and the first one wins if there are several.
                    XmlNode ndCtn = xdXmlData.DocumentElement.SelectSingleNode("WEBCALL_TYPE");
                    if (ndCtn != null)
                    {
                        ret = ndCtn.InnerText.ConvertNullToInt32();
                    }
                }
            }
            catch (System.Exception Ex)
            {
                Trace.WriteLine(Ex);
            }
            return ret;
        }
        /// <summary>
        /// Base of the read chain that the overrides call. A Website call type fills Url and
        /// WebParams; any other type fills only WebParams, and only for types derived below
        /// WebServiceCallProperties. Returns false for an empty document, for this class or
        /// WebServiceCallProperties with a non-Website type, or on an exception.
        /// </summary>
        internal virtual bool FromXML(XmlDocument xdXmlData)
        {
            bool ret = false;
            try
            {
                if (!DornenoGlobal.IsXMLDocumentNullOrEmpty(xdXmlData))
                {
                    XmlElement docElem = xdXmlData.DocumentElement;
                    if (GetCallType(xdXmlData) == (int)ComputerActionCallMethods.Website)
                    {
                        ret = GetDetails(xdXmlData, (int)ComputerActionCallMethods.Website);
                    }
                    else if (GetType() != typeof(ComputerActionProperties) && GetType() != typeof(WebServiceCallProperties))
                    {
                        XmlNode ndTmp = docElem.SelectSingleNode("WEBCALL_PARAMETERS");
                        if (ndTmp != null)
                        {
                            WebParams = ndTmp.InnerText.ConvertNullAndTrim();
                        }
                        ret = true;
                    }
                }
            }
            catch (System.Exception Ex)
            {
                Trace.WriteLine(Ex);
            }
            return ret;
        }
        /// <summary>
        /// Returns a fragment of sibling elements with no enclosing root, so the caller must wrap
        /// it before parsing. StandardAction and any value not listed yield an empty string;
        /// derived overrides append their own elements after this output.
        /// </summary>
        internal virtual string ToXML(ComputerActionCallMethods CallMethodType)
        {
            string ret = string.Empty;
            try
            {
                switch (CallMethodType)
                {
                    // Default writes fixed placeholder elements and reads no properties.
                    case ComputerActionCallMethods.Default:
                        ret = ret +
                              "<WEBCALL_TYPE> 0 </WEBCALL_TYPE>" +
                              "<WEBCALL_URL></WEBCALL_URL>" +
                              "<WEBCALL_METHODNAME></WEBCALL_METHODNAME>" +
                              "<WEBCALL_PARAMETERS></WEBCALL_PARAMETERS>" +
                              "<BOOK_TEXT></BOOK_TEXT>" +
                              "<ITEM_PROFILE_KEY></ITEM_PROFILE_KEY>" +
                              "<IS_MACRO>0</IS_MACRO>" +
                              "<FIELD_TYPE></FIELD_TYPE>";
                        break;
                    case ComputerActionCallMethods.Website:
                        // Url and WebParams are XML-encoded so markup characters in them survive;
                        // the other elements hold fixed values.
                        ret = ret +
                              "<WEBCALL_TYPE>1</WEBCALL_TYPE>" +
                              "<WEBCALL_URL>" + Url.XmlEncode() + "</WEBCALL_URL>" +
                              "<WEBCALL_METHODNAME>null</WEBCALL_METHODNAME>" +
                              "<WEBCALL_PARAMETERS>" + WebParams.XmlEncode() + "</WEBCALL_PARAMETERS>" +
                              "<BOOK_TEXT></BOOK_TEXT>" +
                              "<ITEM_PROFILE_KEY>undefined</ITEM_PROFILE_KEY>" +
                              "<IS_MACRO>false</IS_MACRO>" +
                              "<FIELD_TYPE>undefined</FIELD_TYPE>";
                        break;
                    // Only type, URL and parameters are written here; WebServiceCallProperties
                    // appends the method name and remaining placeholders after them.
                    case  ComputerActionCallMethods.WebService: 
                        ret = ret +
                              "<WEBCALL_TYPE>2</WEBCALL_TYPE>" +
                              "<WEBCALL_URL>" + Url.XmlEncode() + "</WEBCALL_URL>" +
                              "<WEBCALL_PARAMETERS>" + WebParams.XmlEncode() + "</WEBCALL_PARAMETERS>";
                        break;
                    case ComputerActionCallMethods.StandardAction:
                        break;
                }
            }
            catch (System.Exception Ex)
            {
                Trace.WriteLine(Ex);
            }
            return ret;
        }

        /// <summary>
        /// Fills Url and WebParams only when the document's call type equals iCallType; a missing
        /// element leaves that property unchanged, and the method still returns true.
        /// </summary>
        internal bool GetDetails(XmlDocument xdXmlData, int iCallType)
        {
            bool ret = false;
            try
            {
                if (!DornenoGlobal.IsXMLDocumentNullOrEmpty(xdXmlData) && GetCallType(xdXmlData) == iCallType)
                {
                    XmlElement docElem = xdXmlData.DocumentElement;
                    XmlNode ndTemp = docElem.SelectSingleNode("WEBCALL_URL");
                    if (ndTemp != null)
                    {
                        Url = ndTemp.InnerText.ConvertNullAndTrim();
                    }

                    ndTemp = docElem.SelectSingleNode("WEBCALL_PARAMETERS");
                    if (ndTemp != null)
                    {
                        WebParams = ndTemp.InnerText.ConvertNullAndTrim();
                    }
                    ret = true;
                }
            }
            catch (System.Exception Ex)
            {
                Trace.WriteLine(Ex);
            }
            return ret;
        }
    }

    /// <summary>
    /// Adds a method name to the web call settings and serves as the base for the
    /// DefaultComputerActions-backed actions, which pass their parameters through WebParams.
    /// </summary>
    [DataContract]
    public class WebServiceCallProperties : ComputerActionProperties
    {
        private string m_sWebMethodName = string.Empty;
        /// <summary>
        /// These book-type strings are compared with the item type reported for a book key and
        /// returned by GetBookType.
        /// </summary>
        internal const string CASES = "CASES";
        internal const string CASEDOC = "CASEDOC";
        internal const string BOOKTYPE = "BOOKTYPE";
        internal const string DOCUMENT = "DOCUMENT";
        internal const string FOLDER = "FOLDER";
        
        [DataMember]
        [PropertyOrder(1)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        public override string Url
        {
            get { return base.Url; }
            set { base.Url = value; }
        }

        [DataMember]
        [PropertyOrder(2)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        public override string WebParams
        {
            get { return base.WebParams; }
            set { base.WebParams = value; }
        }        

        [DataMember]
        [PropertyOrder(3)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        public virtual string WebMethodName
        {
            get { return m_sWebMethodName; }
            set { m_sWebMethodName = value; }
        }

        /// <summary>
        /// Splits WebParams into lines after turning CRLF into LF, skips the leading lines that
        /// start with "=", and returns the rest. For
        /// "=WFLI_ITEM_KEY\r\n=CA_PATH\r\n=ITEM_KEY\r\nB\r\nT" it returns ["B","T"]. Returns null
        /// when WebParams is null or empty, when every line starts with "=", when the first line
        /// does not start with "=", or on an exception.
        /// </summary>
        protected string[] GetMethodParameters()
        {
            string[] pmArrGuide = null;
            try
            {
                if (!string.IsNullOrEmpty(WebParams))
                {
                    string[] pmArrPrmList = WebParams.Replace("\r\n", "\n").Split('\n');
                    int frstIndx = -1;

                    for(int indx = 0; indx < pmArrPrmList.Length ; indx++)
                    {
                        if (!pmArrPrmList[indx].StartsWith("="))
                        {
                            frstIndx = indx;
                            break;
                        }
                    }

                    // frstIndx stays -1 if every line starts with "=", and is 0 if none of the
                    // leading lines do; both cases give a null result.
                    if (frstIndx > 0 && frstIndx < pmArrPrmList.Length)
                    {
                        pmArrGuide = new string[pmArrPrmList.Length - frstIndx];
                        Array.Copy(pmArrPrmList, frstIndx, pmArrGuide, 0, pmArrGuide.Length);
                    }
                }
            }
            catch (System.Exception Ex)
            {
                Trace.WriteLine(Ex);
            }
            return pmArrGuide;
        }

        /// <summary>
        /// A WebService call type fills Url, WebParams and WebMethodName. Types numerically above
        /// WebService go to the base read, which for subclasses fills only WebParams; lower types,
        /// an empty document or an exception return false.
        /// </summary>
        internal override bool FromXML(XmlDocument xdXmlData)
        {
            bool ret = false;
            try
            {
                if (!DornenoGlobal.IsXMLDocumentNullOrEmpty(xdXmlData))
                {
                    int iCallType = GetCallType(xdXmlData);
                    if (iCallType == (int)ComputerActionCallMethods.WebService)
                    {
                        if (GetDetails(xdXmlData, (int)ComputerActionCallMethods.WebService))
                        {
                            XmlElement docElem = xdXmlData.DocumentElement;
                            XmlNode ndTemp = docElem.SelectSingleNode("WEBCALL_METHODNAME");
                            // A missing WEBCALL_METHODNAME element keeps the current WebMethodName
                            // but still counts as success.
                            if (ndTemp != null)
                            {
                                WebMethodName = ndTemp.InnerText.ConvertNullAndTrim();
                            }
                            ret = true;
                        }
                    }
                    else if (iCallType > (int)ComputerActionCallMethods.WebService)
                    {
                        if (base.FromXML(xdXmlData))
                        {
                            ret = true;
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                Trace.WriteLine(Ex);
            }
            return ret;
        }

        /// <summary>
        /// For WebService the base writes type, URL and parameters and this appends the method name
        /// and placeholder elements; other methods keep the base output, which is empty for
        /// StandardAction.
        /// </summary>
        internal override string ToXML(ComputerActionCallMethods CallMethodType)
        {
            string ret = string.Empty;
            try
            {
                ret = base.ToXML(CallMethodType);
                switch (CallMethodType)
                {
                    case ComputerActionCallMethods.WebService:
                        ret = ret +
                              "<WEBCALL_METHODNAME>" + WebMethodName + "</WEBCALL_METHODNAME>" +
                              "<BOOK_TEXT></BOOK_TEXT>" +
                              "<ITEM_PROFILE_KEY>undefined</ITEM_PROFILE_KEY>" +
                              "<IS_MACRO>false</IS_MACRO>" +
                              "<FIELD_TYPE>undefined</FIELD_TYPE>";
                        break;
                    case ComputerActionCallMethods.StandardAction: 
                        ret = ret ?? "";
                        break;
                }
            }
            catch (System.Exception Ex)
            {
                Trace.WriteLine(Ex);
            }
            return ret;
        }
        
        /// <summary>
        /// Classifies a book key. The configured root key gives CASES and the exclusive-document
        /// root gives CASEDOC; a FOLDER directly under the root gives CASES, a DOCUMENT directly
        /// under the exclusive root gives CASEDOC, and any other key gives its item type unchanged.
        /// An empty key or an exception returns sDefaultZtc when a root key is configured, else
        /// sDefaultNonZtc.
        /// </summary>
        internal static string GetBookType(string sBookKey, string sDefaultZtc = CASES, string sDefaultNonZtc = FOLDER)
        {
            // Both config values are read outside the try, so an exception here reaches the caller
            // instead of the defaults.
            string sRbk = QuanoBexGlobal.Application.Config.ZtcRootBookKey;
            string sRedBk = QuanoBexGlobal.Application.Config.ZtcRootExclusiveDocumentBookKey; ;
            try
            {
                if (!string.IsNullOrEmpty(sBookKey))
                {
                    // Exact matches return the constants CASES and CASEDOC, not the caller's
                    // defaults; for example CreateMergeFileProperies passes CASEDOC and DOCUMENT
                    // but still gets CASES for the root key itself.
                    if (sBookKey == sRbk)
                    {
                        return CASES;
                    }

                    if (sBookKey == sRedBk)
                    {
                        return CASEDOC;
                    }

                    string bookType = QuanoBexGlobal.Application.Item.GetItemType2(sBookKey);
                    if (bookType == FOLDER && QuanoBexGlobal.Application.Item.GetItemParent(sBookKey) == sRbk)
                    {
                        return CASES;
                    }
                    if (bookType == DOCUMENT && QuanoBexGlobal.Application.Item.GetItemParent(sBookKey) == sRedBk)
                    {
                        return CASEDOC;
                    }
                    return bookType;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            if (!string.IsNullOrEmpty(sRbk)) return sDefaultZtc;

            return sDefaultNonZtc;


        }

     }
  
    /// <summary>
    /// Settings for the merge-with-template action, written as call type 3 or as 4 when a new item
    /// is created. Url, WebParams and WebMethodName are hidden from the editor because ToXML writes
    /// fixed values for them.
    /// </summary>
    [DataContract]
    public class CreateMergeFileProperies : WebServiceCallProperties
    {
        private string m_sTemplateItemKey = string.Empty;
        private string m_sBookKey         = string.Empty;
        private string m_sBookName        = string.Empty;
        private string m_sRole            = string.Empty;
        private bool   m_bCreateNewItem;
        /// <summary>
        /// Starts as null so the BookType getter derives it from the book key on first read.
        /// </summary>
        private string m_sBookType;

        
        #region Override method
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string WebMethodName
        {
            get { return base.WebMethodName; }
            set { base.WebMethodName = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string Url
        {
            get { return base.Url; }
            set { base.Url = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string WebParams
        {
            get { return base.WebParams; }
            set { base.WebParams = value; }
        } 
        #endregion
        
        [DataMember]
        [PropertyEditor(EditorType.DropDownEditor, "BOOKTYPE|MERGE", "BookKey")]
        [PropertyOrder(2)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        public string BookType
        {
            // Computes once from m_sBookKey with CASEDOC and DOCUMENT as defaults; with an empty
            // key and a configured root this gives CASEDOC, with no root configured DOCUMENT.
            get
            {
                if (m_sBookType == null)
                {
                    m_sBookType = GetBookType(m_sBookKey, CASEDOC, DOCUMENT);
                }

                return m_sBookType;
            }
            set { m_sBookType = value; }
         }

        [DataMember]
        [PropertyOrder(3)]
        [Category("COMPUTERACTIONPARAMETERS")]
        [PropertyEditor(EditorType.DropDownEditor, "BOOKS|")]
        public string BookKey
        {
            get { return m_sBookKey; }
            // Each assignment recomputes BookType, so setting BookKey after BookType replaces the
            // chosen type.
            set
            {
                m_sBookKey = value;
                BookType = GetBookType(m_sBookKey, CASEDOC, DOCUMENT);
            }
        }

        [DataMember]
        [PropertyOrder(1)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        public bool CreateNewItem
        {
            get { return m_bCreateNewItem; }
            set { m_bCreateNewItem = value; }
        }

        [DataMember]
        [PropertyOrder(4)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        [PropertyEditor(EditorType.DropDownEditor, "TEMPLATES|.RTF_.OTT_.DOTX_.DOC_.DOCX_.XLS_.XLSX_.PPT_.PPTX_.PDF_.PNG")]     
        public string TemplateItemKey
        {
            get { return m_sTemplateItemKey; }
            set { m_sTemplateItemKey = value; }
        }

        [DataMember]
        [PropertyEditor(EditorType.DropDownEditor, "ROLES")]
        [Category("COMPUTERACTIONPARAMETERS")]     
        [PropertyOrder(5)]
        public string Role
        {
            get { return m_sRole; }
            set { m_sRole = value; }
        }

        /// <summary>
        /// Read back from BOOK_TEXT and written into it XML-encoded.
        /// </summary>
        [DataMember]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string BookName
        {
            get { return m_sBookName; }
            set { m_sBookName = value; }
        }

        /// <summary>
        /// Accepts only call types 3 and 4 and reads WebParams through the base chain. With type 4
        /// and at least two parameters they are BookKey, TemplateItemKey and an optional Role;
        /// otherwise the first is TemplateItemKey and the second an optional Role. BOOK_TEXT
        /// becomes BookName, and the result is true once the base read succeeds, even without
        /// parameters.
        /// </summary>
        internal override bool FromXML(XmlDocument xdXmlData)
        {
            bool ret = false;
            try
            {
                if (!DornenoGlobal.IsXMLDocumentNullOrEmpty(xdXmlData))
                {
                    int iCallType = GetCallType(xdXmlData);
                    if (iCallType == 3 || iCallType == 4)
                    {
                        if (base.FromXML(xdXmlData))
                        {
                            string[] Prmtrlist = GetMethodParameters();
                            if (Prmtrlist != null && Prmtrlist.Length > 0)
                            {
                                // CreateNewItem is set only when parameters exist, so a document
                                // without them keeps the previous value.
                                CreateNewItem = (iCallType == 4);
                                // With type 4 but only one parameter, that parameter is read as
                                // the template key, not the book key.
                                if (CreateNewItem && Prmtrlist.Length > 1)
                                {
                                    BookKey = Prmtrlist[0];
                                    TemplateItemKey = Prmtrlist[1];
                                    if (Prmtrlist.Length >= 3)
                                    {
                                        Role = Prmtrlist[2];
                                    }
                                }
                                else
                                {
                                    TemplateItemKey = Prmtrlist[0];
                                    if (Prmtrlist.Length >= 2)
                                    {
                                        Role = Prmtrlist[1];
                                    }
                                }
                            }
                            
                            XmlNode ndTemp = xdXmlData.DocumentElement.SelectSingleNode ("BOOK_TEXT");
                            if(ndTemp != null)
                            {
                                BookName = ndTemp.InnerText.ConvertNullAndTrim();
                            }
                            ret = true;
                        }
                    }
                }
            }
            catch(System.Exception Ex)
            {
                Trace.WriteLine (Ex);
            }
            return ret;    
        }

        /// <summary>
        /// Appends elements after the base fragment for CallMethodType. The method name depends on
        /// CreateNewItem and whether Role is empty: for example CreateNewItem true with an empty
        /// Role gives CreateAnswer and parameters "=WFLI_ITEM_KEY\r\n=CA_PATH\r\n=ITEM_KEY\r\n"
        /// plus BookKey, CRLF and TemplateItemKey.
        /// </summary>
        internal override string ToXML(ComputerActionCallMethods CallMethodType)
        {
            string ret = string.Empty;
            try
            {
                ret = base.ToXML(CallMethodType);
                string sMethName = string.Empty;
                if( CreateNewItem)
                {
                    sMethName = Role.Length == 0 ? "CreateAnswer" : "CreateAnswerUsingRole";
                }
                else
                {
                    sMethName = Role.Length == 0 ? "MergeWithTemplate" : "MergeWithTemplateUsingRole";
                }
                
                // The three leading "=" lines are the ones GetMethodParameters skips, so the
                // values after them come back in the same order in FromXML.
                ret = ret + 
                      "<WEBCALL_TYPE>" + (CreateNewItem ? "4" : "3") + "</WEBCALL_TYPE>" +
                      "<WEBCALL_URL>/DefaultComputerActions.asmx</WEBCALL_URL>" +
                      "<WEBCALL_METHODNAME>" + sMethName + "</WEBCALL_METHODNAME>" +
                      "<WEBCALL_PARAMETERS>" +
                      "=WFLI_ITEM_KEY"     + "\r\n" +
                      "=CA_PATH"           + "\r\n" +
                      "=ITEM_KEY"     + "\r\n" +
                      (CreateNewItem ? BookKey + "\r\n" +  TemplateItemKey : TemplateItemKey) +
                      (Role.Length >0 ? "\r\n" + Role: string.Empty ) + 
                      "</WEBCALL_PARAMETERS>" +
                      "<BOOK_TEXT>" + BookName.XmlEncode() + "</BOOK_TEXT>" +
                      "<ITEM_PROFILE_KEY>undefined</ITEM_PROFILE_KEY>" +
                      "<IS_MACRO>false</IS_MACRO>" +
                      "<FIELD_TYPE>undefined</FIELD_TYPE>";                      
            }
            catch(System.Exception Ex)
            {
                Trace.WriteLine (Ex);
            }
            return ret;    
        }
    }

    /// <summary>
    /// Settings for the change-single-field action, written as call type 7 to the
    /// ChangeItemFieldValue method. Url, WebParams and WebMethodName are hidden from the editor
    /// because ToXML writes fixed values for them.
    /// </summary>
    [DataContract]
    public class ChangeSingleFieldProperties : WebServiceCallProperties
    {
        private string m_sItemProfileKey   = string.Empty;
        private string m_sFieldToChange    = string.Empty;
        private string m_sValueToChange    = string.Empty;
        private string m_sFieldName        = string.Empty;
        private bool   m_bValueIsMacro;

        #region Override methods
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string WebMethodName
        {
            get { return base.WebMethodName; }
            set { base.WebMethodName = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string Url
        {
            get { return base.Url; }
            set { base.Url = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string WebParams
        {
            get { return base.WebParams; }
            set { base.WebParams = value; }
        }
        #endregion

        [DataMember]
        [PropertyOrder(3)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        public bool ValueIsMacro
        {
            get { return m_bValueIsMacro; }
            set { m_bValueIsMacro = value; }
        }

        [DataMember]
        [PropertyOrder(4)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        [PropertyEditor(EditorType.MultiTypeEditor,"ValueToChange")]
        public string ValueToChange
        {
            get { return m_sValueToChange; }
            set { m_sValueToChange = value; }
        }

        [DataMember]
        [PropertyEditor(EditorType.DropDownEditor, "PROFILEFIELDS", "ValueToChange")]
        [PropertyOrder(2)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        public string FieldToChange
        {
            get { return m_sFieldToChange; }
            set { m_sFieldToChange = value; }
        }

        [DataMember]
        [PropertyEditor ( EditorType.DropDownEditor , "ITEMPROFILES", "FieldToChange")]
        [PropertyOrder(1)]
        [Category("COMPUTERACTIONPARAMETERS")]     
        public string ItemProfileKey
        {
            get { return m_sItemProfileKey; }
            set { m_sItemProfileKey = value; }
        }

        /// <summary>
        /// Reads only call type 7. ITEM_PROFILE_KEY and IS_MACRO come from their own elements; the
        /// first two parameters after the "=" lines give FieldToChange and ValueToChange. The third
        /// parameter written by ToXML is not read back; IS_MACRO is used instead.
        /// </summary>
        internal override bool FromXML(XmlDocument xdXmlData)
        {
            bool ret = false;
            try
            {
                if (!DornenoGlobal.IsXMLDocumentNullOrEmpty (xdXmlData))
                {
                    if (GetCallType (xdXmlData) == 7)
                    {
                        if (base.FromXML(xdXmlData))
                        {
                            XmlElement docElem = xdXmlData.DocumentElement;
                            XmlNode ndtemp = docElem.SelectSingleNode("ITEM_PROFILE_KEY");
                            if (ndtemp != null)
                            {
                                ItemProfileKey = ndtemp.InnerText.ConvertNullAndTrim();
                            }

                            // IS_MACRO must be read before the parameters, because it decides
                            // whether the backtick prefix on ValueToChange is removed.
                            ndtemp = docElem.SelectSingleNode("IS_MACRO");
                            if (ndtemp != null)
                            {
                                ValueIsMacro = ndtemp.InnerText.ConvertNullToBool();
                            }

                            string[] Prmtrlst = GetMethodParameters();
                            if (Prmtrlst != null && Prmtrlst.Length >= 2)
                            {
                                FieldToChange = Prmtrlst[0];
                                ValueToChange = Prmtrlst[1];
                                // ToXML marks macro values with a leading backtick; removing it
                                // here gives the editor the bare macro text, for example "`X"
                                // becomes "X".
                                if (ValueIsMacro && ValueToChange.StartsWith("`"))
                                {
                                    ValueToChange = ValueToChange.Substring(1);
                                }
                            }

                            ret = true;
                        }
                    }

                }
            }
            catch( System.Exception Ex)
            {
                Trace.WriteLine ( Ex);
            }
            return ret;
        }

        /// <summary>
        /// Writes the field, the value and the macro flag as the last three parameters. A macro
        /// value is written as a backtick plus the raw text, and any other value in the stored form
        /// from GetFieldValue. For example, a boolean field with value "true" and no macro gives
        /// the lines F, 1 and False.
        /// </summary>
        internal override string ToXML(ComputerActionCallMethods CallMethodType)
        {
            string ret = string.Empty;
            try
            {  
                ret = base.ToXML(CallMethodType);
                ret = ret +
                      "<WEBCALL_TYPE>7</WEBCALL_TYPE>" +
                      "<WEBCALL_URL>/DefaultComputerActions.asmx</WEBCALL_URL>" +
                      "<WEBCALL_METHODNAME>ChangeItemFieldValue</WEBCALL_METHODNAME>" +
                      "<WEBCALL_PARAMETERS>" +
                      "=WFLI_ITEM_KEY" + "\r\n" +
                      "=CA_PATH" + "\r\n" +
                      "=ITEM_KEY" + "\r\n" +
                      FieldToChange + "\r\n" +
                      (ValueIsMacro ? "`" + ValueToChange.XmlEncode() : GetFieldValue().XmlEncode()) + "\r\n" +
                      ValueIsMacro.ToString() + "</WEBCALL_PARAMETERS>" +
                      "<BOOK_TEXT></BOOK_TEXT>" +
                      "<ITEM_PROFILE_KEY>" + ItemProfileKey + "</ITEM_PROFILE_KEY>" +
                      "<IS_MACRO>" + ValueIsMacro.ToString() + "</IS_MACRO>" +
                      "<FIELD_TYPE>" + GetFieldType() + "</FIELD_TYPE>";
            }
            catch (System.Exception Ex)
            {
                Trace.WriteLine(Ex);
            }
            return ret;
        }        

        /// <summary>
        /// Maps the field's type from App.ItemFieldType to "bool", "date", "number" or "string"; an
        /// empty FieldToChange, any other type or an exception gives "undefined".
        /// </summary>
        private string GetFieldType()
        {
            string sRet = "undefined";
            try
            {
                if (!string.IsNullOrEmpty(FieldToChange))
                {
                    switch (App.ItemFieldType (FieldToChange))
                    {
                        case App.FieldType.BOOLEAN:
                        {
                            sRet = "bool";
                            break;
                        }
                        case App.FieldType.DATETIME:
                        {
                            sRet = "date";
                            break;
                        }
                        case App.FieldType.INTEGER:
                        {
                            sRet = "number";
                            break;
                        }
                        case App.FieldType.STRING:
                        {
                            sRet = "string";
                            break;
                        }
                        default:
                        {
                            sRet = "undefined";
                            break;
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                Trace.WriteLine(Ex);
            }
            return sRet;
        }
        
        /// <summary>
        /// Converts ValueToChange by the field type: booleans become "1" or "0", and numbers,
        /// strings and undefined types pass through unchanged. An empty value or an exception
        /// returns an empty string.
        /// </summary>
        private string GetFieldValue()
        {
            string sRet = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(ValueToChange))
                {
                    // GetFieldType returns lowercase names, so the result is upper-cased before
                    // the case labels compare it.
                    switch (GetFieldType().ToUpper())
                    {
                        case "BOOL":
                        {
                            sRet = ValueToChange.ConvertNullToBool() == true ? "1" : "0";
                            break;
                        }
                        case "DATE":
                        {
                            // Dates are parsed from the editor text and then written with
                            // DornenoGlobal.TimestampString.
                            sRet = DornenoGlobal.TimestampString(ValueToChange.StringToDate());
                            break;
                        }
                        case "NUMBER":
                        case "STRING":
                        default:
                        {
                            sRet = ValueToChange;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                Trace.WriteLine(Ex);
            }
            return sRet;
        }
    }
}
