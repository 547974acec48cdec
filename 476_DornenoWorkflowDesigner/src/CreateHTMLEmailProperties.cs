/*
 * Holds the designer settings for a computer action that sends an HTML email, optionally after
 * creating a new item in a chosen book, and converts these settings to and from the action's XML.
 * FromXML accepts only the two HTML emailing call types. It lets the base class load the common
 * data, then fills the properties from the positional method parameters and the BOOK_TEXT node.
 * ToXML appends the fixed service URL, a method name chosen from CreateNewItem and Role, and the
 * same positional parameter list in the order FromXML reads it. Loading also records CreateNewItem
 * in CustomAttributeHelper under a key built from the workflow link's itemkey attribute.
 */
using System;
using System.Xml;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;

namespace Dorneno.Workflow.Designer
{
    [DataContract()]
    public class CreateHTMLEmailProperties : WebServiceCallProperties
    {
        private string m_sBookKey = String.Empty;
        private bool m_bCreateNewItem = false;
        private string m_sDisplayName = String.Empty;
        private string m_sReplyToAddress = String.Empty;
        private string m_sEmailSubject = String.Empty;
        private bool m_bIncludeFiles = false;
        private string m_sHTMLTemplateItemKey = String.Empty;
        private string m_sBookName = String.Empty;
        /// <summary>
        /// Null, not empty, marks the book type as not yet resolved, so the BookType getter
        /// computes it on first read.
        /// </summary>
        private string m_sBookType = null;
        private string m_sRole = String.Empty;

        /// <summary>
        /// Hidden from the property editor; ToXML writes its own WEBCALL_URL, WEBCALL_METHODNAME
        /// and WEBCALL_PARAMETERS nodes after the base output.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string WebMethodName
        {
            get => base.WebMethodName;
            set => base.WebMethodName = value;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string Url
        {
            get => base.Url;
            set => base.Url = value;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string WebParams
        {
            get => base.WebParams;
            set => base.WebParams = value;
        }

        [DataMember()]
        [PropertyOrder(1)]
        [Category("COMPUTERACTIONPARAMETERS")]
        public bool CreateNewItem
        {
            get => m_bCreateNewItem;
            set => m_bCreateNewItem = value;
        }

        [DataMember()]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "BOOKTYPE|MERGE", "BookKey" })]
        [PropertyOrder(2)]
        [Category("COMPUTERACTIONPARAMETERS")]
        public string BookType
        {
            get
            {
                // Resolved lazily with the CASES and FOLDER pair; once a value is stored, this
                // branch is skipped unless that lookup returned null.
                if (m_sBookType == null)
                    m_sBookType = GetBookType(m_sBookKey, CASES, FOLDER);
                return m_sBookType;
            }
            set
            {
                m_sBookType = value;
            }
        }

