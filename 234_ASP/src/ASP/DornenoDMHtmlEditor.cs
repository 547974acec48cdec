/*
 * Builds the control tree of the editor user control. It first adds an empty div, stored in
 * divEditor. It then adds a fixed three-column block of markup whose center column holds a
 * WfItemNotes control. Unlike the page classes, it keeps no dependency list, and its
 * FrameworkInitialize only builds the tree after the base call.
 */
using Dorneno.SydaFen;

namespace ASP
{
  /// <summary>
  /// User control class for ~/DornenoDMHtmlEditor.ascx. It derives from the editor class of the
  /// same name in Dorneno.TorraDex.
  /// </summary>
  public class DornenoDMHtmlEditor : global::Dorneno.TorraDex.DornenoDMHtmlEditor
  {
    private static bool __initialized;

    #pragma warning disable 1591

    [System.Diagnostics.DebuggerNonUserCode()]
    public DornenoDMHtmlEditor()
    {
      base.AppRelativeVirtualPath = "~/DornenoDMHtmlEditor.ascx";
      // The flag is set on the first construction; there is no dependency list to build here.
      if ((__initialized == false))
      {
        __initialized = true;
      }
    }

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
    private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivEditor()
    {
      global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
      // The div gets only an ID and its class and style attributes; it is given no children here.
      @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
      this.@divEditor = @__ctrl;
      @__ctrl.ID = "divEditor";
      ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "row");
      ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "background-color:white;");
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::ASP.WfItemNotes @__BuildControlwpIc()
    {
      // The provider is always null, so the notes control is created with new.
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::ASP.WfItemNotes @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::ASP.WfItemNotes)(((System.IServiceProvider)null).GetService(typeof(global::ASP.WfItemNotes))));
      }
      else
      {
        @__ctrl = new global::ASP.WfItemNotes();
      }
      // Fills the inherited wpIc field so code in the base editor class can reach the notes
      // control.
      this.@wpIc = @__ctrl;
      @__ctrl.InitializeAsUserControl(this.Page);
      @__ctrl.ID = "wpIc";
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControlTree(global::ASP.DornenoDMHtmlEditor @__ctrl)
    {
      global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
      @__ctrl1 = this.@__BuildControldivEditor();
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      @__parser.AddParsedSubObject(@__ctrl1);
      // This literal opens the wrapper and center-column divs, and the literal after the notes
      // control closes them. The three additions must stay in this order for the notes to render
      // inside the center column.
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<div style=\"background-color:white;\">\r\n<div class=\"column-left\"></div>\r\n<div class=\"column-center\" style=\"font-size:14px;font-weight:600\">\r\n"));
      global::ASP.WfItemNotes @__ctrl2 = this.@__BuildControlwpIc();
      @__parser.AddParsedSubObject(@__ctrl2);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n</div>\r\n<div class=\"column-right\"></div>\r\n</div>\r\n\r\n \r\n "));
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      // Runs after the base initialization, so the base class is set up before any child is added.
      this.@__BuildControlTree(this);
    }

    #pragma warning restore 1591
  }
}
