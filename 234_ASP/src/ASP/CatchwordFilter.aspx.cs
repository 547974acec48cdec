/*
 * Builds the CatchwordFilter page, which puts a script manager and a SelectCatchword user control
 * into the MainContent placeholder. The constructor fills a static list of the page's markup
 * dependencies, but only the first time. FrameworkInitialize turns view state off, applies the
 * theme and culture, and registers the content template. It then attaches the cached list and sets
 * ValidateRequestMode through reflection. The script manager references the ListServices web
 * service and has script globalization on, so both a service proxy and the culture's formatting
 * data reach the browser.
 */
using Dorneno.SydaFen;

namespace ASP
{
  public class catchwordfilter_aspx : global::Dorneno.SydaFen.CatchwordFilter, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
  {
    private static bool __initialized;

    private static object __fileDependencies;

    #pragma warning disable 1591

    [System.Diagnostics.DebuggerNonUserCode()]
    public catchwordfilter_aspx()
    {
      base.AppRelativeVirtualPath = "~/CatchwordFilter.aspx";
      // Only the first construction builds and wraps the list; every later instance reuses the
      // static reference.
      if ((__initialized == false))
      {
        string[] fileDependencies = new string[5];
        fileDependencies[0] = "~/CatchwordFilter.aspx";
        fileDependencies[1] = "~/DornenoButtonBar.ascx";
        fileDependencies[2] = "~/MiraTixDropDown.ascx";
        fileDependencies[3] = "~/DornenoTreeControl.ascx";
        fileDependencies[4] = "~/SelectCatchword.ascx";
        __fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
        __initialized = true;
      }
    }

    /// <summary>
    /// The cast throws if Context.Profile is not a DefaultProfile.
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

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.ServiceReference @__BuildControl__control3()
    {
      global::System.Web.UI.ServiceReference @__ctrl;
      @__ctrl = new global::System.Web.UI.ServiceReference();
      // Once this reference joins the Services collection, the script manager emits a client proxy
      // for this web service.
      @__ctrl.Path = "~/WebServices/ListServices.asmx";
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControl__control2(global::System.Web.UI.ServiceReferenceCollection @__ctrl)
    {
      global::System.Web.UI.ServiceReference @__ctrl1;
      @__ctrl1 = this.@__BuildControl__control3();
      @__ctrl.Add(@__ctrl1);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmAdvancedFilter()
    {
      // The provider is always null, so the control is always constructed directly in the else
      // branch.
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
      }
      else
      {
        @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
      }
      this.@smAdvancedFilter = @__ctrl;
      @__ctrl.TemplateControl = this;
      @__ctrl.ApplyStyleSheetSkin(this.Page);
      @__ctrl.ID = "smAdvancedFilter";
      // With globalization on, the script manager sends the current culture's formatting data.
      // Client-side date and number formatting then follow the culture set by InitializeCulture.
      @__ctrl.EnableScriptGlobalization = true;
      this.@__BuildControl__control2(@__ctrl.Services);
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::ASP.SelectCatchword @__BuildControlsc()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::ASP.SelectCatchword @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::ASP.SelectCatchword)(((System.IServiceProvider)null).GetService(typeof(global::ASP.SelectCatchword))));
      }
      else
      {
        @__ctrl = new global::ASP.SelectCatchword();
      }
      // Assigns the inherited field before the control joins the tree, so base-class code sees the
      // same instance.
      this.@sc = @__ctrl;
      @__ctrl.InitializeAsUserControl(this.Page);
      @__ctrl.ID = "sc";
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl)
    {
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
      // The script manager is added before the SelectCatchword control, so it renders first.
      global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.@__BuildControlsmAdvancedFilter();
      @__parser.AddParsedSubObject(@__ctrl1);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
      global::ASP.SelectCatchword @__ctrl2 = this.@__BuildControlsc();
      @__parser.AddParsedSubObject(@__ctrl2);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControlTree(global::ASP.catchwordfilter_aspx @__ctrl)
    {
      // View state is off for the whole page, so control state is not carried in the hidden view
      // state field across postbacks.
      @__ctrl.EnableViewState = false;
      @__ctrl.EnableEventValidation = false;
      @__ctrl.Theme = "Dorneno";
      this.InitializeCulture();
      // Only the builder is registered here. Its method creates the script manager and control
      // when the MainContent placeholder instantiates the template.
      this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      this.@__BuildControlTree(this);
      this.AddWrappedFileDependencies(__fileDependencies);
      // Sets ValidateRequestMode by reflection. The null-conditional skips the call if Control has
      // no such property, so the page still initializes in that case.
      typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    public override int GetTypeHashCode()
    {
      // A fixed type hash that the framework uses in view state checks for this page class.
      return -2037262976;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    public override void ProcessRequest(global::System.Web.HttpContext context)
    {
      base.ProcessRequest(context);
    }

    #pragma warning restore 1591
  }
}
