/*
 * Ties a user control at ~/EditFormReadOnlyFieldValue.ascx to its
 * Dorneno.TorraDex.EditFormControls base class and adds typed Profile and ApplicationInstance
 * accessors. Its control tree adds no children, so any rendered content comes from the base class.
 */
namespace EditFormControls {
    
    
    public class EditFormReadOnlyFieldValue : global::Dorneno.TorraDex.EditFormControls.EditFormReadOnlyFieldValue {
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // This is a direct cast, so it throws InvalidCastException when the request's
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
        public EditFormReadOnlyFieldValue() {
            this.AppRelativeVirtualPath = "~/EditFormReadOnlyFieldValue.ascx";
            if ((global::EditFormControls.EditFormReadOnlyFieldValue.__initialized == false)) {
                global::EditFormControls.EditFormReadOnlyFieldValue.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::EditFormControls.EditFormReadOnlyFieldValue __ctrl) {
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base setup runs first, and then the tree builder is called on this instance.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
