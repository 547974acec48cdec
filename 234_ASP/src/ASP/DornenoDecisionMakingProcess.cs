/*
 * Builds the child controls of a user control: a white row that holds a
 * decosdmapprovalrouteitem_ascx control and a DornenoDecisionMakingConcept control.
 * FrameworkInitialize runs the base initialization and then __BuildControlTree. That method adds
 * markup literals and the two children in document order, so the first child sits inside the
 * col_12 div and the second follows that div inside the outer row. Each child comes from its own
 * builder method, which also stores it in an inherited field so base-class code can reach it by
 * name.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using Dorneno.TorraDex;

namespace ASP
{
    /// <summary>
    /// Extends the class of the same name in Dorneno.TorraDex; the ASP namespace keeps the two
    /// names apart, and this class adds only the markup-driven child tree and typed accessors.
    /// </summary>
    public class DornenoDecisionMakingProcess : Dorneno.TorraDex.DornenoDecisionMakingProcess
    {

        #pragma warning disable 1591

        /// <summary>
        /// Static, so the first-construction branch in the constructor is skipped by later
        /// instances in the same application domain.
        /// </summary>
        private static bool __initialized;

        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoDecisionMakingProcess()
        {
            // Records the markup file this control stands for, relative to the application root.
            this.AppRelativeVirtualPath = "~/DornenoDecisionMakingProcess.ascx";
            if ((DornenoDecisionMakingProcess.__initialized == false))
            {
                DornenoDecisionMakingProcess.__initialized = true;
            }
        }

        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                // Explicit cast of the request's profile; it throws InvalidCastException if the
                // configured profile object is not a DefaultProfile.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected global_asax ApplicationInstance
        {
            get
            {
                // Explicit cast of the running application object to global_asax, giving typed
                // access to the application class.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private decosdmapprovalrouteitem_ascx @__BuildControldmaProcessMeetingRole()
        {
            decosdmapprovalrouteitem_ascx @__ctrl;
            #line 5 "DornenoDecisionMakingProcess.ascx"
            if ((((System.IServiceProvider)null) != null))
            {
                #line 5 "DornenoDecisionMakingProcess.ascx"
                @__ctrl = ((decosdmapprovalrouteitem_ascx)(((System.IServiceProvider)null).GetService(typeof(decosdmapprovalrouteitem_ascx))));
            }
            else
            {
                #line 5 "DornenoDecisionMakingProcess.ascx"
                @__ctrl = new decosdmapprovalrouteitem_ascx();
            }
            
            #line 5 "DornenoDecisionMakingProcess.ascx"
            // The child is stored in the inherited field before it is initialized, so the field
            // and the tree hold the same instance.
            this.dmaProcessMeetingRole = @__ctrl;
            
            #line default
            
            #line hidden
            // Binds the user control to the hosting page so it can build its own children; the ID
            // is assigned afterward and becomes part of the child's naming-container IDs.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dmaProcessMeetingRole";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoDecisionMakingConcept @__BuildControldmaConceptTab()
        {
            DornenoDecisionMakingConcept @__ctrl;
            #line 8 "DornenoDecisionMakingProcess.ascx"
            if ((((System.IServiceProvider)null) != null))
            {
                #line 8 "DornenoDecisionMakingProcess.ascx"
                @__ctrl = ((DornenoDecisionMakingConcept)(((System.IServiceProvider)null).GetService(typeof(DornenoDecisionMakingConcept))));
            }
            else
            {
                #line 8 "DornenoDecisionMakingProcess.ascx"
                @__ctrl = new DornenoDecisionMakingConcept();
            }
            
            #line 8 "DornenoDecisionMakingProcess.ascx"
            this.dmaConceptTab = @__ctrl;
            
            #line default
            
            #line hidden
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dmaConceptTab";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(DornenoDecisionMakingProcess @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 1 "DornenoDecisionMakingProcess.ascx"
            
            // Opens a white row with a spacer row and an open col_12 column. Later literals close
            // these tags, so the literals and children must be added in exactly this order to keep
            // the HTML balanced.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<div class=\"row\" style=\"background-color: white;\">\r\n\t<div class=\"row singlemargin\" style=\"background-color: white;\"></div>\r\n\t<div class=\"col_12\" style=\"background-color: white;\">\r\n\t\t"));
            
            #line default
            #line hidden

            #line 5 "DornenoDecisionMakingProcess.ascx"
            
            // The decosdmapprovalrouteitem_ascx child goes inside the open col_12 column.
            decosdmapprovalrouteitem_ascx @__ctrl1 = this.__BuildControldmaProcessMeetingRole();
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            
            #line hidden
            
            #line 5 "DornenoDecisionMakingProcess.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</div>\r\n\t"));
            
            #line default
            #line hidden

            #line 8 "DornenoDecisionMakingProcess.ascx"
            
            // This child comes after the column is closed but still inside the outer row, which
            // the final literal closes.
            DornenoDecisionMakingConcept @__ctrl2 = this.__BuildControldmaConceptTab();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            
            #line hidden
            
            #line 8 "DornenoDecisionMakingProcess.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n"));
            
            #line default
            #line hidden
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            // Base initialization runs first; the child tree is then built so the children exist
            // before later control events reach this control.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }

        #pragma warning restore 1591
    }
}
