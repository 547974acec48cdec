/*
 * Binds the base class's hierarchy selector to the ~/EditFormHierarchySelector.ascx path and adds
 * typed Profile and ApplicationInstance accessors; its markup adds no child controls of its own.
 */
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace EditFormControls
{
	/// <summary>
	/// Handles the rendering and selection of hierarchical dropdown-lists.
	/// </summary>
	public class EditFormHierarchySelector : Dorneno.TorraDex.EditFormControls.EditFormHierarchySelector
	{
        /// <summary>
        /// The cast throws if the request's profile is not a DefaultProfile.
        /// </summary>
        protected new DefaultProfile Profile
        {
            get { return (DefaultProfile)base.Context.Profile; }
        }
        protected new ASP.global_asax ApplicationInstance
        {
            get { return (ASP.global_asax)base.Context.ApplicationInstance; }
        }

 /// <summary>
 /// Empty, because the markup declares no controls, but FrameworkInitialize still calls it after
 /// the base setup.
 /// </summary>
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private void __BuildControlTree(EditFormHierarchySelector __ctrl) {
 }
 
 private static bool __initialized;
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 public EditFormHierarchySelector() {
 base.AppRelativeVirtualPath = "~/EditFormHierarchySelector.ascx";
 if ((EditFormHierarchySelector.__initialized == false)) {
 EditFormHierarchySelector.__initialized = true;
 }
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 protected override void FrameworkInitialize() {
 base.FrameworkInitialize();
 this.__BuildControlTree(this);
 }
	}
}
