/*
 * Builds an edit-form button field: a link-count label followed directly by a plain HTML button,
 * with no markup between them. FrameworkInitialize runs the base setup, then the tree builder
 * creates the label and the button in that order. Each is stored in an inherited field and added
 * as a child.
 */
namespace EditFormControls
{
    
    
    public class EditFormButton : Dorneno.TorraDex.EditFormControls.EditFormButton
    {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EditFormButton()
        {
            this.AppRelativeVirtualPath = "~/EditFormButtonField.ascx";
            if ((EditFormControls.EditFormButton.@__initialized == false))
            {
                EditFormControls.EditFormButton.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Gives typed access to the request's profile. The cast throws if the profile object is
        /// not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblLinkCount()
        {
            global::System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((@__serviceProvider != null))
            {
                @__ctrl = (global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label)));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            // Kept in the inherited field. The label is given no text here, so its content comes
            // from elsewhere.
            this.lblLinkCount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblLinkCount";
            // The CSS class is set after the skin is applied, so it overrides any class the theme
            // gives a Label.
            @__ctrl.CssClass = "editformlinkcount";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnButton()
        {
            global::System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            if ((@__serviceProvider != null))
            {
                @__ctrl = (global::System.Web.UI.HtmlControls.HtmlInputButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputButton)));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputButton();
            }
            this.btnButton = @__ctrl;
            // type=button makes a button that does not submit, so a click does not post the form
            // by itself.
            @__ctrl.Attributes.Add("type", "button");
            @__ctrl.ID = "btnButton";
            // A tabindex of -1 keeps the button out of the keyboard tab order, though it can still
            // be clicked.
            @__ctrl.Attributes.Add("tabindex", "-1");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(EditFormControls.EditFormButton @__ctrl)
        {
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblLinkCount();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The label is added first, so it renders before the button. No literal separates
            // them, so no whitespace falls between the two.
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtnButton();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            // Base initialization runs first, then the label and button are added as children.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
