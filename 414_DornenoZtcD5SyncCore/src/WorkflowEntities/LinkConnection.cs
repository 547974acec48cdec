/*
 * Represents edges of the generated workflow graph. A ConnectionPoint is either a link or one
 * decision outcome. A LinkConnection joins two of them and writes itself as a Connection element
 * that refers to their XML ids.
 */
using System;
using System.Xml;
using System.Diagnostics;

namespace Dorneno.Ztc.D5SyncCore.WorkflowEntities
{
    internal class ConnectionPoint
    {
        internal WorkflowLink Link { get; set; }
        internal DecisionLink.DecisionOutcome Outcome { get; set; }
        /// <summary>
        /// Decided only by whether an outcome was given, so a point built from a link is never a
        /// decision.
        /// </summary>
        internal bool IsDecision
        {
            get
            {
                return Outcome != null;
            }
        }
        internal ConnectionPoint(WorkflowLink wfLink)
        {
            Link = wfLink;
            Outcome = null;
        }
        internal ConnectionPoint(DecisionLink.DecisionOutcome doOutcome)
        {
            Link = null;
            Outcome = doOutcome;
        }

        internal string XmlId
        {
            get
            {
                // Example: an outcome with Id 7 gives "D7", and a link with Id 12 gives "12".
                // Outcome ids are 0 until the owning DecisionLink's ToXml numbers them.
                return IsDecision ? ("D" + Outcome.Id.ToString()) : Link.Id.ToString();
            }
        }
    }
    internal class LinkConnection
    {
        internal ConnectionPoint FromConnection { get; set; }
        internal ConnectionPoint ToConnection { get; set; }
        /// <summary>
        /// Uses FromDecision for outcome sources and FromLink for link sources, and always writes
        /// the target as ToLink. A missing endpoint throws, is traced and yields null.
        /// </summary>
        public XmlElement ToXml(XmlElement oMainNode)
        {
            try
            {
                string sFrom = "FromLink";
                string sFromValue = FromConnection.XmlId;
                if (FromConnection.IsDecision)
                {
                    sFrom = "FromDecision";
                }
                return CreateConnectionLinkXml(oMainNode, sFrom, sFromValue, ToConnection.XmlId);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }
        private XmlElement CreateConnectionLinkXml(XmlElement oMainNode, string sFromText, string sFromValue, string sToId)
        {
            // Returns null without writing anything when either id text is "-1".
            if (string.Compare(sFromValue, "-1") != 0 && string.Compare(sToId, "-1") != 0)
            {
                XmlElement oConnectionNode = oMainNode.OwnerDocument.CreateElement("Connection");
                oConnectionNode.SetAttribute(sFromText, sFromValue);
                oConnectionNode.SetAttribute("ToLink", sToId);
                oMainNode.AppendChild(oConnectionNode);
                return oConnectionNode;
            }
            return null;
        }
    }
}