        [DataMember()]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "BOOKS|", "BookName" })]
        [Category("COMPUTERACTIONPARAMETERS")]
        [PropertyOrder(3)]
        public string BookKey
        {
            get => m_sBookKey;
            set
            {
                m_sBookKey = value;
                // Every key change re-resolves the type, but with CASEDOC and DOCUMENT rather than
                // the getter's CASES and FOLDER pair, and the result overwrites any type set
                // earlier.
                BookType = GetBookType(m_sBookKey, CASEDOC, DOCUMENT);
            }
        }

        [DataMember()]
        [PropertyOrder(4)]
        [Category("COMPUTERACTIONPARAMETERS")]
        public bool IncludeFiles
        {
            get => m_bIncludeFiles;
            set => m_bIncludeFiles = value;
        }

        [DataMember()]
        [PropertyOrder(5)]
        [Category("COMPUTERACTIONPARAMETERS")]
        public string DisplayName
        {
            get => m_sDisplayName;
            set => m_sDisplayName = value;
        }

        [DataMember()]
        [PropertyOrder(6)]
        [Category("COMPUTERACTIONPARAMETERS")]
        public string ReplyToAddress
        {
            get => m_sReplyToAddress;
            set => m_sReplyToAddress = value;
        }

        [DataMember()]
        [PropertyOrder(7)]
        [Category("COMPUTERACTIONPARAMETERS")]
        public string EmailSubject
        {
            get => m_sEmailSubject;
            set => m_sEmailSubject = value;
        }

        [DataMember()]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "HTMLTEMPLATES" })]
        [Category("COMPUTERACTIONPARAMETERS")]
        [PropertyOrder(8)]
        public string HTMLTemplateItemKey
        {
            get => m_sHTMLTemplateItemKey;
            set => m_sHTMLTemplateItemKey = value;
        }

        [DataMember()]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "ROLES" })]
        [Category("COMPUTERACTIONPARAMETERS")]
        [PropertyOrder(9)]
        public string Role
        {
            get => m_sRole;
            set => m_sRole = value;
        }

        [DataMember()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string BookName
        {
            get => m_sBookName;
            set => m_sBookName = value;
        }

        private string GetWorkflowlinkKey(XmlDocument xdxmlDocument)
        {
            // Returns the itemkey attribute of the document's first child node; a null document, a
            // missing first child, a node without attributes (such as a non-element node) or a
            // missing attribute all give an empty string.
            return (xdxmlDocument != null
                  && xdxmlDocument.FirstChild != null
                  && xdxmlDocument.FirstChild.Attributes != null
                  && xdxmlDocument.FirstChild.Attributes["itemkey"] != null) ? xdxmlDocument.FirstChild.Attributes["itemkey"].Value
                                                                             : string.Empty;

        }
        public string WorkflowKey { get; set; }
        internal override bool FromXML(XmlDocument xdXmlData)
        {
            bool bSucceeded = false;

            try
            {
                if (DornenoGlobal.IsXMLDocumentNullOrEmpty(xdXmlData) == false)
                {

                    // Only HtmlEmailing and CreateNewItemAndHtmlEmailing data are accepted; any
                    // other call type leaves bSucceeded false without touching the properties.
                    ComputerActionCallType eCallType = (ComputerActionCallType)GetCallType(xdXmlData);
                    if (eCallType == ComputerActionCallType.HtmlEmailing || 
                        eCallType == ComputerActionCallType.CreateNewItemAndHtmlEmailing)
                    {
                        if (base.FromXML(xdXmlData) == true)
                        {
                            string[] asMethodParameters = GetMethodParameters();

                            XmlElement xeRoot = xdXmlData.DocumentElement;

                            if (asMethodParameters != null && asMethodParameters.Length >= 4)
                            {
                                int iIndex = 0;
                                bool isExclusive = false;
                                // Data written by ToXML always carries this flag as true; when the
                                // node is absent, isExclusive stays false and the non-exclusive
                                // layout below applies.
                                var node = xeRoot.SelectSingleNode("IS_CREATEITEM_AND_INCLUDEFILES_EXCLUSIVE");
                                if (node != null)
                                {
                                   isExclusive = DornenoGlobal.ConvertNullToBool(node.InnerText);
                                }
                                    
                                // The call type alone decides CreateNewItem, and BookKey is only
                                // read when it is true, which shifts every later index by one.
                                CreateNewItem = (eCallType == ComputerActionCallType.CreateNewItemAndHtmlEmailing);

                                if (CreateNewItem == true)
                                {
                                    BookKey = asMethodParameters[iIndex];
                                    ++iIndex;
                                }
                               
                                HTMLTemplateItemKey = asMethodParameters[iIndex++];
                                DisplayName = asMethodParameters[iIndex++];
                                EmailSubject = asMethodParameters[iIndex++];
                                // Worked layouts: exclusive with CreateNewItem reads BookKey,
                                // template, display name, subject, include flag, reply-to;
                                // non-exclusive with CreateNewItem reads no include flag and
                                // forces IncludeFiles to false; without CreateNewItem the include
                                // flag is always read at index 3.
                                if (isExclusive) IncludeFiles = DornenoGlobal.ConvertNullToBool(asMethodParameters[iIndex++]);
                                else
                                {
                                    if (!CreateNewItem)
                                        IncludeFiles = DornenoGlobal.ConvertNullToBool(asMethodParameters[iIndex++]);
                                    else IncludeFiles = !CreateNewItem;
                                }
                                ReplyToAddress = asMethodParameters[iIndex++];
                                // Role is optional and only read when a value remains after the
                                // reply-to address, matching ToXML, which appends it only when
                                // non-empty.
                                if (asMethodParameters.Length > iIndex)
                                {
                                    Role = asMethodParameters[iIndex++];
                                }
                            }

                            XmlNode xnBookText = xeRoot.SelectSingleNode("BOOK_TEXT");

                            // BookName is only restored for create-item data; otherwise it keeps
                            // its previous value.
                            if (CreateNewItem == true && xnBookText != null)
                                BookName = DornenoGlobal.ConvertNullAndTrim(xnBookText.InnerText);


                            WorkflowKey = GetWorkflowlinkKey(xdXmlData);
                            // Publishes CreateNewItem, converted to a string, under a key suffixed
                            // with the workflow link key, where GetDynamicEditorConfig can read it
                            // by the same key.
                            CustomAttributeHelper.SetDynamicEditorConfig("CreateHTMLEmailProperties_CreatenewItem." + WorkflowKey, DornenoGlobal.ConvertNullAndTrim(CreateNewItem));
                            bSucceeded = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is traced and swallowed; bSucceeded then stays false even if some
                // properties were already assigned.
                Trace.WriteLine(e);
            }

            return bSucceeded;
        }
        internal override string ToXML(ComputerActionCallMethods CallMethodType)
        {
            string sXmlData = string.Empty;

            try
            {
                string callType = string.Empty;
                // Example: CreateNewItem true with an empty Role gives
                // CreateNewItemAndHtmlEmailing, and a Role of "x" gives
                // CreateNewItemAndHtmlEmailingUsingRole; WEBCALL_TYPE below only distinguishes the
                // create-item case, not the role case.
                if (CreateNewItem)
                    callType = Role.Length == 0 ? "CreateNewItemAndHtmlEmailing" : "CreateNewItemAndHtmlEmailingUsingRole";
                else
                    callType = Role.Length == 0 ? "CreateHtmlEmailing" : "CreateHtmlEmailingUsingRole";

                sXmlData = base.ToXML(CallMethodType);
                // The lines after the three '='-prefixed entries follow the order FromXML reads:
                // optional BookKey, template key, display name, subject, 1 or 0 for IncludeFiles,
                // reply-to, then Role only when non-empty; the closing exclusive flag set to true
                // makes FromXML read the include flag in both layouts.
                sXmlData += "<WEBCALL_TYPE>"
                         + (CreateNewItem ? ((int)ComputerActionCallType.CreateNewItemAndHtmlEmailing).ToString()
                                          : ((int)ComputerActionCallType.HtmlEmailing).ToString())
                         + "</WEBCALL_TYPE><WEBCALL_URL>"
                         + "/DefaultComputerActions.asmx"
                         + "</WEBCALL_URL><WEBCALL_METHODNAME>"
                         + callType
                         + "</WEBCALL_METHODNAME><WEBCALL_PARAMETERS>"
                         + "=WFLI_ITEM_KEY\r\n"
                         + "=CA_PATH\r\n"
                         + "=ITEM_KEY\r\n"
                         + (CreateNewItem ? BookKey + "\r\n" + HTMLTemplateItemKey + "\r\n"
                                          : HTMLTemplateItemKey + "\r\n")
                         + DornenoGlobal.XmlEncode(DisplayName) + "\r\n"
                         + DornenoGlobal.XmlEncode(EmailSubject) + "\r\n"
                         + (IncludeFiles ? "1\r\n" : "0\r\n")
                         + DornenoGlobal.XmlEncode(ReplyToAddress)
                         + (Role.Length > 0 ? "\r\n" + Role : string.Empty)
                         + "</WEBCALL_PARAMETERS>"
                         + "<BOOK_TEXT>"
                         + DornenoGlobal.XmlEncode(BookName) + "</BOOK_TEXT><ITEM_PROFILE_KEY>undefined</ITEM_PROFILE_KEY><IS_MACRO>false</IS_MACRO><FIELD_TYPE>undefined</FIELD_TYPE><IS_CREATEITEM_AND_INCLUDEFILES_EXCLUSIVE>true</IS_CREATEITEM_AND_INCLUDEFILES_EXCLUSIVE>";
            }
            catch (Exception e)
            {
                // Because the += assignment only happens after the whole expression is built, a
                // failure returns either an empty string or just the base class output.
                Trace.WriteLine(e);
            }

            return sXmlData;
        }
    }
}
