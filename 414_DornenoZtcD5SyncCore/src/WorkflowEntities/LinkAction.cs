/*
 * Holds the action settings of a workflow link and writes them as attributes of an Action child
 * element.
 */
using System;
using System.Xml;
using System.Diagnostics;

namespace Dorneno.Ztc.D5SyncCore.WorkflowEntities
{
    public class LinkAction
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string SetRappelDate { get; set; }
        public int DefaultTerm { get; set; }
        public int MinimalTerm { get; set; }
        public int Workflow { get; set; }
        public bool Informative { get; set; }
        public int Workdays { get; set; }
        public string ProcessDescription { get; set; }

        /// <summary>
        /// Integers are written through ToString and Informative as "1" or "0". If anything throws,
        /// the exception is traced and the result is null or an element that was never appended.
        /// </summary>
        public XmlElement ToXml(XmlElement xeLinkNode)
        {
            XmlElement xeElement = null;
            try
            {
                xeElement = xeLinkNode.OwnerDocument.CreateElement("Action");
                xeElement.SetAttribute("Key", Key);
                xeElement.SetAttribute("Name", Name);
                xeElement.SetAttribute("SetRappelDate", SetRappelDate);
                xeElement.SetAttribute("DefaultTerm", DefaultTerm.ToString());
                xeElement.SetAttribute("MinimalTerm", MinimalTerm.ToString());
                xeElement.SetAttribute("Workflow", Workflow.ToString());
                xeElement.SetAttribute("Informative", Informative ? "1" : "0");
                xeElement.SetAttribute("Workdays", Workdays.ToString());
                xeElement.SetAttribute("ProcessDescription", ProcessDescription);
                xeLinkNode.AppendChild(xeElement);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return xeElement;
        }
    }
}
