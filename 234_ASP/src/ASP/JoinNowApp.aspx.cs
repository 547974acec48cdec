/*
 * Builds the JoinNowApp page, whose MainContent template holds a conditional update panel around a
 * five-step wizard. Each step is a titled WizardStep holding one user control. The steps, in
 * order, hold the book list, item list, recent list, new item and open file controls, and that
 * order fixes their indexes. The builders nest: the page template builds the panel, the panel's
 * own template builds the wizard, and the wizard fills its steps, each step creating its control.
 * FrameworkInitialize applies the theme and culture, registers the template, attaches the static
 * dependency list and turns on request validation.
 */
using Dorneno.SydaFen;

namespace ASP
{
  public class joinnowapp_aspx : global::Dorneno.SydaFen.JoinNowApp, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
  {
    /// <summary>
    /// Static and shared by all instances, so the dependency array is built and wrapped only by the
    /// first construction.
    /// </summary>
    private static bool __initialized;

    private static object __fileDependencies;

    #pragma warning disable 1591

    [System.Diagnostics.DebuggerNonUserCode()]
    public joinnowapp_aspx()
    {
      base.AppRelativeVirtualPath = "~/JoinNowApp.aspx";
      if ((__initialized == false))
      {
        // Eleven slots, for indexes 0 to 10. The list is not in tree order and names more files
        // than the five step controls, so keep the size and the indexes matched when editing it.
        string[] fileDependencies = new string[11];
        fileDependencies[0] = "~/DornenoPaginationControl.ascx";
        fileDependencies[1] = "~/DornenoShowFile.ascx";
        fileDependencies[2] = "~/JoinNowApp.aspx";
        fileDependencies[3] = "~/JoinNowBookList.ascx";
        fileDependencies[4] = "~/MiraTixDropDown.ascx";
        fileDependencies[5] = "~/DornenoThumbnailViewer.ascx";
        fileDependencies[6] = "~/JoinNowNewItem.ascx";
        fileDependencies[7] = "~/JoinNowItemList.ascx";
        fileDependencies[8] = "~/DornenoButtonBar.ascx";
        fileDependencies[9] = "~/DornenoBookTable.ascx";
        fileDependencies[10] = "~/JoinNowRecentList.ascx";
        __fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
        __initialized = true;
      }
    }

    protected global::System.Web.Profile.DefaultProfile Profile
    {
      get
      {
        // A direct cast, so it throws if the configured profile is not a DefaultProfile.
        return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
      }
    }

