/*
 * Models a workflow action link and its XML form. ToXml extends the base link element with the
 * term, flags, an optional action child, role attributes and the output of the distribution,
 * handling-role and handling-type objects. CreateConnections splices this link into the root's
 * connection list. Pending connections end here, one runs from here to a computer action link, and
 * a new pending one starts from that link for the next step.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace Dorneno.Ztc.D5SyncCore.WorkflowEntities
{

	public class ActionLink : WorkflowLink
	{
		private bool m_bMayEditMainItem = true;
		private double m_iDueTerm;

		public double DefaultTerm
		{
			get { return m_iDueTerm; }
			// The setter stores the value scaled by GetProcessingTime, so the getter does not
			// return what was set: setting 10 gives 9.6.
			set { m_iDueTerm = GetProcessingTime(value);}
		}

		public bool CountWeekDays { get; set; }
		public bool CanForward { get; set; }
		public LinkForwardTypes ForwardType { get; set; }

		public HandlingType LinkHandlingType { get; set; }
		public string Name { get; set; }
		public string ActionKey { get; set; }

		public LinkHandlingRole HandlingRole { get; set; }
		public LinkDistribution DistributionAlgo { get; set; }

		public bool IsLastStatus { get; set; }
		public string ZtcStatusId { get; set; }

		public string UserRoleName { get; set; }
		public string UserRoleCustomerId { get; set; }
		public string UserRoleCustomerName { get; set; }
	
		/// <summary>
		/// Private and true unless changed inside this class, so ToXml writes MayEditMainItem="1".
		/// </summary>
		private bool MayEditMainItem
		{
			get { return m_bMayEditMainItem; }
			set { m_bMayEditMainItem = value; }
		}

        public override XmlElement ToXml(XmlElement oMainNode)
        {
            try
            {
                XmlElement oTemp = base.ToXml(oMainNode);

                // double.ToString() uses the current culture, so 9.6 may be written as "9,6".
                oTemp.SetAttribute("DefaultTerm", DefaultTerm.ToString());
                oTemp.SetAttribute("CountWeekDays", CountWeekDays ? "1" : "0");
                oTemp.SetAttribute("CanForward", CanForward ? "1" : "0");

                // The Action child is added only when both name and key are non-empty.
                if (!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(ActionKey))
                {
                    XmlElement oActionNode = oTemp.OwnerDocument.CreateElement("Action");
                    oActionNode.SetAttribute("Name", Name);
                    oActionNode.SetAttribute("Key", ActionKey);
                    oTemp.AppendChild(oActionNode);
                }

                if (!string.IsNullOrEmpty(ZtcStatusId))
                {
                    oTemp.SetAttribute("ZtcStatusId", ZtcStatusId);
                }
                if (!string.IsNullOrWhiteSpace(UserRoleName))
                    oTemp.SetAttribute("UserRoleName", UserRoleName);
                if (!string.IsNullOrWhiteSpace(UserRoleCustomerId))
                    oTemp.SetAttribute("UserRoleCustomerId", UserRoleCustomerId);
                if (!string.IsNullOrWhiteSpace(UserRoleCustomerName))
                    oTemp.SetAttribute("UserRoleCustomerName", UserRoleCustomerName);

                if (DistributionAlgo != null) DistributionAlgo.ToXml(oTemp);
                if (HandlingRole != null) HandlingRole.ToXml(oTemp);

                // The enum is written as its integer value.
                oTemp.SetAttribute("ForwardType", ((int)ForwardType).ToString());
                if (LinkHandlingType != null) LinkHandlingType.ToXml(oTemp);
                oTemp.SetAttribute("MayEditMainItem", MayEditMainItem ? "1" : "0");
                if (DistributionAlgo != null) DistributionAlgo.ToXml(oTemp);
                if (HandlingRole != null) HandlingRole.ToXml(oTemp);

                return oTemp;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            // Null is returned when building the element throws.
            return null;
        }

		/// <summary>
		/// Multiplies by 0.96; e.g. 5 days gives 4.8.
		/// </summary>
		public static double GetProcessingTime(double iDays)
		{
			double rv = 0;
			try
			{
				rv = iDays * 0.96;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return rv;
		}

		/// <summary>
		/// Mutates and returns the same list. With one pending connection from A, the connections
		/// A→this and this→computer link are added to the root. The list then holds one connection
		/// from the computer link with no target yet.
		/// </summary>
		internal virtual List<LinkConnection> CreateConnections(WorkflowGenInfo wgiWorkflowRoot, List<LinkConnection> lstTrailingConnection, WorkflowLink oComputerActionLink)
		{
			foreach (LinkConnection oTrailingConnection in lstTrailingConnection)
			{
				oTrailingConnection.ToConnection = new ConnectionPoint(this);
				wgiWorkflowRoot.Connections.Add(oTrailingConnection);
			}
			lstTrailingConnection.Clear();

			LinkConnection oC = new LinkConnection();
			oC.FromConnection = new ConnectionPoint(this);
			oC.ToConnection = new ConnectionPoint(oComputerActionLink);
			wgiWorkflowRoot.Connections.Add(oC);

			lstTrailingConnection.Add(new LinkConnection
			                          	{
			                          		FromConnection = new ConnectionPoint(oComputerActionLink)
			                          	});

			return lstTrailingConnection;
		}
	}

}
