/*
 * Builds a page that hosts a single visualization control, chosen by the VisualType query value
 * and bound to a session state key. Page_Init reads the query string into the fields and then
 * calls LoadVirtualControl. That method creates the matching user control, gives it its
 * resource-text labels and the key, and adds it to pnlVisualControl. The controls are therefore
 * created during Init, before Page_Load runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Security.Application;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen
{
	public partial class FullTextVisual : DornenoBasePage
    {
        /// <summary>
        /// Members are cast from the integer VisualType query value, so their order fixes the
        /// numbers: GMapControl is 0 and CustomControl is 4, and any other integer falls to the
        /// default branch.
        /// </summary>
        public enum VisualControlType
        {
            GMapControl, TagCloudControl, GraphDateControl, GraphSourceBookControl, CustomControl
        }

        /// <summary>
        /// Keeps the enum default, GMapControl, when the request has no VisualType value.
        /// </summary>
        private VisualControlType m_vct;
        /// <summary>
        /// Only filled for CustomControl; it stays empty otherwise, which makes the default branch
        /// add nothing.
        /// </summary>
        private string m_sCustomFileName = string.Empty;

        /// <summary>
        /// Passed unchanged to whichever control is loaded.
        /// </summary>
        private string m_sSessionStateKey = string.Empty;

        GMapCtl gmc;
        DornenoTagCloudControl dtc;
        DateRangeCtl drc;
        BookRangeCtl brc;

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Language = DornenoApp.User.Language;
        }

		protected void Page_Init(object sender, EventArgs e)
		{
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.FullText.js");

			if (Request.QueryString["VisualType"] != null)
			{
                // The cast accepts any integer; for example, 7 is not a named member and is
                // handled by the default branch.
                m_vct = (VisualControlType)DornenoGlobal.ConvertNullToInt32(Request.QueryString["VisualType"]);
			}

            if (m_vct == VisualControlType.CustomControl)
            {
                m_sCustomFileName = Sanitizer.GetSafeHtmlFragment(Request.QueryString["CustomControl"]);
            }

            m_sSessionStateKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["SessionStateKey"]);
            // Runs after both fields are set, because the switch and the custom branch read them.
            LoadVirtualControl();
		}

        /// <summary>
        /// Returns whether pnlVisualControl holds any control afterwards. Exceptions are written to
        /// the trace and swallowed, so a failure leaves the panel with whatever was added before
        /// it.
        /// </summary>
        private bool LoadVirtualControl()
        {
            try
            {
                Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
                Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");

                switch (m_vct)
                {
                    case VisualControlType.GMapControl:
                        // With the map disabled in configuration, nothing is added for this type.
                        if (CommonShared.DornenoApp.Config.GMapIsEnabled)
                        {
                            gmc = CommonShared.InitWaplUserControl<GMapCtl>(Page);
                            gmc.SessionStateKey = m_sSessionStateKey;
                            pnlVisualControl.Controls.Add(gmc);
                        }
                        break;
                    case VisualControlType.TagCloudControl:
                        dtc = CommonShared.InitWaplUserControl<DornenoTagCloudControl>(Page);
                            dtc.SingleResultTooltip = (string)GetGlobalResourceObject("SydaFen", "DornenoTagCloudControl_SingleResultTooltip");
                            dtc.MultipleResultsTooltip = (string)GetGlobalResourceObject("SydaFen", "DornenoTagCloudControl_MultipleResultsTooltip");
                            dtc.SessionStateKey = m_sSessionStateKey;
                            pnlVisualControl.Controls.Add(dtc);
                        break;
                    case VisualControlType.GraphDateControl:
                        drc = CommonShared.InitWaplUserControl<DateRangeCtl>(Page);
                            drc.TooltipText = (string)GetGlobalResourceObject("SydaFen", "ResultTooltipText");
                            drc.DateCellTooltip = (string)GetGlobalResourceObject("SydaFen", "DornenoDateRangeCtl_DateCellTooltip");
                            drc.CreationDateText = (string)GetGlobalResourceObject("SydaFen", "DornenoDateRangeCtl_CreationDate");
                            drc.LastModifiedText = (string)GetGlobalResourceObject("SydaFen", "DornenoDateRangeCtl_LastModified");
                            drc.YearsText = (string)GetGlobalResourceObject("SydaFen", "DornenoDateRangeCtl_YearsText");
                            drc.OlderText = (string)GetGlobalResourceObject("SydaFen", "DornenoDateRangeCtl_OlderText");
                            drc.NewerText = (string)GetGlobalResourceObject("SydaFen", "DornenoDateRangeCtl_NewerText");
                            drc.SessionStateKey = m_sSessionStateKey;
                            pnlVisualControl.Controls.Add(drc);
                        break;
                    case VisualControlType.GraphSourceBookControl:
                        brc = CommonShared.InitWaplUserControl<BookRangeCtl>(Page);
                        brc.TooltipText = (string)GetGlobalResourceObject("SydaFen", "ResultTooltipText");
                        brc.SessionStateKey = m_sSessionStateKey;
                        pnlVisualControl.Controls.Add(brc);
                        break;
                    default:
                        // Reached for CustomControl and for any unnamed number; it loads a control
                        // only when a custom path was given.
                        if (m_sCustomFileName.Length > 0)
                        {
                            UserControl uc = new UserControl();
                            // The loaded control must derive from VisualControl; otherwise the
                            // cast throws and the catch below records it.
                            TorraDex.FullTextControls.VisualControl vc = (TorraDex.FullTextControls.VisualControl)uc.LoadControl(m_sCustomFileName);
                            vc.SessionStateKey = m_sSessionStateKey;
                            pnlVisualControl.Controls.Add(vc);
                            // Called after the key is assigned and the control is in the panel.
                            vc.CollectData();
                        }
                        break;
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            // The count also includes any controls the panel already contained.
            return pnlVisualControl.Controls.Count > 0;
        }
    }
}
