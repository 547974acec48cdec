/*
 * Builds a small two-cell table for a user control at ~/DornenoSingleLinkControl.ascx. The first
 * cell holds a hyperlink that wraps an image, and the second cell, stretched to full width, holds
 * a hyperlink whose content is a Localize control. Each builder creates one control, stores it in
 * the matching base-class field (imgControl, hlControl, lzControl, hlControl2) and gives it its
 * ID. The tree builder then places these controls between fixed HTML fragments. The base class can
 * fill in URLs, image and text only after FrameworkInitialize has run, because the fields are null
 * until then.
 */
namespace ASP {
    
    
    public class DornenoSingleLinkControl : global::Dorneno.TorraDex.DornenoSingleLinkControl {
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
        public DornenoSingleLinkControl() {
            this.AppRelativeVirtualPath = "~/DornenoSingleLinkControl.ascx";
            if ((global::ASP.DornenoSingleLinkControl.__initialized == false)) {
                global::ASP.DornenoSingleLinkControl.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControlimgControl() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Image imgControl;
            if ((activator == null)) {
                imgControl = new global::System.Web.UI.WebControls.Image();
            }
            else {
                imgControl = ((global::System.Web.UI.WebControls.Image)(activator.GetService(typeof(global::System.Web.UI.WebControls.Image))));
            }
            // Storing the control in the inherited field is what lets base-class code set ImageUrl
            // and similar properties later.
            this.imgControl = imgControl;
            // Applies any StyleSheetTheme skin of the page to the image. This happens before the
            // ID is set and before the image is added to the tree.
            imgControl.ApplyStyleSheetSkin(this.Page);
            imgControl.ID = "imgControl";
            return imgControl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HyperLink __BuildControlhlControl() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.HyperLink hlControl;
            if ((activator == null)) {
                hlControl = new global::System.Web.UI.WebControls.HyperLink();
            }
            else {
                hlControl = ((global::System.Web.UI.WebControls.HyperLink)(activator.GetService(typeof(global::System.Web.UI.WebControls.HyperLink))));
            }
            this.hlControl = hlControl;
            hlControl.ApplyStyleSheetSkin(this.Page);
            hlControl.ID = "hlControl";
            System.Web.UI.WebControls.Image @__ctrl = this.__BuildControlimgControl();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(hlControl));
            // Adding the image as a parsed child makes it the link's content. If the link's Text
            // is set as well, the framework lets the text take the place of the child controls.
            __parser.AddParsedSubObject(@__ctrl);
            return hlControl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Localize __BuildControllzControl() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Localize lzControl;
            if ((activator == null)) {
                lzControl = new global::System.Web.UI.WebControls.Localize();
            }
            else {
                lzControl = ((global::System.Web.UI.WebControls.Localize)(activator.GetService(typeof(global::System.Web.UI.WebControls.Localize))));
            }
            this.lzControl = lzControl;
            lzControl.ID = "lzControl";
            return lzControl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HyperLink __BuildControlhlControl2() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.HyperLink hlControl2;
            if ((activator == null)) {
                hlControl2 = new global::System.Web.UI.WebControls.HyperLink();
            }
            else {
                hlControl2 = ((global::System.Web.UI.WebControls.HyperLink)(activator.GetService(typeof(global::System.Web.UI.WebControls.HyperLink))));
            }
            this.hlControl2 = hlControl2;
            hlControl2.ApplyStyleSheetSkin(this.Page);
            hlControl2.ID = "hlControl2";
            System.Web.UI.WebControls.Localize @__ctrl = this.__BuildControllzControl();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(hlControl2));
            __parser.AddParsedSubObject(@__ctrl);
            return hlControl2;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.DornenoSingleLinkControl __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<table border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\r\n<tr><td valign=\"" +
                        "middle\">"));
            System.Web.UI.WebControls.HyperLink @__ctrl1 = this.__BuildControlhlControl();
            __parser.AddParsedSubObject(@__ctrl1);
            // The second cell is given width:100%, so it takes up the rest of the row and leaves
            // the first cell at the width of the image link.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n<td valign=\"middle\" style=\"width:100%\" >"));
            System.Web.UI.WebControls.HyperLink @__ctrl2 = this.__BuildControlhlControl2();
            __parser.AddParsedSubObject(@__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr> \r\n</table>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base class runs first, then the tree is built, so the four fields are set before
            // any Init or Load code in the base class reads them.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
