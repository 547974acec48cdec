/*
 * Builds the markup for a user control at ~/JoinNowNewItem.ascx: a container div, an inline
 * script, an iframe that loads Item.aspx, and four hidden fields. Each builder creates one control
 * and stores it in the matching base-class field, and the tree builder places the controls between
 * literal HTML in a fixed order. The hidden fields use static client IDs, so page script can reach
 * them by fixed ids. Because those ids are fixed, only one instance of this control can sit on a
 * page without the HTML ids clashing. The fields are null until FrameworkInitialize has built the
 * tree.
 */
namespace ASP {
    
    
    public class JoinNowNewItem : global::Dorneno.TorraDex.JoinNowNewItem {
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// This is a direct cast, so it throws InvalidCastException if the running application
        /// object is not global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public JoinNowNewItem() {
            this.AppRelativeVirtualPath = "~/JoinNowNewItem.ascx";
            if ((global::ASP.JoinNowNewItem.__initialized == false)) {
                global::ASP.JoinNowNewItem.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlIframe __BuildControlfrmJoinNowItem() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlIframe frmJoinNowItem;
            if ((activator == null)) {
                frmJoinNowItem = new global::System.Web.UI.HtmlControls.HtmlIframe();
            }
            else {
                frmJoinNowItem = ((global::System.Web.UI.HtmlControls.HtmlIframe)(activator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlIframe))));
            }
            this.frmJoinNowItem = frmJoinNowItem;
            ((global::System.Web.UI.IAttributeAccessor)(frmJoinNowItem)).SetAttribute("frameborder", "1");
            frmJoinNowItem.ID = "frmJoinNowItem";
            // Src is a relative URL, so the browser resolves Item.aspx against the path of the
            // page that hosts this control. Base-class code can replace it after
            // FrameworkInitialize.
            frmJoinNowItem.Src = "Item.aspx";
            ((global::System.Web.UI.IAttributeAccessor)(frmJoinNowItem)).SetAttribute("class", "joinNowItemFrame");
            return frmJoinNowItem;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhdnNewItemBookKey() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.HiddenField hdnNewItemBookKey;
            if ((activator == null)) {
                hdnNewItemBookKey = new global::System.Web.UI.WebControls.HiddenField();
            }
            else {
                hdnNewItemBookKey = ((global::System.Web.UI.WebControls.HiddenField)(activator.GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            this.hdnNewItemBookKey = hdnNewItemBookKey;
            hdnNewItemBookKey.ID = "hdnNewItemBookKey";
            // With ClientIDMode.Static the rendered id is exactly "hdnNewItemBookKey", not a name
            // prefixed by the containers, so client script can find it by that id.
            hdnNewItemBookKey.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            return hdnNewItemBookKey;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhdnNewJoinItemKey() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.HiddenField hdnNewJoinItemKey;
            if ((activator == null)) {
                hdnNewJoinItemKey = new global::System.Web.UI.WebControls.HiddenField();
            }
            else {
                hdnNewJoinItemKey = ((global::System.Web.UI.WebControls.HiddenField)(activator.GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            this.hdnNewJoinItemKey = hdnNewJoinItemKey;
            hdnNewJoinItemKey.ID = "hdnNewJoinItemKey";
            hdnNewJoinItemKey.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            return hdnNewJoinItemKey;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhdnNewJoinItemType() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.HiddenField hdnNewJoinItemType;
            if ((activator == null)) {
                hdnNewJoinItemType = new global::System.Web.UI.WebControls.HiddenField();
            }
            else {
                hdnNewJoinItemType = ((global::System.Web.UI.WebControls.HiddenField)(activator.GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            this.hdnNewJoinItemType = hdnNewJoinItemType;
            hdnNewJoinItemType.ID = "hdnNewJoinItemType";
            hdnNewJoinItemType.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            return hdnNewJoinItemType;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhdnNewItemStep() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.HiddenField hdnNewItemStep;
            if ((activator == null)) {
                hdnNewItemStep = new global::System.Web.UI.WebControls.HiddenField();
            }
            else {
                hdnNewItemStep = ((global::System.Web.UI.WebControls.HiddenField)(activator.GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            this.hdnNewItemStep = hdnNewItemStep;
            hdnNewItemStep.ID = "hdnNewItemStep";
            hdnNewItemStep.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            return hdnNewItemStep;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.JoinNowNewItem __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The inline script runs as soon as the browser parses it. It adds the
            // NewItemContainer class to the container div through a $ function, which has to be
            // loaded on the page before this script runs.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div id=\"divJoinNowItemContainer\" width=\"100%\" height=\"100%\">\r\n<script type=\"te" +
                        "xt/javascript\">\r\n  //>>JoinNow/21332-Robin\r\n  function ShowLoadItemProgress() " +
                        "{\r\n    $(\'#divJoinNowItemContainer\').addClass(\"NewItemContainer\");\r\n  }\r\n  S" +
                        "howLoadItemProgress();\r\n  //<<JoinNow/21332-Robin\r\n</script>\r\n"));
            // The iframe is added after the script, so its frame starts loading Item.aspx only
            // after the class has been put on the container.
            System.Web.UI.HtmlControls.HtmlIframe @__ctrl1 = this.__BuildControlfrmJoinNowItem();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.HiddenField @__ctrl2 = this.__BuildControlhdnNewItemBookKey();
            __parser.AddParsedSubObject(@__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.HiddenField @__ctrl3 = this.__BuildControlhdnNewJoinItemKey();
            __parser.AddParsedSubObject(@__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.HiddenField @__ctrl4 = this.__BuildControlhdnNewJoinItemType();
            __parser.AddParsedSubObject(@__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.HiddenField @__ctrl5 = this.__BuildControlhdnNewItemStep();
            __parser.AddParsedSubObject(@__ctrl5);
            // This literal closes the container div that was opened in the first literal.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base class runs first, then the tree is built, so frmJoinNowItem and the hidden
            // field fields are set before base-class Init or Load code uses them.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
