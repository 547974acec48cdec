/*
 * Holds the designer settings for a computer action that creates an item in a chosen book and
 * starts a workflow on it, and converts these settings to and from XML. FromXML restores BookName
 * and BookType from their own nodes before the method parameters set BookKey and WorkflowKey.
 * Setting or reading WorkflowKey publishes a drop-down configuration in CustomAttributeHelper
 * derived from the book type. ToXML writes a fixed URL and method name, with BookKey and
 * WorkflowKey as the two values after the three '='-prefixed entries.
 */
using System;
using System.Xml;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;


namespace Dorneno.Workflow.Designer
{
    [DataContract()]
    public class CreateItemAndStartWorkflowProperties : WebServiceCallProperties
    {
        private string m_sBookKey = String.Empty;
        private string m_sWorkflowKey = String.Empty;
        private string m_sBookName = String.Empty;
        /// <summary>
        /// Null or empty means not yet resolved; GetBookTypeForCreateItemAndStartWFL only computes
        /// a type while it is in that state.
        /// </summary>
        private string m_sBookType = null;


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

        [DataMember()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string BookName
        {
            get => m_sBookName;
            set => m_sBookName = value;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string WebParams
        {
            get => base.WebParams;
            set => base.WebParams = value;
        }

        [DataMember()]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "BOOKTYPE", "BookKey" })]
        [PropertyOrder(1)]
        [Category("COMPUTERACTIONPARAMETERS")]
        public string BookType
        {
            get
            {
                if (m_sBookType == null)
                    m_sBookType = GetBookTypeForCreateItemAndStartWFL(m_sBookKey);
                return m_sBookType;
            }
            set {
                m_sBookType = value;
            }
        }

        [DataMember()]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "BOOKS|", "BookName" })]
        [PropertyOrder(2)]
        [Category("COMPUTERACTIONPARAMETERS")]
        public string BookKey
        {
            get => m_sBookKey;
            set
            {
            m_sBookKey = value;
            // Because the helper returns the stored type whenever one is set, changing BookKey
            // after a type is known leaves BookType unchanged; only an unset type is recomputed.
            BookType = GetBookTypeForCreateItemAndStartWFL(m_sBookKey);
            }
        }
        private string GetBookTypeForCreateItemAndStartWFL(string m_sBookKey) {
            // Example: with no stored type and BookName "zaken" (case ignored), the result is
            // FOLDER without consulting the key; with another name it falls back to GetBookType
            // with CASES and FOLDER.
            if (string.IsNullOrEmpty(m_sBookType))
            {              
                if (string.Compare(this.BookName, "Zaken", true)==0)
                    return FOLDER;               
                return GetBookType(m_sBookKey, CASES, FOLDER);
            }
            return m_sBookType;
        }


        [DataMember()]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "WORKFLOW|DOCUMENT" })]
        [PropertyOrder(3)]
        [Category("COMPUTERACTIONPARAMETERS")]
        public string WorkflowKey
        {
            get
            {
                // The getter also refreshes the entry, so reading the key may trigger the lazy
                // BookType resolution.
                CustomAttributeHelper.SetDynamicEditorConfig("WorkflowKey." + m_sWorkflowKey, "WORKFLOW|" + GetWorkflowType(BookType));
                return m_sWorkflowKey;
            }
            set
            {
                m_sWorkflowKey = value;
                CustomAttributeHelper.SetDynamicEditorConfig("WorkflowKey." + m_sWorkflowKey, "WORKFLOW|" + GetWorkflowType(BookType));
            }
        }
        private string GetWorkflowType(string sBookType) {
            // Maps CASES to FOLDER and CASEDOC to DOCUMENT with case-sensitive comparisons; any
            // other type is passed through unchanged.
            if (string.Compare(CASES, sBookType) == 0)
                return FOLDER;
            if (string.Compare(CASEDOC, sBookType) == 0)
                return DOCUMENT;
            return sBookType;
        }
        internal override bool FromXML(XmlDocument xdXmlData)
        {
            bool bSucceeded = false;

            try
            {
                if (DornenoGlobal.IsXMLDocumentNullOrEmpty(xdXmlData) == false)
                {
                    if (GetCallType(xdXmlData) == (int)ComputerActionCallType.CreateItemAndStartWorkflow)
                    {
                        if (base.FromXML(xdXmlData) == true)
                        {
                            XmlElement xeRoot = xdXmlData.DocumentElement;

                            XmlNode xnBookText = xeRoot.SelectSingleNode("BOOK_TEXT");

                            // BookName is set first because the book type helper checks it against
                            // "Zaken" when BookKey is assigned below.
                            if (xnBookText != null)
                                this.BookName = DornenoGlobal.ConvertNullAndTrim(xnBookText.InnerText);

                            XmlNode xnBookType = xeRoot.SelectSingleNode("BOOK_TYPE_TEXT");
                            // Restoring BookType before BookKey makes the BookKey setter keep this
                            // stored value instead of computing a new one.
                            if (xnBookType != null)
                                BookType = DornenoGlobal.ConvertNullAndTrim(xnBookType.InnerText);
                            string[] asMethodParameters = GetMethodParameters();
                            // With fewer than two parameters the keys are left as they were, yet
                            // the method still reports success.
                            if (asMethodParameters != null && asMethodParameters.Length >= 2)
                            {
                                BookKey = asMethodParameters[0];
                                // The stored workflow key is whatever
                                // GetLatestWorkflowFromArchived returns for the saved key, not
                                // necessarily the saved key itself.
                                WorkflowKey = QuanoBexGlobal.Application.WorkFlow.GetLatestWorkflowFromArchived(asMethodParameters[1]);
                            }
                            bSucceeded = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return bSucceeded;
        }
        internal override string ToXML(ComputerActionCallMethods CallMethodType)
        {
            string sXmlData = string.Empty;

            try
            {
                sXmlData = base.ToXML(CallMethodType);
                // BookType is written to BOOK_TYPE_TEXT so FromXML can restore it directly;
                // BookKey and WorkflowKey are written unencoded as the fourth and fifth parameter
                // lines.
                sXmlData += "<WEBCALL_TYPE>" + ((int)ComputerActionCallType.CreateItemAndStartWorkflow).ToString()
                         + "</WEBCALL_TYPE><WEBCALL_URL>"
                         + "/DefaultComputerActions.asmx"
                         + "</WEBCALL_URL><WEBCALL_METHODNAME>CreateItemAndStartWorkflow</WEBCALL_METHODNAME><WEBCALL_PARAMETERS>"
                         + "=WFLI_ITEM_KEY\r\n"
                         + "=CA_PATH\r\n"
                         + "=ITEM_KEY\r\n"
                         + BookKey + "\r\n"
                         + WorkflowKey
                         + "</WEBCALL_PARAMETERS>"
                         + "<BOOK_TEXT>"
                         + DornenoGlobal.XmlEncode(this.BookName) + "</BOOK_TEXT>"
                         + "<BOOK_TYPE_TEXT>" + DornenoGlobal.XmlEncode(BookType) + "</BOOK_TYPE_TEXT><ITEM_PROFILE_KEY>undefined</ITEM_PROFILE_KEY><IS_MACRO>false</IS_MACRO><FIELD_TYPE>undefined</FIELD_TYPE>";
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return sXmlData;
        }
    }
}
