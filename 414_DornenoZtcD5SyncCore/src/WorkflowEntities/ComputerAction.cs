/*
 * Serializes a computer-action workflow link as the base link XML plus its description. When a web
 * call is fully configured, it also adds a CompActionInfo child holding an escaped COMPUTERACTION
 * document built from the call type, URL, method name and parameters.
 */
using System;
using System.Xml;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.Ztc.D5SyncCore.WorkflowEntities
{
    public class ComputerAction : WorkflowLink
    {
        /// <summary>
        /// Text that replaces each CR LF pair in the command markup before the markup is encoded.
        /// </summary>
        private const string LINE_FEED_HEX_VALUE = "&#xD;&#xA;";

        public string Description { get; set; }

        #region "Action specific properties"
        /// <summary>
        /// Written into WEBCALL_TYPE as its integer value; for example, WebService gives 2.
        /// </summary>
        public enum ComputerActionCallMethods
        {
            Default = 0,
            Website = 1,
            WebService = 2,
            StandardAction = 3
        }
        public ComputerActionCallMethods WebCallType { get; set; }
        public string WebCallUrl { get; set; }
        public string WebCallMethodName { get; set; }
        public string WebCallParameters { get; set; }
        #endregion "Action specific properties"

        public override XmlElement ToXml(XmlElement oMainNode)
        {
            try
            {
                XmlElement oActionLinkNode = base.ToXml(oMainNode);
                oActionLinkNode.SetAttribute("DecisionDescription", this.Description);
                //Add ComputerAction specific properties
                if (oActionLinkNode.OwnerDocument != null && !string.IsNullOrWhiteSpace(WebCallUrl) && !string.IsNullOrWhiteSpace(WebCallMethodName) && !string.IsNullOrWhiteSpace(WebCallParameters))
                {
                    XmlElement compActionInfo = oActionLinkNode.OwnerDocument.CreateElement("CompActionInfo");
                    // Only the URL is encoded here; method name and parameters go in as they are.
                    // They must therefore already be valid XML content, or LoadXml throws and
                    // ToXml returns null.
                    string computerCommandXml = @"<COMPUTERACTION><WEBCALL_TYPE>" + ((int)WebCallType) + "</WEBCALL_TYPE><WEBCALL_URL>" + DornenoGlobal.XmlEncode(WebCallUrl) +
                                    "</WEBCALL_URL><WEBCALL_METHODNAME>" + WebCallMethodName + "</WEBCALL_METHODNAME><WEBCALL_PARAMETERS>" + WebCallParameters +
                                    "</WEBCALL_PARAMETERS><BOOK_TEXT></BOOK_TEXT><ITEM_PROFILE_KEY></ITEM_PROFILE_KEY><IS_MACRO>0</IS_MACRO><FIELD_TYPE></FIELD_TYPE></COMPUTERACTION>";
                    XmlDocument xmlCommandDoc = new XmlDocument();
                    xmlCommandDoc.LoadXml(computerCommandXml);
                    if (xmlCommandDoc.DocumentElement != null)
                    {
                        // The root element's inner XML is encoded after its line breaks are
                        // replaced. CompActionInfo therefore receives the command markup as
                        // escaped text rather than as child elements.
                        var innerXml = xmlCommandDoc.DocumentElement.InnerXml.Replace("\r\n", LINE_FEED_HEX_VALUE);
                        compActionInfo.InnerXml += DornenoGlobal.XmlEncode(innerXml);
                    }
                    oActionLinkNode.AppendChild(compActionInfo);
                }
                return oActionLinkNode;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }
    }
}
