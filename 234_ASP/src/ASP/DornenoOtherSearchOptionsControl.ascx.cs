/*
 * Builds a three-row options table of checkboxes on top of an inherited search-options control.
 * When the framework initializes the control, FrameworkInitialize runs the base setup and then the
 * tree builder. The tree builder adds literal HTML and checkboxes as children in render order.
 * Each checkbox builder creates its control and stores it in an inherited field, so the base class
 * can read its state. It then applies the page's style-sheet skin and sets the ID, CSS class and
 * starting checked state.
 */
namespace ASP
{
    
    
    public class DornenoOtherSearchOptionsControl : Dorneno.TorraDex.DornenoOtherSearchOptionsControl
    {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoOtherSearchOptionsControl()
        {
            // The framework resolves this control's relative URLs against this app-relative path.
            this.AppRelativeVirtualPath = "~/DornenoOtherSearchOptionsControl.ascx";
            if ((DornenoOtherSearchOptionsControl.@__initialized == false))
            {
                DornenoOtherSearchOptionsControl.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Gives typed access to the current request's profile. The cast throws
        /// InvalidCastException if the profile object is not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Gives typed access to the running application object. As with Profile, the cast fails if
        /// the application instance is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlchkIncludeBlob()
        {
            global::System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((@__serviceProvider != null))
            {
                @__ctrl = (global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox)));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            // The field is assigned before any settings are applied, so code in the base class can
            // reach this checkbox once the tree is built.
            this.chkIncludeBlob = @__ctrl;
            // The skin is applied before the explicit settings below. Those settings therefore win
            // over any values the page's style-sheet theme gives a CheckBox.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkIncludeBlob";
            @__ctrl.CssClass = "FullTextValue";
            // This box starts checked. Of the three options, only this one defaults to on; the
            // other two start unchecked.
            @__ctrl.Checked = true;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlchkCombineSimilarResults()
        {
            global::System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((@__serviceProvider != null))
            {
                @__ctrl = (global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox)));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkCombineSimilarResults = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkCombineSimilarResults";
            @__ctrl.CssClass = "FullTextValue";
            @__ctrl.Checked = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlchkShowThumbnails()
        {
            global::System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((@__serviceProvider != null))
            {
                @__ctrl = (global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox)));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkShowThumbnails = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkShowThumbnails";
            @__ctrl.CssClass = "FullTextValue";
            @__ctrl.Checked = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(DornenoOtherSearchOptionsControl @__ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Children render in the order they are added. This literal opens the table and the
            // first cell, and the checkbox fills that cell. Each later literal closes one row and
            // opens the next, which gives one checkbox per row.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<table style=\"margin-left: auto; width:100%\" align=\"left\">\r\n\t<tr>\r\n\t\t<td al" +
                        "ign=\"left\">\r\n\t\t\t"));
            global::System.Web.UI.WebControls.CheckBox @__ctrl1;
            @__ctrl1 = this.@__BuildControlchkIncludeBlob();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t</td>\r\n\t</tr>\r\n\t<tr>\r\n\t\t<td align=\"left\">\r\n\t\t\t"));
            global::System.Web.UI.WebControls.CheckBox @__ctrl2;
            @__ctrl2 = this.@__BuildControlchkCombineSimilarResults();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t</td>\r\n\t</tr>\r\n\t<tr>\r\n\t\t<td align=\"left\">\r\n\t\t\t"));
            global::System.Web.UI.WebControls.CheckBox @__ctrl3;
            @__ctrl3 = this.@__BuildControlchkShowThumbnails();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the last row and the table. Removing a checkbox means removing its
            // surrounding row literals as well, or the table markup is left unbalanced.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t</td>\r\n\t</tr>\t\r\n</table>"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            // Base initialization runs first, then the child tree is built. This way the
            // checkboxes already exist as children before later lifecycle stages touch them.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