    protected global::ASP.global_asax ApplicationInstance
    {
      get
      {
        // Gives typed access to the application object; the cast throws if it is not a
        // global_asax.
        return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
      }
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::ASP.JoinNowBookList @__BuildControlctlBookList()
    {
      // The provider is always null here and in every builder below, so each control is created
      // with new.
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::ASP.JoinNowBookList @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::ASP.JoinNowBookList)(((System.IServiceProvider)null).GetService(typeof(global::ASP.JoinNowBookList))));
      }
      else
      {
        @__ctrl = new global::ASP.JoinNowBookList();
      }
      // Sets the inherited ctlBookList field, so base-class code can reach the list once this
      // builder has run.
      this.@ctlBookList = @__ctrl;
      // Attaches the user control to the page before it joins the step, so it can build its own
      // children.
      @__ctrl.InitializeAsUserControl(this.Page);
      @__ctrl.ID = "ctlBookList";
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.WebControls.WizardStep @__BuildControl__control4()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::System.Web.UI.WebControls.WizardStep @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::System.Web.UI.WebControls.WizardStep)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.WizardStep))));
      }
      else
      {
        @__ctrl = new global::System.Web.UI.WebControls.WizardStep();
      }
      // This step is added first, making it index 0, the step shown at start.
      @__ctrl.Title = "BookList";
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      // The step renders its children in the order they are added; the literals only keep the
      // markup whitespace around the control.
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
      global::ASP.JoinNowBookList @__ctrl1 = this.@__BuildControlctlBookList();
      @__parser.AddParsedSubObject(@__ctrl1);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::ASP.JoinNowItemList @__BuildControlctlItemList()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::ASP.JoinNowItemList @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::ASP.JoinNowItemList)(((System.IServiceProvider)null).GetService(typeof(global::ASP.JoinNowItemList))));
      }
      else
      {
        @__ctrl = new global::ASP.JoinNowItemList();
      }
      // Sets the inherited ctlItemList field for use by base-class code.
      this.@ctlItemList = @__ctrl;
      @__ctrl.InitializeAsUserControl(this.Page);
      @__ctrl.ID = "ctlItemList";
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.WebControls.WizardStep @__BuildControl__control5()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::System.Web.UI.WebControls.WizardStep @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::System.Web.UI.WebControls.WizardStep)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.WizardStep))));
      }
      else
      {
        @__ctrl = new global::System.Web.UI.WebControls.WizardStep();
      }
      // Added second, so it is index 1 of the wizard.
      @__ctrl.Title = "ItemList";
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
      global::ASP.JoinNowItemList @__ctrl1 = this.@__BuildControlctlItemList();
      @__parser.AddParsedSubObject(@__ctrl1);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::ASP.JoinNowRecentList @__BuildControlctlRecentList()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::ASP.JoinNowRecentList @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::ASP.JoinNowRecentList)(((System.IServiceProvider)null).GetService(typeof(global::ASP.JoinNowRecentList))));
      }
      else
      {
        @__ctrl = new global::ASP.JoinNowRecentList();
      }
      // Sets the inherited ctlRecentList field.
      this.@ctlRecentList = @__ctrl;
      @__ctrl.InitializeAsUserControl(this.Page);
      @__ctrl.ID = "ctlRecentList";
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.WebControls.WizardStep @__BuildControl__control6()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::System.Web.UI.WebControls.WizardStep @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::System.Web.UI.WebControls.WizardStep)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.WizardStep))));
      }
      else
      {
        @__ctrl = new global::System.Web.UI.WebControls.WizardStep();
      }
      // Added third, so it is index 2.
      @__ctrl.Title = "RecentList";
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
      global::ASP.JoinNowRecentList @__ctrl1 = this.@__BuildControlctlRecentList();
      @__parser.AddParsedSubObject(@__ctrl1);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::ASP.JoinNowNewItem @__BuildControlctlNewItem()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::ASP.JoinNowNewItem @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::ASP.JoinNowNewItem)(((System.IServiceProvider)null).GetService(typeof(global::ASP.JoinNowNewItem))));
      }
      else
      {
        @__ctrl = new global::ASP.JoinNowNewItem();
      }
      // Sets the inherited ctlNewItem field.
      this.@ctlNewItem = @__ctrl;
      @__ctrl.InitializeAsUserControl(this.Page);
      @__ctrl.ID = "ctlNewItem";
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.WebControls.WizardStep @__BuildControl__control7()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::System.Web.UI.WebControls.WizardStep @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::System.Web.UI.WebControls.WizardStep)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.WizardStep))));
      }
      else
      {
        @__ctrl = new global::System.Web.UI.WebControls.WizardStep();
      }
      // Added fourth, so it is index 3.
      @__ctrl.Title = "NewItem";
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
      global::ASP.JoinNowNewItem @__ctrl1 = this.@__BuildControlctlNewItem();
      @__parser.AddParsedSubObject(@__ctrl1);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::Dorneno.TorraDex.DornenoShowFile @__BuildControlctlOpenFile()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::Dorneno.TorraDex.DornenoShowFile @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::Dorneno.TorraDex.DornenoShowFile)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoShowFile))));
      }
      else
      {
        // This control's type comes from the Dorneno.TorraDex namespace directly, not from a class
        // in the ASP namespace. It is still initialized as a user control below.
        @__ctrl = new global::Dorneno.TorraDex.DornenoShowFile();
      }
      this.@ctlOpenFile = @__ctrl;
      @__ctrl.InitializeAsUserControl(this.Page);
      @__ctrl.ID = "ctlOpenFile";
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.WebControls.WizardStep @__BuildControl__control8()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::System.Web.UI.WebControls.WizardStep @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::System.Web.UI.WebControls.WizardStep)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.WizardStep))));
      }
      else
      {
        @__ctrl = new global::System.Web.UI.WebControls.WizardStep();
      }
      // Added fifth, so it is index 4, the last one. With five steps, an index of 5 would be past
      // the end.
      @__ctrl.Title = "OpenFile";
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
      global::Dorneno.TorraDex.DornenoShowFile @__ctrl1 = this.@__BuildControlctlOpenFile();
      @__parser.AddParsedSubObject(@__ctrl1);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControl__control3(global::System.Web.UI.WebControls.WizardStepCollection @__ctrl)
    {
      global::System.Web.UI.WebControls.WizardStep @__ctrl1;
      // Add order is index order: BookList 0, ItemList 1, RecentList 2, NewItem 3, OpenFile 4.
      // Inserting a step in the middle shifts the index of every step after it.
      @__ctrl1 = this.@__BuildControl__control4();
      @__ctrl.Add(@__ctrl1);
      global::System.Web.UI.WebControls.WizardStep @__ctrl2;
      @__ctrl2 = this.@__BuildControl__control5();
      @__ctrl.Add(@__ctrl2);
      global::System.Web.UI.WebControls.WizardStep @__ctrl3;
      @__ctrl3 = this.@__BuildControl__control6();
      @__ctrl.Add(@__ctrl3);
      global::System.Web.UI.WebControls.WizardStep @__ctrl4;
      @__ctrl4 = this.@__BuildControl__control7();
      @__ctrl.Add(@__ctrl4);
      global::System.Web.UI.WebControls.WizardStep @__ctrl5;
      @__ctrl5 = this.@__BuildControl__control8();
      @__ctrl.Add(@__ctrl5);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.WebControls.Wizard @__BuildControlwzJoinNow()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::System.Web.UI.WebControls.Wizard @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::System.Web.UI.WebControls.Wizard)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Wizard))));
      }
      else
      {
        @__ctrl = new global::System.Web.UI.WebControls.Wizard();
      }
      this.@wzJoinNow = @__ctrl;
      @__ctrl.TemplateControl = this;
      // Applies the page theme's stylesheet skin before the remaining properties are set.
      @__ctrl.ApplyStyleSheetSkin(this.Page);
      @__ctrl.ID = "wzJoinNow";
      // Sets a width of 100 percent, so the wizard fills its container.
      @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
      // With the side bar off, the wizard renders no list of step links. Moving between steps then
      // depends on the navigation buttons or on ActiveStepIndex being changed in code.
      @__ctrl.DisplaySideBar = false;
      @__ctrl.NavigationButtonStyle.CssClass = "hiddenWizardButton";
      // Index 0 selects the BookList step, which the next line adds along with the other steps.
      @__ctrl.ActiveStepIndex = 0;
      this.@__BuildControl__control3(@__ctrl.WizardSteps);
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControl__control2(global::System.Web.UI.Control @__ctrl)
    {
      // Runs when the update panel instantiates its content template, placing the wizard inside
      // the panel.
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));
      global::System.Web.UI.WebControls.Wizard @__ctrl1 = this.@__BuildControlwzJoinNow();
      @__parser.AddParsedSubObject(@__ctrl1);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.UpdatePanel @__BuildControlupContentPanel()
    {
      global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
      global::System.Web.UI.UpdatePanel @__ctrl;
      if ((serviceProvider != null))
      {
        @__ctrl = ((global::System.Web.UI.UpdatePanel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.UpdatePanel))));
      }
      else
      {
        @__ctrl = new global::System.Web.UI.UpdatePanel();
      }
      this.@upContentPanel = @__ctrl;
      @__ctrl.TemplateControl = this;
      // The content is supplied as a template, so the wizard is created when the panel builds its
      // contents, not when this method returns.
      @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
      @__ctrl.ID = "upContentPanel";
      // Static mode makes the panel's client ID exactly upContentPanel. Client script can then
      // find it by that ID whatever naming containers surround it.
      @__ctrl.ClientIDMode = global::System.Web.UI.ClientIDMode.Static;
      // With children not acting as triggers and the update mode conditional, a postback from
      // inside the wizard does not refresh this panel on its own. The panel refreshes only for its
      // declared triggers or an explicit Update call from server code.
      @__ctrl.ChildrenAsTriggers = false;
      @__ctrl.UpdateMode = global::System.Web.UI.UpdatePanelUpdateMode.Conditional;
      return @__ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControlrightContentPanel(global::System.Web.UI.Control @__ctrl)
    {
      global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
      // This template holds just the update panel between two whitespace literals.
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
      global::System.Web.UI.UpdatePanel @__ctrl1 = this.@__BuildControlupContentPanel();
      @__parser.AddParsedSubObject(@__ctrl1);
      @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControlTree(global::ASP.joinnowapp_aspx @__ctrl)
    {
      @__ctrl.EnableEventValidation = false;
      @__ctrl.Theme = "Dorneno";
      this.InitializeCulture();
      // Unlike the other pages, this adds no literal of its own after the template, so all of the
      // page's content comes through MainContent.
      this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlrightContentPanel)));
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
      // A fixed type hash that the framework mixes into view state checks for this page class.
      return -1129371304;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    public override void ProcessRequest(global::System.Web.HttpContext context)
    {
      base.ProcessRequest(context);
    }

    #pragma warning restore 1591
  }
}
