/*
 * Builds the active-users user control. It creates a title label, a content panel and a pagination
 * control, adds them as children in that order, and draws them with a custom render method. That
 * method wraps the label in a pagetitle div and appends an inline script. The script opens a
 * picture-upload popup for a given user key and hooks the AJAX end-request event so the page is
 * resized after each partial postback. FrameworkInitialize starts the whole build once for each
 * control instance.
 */
namespace ASP {
  using System;
  using System.Diagnostics;
  using System.Web;
  using System.Security.Principal;
  using System.Web.Caching;
  using System.Web.DynamicData;
  using System.Web.Profile;
  using System.Web.Security;
  using System.Web.SessionState;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;
  using System.Web.UI.WebControls.WebParts;
  
  /// <summary>
  /// Derives from the hand-written control class, which declares the lblTitle, pnlBookContent and
  /// dpc fields that the build methods below fill in.
  /// </summary>
  public class DornenoActiveUsers : global::Dorneno.TorraDex.DornenoActiveUsers {
    private static bool @__initialized;
    
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DornenoActiveUsers() {
        // TemplateSourceDirectory, and with it relative URL resolution for this control, is
        // derived from this app-relative path.
        this.AppRelativeVirtualPath = "~/DornenoActiveUsers.ascx";
        if (!@__initialized) {
            @__initialized = true;
        }
    }
    
    /// <summary>
    /// Typed shortcut to the current request's profile; the cast throws InvalidCastException if the
    /// configured profile is not a DefaultProfile.
    /// </summary>
    protected @System.Web.Profile.DefaultProfile @Profile {
      get {
        return ((global::System.Web.Profile.DefaultProfile)(((object)(this.Context.Profile))));
      }
    }
    
    /// <summary>
    /// Casts the running HttpApplication to global_asax; an application object of any other type
    /// makes this cast throw.
    /// </summary>
    protected global_asax @ApplicationInstance {
      get {
        return ((global::ASP.global_asax)(((object)(this.Context.ApplicationInstance))));
      }
    }
    
    #pragma warning disable 1591

    #line 1 "decosactiveusers.ascx"
    /// <summary>
    /// Creates the title label, stores it in lblTitle before configuring it, and returns it to the
    /// tree builder. The stylesheet skin is applied first so that the explicit ID and CssClass set
    /// afterwards take precedence over skin values.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private global::System.Web.UI.WebControls.Label @__BuildControllblTitle() {
        global::System.Web.UI.WebControls.Label @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(serviceProvider.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }

    #line 1 "decosactiveusers.ascx"
    this.lblTitle = @__ctrl;
    
    #line default
    #line hidden

    #line 1 "decosactiveusers.ascx"
        @__ctrl.ApplyStyleSheetSkin(this.Page);

    #line default
        
    #line 1 "decosactiveusers.ascx"
        @__ctrl.ID = "lblTitle";

    #line default
        
    #line 1 "decosactiveusers.ascx"
        @__ctrl.CssClass = "WebPartTitle";

    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 7 "decosactiveusers.ascx"
    /// <summary>
    /// Creates the content panel at full width with the ActiveUsersPanel class, skin applied first
    /// as with the label; its only declared child is a newline literal.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private global::System.Web.UI.WebControls.Panel @__BuildControlpnlBookContent() {
        global::System.Web.UI.WebControls.Panel @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(serviceProvider.GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }

    #line 7 "decosactiveusers.ascx"
    this.pnlBookContent = @__ctrl;
    
    #line default
    #line hidden

    #line 7 "decosactiveusers.ascx"
        @__ctrl.ApplyStyleSheetSkin(this.Page);

    #line default
        
    #line 7 "decosactiveusers.ascx"
        @__ctrl.ID = "pnlBookContent";

    #line default
        
    #line 7 "decosactiveusers.ascx"
        // Unit(100, UnitType.Percentage) renders as width:100%.
        @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);

    #line default
        
    #line 7 "decosactiveusers.ascx"
        @__ctrl.CssClass = "ActiveUsersPanel";

    #line default
        
