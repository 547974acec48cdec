/*
 * Builds the picture upload page on top of DornenoPictureUpload. The first instance created fills
 * the static dependency fields, which later instances reuse. FrameworkInitialize then builds the
 * control tree and registers a template for the "MainContent" placeholder. That template emits a
 * script that calls DornenoEventRegisterWindow, then adds a DornenoPictureUpload user control kept
 * in dpuUserPicture. After the tree is built, the dependencies are attached and request input
 * validation is turned on.
 */
using System;
using System.Security.Policy;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ASP
{
  public class decospictureupload_aspx : global::Dorneno.SydaFen.DornenoPictureUpload, System.Web.SessionState.IRequiresSessionState, IHttpHandler
  {
    /// <summary>
    /// Set by the first constructor call, so later instances skip rebuilding __fileDependencies.
    /// </summary>
    private static bool __initialized;

    private static object __fileDependencies;

    [System.Diagnostics.DebuggerNonUserCode()]
    public decospictureupload_aspx()
    {
      this.AppRelativeVirtualPath = "~/DornenoPictureUpload.aspx";
      if (!__initialized)
      {
        string[] dependencies = new string[] { "~/DornenoPictureUpload.aspx", "~/DornenoPictureUpload.ascx" };
        __fileDependencies = this.GetWrappedFileDependencies(dependencies);
        __initialized = true;
      }
    }

    protected System.Web.Profile.DefaultProfile Profile
    {
      get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected global::ASP.global_asax ApplicationInstance
    {
      get { return (global::ASP.global_asax)this.Context.ApplicationInstance; }
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private DornenoPictureUpload __BuildControldpuUserPicture()
    {
      DornenoPictureUpload __ctrl;
      // The activator is null here, so the control is always created with new.
      IServiceProvider activator = ((System.IServiceProvider)null);
      if (activator != null)
        __ctrl = (DornenoPictureUpload)activator.GetService(typeof(DornenoPictureUpload));
      else
        __ctrl = new DornenoPictureUpload();
      // Keeps the instance in dpuUserPicture, so page code reaches the same control that is added
      // to the tree.
      this.dpuUserPicture = __ctrl;
      // Ties the user control to this page so its own markup is loaded even though it is created
      // in code.
      __ctrl.InitializeAsUserControl(this.Page);
      __ctrl.ID = "dpuUserPicture";
      return __ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void __BuildControlContent1(Control __ctrl)
    {
      IParserAccessor __parser = (IParserAccessor)__ctrl;
      __parser.AddParsedSubObject(new LiteralControl("\r\n    \r\n  <script type=\"text/javascript\">\r\n" +
        "      DornenoEventRegisterWindow('DornenoPictureUpload', null, null);\r\n    </script>\r\n  \r\n  "));
      DornenoPictureUpload __dpuUserPicture = this.__BuildControldpuUserPicture();
      __parser.AddParsedSubObject(__dpuUserPicture);
      __parser.AddParsedSubObject(new LiteralControl(" \r\n"));
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void __BuildControlTree(decospictureupload_aspx __ctrl)
    {
      __ctrl.EnableViewState = true;
      __ctrl.EnableEventValidation = true;
      __ctrl.EnableViewStateMac = true;
      __ctrl.Theme = "Dorneno";
      this.InitializeCulture();
      // This only registers the template. __BuildControlContent1 runs later, when the
      // "MainContent" placeholder instantiates it, so dpuUserPicture is set then and not during
      // construction.
      this.AddContentTemplate("MainContent", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlContent1)));
      IParserAccessor __parser = (IParserAccessor)__ctrl;
      __parser.AddParsedSubObject(new LiteralControl("\r\n"));
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      this.__BuildControlTree(this);
      this.AddWrappedFileDependencies(__fileDependencies);
      // Marks the request collections for validation, so dangerous-looking form, query or cookie
      // values throw when they are first read.
      this.Request.ValidateInput();
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    public override int GetTypeHashCode()
    {
      return -2079005934;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    public override void ProcessRequest(HttpContext context)
    {
      base.ProcessRequest(context);
    }
  }
}
