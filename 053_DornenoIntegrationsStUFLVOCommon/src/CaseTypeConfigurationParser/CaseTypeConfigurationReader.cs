namespace Dorneno.Integrations.StUFLVO.Common.CaseTypeConfigurationParser
{
    using System;
    using System.Configuration;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// Case Type Configuration Reader
    /// </summary>
    public class CaseTypeConfigurationReader : IConfigurationSectionHandler
    {
        /// <summary>
        /// Gets or sets condition node from config file
        /// </summary>
        public IXPathNavigable ConditionNode { get; set; }

        /// <summary>
        /// Creates the node
        /// </summary>
        /// <param name="parent">Parent</param>
        /// <param name="configContext">Config Context</param>
        /// <param name="section">Section</param>
        /// <returns>IXPathNavigable object</returns>
        public object Create(object parent, object configContext, XmlNode section)
        {
            // Keeps the raw section node unparsed and returns the handler itself.
            // Condition.GetConditions casts the section back to this type and walks the node per
            // message type.
            ConditionNode = section;
            return this;
        }
    }
}
