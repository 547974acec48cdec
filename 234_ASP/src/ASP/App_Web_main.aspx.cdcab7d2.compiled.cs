/*
 * Builds the Main.aspx page. Page-level settings are applied first. The content for the master
 * page's MainContent placeholder is then registered as a template; when the master instantiates
 * it, the template creates a script manager with three web service references, a separator row, an
 * iframe, a hidden drag container and two hidden input fields. The constructor captures the page's
 * source-file dependencies once per application domain in a static field, and FrameworkInitialize
 * attaches them to each instance. Request handling itself is left to the base page.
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
  /// Inherits the page logic from Main; IRequiresSessionState gives the page read and write access
  /// to session state during the request.
  /// </summary>
  public class main_aspx : Main, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
    /// <summary>
    /// Set after the first construction so the dependency list is built only once; later instances
    /// reuse __fileDependencies.
    /// </summary>
    private static bool @__initialized;

    /// <summary>
    /// Holds the wrapped dependency list for this page and the WebPartManagerPanel.ascx user
    /// control, shared by all instances of the page.
    /// </summary>
    private static object @__fileDependencies;
    
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public main_aspx() {
        this.AppRelativeVirtualPath = "~/Main.aspx";
        if (!@__initialized) {
            // Two entries: this page and WebPartManagerPanel.ascx. Referencing another user
            // control means enlarging the array and adding its path here.
            string[] dependencies = new string[2];
            dependencies[0] = "~/Main.aspx";
            dependencies[1] = "~/WebPartManagerPanel.ascx";
            @__fileDependencies = this.GetWrappedFileDependencies(dependencies);
            @__initialized = true;
        }
    }
    
    /// <summary>
    /// Typed shortcut to the request profile; throws InvalidCastException if the configured profile
    /// type is not DefaultProfile.
    /// </summary>
    protected @System.Web.Profile.DefaultProfile @Profile {
      get {
        return ((global::System.Web.Profile.DefaultProfile)(((object)(this.Context.Profile))));
      }
    }
    
    /// <summary>
    /// Casts the running application object to global_asax; any other application type makes the
    /// cast throw.
    /// </summary>
    protected global_asax @ApplicationInstance {
      get {
        return ((global::ASP.global_asax)(((object)(this.Context.ApplicationInstance))));
      }
    }
    
    #pragma warning disable 1591

    #line 1 "..\..\WebServices\ListServices.asmx"
    /// <summary>
    /// Returns a reference to ListServices.asmx. Once it is added to a ScriptManager's Services
    /// collection, the manager emits a JavaScript proxy so client code can call that web service.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private System.Web.UI.ServiceReference @__BuildControl__control3() {
        #line hidden
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
        
        #line 1 "..\..\WebServices\ListServices.asmx"
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
        
        #line default
        #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 8 "Main.aspx"
    /// <summary>
    /// Same pattern as the ListServices reference, for BackgroundService.asmx.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private System.Web.UI.ServiceReference @__BuildControl__control4() {
        #line hidden
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
        
        #line 8 "Main.aspx"
            @__ctrl.Path = "~/WebServices/BackgroundService.asmx";
        
        #line default
        #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 9 "Main.aspx"
    /// <summary>
    /// Same pattern again, for SearchServices.asmx.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private System.Web.UI.ServiceReference @__BuildControl__control5() {
        #line hidden
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
        
        #line 9 "Main.aspx"
            @__ctrl.Path = "~/WebServices/SearchServices.asmx";
        
        #line default
        #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 4 "Main.aspx"
    /// <summary>
    /// Fills the script manager's Services collection in the order ListServices, BackgroundService,
    /// SearchServices, which is the order their proxies are registered.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private void @__BuildControl__control2(System.Web.UI.ServiceReferenceCollection @__ctrl) {
        #line hidden

    #line default
    #line 1 "..\..\WebServices\ListServices.asmx"
        global::System.Web.UI.ServiceReference @__ctrl1 = 
    #line default
    #line hidden
    
    #line 1 "..\..\WebServices\ListServices.asmx"
    this.@__BuildControl__control3()
    
    #line default
    #line hidden
    ;

    #line 4 "Main.aspx"
        @__ctrl.Add(@__ctrl1);

    #line default
    #line 8 "Main.aspx"
        global::System.Web.UI.ServiceReference @__ctrl2 = 
    #line default
    #line hidden
    
    #line 8 "Main.aspx"
    this.@__BuildControl__control4()
    
    #line default
    #line hidden
    ;

    #line 4 "Main.aspx"
        @__ctrl.Add(@__ctrl2);

    #line default
    #line 9 "Main.aspx"
        global::System.Web.UI.ServiceReference @__ctrl3 = 
    #line default
    #line hidden
    
    #line 9 "Main.aspx"
    this.@__BuildControl__control5()
    
    #line default
    #line hidden
    ;

    #line 4 "Main.aspx"
        @__ctrl.Add(@__ctrl3);
    
    #line default
    #line hidden
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 3 "Main.aspx"
    /// <summary>
    /// Creates the script manager and stores it in ScriptManager1, then points TemplateControl at
    /// this page and applies the stylesheet skin before setting the ID. Its Services collection is
    /// filled only after that, so the references exist before the manager renders its scripts.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlScriptManager1() {
        global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(serviceProvider.GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }

    #line 3 "Main.aspx"
    this.ScriptManager1 = @__ctrl;
    
    #line default
    #line hidden

    #line 3 "Main.aspx"
        // TemplateControl ties the control to this page for resolving relative paths and
        // resources.
        @__ctrl.TemplateControl = this;

    #line default
        
    #line 3 "Main.aspx"
        @__ctrl.ApplyStyleSheetSkin(this);

    #line default
        
    #line 3 "Main.aspx"
        @__ctrl.ID = "ScriptManager1";

    #line default
    #line 4 "Main.aspx"
    this.@__BuildControl__control2(@__ctrl.Services);
    
    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 23 "Main.aspx"
    /// <summary>
    /// Creates the server-side iframe with class mainframeset, scrolling off, no frame border and
    /// full width, and stores it in ifrMainFrameset.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlIframe @__BuildControlifrMainFrameset() {
        global::System.Web.UI.HtmlControls.HtmlIframe @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlIframe)(serviceProvider.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlIframe))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlIframe();
            }

    #line 23 "Main.aspx"
    this.ifrMainFrameset = @__ctrl;
    
    #line default
    #line hidden

    #line 23 "Main.aspx"
        @__ctrl.TemplateControl = this;

    #line default
        
    #line 23 "Main.aspx"
        @__ctrl.ID = "ifrMainFrameset";

    #line default
        
    #line 23 "Main.aspx"
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "mainframeset");

    #line default
        
    #line 23 "Main.aspx"
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("scrolling", "no");

    #line default
        
    #line 23 "Main.aspx"
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("frameborder", "0");

    #line default
        
    #line 23 "Main.aspx"
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("width", "100%");

    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 25 "Main.aspx"
    /// <summary>
    /// Creates a server-side hidden input with ID hdnWindowScrollY; the explicit type attribute
    /// repeats what HtmlInputHidden already renders.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlhdnWindowScrollY() {
        global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(serviceProvider.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }

    #line 25 "Main.aspx"
    this.hdnWindowScrollY = @__ctrl;
    
    #line default
    #line hidden

    #line 25 "Main.aspx"
        @__ctrl.TemplateControl = this;

    #line default
        
    #line 25 "Main.aspx"
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");

    #line default
        
    #line 25 "Main.aspx"
        @__ctrl.ID = "hdnWindowScrollY";

    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 26 "Main.aspx"
    /// <summary>
    /// Counterpart of hdnWindowScrollY with ID hdnWindowScrollX; the content builder adds the two
    /// one after the other.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlhdnWindowScrollX() {
        global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(serviceProvider.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }

    #line 26 "Main.aspx"
    this.hdnWindowScrollX = @__ctrl;
    
    #line default
    #line hidden

    #line 26 "Main.aspx"
        @__ctrl.TemplateControl = this;

    #line default
        
    #line 26 "Main.aspx"
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");

    #line default
        
    #line 26 "Main.aspx"
        @__ctrl.ID = "hdnWindowScrollX";

    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 1 "Main.aspx"
    /// <summary>
    /// Builds the MainContent template body in document order: a newline literal, the script
    /// manager, the separator row markup, the iframe, a hidden absolutely positioned div, and the
    /// two hidden inputs, with whitespace literals between them.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
        System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

    #line default
    #line hidden
        
    #line 1 "Main.aspx"
                                                                         @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
    
    #line default
    #line hidden
        
    #line 3 "Main.aspx"
                                       global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = 
    #line default
    #line hidden
    
    #line 3 "Main.aspx"
                                            this.@__BuildControlScriptManager1()
    
    #line default
    #line hidden
    ;

    #line default
    #line 3 "Main.aspx"
                                       @__parser.AddParsedSubObject(@__ctrl1);

    #line default
    #line default
    #line 3 "Main.aspx"
                                                   // The separator row is plain literal markup, so
                                                   // server code cannot reach its elements as controls.
                                                   @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <div class=\"row\"><div id=\"divMenuSeparatorRow\" class=\"col_10 omega\">&nbsp;</div></div> \r\n\t\t"));
    
    #line default
    #line hidden
        
    #line 23 "Main.aspx"
                           global::System.Web.UI.HtmlControls.HtmlIframe @__ctrl2 = 
    #line default
    #line hidden
    
    #line 23 "Main.aspx"
                                this.@__BuildControlifrMainFrameset()
    
    #line default
    #line hidden
    ;

    #line default
    #line 23 "Main.aspx"
                           @__parser.AddParsedSubObject(@__ctrl2);

    #line default
    #line default
    #line 23 "Main.aspx"
                                                   // The drag div's ID is written in the form the
                                                   // framework gives controls under ctl00 and
                                                   // MainContent, so scripts can find it like a server
                                                   // control's element. Renaming the master's naming
                                                   // container or the placeholder would make the two
                                                   // diverge. It starts hidden, absolutely positioned
                                                   // at z-index 32000 with 75% opacity.
                                                   @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <div id=\"ctl00_MainContent_WebPartManagerPanel1_MideTecPartManager___Drag\" style=\"display:none; position:absolute; z-index: 32000; filter:alpha(opacity=75)\"></div>\r\n  "));
    
    #line default
    #line hidden
        
    #line 25 "Main.aspx"
                                 global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl3 = 
    #line default
    #line hidden
    
    #line 25 "Main.aspx"
                                      this.@__BuildControlhdnWindowScrollY()
    
    #line default
    #line hidden
    ;

    #line default
    #line 25 "Main.aspx"
                                 @__parser.AddParsedSubObject(@__ctrl3);

    #line default
    #line default
    #line 25 "Main.aspx"
                                                         @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
    
    #line default
    #line hidden
        
    #line 26 "Main.aspx"
                                 global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl4 = 
    #line default
    #line hidden
    
    #line 26 "Main.aspx"
                                      this.@__BuildControlhdnWindowScrollX()
    
    #line default
    #line hidden
    ;

    #line default
    #line 26 "Main.aspx"
                                 @__parser.AddParsedSubObject(@__ctrl4);

    #line default
    #line default
    #line 26 "Main.aspx"
                                                         @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

    #line default
    #line hidden
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 1 "Main.aspx"
    /// <summary>
    /// Applies the page directives before anything else. Event validation and view state are turned
    /// off, view state MAC stays on, the theme is assigned and culture is initialized. The
    /// MainContent template is then registered for the master page to instantiate.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private void @__BuildControlTree(main_aspx @__ctrl) {

    #line default
    #line 1 "Main.aspx"
        @__ctrl.EnableEventValidation = false;

    #line default
        
    #line 1 "Main.aspx"
        // With view state off, controls on this page keep no property changes across postbacks
        // unless those values are set again on every request.
        @__ctrl.EnableViewState = false;

    #line default
        
    #line 1 "Main.aspx"
        @__ctrl.EnableViewStateMac = true;

    #line default
        
    #line 1 "Main.aspx"
        // A page theme may only be assigned up to PreInit; setting it here, during
        // FrameworkInitialize, meets that rule.
        @__ctrl.Theme = "Dorneno";

    #line default
    #line 1 "Main.aspx"
        // InitializeCulture runs here so culture-dependent resources resolve for the controls
        // built afterwards.
        @__ctrl.InitializeCulture();

    #line default

    #line 1 "Main.aspx"
        // The content is not built now: CompiledTemplateBuilder defers __BuildControlContent1
        // until the master page instantiates its MainContent placeholder. That is also why the
        // content controls get client IDs prefixed with ctl00_MainContent_.
        this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(@__ctrl.@__BuildControlContent1));

    #line default

    #line 1 "Main.aspx"
        ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
    
    #line default
    #line hidden
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 1 "Main.aspx"
    /// <summary>
    /// Builds the tree, then attaches the shared dependency list that the constructor captured.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    protected override void FrameworkInitialize() {
        base.FrameworkInitialize();
        this.@__BuildControlTree(this);
        this.AddWrappedFileDependencies(@__fileDependencies);

    #line default
    #line hidden

    #line 1 "Main.aspx"
        // Sets ValidateRequestMode through reflection. When the running framework has no such
        // property, GetProperty returns null and the null-conditional operator skips the call.
        typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);

    #line default
    #line default
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 1 "Main.aspx"
    /// <summary>
    /// Returns a fixed value for this page type. The framework mixes it into view state validation,
    /// so changing it invalidates view state posted from earlier renderings.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public override int GetTypeHashCode() {
        return -246383852;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 1 "Main.aspx"
    /// <summary>
    /// Delegates to the base page pipeline and adds no behavior of its own.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public override void ProcessRequest(System.Web.HttpContext context) {
        base.ProcessRequest(context);
    }
    
    #pragma warning restore 1591
  }
}
