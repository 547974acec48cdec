/*
 * Ties a user control to the virtual path ~/DornenoLinkItemGrid.ascx and puts it on its
 * Dorneno.TorraDex base class, adding typed Profile and ApplicationInstance accessors. The control
 * tree it builds adds no child controls, so anything the control shows comes from the base class.
 */
namespace ASP {
    
    
    public class DornenoLinkItemGrid : global::Dorneno.TorraDex.DornenoLinkItemGrid {
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // This is a direct cast, so it throws InvalidCastException whenever the request's
                // profile is not a DefaultProfile.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoLinkItemGrid() {
            this.AppRelativeVirtualPath = "~/DornenoLinkItemGrid.ascx";
            if ((global::ASP.DornenoLinkItemGrid.__initialized == false)) {
                global::ASP.DornenoLinkItemGrid.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.DornenoLinkItemGrid __ctrl) {
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base setup runs first, and the tree is then built on this instance before the
            // Init stage.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
