/*
 * Renders a status panel for the continuous background processes and handles the image-button
 * clicks that restart, enable or disable, or toggle tracing for one of them. On a postback,
 * Page_Init reads the clicked button from the form, derives the action and process ID from the
 * button ID, and calls the background service over a TCP remoting channel, either locally or on
 * the machine configured for that process. Page_Load then asks the local service for an XML status
 * document and builds one small table per process, two per row, inside the container element.
 * Because Init runs before Load, the status shown already reflects the action just taken. Each
 * remoting channel is unregistered in a finally block, but only when the helper reports that it
 * registered it.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Xml;

using Dorneno.DornenoApp;
using Dorneno.QuanoBex;
using Dorneno.BackgroundServices;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;

namespace QuanoBex
{
	public class DornenoBackgroundStatusFrame : DornenoBasePage
	{
		/// <summary>
		/// None means no recognised button was found in the posted form, and ProcessPostback then
		/// does nothing.
		/// </summary>
		public enum PostbackAction
		{
			None, 
			RestartProcess,
		    ToggleTracing,
			ToggleEnableProcess
		};
		
		/// <summary>
		/// Set in OnPreInit and used by every string-table lookup; it stays null if reading
		/// QuanoBexGlobal.Application throws, and the later lookups then fail inside their own
		/// catch blocks.
		/// </summary>
		App m_App;
		/// <summary>
		/// Prepended to data ids to form string-table keys, so "LASTRUN" is looked up as
		/// "BGSTATUS_LASTRUN".
		/// </summary>
		private const string m_sStringIdPrefix = "BGSTATUS_";
		/// <summary>
		/// GetPostbackDetails matches the button ID prefixes in the order restart, tracing, toggle,
		/// so the IDs given to buttons elsewhere must keep using these constants.
		/// </summary>
		private const string m_sRestartButtonPrefix = "btn_restart_";
		private const string m_sTracingButtonPrefix = "btn_tracing_";
		private const string m_sToggleButtonPrefix = "btn_toggle_";
		private const string m_sImgRestart = "images/DornenoBackgroundStatus/restart_service.gif";
		private const string m_sImgEnable = "images/DornenoBackgroundStatus/enable-service.gif";
		private const string m_sImgDisable = "images/DornenoBackgroundStatus/disable-service.gif";
		private const string m_sImgBoolTrue = "images/DornenoBackgroundStatus/bit_on.gif";
		private const string m_sImgBoolFalse = "images/DornenoBackgroundStatus/bit_off.gif";

		/// <summary>
		/// Update adds the whole status table to this element; nothing is added when the service
		/// object is unavailable.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlGenericControl container;
		
		/// <summary>
		/// Captures the application engine before the Init and Load handlers need it; a failure is
		/// only traced.
		/// </summary>
		protected override void OnPreInit(EventArgs e)
		{
			try
			{
				m_App = QuanoBexGlobal.Application;
			}
			catch (Exception sysExc)
			{
				System.Diagnostics.Trace.WriteLine(sysExc);
			}
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			try
			{
				// Only postbacks carry a button click, and running it here, before Page_Load, lets
				// Update show the changed state.
				if (this.Page.IsPostBack) ProcessPostback();
			}
			catch (Exception sysExc)
			{
				System.Diagnostics.Trace.WriteLine(sysExc);
			}
		}

		private void ProcessPostback()
		{
			string sProcessID;
			PostbackAction postbackAction;
			GetPostbackDetails(out sProcessID, out postbackAction);

			// Stops when no button matched a known prefix or the suffix after the prefix was
			// empty.
			if ((sProcessID == null) || (sProcessID.Length <= 0) || (postbackAction == PostbackAction.None))
			{
				Trace.Write("DornenoBackgroundStatus", "No background process was associated with the postback");
				return;
			}

			TcpChannel tc = new TcpChannel();
			bool bChannelRegistered = false;
			try
			{
				IBackgroundServiceCall obj = null;
				
				// The config key is built from the upper-cased ID, so "scan" gives "RUN_ON_SCAN";
				// a non-empty configured value names the remote machine, and an empty one means
				// the local service.
				string RunOnGlobalVar = "RUN_ON_" + sProcessID.ToUpper();
				string sRemoteMachine = m_App.Config.GetGlobalConfigVar(m_App.Config.GetRunOnSessionVariable(RunOnGlobalVar), 
					string.Empty, string.Empty, true);

				if (sRemoteMachine.Length > 0)
				{
					try
					{
						// A failed remote lookup is traced and leaves obj null, which the check
						// below turns into an early return.
						obj = DornenoGlobal.GetRemoteBackgroundServiceObject(tc, out bChannelRegistered, sRemoteMachine, m_App);
					}
					catch (Exception)
					{
						Trace.Write("DornenoBackgroundStatus", "Background service is unavailable (obj is null) on remote server " + sRemoteMachine);
					}
				}
				else
				{
					obj = Common.GetServiceObject(tc, out bChannelRegistered);
				}
				
				if (obj == null)
				{
					Trace.Write("DornenoBackgroundStatus", "Background service is unavailable (obj is null)");
					return;
				}

				switch (postbackAction)
				{
					case PostbackAction.RestartProcess:
						if (!obj.RestartContinuousProcess(sProcessID))
						{
							Trace.Write("DornenoBackgroundStatus", "RestartContinuousProcess returned false for ID " + sProcessID);
						}
						break;
					case PostbackAction.ToggleEnableProcess:
						if (!obj.ToggleEnableContinuousProcess(sProcessID))
						{
							Trace.Write("DornenoBackgroundStatus", "ToggleEnableContinuousProcess returned false for ID " + sProcessID);
						}
						break;
					case PostbackAction.ToggleTracing:
						obj.ToggleTracingForProcess(sProcessID);
						break;
				} // switch			
			} // try
			finally
			{
				// The channel is unregistered only when the helper registered it, even if the
				// service call threw or returned early.
				if (bChannelRegistered) ChannelServices.UnregisterChannel(tc);
			}
		}

		/// <summary>
		/// An ImageButton posts its name with ".x" and ".y" coordinate suffixes, so the loop takes
		/// the first such field and strips two characters to get the control name. IndexOf is used
		/// because naming-container prefixes come before the ID: "frame$btn_toggle_SCAN.x" gives
		/// ToggleEnableProcess for "SCAN". The first coordinate field always ends the loop, even
		/// when no prefix matches, and an exception leaves the outputs as null and None.
		/// </summary>
		private void GetPostbackDetails(out string sBackgroundProcessName, out PostbackAction action)
		{
			sBackgroundProcessName = null;
			action = PostbackAction.None;

			try
			{
				foreach (string controlName in Page.Request.Form) 
				{
					if (controlName.EndsWith(".x") || controlName.EndsWith(".y"))
					{
						string id = controlName.Substring(0, controlName.Length - 2);

						int pos = id.IndexOf(m_sRestartButtonPrefix);
						if (pos > -1)
						{
							action = PostbackAction.RestartProcess;
							sBackgroundProcessName = id.Substring(pos + m_sRestartButtonPrefix.Length);
							break;
						}

						pos = id.IndexOf(m_sTracingButtonPrefix);
						if (pos > -1)
						{
							action = PostbackAction.ToggleTracing;
							sBackgroundProcessName = id.Substring(pos + m_sTracingButtonPrefix.Length);
							break;
						}

						pos = id.IndexOf(m_sToggleButtonPrefix);
						if (pos > -1)
						{
							action = PostbackAction.ToggleEnableProcess;
							sBackgroundProcessName = id.Substring(pos + m_sToggleButtonPrefix.Length);
							break;
						}

						Trace.Write("DornenoBackgroundStatus", "Unable to determine the action to be taken. Postback control: " + id);
						break;
					}
				}
			}
			catch(Exception sysExc)
			{
				System.Diagnostics.Trace.WriteLine(sysExc);
			}
		}

		

		/// <summary>
		/// Any exception from Update is traced, and whatever had been added to the container before
		/// the failure remains.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				Update();
			}
			catch (Exception sysExc)
			{
				System.Diagnostics.Trace.WriteLine(sysExc);
			}
		}

		/// <summary>
		/// Always queries the local service object, whatever RUN_ON setting a process has.
		/// </summary>
		private void Update()
		{
			TcpChannel tc = new TcpChannel();
			bool bChannelRegistered = false;
			string xml = null;

			try
			{
				IBackgroundServiceCall obj = Common.GetServiceObject(tc, out bChannelRegistered);
				
				if (obj != null)
				{
					HtmlTable tbl = new HtmlTable();
					tbl.Attributes.Add("class", "bgstatuscontainer");

					try
					{
						// If this call throws, a SERVICENOTRUNNING row is added and xml stays
						// null; the empty XmlDocument then has no DocumentElement, and neither
						// branch below adds anything more.
						xml = obj.GetContinuousBackgroundProcStatus();
					}
					catch
					{
						AddProcessData("SERVICENOTRUNNING", null, tbl);
					}

					XmlDocument xd = new XmlDocument();
					if (xml != null && xml.Length > 0)
					{
						xd.LoadXml(xml);
					}

					// A non-null xml string that has no process elements, including an empty
					// string, falls to the NOPROCESSES branch.
					if (xd.DocumentElement != null && xd.DocumentElement.HasChildNodes)
					{
						HtmlTableRow row = null;
						int cell = 0;

						// get the max column count
						int columnCount = 0;

						// columnCount is the largest number of child nodes of any process, so
						// processes with 3 and 5 nodes give 5; it is used below to pad every
						// process table towards the same number of rows.
						foreach (XmlNode xn in xd.DocumentElement.ChildNodes)
						{
							if (xn.HasChildNodes && xn.ChildNodes.Count > columnCount)
								columnCount = xn.ChildNodes.Count;
						}

						foreach (XmlNode xn in xd.DocumentElement.ChildNodes)
						{
							// cell alternates between 0 and 1 at the end of each pass, so each row
							// gets two process boxes; the previous row is added when a new one
							// starts, and the last one after the loop, so 3 processes give rows of
							// 2 and 1.
							if (cell == 0)
							{
								if (row != null) tbl.Rows.Add(row);
								row = new HtmlTableRow();
							}

							HtmlTable tblProcess = new HtmlTable();
							tblProcess.Attributes.Add("class", "bgstatuscontent");

							AddGenericProcessRows(xn, tblProcess);
							// compensate for the (un)available options
							int columnsAdded = 0;
							// An inactive process starts its count at -2, which adds two extra
							// padding rows: with columnCount 4 and 4 valued properties,
							// columnsAdded ends at 2 and two padding rows follow.
							if (DornenoGlobal.GetXmlAttribute(xn, "ACTIVE") != "TRUE")
								columnsAdded -= 2;

							// loop over all process properties
							if (xn.HasChildNodes)
							{
								foreach (XmlNode xn2 in xn.ChildNodes)
								{
									// Properties without a VALUE attribute are neither shown nor
									// counted toward columnsAdded.
									string sPropertyID = DornenoGlobal.GetXmlAttribute(xn2, "ID");
									string sPropertyVal = DornenoGlobal.GetXmlAttribute(xn2, "VALUE");

									// check if a property value was passed
									if (sPropertyVal != null)
									{
										// correct (fix) the last status generation date property
										if (string.Compare(sPropertyID, "SCANMONITOR_STATUSGENERATIONDATE", true) == 0)
										{
											// The compare above ignores case; the timestamp goes
											// through FormatDateTime, so values near the date
											// limits become the no-data text or null.
											sPropertyVal = this.FormatDateTime(DornenoGlobal.TimestampToDate(sPropertyVal));
										} // if (SCANMONITOR_STATUSGENERATIONDATE)

										// add property
										AddProcessData(sPropertyID, sPropertyVal, tblProcess);

										// update the number of columns added
										columnsAdded++;

									} // if propertyValue not null

								} // foreach child node
							} // if has child nodes

							// add empty spacing columns
							for (int col = columnsAdded; col < columnCount; col++)
							{
								// Padding rows have an empty id and value, which AddProcessData
								// renders as a non-breaking-space label above an empty value cell;
								// the loop adds columnCount minus columnsAdded rows when that is
								// positive.
								AddProcessData(string.Empty, string.Empty, tblProcess);
							}


							HtmlTableCell box = new HtmlTableCell("td");
							// 50% matches the two boxes placed in each row.
							box.Width = 50.ToString() + "%";
							box.VAlign = "top";
							box.Controls.Add(tblProcess);

							row.Cells.Add(box);
							cell = (cell + 1) % 2;
						}

						if (row != null) tbl.Rows.Add(row);
					}
					else if (xml != null)
					{
						AddProcessData("NOPROCESSES", null, tbl);
					}

					container.Controls.Add(tbl);
				}
			}
			finally
			{
				if (bChannelRegistered) ChannelServices.UnregisterChannel(tc);
			}
		}

		/// <summary>
		/// Missing ACTIVE, CANADDSERVICE and INCLUDEINTRACE attributes default to "FALSE", and a
		/// missing RUNON becomes an empty string. Only an exact "TRUE" counts as active. The header
		/// treats any CANADDSERVICE value other than "FALSE" as allowed, while the tracing row
		/// depends on ConvertNullToBool of the same value. Rows come in this order: header, then
		/// LASTRUN, NEXTRUN and PID when active, then the tracing button, then RUNON.
		/// </summary>
		private void AddGenericProcessRows(XmlNode xnProcess, HtmlTable tblProcess)
		{
			string id = DornenoGlobal.GetXmlAttribute(xnProcess, "ID");
			string displayname = DornenoGlobal.GetXmlAttribute(xnProcess, "DISPLAYNAME");
			string lastRun = DornenoGlobal.GetXmlAttribute(xnProcess, "LASTRUN");
			string nextRun = DornenoGlobal.GetXmlAttribute(xnProcess, "NEXTRUN");
			string active = DornenoGlobal.GetXmlAttribute(xnProcess, "ACTIVE") ?? "FALSE";
			string canAddService = DornenoGlobal.GetXmlAttribute(xnProcess, "CANADDSERVICE") ?? "FALSE";
			string includeInTrace = DornenoGlobal.GetXmlAttribute(xnProcess, "INCLUDEINTRACE") ?? "FALSE";
			string pid = DornenoGlobal.GetXmlAttribute(xnProcess, "PID");
			string sRunOn = DornenoGlobal.GetXmlAttribute(xnProcess, "RUNON") ?? string.Empty;

			try
			{
				// fallback on id (if no display name stored in service)
				if (displayname == null || displayname.Length == 0) displayname = id;

				// add name
				AddProcessHeader(id, displayname, (active == "TRUE"), (canAddService != "FALSE"), tblProcess);

				// add items
				if (active == "TRUE")
				{
					AddProcessData("LASTRUN", FormatDateTime(DornenoGlobal.TimestampToDate(lastRun)), tblProcess);
					AddProcessData("NEXTRUN", FormatDateTime(DornenoGlobal.TimestampToDate(nextRun)), tblProcess);	
					AddProcessData("PID", pid, tblProcess);
				}

				if (DornenoGlobal.ConvertNullToBool(canAddService))
				{
					AddIncludeInTraceButton(includeInTrace == "TRUE", id, tblProcess);
				}

				
				// RUNON is never null here, so it always gets a two-cell row, even when empty.
				AddProcessData("RUNON", sRunOn, tblProcess);

			}
			catch (Exception sysExc)
			{
				System.Diagnostics.Trace.WriteLine(sysExc);
			}
		}

		/// <summary>
		/// The button ID is the tracing prefix plus the process ID, so a click posts back as
		/// ToggleTracing for that process. The row is added even if building it failed part way, in
		/// which case it may have fewer cells.
		/// </summary>
		private void AddIncludeInTraceButton(bool bIncludeInTrace, string sProcessID, HtmlTable table)
		{
			// create new row
			HtmlTableRow row = new HtmlTableRow();

			try
			{
				HtmlTableCell cName = new HtmlTableCell("td");
				cName.InnerText = m_App.LoadString(m_sStringIdPrefix + "INCLUDEINTRACE");
				row.Cells.Add(cName);

				HtmlTableCell cVal = new HtmlTableCell("td");
				ImageButton btnTrace = new ImageButton();
				btnTrace.ID = m_sTracingButtonPrefix + sProcessID;
				btnTrace.ImageUrl = bIncludeInTrace ? m_sImgBoolTrue : m_sImgBoolFalse;
				btnTrace.ToolTip = DornenoGlobal.HtmlAttributeEncode((bIncludeInTrace ? "Disable" : "Enable") + " tracing for this process");
				cVal.Controls.Add(btnTrace);	
				row.Cells.Add(cVal);
			}
			catch (Exception sysExc)
			{
				Trace.Write("DornenoBackgroundStatus", "Unable to add a button for IncludeInTrace", sysExc);
			}

			// add the row
			table.Rows.Add(row);
		}
		
		/// <summary>
		/// Dates within one day of DateTime.MinValue become the BGSTATUS_NODATAYET text. Dates
		/// within one day of MaxValue return null, which makes AddProcessData span the label across
		/// both columns with no value cell. All other dates use the current culture's default
		/// format.
		/// </summary>
		private string FormatDateTime(DateTime dt)
		{
			string sDT = null;
			try			
			{
				if (dt < DateTime.MinValue.AddDays(1))
				{
					sDT = m_App.LoadString("BGSTATUS_NODATAYET");
				}
				else if (dt > DateTime.MaxValue.AddDays(-1))
				{
					sDT = null;
				}
				else 
				{
					sDT = dt.ToString();
				}
				
			}
			catch (Exception sysExc)
			{
				System.Diagnostics.Trace.WriteLine(sysExc);
			}

			return sDT;
		}

		/// <summary>
		/// The label is the string-table entry for BGSTATUS_ plus id, falling back to the id
		/// itself. A null value makes the label span both columns. Exact "TRUE" or "FALSE" values
		/// become on/off bit images, and any other value is set as encoded text. The row is
		/// appended even when building it throws.
		/// </summary>
		private void AddProcessData(string id, string value, HtmlTable table)
		{
			// create new row
			HtmlTableRow row = new HtmlTableRow();

			try
			{
				string name = m_App.LoadString(m_sStringIdPrefix + id);
				if (name == null || name.Length == 0)
				{
					name = id; // fallback
					Trace.Write("The display name for process data " + id + " could not be found in the strings table!");
				}

				// add name
				HtmlTableCell cName = new HtmlTableCell("td");
				// The label is empty only when both the lookup and the id are empty, as for
				// padding rows, and a non-breaking space keeps the cell from collapsing.
				if (name != null && name.Length > 0)
					cName.InnerText = name + ": ";
				else
					cName.InnerHtml = "&nbsp;";

				cName.Attributes.Add("class", "bgstatusname");
				if (value == null) cName.ColSpan = 2;
				row.Cells.Add(cName);

				// add value
				if (value != null)
				{
					HtmlTableCell cVal = new HtmlTableCell("td");
					if (value == "TRUE" || value == "FALSE")
					{
						HtmlImage img = new HtmlImage();
						img.Src = (value == "TRUE") ? m_sImgBoolTrue : m_sImgBoolFalse;
						img.Alt = value;
						cVal.Controls.Add(img);
					}
					else
					{
						cVal.InnerText = value;
					}
					row.Cells.Add(cVal);
				}
			}
			catch (Exception sysExc)
			{
				Trace.Write("DornenoBackgroundStatus", "Unable to display data for " + id, sysExc);
			}

			// add the row
			table.Rows.Add(row);
		}

		/// <summary>
		/// The header spans both columns. Only when bCanAddService is set does it get a toggle
		/// button, whose ID (the toggle prefix plus the process ID) posts back as
		/// ToggleEnableProcess, and whose image offers disable for an active process and enable for
		/// an inactive one.
		/// </summary>
		private void AddProcessHeader(string id, string displayname, bool bActive, bool bCanAddService, HtmlTable table)
		{
			// create new row
			HtmlTableRow row = new HtmlTableRow();

			try
			{
				// add name & button
				
				ImageButton btnRestart = new ImageButton();
				if (bCanAddService) 
				{
					btnRestart.ImageUrl = bActive ? m_sImgDisable : m_sImgEnable;
					// The tooltip is set as plain text; the control encodes it when rendering the
					// title attribute.
					btnRestart.ToolTip = (bActive ? "Stop and disable " : "Enable and start ") + displayname;
					btnRestart.ID = m_sToggleButtonPrefix + id;
					btnRestart.CssClass = "bgstatusrestartbtn";
				}
				
				HtmlGenericControl title = new HtmlGenericControl("h2");
				title.Attributes.Add("class", "bgstitle");
				// Explicitly set the value of inner text and append the suffix when it's necessary.
				title.InnerText = displayname;
				// The unavailable suffix takes precedence, so a process that is both unavailable
				// and inactive shows only "unavailable".
				if (!bCanAddService)
				{
					title.InnerText = title.InnerText + " (" + m_App.LoadString("BGSTATUS_UNAVAILABLE") + ")";
				}
				else if (!bActive)
				{
					title.InnerText = title.InnerText + " (" + m_App.LoadString("BGSTATUS_INACTIVE") + ")";
				}

				HtmlTableCell cName = new HtmlTableCell("th");
				if (bCanAddService) cName.Controls.Add(btnRestart);
				cName.Controls.Add(title);
				cName.ColSpan = 2;
				row.Cells.Add(cName);
			}
			catch (Exception sysExc)
			{
				Trace.Write("DornenoBackgroundStatus", "Unable to display data for " + id, sysExc);
			}

			// add the row
			table.Rows.Add(row);
		}
	}
}
