/*
 * Builds the list of compare/code pairs configured for one message type. GetConditions reads the
 * "casetypeconfiguration" section, which CaseTypeConfigurationReader returns holding the raw
 * section node. It finds the element named like the message type and turns its attribute-bearing
 * children into Conditions, in document order.
 */
namespace Dorneno.Integrations.StUFLVO.Common.CaseTypeConfigurationParser
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// Condition
    /// </summary>
    public class Condition
    {
        /// <summary>
        /// Gets or sets compare
        /// </summary>
        public string Compare { get; set; }

        /// <summary>
        /// Gets or sets code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Get condition
        /// </summary>
        /// <param name="messageType">Message Type</param>
        /// <returns>List of Conditions</returns>
        public IList<Condition> GetConditions(string messageType)
        {
            List<Condition> conditionList = new List<Condition>();
            CaseTypeConfigurationReader result = (CaseTypeConfigurationReader)ConfigurationManager.GetSection("casetypeconfiguration");
            XmlNode conditionNode = null;

            XPathNavigator hasXmlNode = result.ConditionNode.CreateNavigator();

            if (hasXmlNode != null)
            {
                // The message type is used as an XPath expression relative to the section node.
                // The node under Current is read without MoveNext, and its children are searched
                // for the first whose name equals messageType, ignoring case.
                XPathNodeIterator nodeIterator = hasXmlNode.Select(messageType);

                if (nodeIterator.Current != null)
                {
                    XmlNode node = ((IHasXmlNode)nodeIterator.Current).GetNode();

                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if (childNode.Name.ToUpperInvariant() == messageType.ToUpperInvariant())
                        {
                            conditionNode = childNode;
                            break;
                        }
                    }
                }
            }

            if (conditionNode != null)
            {
                foreach (XmlNode node in conditionNode.ChildNodes)
                {
                    // Text and comment nodes have null Attributes and are skipped. Each element
                    // must carry both compare and code, since a missing one makes the InnerText
                    // read throw.
                    if (node.Attributes != null)
                    {
                        Condition condition = new Condition();

                        string newCompare = node.Attributes["compare"].InnerText;
                        string newCode = node.Attributes["code"].InnerText;
                        condition.Code = newCode;
                        condition.Compare = newCompare;

                        conditionList.Add(condition);
                    }
                }
            }

            // The list is empty when no matching element was found.
            return conditionList;
        }
    }
}
