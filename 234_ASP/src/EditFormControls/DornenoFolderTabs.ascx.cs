/*
 * Ties a user control at ~/DornenoFolderTabs.ascx to its Dorneno.TorraDex.EditFormControls base
 * class and adds typed Profile and ApplicationInstance accessors. Building its tree only turns off
 * view state and adds no children.
 */
namespace EditFormControls {
    
    
    public class DornenoFolderTabs : global::Dorneno.TorraDex.EditFormControls.DornenoFolderTabs {
        protected System.Web.Profile.DefaultProfile Profile {
            get {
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
        public DornenoFolderTabs() {
            this.AppRelativeVirtualPath = "~/DornenoFolderTabs.ascx";
            if ((global::EditFormControls.DornenoFolderTabs.__initialized == false)) {
                global::EditFormControls.DornenoFolderTabs.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::EditFormControls.DornenoFolderTabs __ctrl) {
            // With view state off, any state the base class gives this control and its children is
            // not kept across postbacks, so it has to be rebuilt on every request.
            __ctrl.EnableViewState = false;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
