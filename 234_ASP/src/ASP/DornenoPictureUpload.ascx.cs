/*
 * Builds the child controls of a picture-upload user control: an upload controller, a file input,
 * an error label and an upload button, laid out in a three-row HTML table. FrameworkInitialize
 * runs the base setup and then __BuildControlTree, which calls one builder per control and adds
 * the results in render order. Each builder creates its control, stores it in the matching
 * inherited member, applies the page's skin and then sets its ID and styling. Profile and
 * ApplicationInstance give typed access to the current request's profile and application objects.
 */
namespace ASP {
  using System;
  using System.Web;
  using System.Web.Caching;
  using System.Web.Profile;
  using System.Web.Security;
  using System.Web.SessionState;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.WebControls.WebParts;

  using AjaxControlToolkit;

  using Dorneno;
  using MideTec;

  using Dorneno.TorraDex;
  using Dorneno.TorraDex.EditFormControls;

  using static Dorneno.BAG.EDIService;
  using Dorneno.EvdaBex;

  using Dorneno.SydaFen;

  public class DornenoPictureUpload : global::Dorneno.TorraDex.DornenoPictureUpload {
    /// <summary>
    /// Set to true by the first constructor and never reset, so it stays true for every later
    /// instance.
    /// </summary>
    private static bool __initialized;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public DornenoPictureUpload() {
      // Ties this control to its markup file, so relative paths inside the control resolve against
      // "~/DornenoPictureUpload.ascx".
      base.AppRelativeVirtualPath = "~/DornenoPictureUpload.ascx";
      if ((global::ASP.DornenoPictureUpload.__initialized == false)) {
        global::ASP.DornenoPictureUpload.__initialized = true;
      }
    }

    /// <summary>
    /// The cast throws InvalidCastException if the context's profile is a different type, and
    /// yields null when there is no profile.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
      get {
        return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
      }
    }

    /// <summary>
    /// The cast throws InvalidCastException if the running application object is not global_asax.
    /// </summary>
    protected global::ASP.global_asax ApplicationInstance {
      get {
        return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    private global::darrenjohnstone.net.FileUpload.DJUploadController __BuildControlFileUploadController() {
      global::System.IServiceProvider serviceProviderResolveTarget = ((System.IServiceProvider)null);
      // The control comes from ((System.IServiceProvider)null) when one is registered, so a
      // dependency-injection container can supply it. Otherwise it is created directly. The other
      // builders below follow the same rule.
      global::darrenjohnstone.net.FileUpload.DJUploadController @__ctrl = ((serviceProviderResolveTarget != null) ? ((global::darrenjohnstone.net.FileUpload.DJUploadController)(((System.IServiceProvider)null).GetService(typeof(global::darrenjohnstone.net.FileUpload.DJUploadController)))) : (new global::darrenjohnstone.net.FileUpload.DJUploadController()));
      // Stored in the inherited member before any property is set, so code in the base class
      // reaches this same instance.
      this.FileUploadController = @__ctrl;
      // The skin is applied first, so the property values set below take precedence over any
      // matching skin values.
      @__ctrl.ApplyStyleSheetSkin(this.Page);
      @__ctrl.ID = "FileUploadController";
      // The upload shows a cancel button but no progress bar.
      @__ctrl.ShowCancelButton = true;
      @__ctrl.ShowProgressBar = false;
      return @__ctrl;
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.WebControls.FileUpload __BuildControlUpload() {
      global::System.IServiceProvider serviceProviderResolveTarget = ((System.IServiceProvider)null);
      global::System.Web.UI.WebControls.FileUpload @__ctrl = ((serviceProviderResolveTarget != null) ? ((global::System.Web.UI.WebControls.FileUpload)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.FileUpload)))) : (new global::System.Web.UI.WebControls.FileUpload()));
      this.Upload = @__ctrl;
      @__ctrl.ApplyStyleSheetSkin(this.Page);
      @__ctrl.ID = "Upload";
      // Note that this style comes after the skin, so it replaces any CssClass the skin gave.
      @__ctrl.CssClass = "defaultfontforhandlerui";
      return @__ctrl;
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.WebControls.Label __BuildControllblError() {
      global::System.IServiceProvider serviceProviderResolveTarget = ((System.IServiceProvider)null);
      global::System.Web.UI.WebControls.Label @__ctrl = ((serviceProviderResolveTarget != null) ? ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label)))) : (new global::System.Web.UI.WebControls.Label()));
      this.lblError = @__ctrl;
      @__ctrl.ApplyStyleSheetSkin(this.Page);
      @__ctrl.ID = "lblError";
      // Starts empty, so no error text appears until other code sets it.
      @__ctrl.Text = "";
      @__ctrl.CssClass = "LabelStyleBlack";
      return @__ctrl;
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.WebControls.Button __BuildControlbtnUpload() {
      global::System.IServiceProvider serviceProviderResolveTarget = ((System.IServiceProvider)null);
      global::System.Web.UI.WebControls.Button @__ctrl = ((serviceProviderResolveTarget != null) ? ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button)))) : (new global::System.Web.UI.WebControls.Button()));
      this.btnUpload = @__ctrl;
      @__ctrl.ApplyStyleSheetSkin(this.Page);
      @__ctrl.ID = "btnUpload";
      @__ctrl.CssClass = "subtitlegreen";
      return @__ctrl;
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    private void __BuildControlTree(global::ASP.DornenoPictureUpload __ctrl) {
      // The controller is added first, ahead of the table markup, so it renders before the visible
      // upload form.
      global::darrenjohnstone.net.FileUpload.DJUploadController __ctrl1 = this.__BuildControlFileUploadController();
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
      @__parser.AddParsedSubObject(__ctrl1);
      // Each following literal closes the previous table cell and opens the next, placing the file
      // input, label and button in separate rows.
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<div class=\"row singlemargin\"></div>\r\n<table style=\"width: 100%; height: 100%;\">\r\n  <tr>\r\n    <td style=\"height:30px;\">\r\n      "));
      global::System.Web.UI.WebControls.FileUpload __ctrl2 = this.__BuildControlUpload();
      @__parser.AddParsedSubObject(__ctrl2);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </td>\r\n  </tr>\r\n  <tr>\r\n    <td style=\"height:30px;\">\r\n      "));
      global::System.Web.UI.WebControls.Label __ctrl3 = this.__BuildControllblError();
      @__parser.AddParsedSubObject(__ctrl3);
      // The button's cell is 40px tall, 150px wide and floated right, so the button sits at the
      // right edge below the error row.
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </td>\r\n  </tr>\r\n  <tr>\r\n    <td style=\"height:40px; width: 150px; float: right;\">\r\n      "));
      global::System.Web.UI.WebControls.Button __ctrl4 = this.__BuildControlbtnUpload();
      @__parser.AddParsedSubObject(__ctrl4);
      // The last literal closes the table, so nothing added after this would appear inside it.
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </td>\r\n  </tr>\r\n</table>\r\n"));
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    protected override void FrameworkInitialize() {
      // The base setup runs first, so the tree is built on an initialized control and the children
      // exist before later page lifecycle stages run.
      base.FrameworkInitialize();
      this.__BuildControlTree(this);
    }
  }
}
