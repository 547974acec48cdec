/*
 * Builds the AllNotifications page, which puts a script manager and a Notifications user control
 * into the MainContent placeholder. The constructor builds the list of markup files the page
 * depends on once and keeps it in static fields. On each request, FrameworkInitialize applies the
 * theme and culture and registers the content template. It then attaches the cached dependency
 * list and turns on request validation. The script manager's builder also adds a reference to the
 * ListServices web service. The content template's builder then places the two controls between
 * whitespace literals.
 */
using Dorneno.SydaFen;

namespace ASP
{
  public class allnotifications_aspx : global::Dorneno.SydaFen.AllNotifications, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
  {
    /// <summary>
    /// Static, so every instance shares it. It is set once the dependency list has been wrapped, so
    /// each later construction skips that work.
    /// </summary>
    private static bool __initialized;

    private static object __fileDependencies;

    #pragma warning disable 1591

    [System.Diagnostics.DebuggerNonUserCode()]
    public allnotifications_aspx()
    {
      base.AppRelativeVirtualPath = "~/AllNotifications.aspx";
      if ((__initialized == false))
      {
        // The array size must equal the number of entries. For example, a sixth file would need a
        // size of 6 and go at index 5.
        string[] fileDependencies = new string[5];
        fileDependencies[0] = "~/AllNotifications.aspx";
        fileDependencies[1] = "~/DornenoModalPopup.ascx";
        fileDependencies[2] = "~/DornenoUserImage.ascx";
        fileDependencies[3] = "~/Notification.ascx";
        fileDependencies[4] = "~/Notifications.ascx";
        __fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
        __initialized = true;
      }
    }

    protected global::System.Web.Profile.DefaultProfile Profile
    {
      get
      {
        // This is a direct cast, so it throws if the configured profile object is not a
        // DefaultProfile.
        return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
      }
    }

    protected global::ASP.global_asax ApplicationInstance
    {
      get
      {
        // Gives typed access to the application object; the cast throws if the running application
        // is not a global_asax.
        return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
      }
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.ServiceReference @__BuildControl__control3()
    {
      global::System.Web.UI.ServiceReference @__ctrl;
      @__ctrl = new global::System.Web.UI.ServiceReference();
      // With this reference added to its Services collection, the script manager emits a client
      // proxy, so page script can call this web service.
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
    private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlScriptManager1()
    {
      // The provider is always null, so the else branch runs and the control is created with new.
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
      this.@ScriptManager1 = @__ctrl;
      @__ctrl.TemplateControl = this;
      @__ctrl.ApplyStyleSheetSkin(this.Page);
      @__ctrl.ID = "ScriptManager1";
      this.@__BuildControl__control2(@__ctrl.Services);
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::ASP.Notifications @__BuildControlntAllNotifications()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::ASP.Notifications @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::ASP.Notifications)(((System.IServiceProvider)null).GetService(typeof(global::ASP.Notifications))));
      }
      else
      {
        @__ctrl = new global::ASP.Notifications();
      }
      // Sets the inherited field so code in the base page class uses this same instance.
      this.@ntAllNotifications = @__ctrl;
      @__ctrl.InitializeAsUserControl(this.Page);
      @__ctrl.ID = "ntAllNotifications";
      // The mode is given as the raw enum value 1. Renumbering ShowNotificationMode would change
      // the mode this page uses without any compile error.
      @__ctrl.Mode = ((global::Dorneno.TorraDex.ShowNotificationMode)(1));
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControlPendingItemContent(global::System.Web.UI.Control @__ctrl)
    {
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      // Each AddParsedSubObject appends the next child in render order. The literals keep the
      // whitespace around the script manager and the notifications control.
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
      global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.@__BuildControlScriptManager1();
      @__parser.AddParsedSubObject(@__ctrl1);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
      global::ASP.Notifications @__ctrl2 = this.@__BuildControlntAllNotifications();
      @__parser.AddParsedSubObject(@__ctrl2);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControlTree(global::ASP.allnotifications_aspx @__ctrl)
    {
      @__ctrl.EnableEventValidation = false;
      @__ctrl.Theme = "Dorneno";
      this.InitializeCulture();
      // Only a builder is registered here. Its method runs later, when the MainContent placeholder
      // instantiates the template.
      this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlPendingItemContent)));
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      this.@__BuildControlTree(this);
      this.AddWrappedFileDependencies(__fileDependencies);
      // Turns on request validation, so later reads of form, query string or cookie values throw
      // if they hold markup-like input.
      this.Request.ValidateInput();
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    public override int GetTypeHashCode()
    {
      // A fixed type hash that the framework mixes into view state checks for this page class;
      // changing it makes view state posted from earlier renderings fail.
      return 1275776439;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    public override void ProcessRequest(global::System.Web.HttpContext context)
    {
      base.ProcessRequest(context);
    }

    #pragma warning restore 1591
  }
}
