/*
 * Writes a link's handling setting as a HandlingUser element whose Key is a placeholder chosen
 * from the handling-type enum.
 */
using Dorneno.DornenoApp.WorkFlow;
using Dorneno.EvdaBex;
using System;
using System.Xml;

namespace Dorneno.Ztc.D5SyncCore.WorkflowEntities
{
    public class HandlingType
    {
        private WFLinkHandlingTypes m_enumHandlingType;
        public HandlingType(WFLinkHandlingTypes type)
        {
            m_enumHandlingType = type;
        }

        /// <summary>
        /// Returns the appended element. If the exception comes from creating the element it
        /// returns null, and if it comes later it returns an element that was never appended;
        /// either way the exception is traced.
        /// </summary>
        public XmlElement ToXml(XmlElement xeWFLink)
        {
            XmlElement xeUserCatagory = null;
            try
            {
                xeUserCatagory = xeWFLink.OwnerDocument.CreateElement("HandlingUser");
                String sHandlingType = GetLinkHandlingType(m_enumHandlingType);
                xeUserCatagory.SetAttribute("Key", sHandlingType);
                xeWFLink.AppendChild(xeUserCatagory);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return xeUserCatagory;
        }

        /// <summary>
        /// Only three handling types map to placeholders, and any other value yields an empty Key.
        /// UserRoleAsHandler, as set in ChooseResultDecisionLink, is not among these cases.
        /// </summary>
        private string GetLinkHandlingType(WFLinkHandlingTypes type)
        {
            string sLinkHandlingType = string.Empty;
            switch (type)
            {
                case WFLinkHandlingTypes.HandlerFromMainItem:
                    sLinkHandlingType = "%HANDLER%";
                    break;
                case WFLinkHandlingTypes.HandlerFromPreviousLink:
                    sLinkHandlingType = "%PREVHANDLER%";
                    break;
                case WFLinkHandlingTypes.UserRoleFromMainItem:
                    sLinkHandlingType = "%USERROLE%";
                    break;
                default:
                    break;
            }
            return sLinkHandlingType;
        }
    }
}
