/*
 * Sets up the DornenoRoles user control over its base class: the constructor sets its virtual
 * path, and FrameworkInitialize turns view state off through the tree builder.
 */
namespace EditFormControls {
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

        [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public class DornenoRoles : global::Dorneno.TorraDex.EditFormControls.DornenoRoles {
            
            /// <summary>
            /// Set by the first instance. Unlike the pages, this control keeps no dependency list.
            /// </summary>
            private static bool @__initialized;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DornenoRoles() {
                this.AppRelativeVirtualPath = "~/DornenoRoles.ascx";
                if ((EditFormControls.DornenoRoles.@__initialized == false)) {
                    EditFormControls.DornenoRoles.@__initialized = true;
                }
            }
            
            protected System.Web.Profile.DefaultProfile Profile {
                get {
                    return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
                }
            }
            
            protected ASP.global_asax ApplicationInstance {
                get {
                    return ((ASP.global_asax)(this.Context.ApplicationInstance));
                }
            }
            
            /// <summary>
            /// Adds no child controls; the only setting is that view state is disabled.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void @__BuildControlTree(DornenoRoles @__ctrl) {
                @__ctrl.EnableViewState = false;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void FrameworkInitialize() {
                // Base setup runs before the tree builder, so view state is turned off after the
                // base setup has finished.
                base.FrameworkInitialize();
                this.@__BuildControlTree(this);
            }
        }
}