    #line 7 "decosactiveusers.ascx"
        ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
    
    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 23 "decosactiveusers.ascx"
    /// <summary>
    /// Creates the pagination control and calls InitializeAsUserControl, so it builds its own child
    /// tree against this page before its ID and Livewire layout are set.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private DornenoPaginationControl @__BuildControldpc() {
        DornenoPaginationControl @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((DornenoPaginationControl)(serviceProvider.GetService(typeof(DornenoPaginationControl))));
            }
            else {
                @__ctrl = new DornenoPaginationControl();
            }

    #line 23 "decosactiveusers.ascx"
    this.dpc = @__ctrl;
    
    #line default
    #line hidden

    #line 23 "decosactiveusers.ascx"
        ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);

    #line default
        
    #line 23 "decosactiveusers.ascx"
        @__ctrl.ID = "dpc";

    #line default
        
    #line 23 "decosactiveusers.ascx"
        @__ctrl.Layout = global::Dorneno.TorraDex.DornenoPaginationControl.PaginationLayout.Livewire;

    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 1 "decosactiveusers.ascx"
    /// <summary>
    /// Adds the three children in a fixed order: label, panel, then pagination control. It then
    /// installs __Render__control1 as the render method, which reads them back by index, so this
    /// order must match its Controls[0], [1] and [2] lookups.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private void @__BuildControlTree(DornenoActiveUsers @__ctrl) {
        #line hidden
        
    #line default
    #line 1 "decosactiveusers.ascx"
        global::System.Web.UI.WebControls.Label @__ctrl1 = 
    #line default
    #line hidden
    
    #line 1 "decosactiveusers.ascx"
         this.@__BuildControllblTitle()
    
    #line default
    #line hidden
    ;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
    
    #line default
    #line hidden
        
    #line 7 "decosactiveusers.ascx"
        @__parser.AddParsedSubObject(@__ctrl1);

    #line default
    #line default
    #line 7 "decosactiveusers.ascx"
        global::System.Web.UI.WebControls.Panel @__ctrl2 = 
    #line default
    #line hidden
    
    #line 7 "decosactiveusers.ascx"
             this.@__BuildControlpnlBookContent()
    
    #line default
    #line hidden
    ;
    
    #line default
    #line hidden
        
    #line 7 "decosactiveusers.ascx"
        @__parser.AddParsedSubObject(@__ctrl2);

    #line default
    #line default
    #line 23 "decosactiveusers.ascx"
        DornenoPaginationControl @__ctrl3 = 
    #line default
    #line hidden
    
    #line 23 "decosactiveusers.ascx"
           this.@__BuildControldpc()
    
    #line default
    #line hidden
    ;
    
    #line default
    #line hidden
        
    #line 23 "decosactiveusers.ascx"
        @__parser.AddParsedSubObject(@__ctrl3);

    #line default
    #line default
        
    #line 3 "decosactiveusers.ascx"
        // Once a render delegate is set, it replaces the default child rendering, so all
        // surrounding markup and child placement come from __Render__control1.
        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));

    #line default
    #line hidden
    }
    
    #pragma warning restore 1591

    /// <summary>
    /// Writes the surrounding markup and the three children by position: child 0 inside the
    /// pagetitle div, then children 1 and 2 after it. Inserting another child ahead of these in the
    /// tree would shift every index.
    /// </summary>
    private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
        @__w.Write("\r\n<div class=\"pagetitle\">\r\n  ");
        parameterContainer.Controls[0].RenderControl(@__w);
        @__w.Write("\r\n</div>\r\n");
        parameterContainer.Controls[1].RenderControl(@__w);
        @__w.Write("\r\n");
        parameterContainer.Controls[2].RenderControl(@__w);
        // The emitted UploadUserPicture URL-encodes the user key so characters such as & or spaces
        // cannot break the UserName query value. It opens the upload page in a 460 by 170 layer on
        // the top window and returns false so a calling link does not navigate.
        @__w.Write("\r\n<script language=\"javascript\">\r\n  function UploadUserPicture(sUserKey) {\r\n    var url = \"DornenoPictureUpload.aspx?UserName=\" + encodeURIComponent(sUserKey);\r\n    ShowInLayerInternal(window.top.document, url, 460, 170, \"");
        // The popup title comes from the global resource class "SydaFen".
        @__w.Write(this.GetGlobalResourceObject("SydaFen", "PictureUpload_PopupDornenoPageTitle").ToString());
        // The script registers endRequestHandler with the AJAX PageRequestManager, so
        // ResizeActiveUsersPage runs after every partial postback. It also calls
        // OnActiveUsersOrientationChange once as the markup is parsed. Both need Sys.WebForms to
        // be loaded before this control's output.
        @__w.Write("\");  //Robin/D5UI\r\n    return false;\r\n  }\r\n  var prm = Sys.WebForms.PageRequestManager.getInstance();\r\n  prm.add_endRequest(endRequestHandler);\r\n  //> Chris D5.3 issue 396\r\n  OnActiveUsersOrientationChange();\r\n  function endRequestHandler() {\r\n    ResizeActiveUsersPage();\r\n  }\r\n  //< Chris D5.3 issue 396\r\n</script>\r\n\r\n");
    }

    #pragma warning disable 1591

    #line 1 "decosactiveusers.ascx"
    /// <summary>
    /// Runs the base initialization first so the control can accept parsed children. Building the
    /// tree here, before Init, means the child controls exist for every later lifecycle stage.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    protected override void FrameworkInitialize() {
        base.FrameworkInitialize();
        this.@__BuildControlTree(this);
    }
    
    #pragma warning restore 1591
  }
}
