/*
 * Builds a content page for the MainContent placeholder of a master page, where a user sets a
 * notification frequency. __BuildControlTree applies the page settings and registers a template.
 * That template's builder, __BuildControlContent1, runs only when the master instantiates it, and
 * it creates the script manager, a help text block, a one-row table and a save button. The row
 * holds six cells: the lblFrequency label, three empty cells, a numeric entry of TextBoxFrequency
 * between minus and plus links, and the lblHour label. Named builders store their control in the
 * matching field, and clicking btnSave posts back to btnSave_OnClick.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ASP
{

	public class emailnotificationfrequency_aspx : global::Dorneno.SydaFen.EmailNotificationFrequency, 
    System.Web.SessionState.IRequiresSessionState, 
    System.Web.IHttpHandler
    {

		/// <summary>
		/// Typed Profile over the request context; the cast throws if the configured profile is not
		/// DefaultProfile.
		/// </summary>
		protected new DefaultProfile Profile
		{
			get { return (DefaultProfile)base.Context.Profile; }
		}
		/// <summary>
		/// Typed application object; the cast fails if the running application class is not
		/// global_asax.
		/// </summary>
		protected new global_asax ApplicationInstance
		{
			get { return (global_asax)base.Context.ApplicationInstance; }
		}

 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmNotoficationFrequency() {
 System.IServiceProvider _serviceProvider = ((System.IServiceProvider)null);
 Dorneno.TorraDex.DornenoScriptManager @__ctrl;
 if ((_serviceProvider != null)) {
 @__ctrl = ((Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(Dorneno.TorraDex.DornenoScriptManager))));
 }
 else {
 @__ctrl = new Dorneno.TorraDex.DornenoScriptManager();
 }
 this.smNotoficationFrequency = @__ctrl;
 
 // TemplateControl is set and the skin applied before the ID and the script flags, so the values
 // set below override any value from a skin.
 @__ctrl.TemplateControl = this;
 ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
 @__ctrl.ID = "smNotoficationFrequency";
 // Script globalization and localization are switched on here. The culture they use is the one
 // InitializeCulture set before this template was built.
 @__ctrl.EnableScriptGlobalization = true;
 @__ctrl.EnableScriptLocalization = true;
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private System.Web.UI.WebControls.Label @__BuildControllblHelpText() {
 System.IServiceProvider _serviceProvider = ((System.IServiceProvider)null);
 System.Web.UI.WebControls.Label @__ctrl;
 if ((_serviceProvider != null)) {
 @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
 }
 else {
 @__ctrl = new System.Web.UI.WebControls.Label();
 }
 this.lblHelpText = @__ctrl;
 
 ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
 @__ctrl.ID = "lblHelpText";
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivHelpText() {
 global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
 @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
 this.divHelpText = @__ctrl;
 // The div carries the helpText class. Its content is a static info image followed by lblHelpText,
 // whose text this markup leaves empty.
 @__ctrl.TemplateControl = this;
 
 ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "helpText");
 
 @__ctrl.ID = "divHelpText";
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
 
 // The image src is relative, so it resolves against the page URL and not the application root.
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<img src=\"images/notificon_info.png\" />\r\n    "));
 
 global::System.Web.UI.WebControls.Label @__ctrl1;
 @__ctrl1 = this.@__BuildControllblHelpText();
 @__parser.AddParsedSubObject(@__ctrl1);
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private System.Web.UI.WebControls.Label @__BuildControllblFrequency() {
 System.IServiceProvider _serviceProvider = ((System.IServiceProvider)null);
 System.Web.UI.WebControls.Label @__ctrl;
 if ((_serviceProvider != null)) {
 @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
 }
 else {
 @__ctrl = new System.Web.UI.WebControls.Label();
 }
 this.lblFrequency = @__ctrl;
 
 ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
 @__ctrl.ID = "lblFrequency";
 // The CSS class is set after the skin is applied, so it replaces any CssClass that comes from a
 // skin.
 @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control3() {
 global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
 // Wraps lblFrequency in whitespace literals; this becomes the first cell of trFrequency.
 @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
 
 global::System.Web.UI.WebControls.Label @__ctrl1;
 @__ctrl1 = this.@__BuildControllblFrequency();
 @__parser.AddParsedSubObject(@__ctrl1);
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
 
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control4() {
 global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
 // Empty cells. __BuildControl__control2 adds three of them between the frequency label and the
 // numeric entry, which makes that entry the fifth cell.
 @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control5() {
 global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
 @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
 global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
 @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private System.Web.UI.WebControls.TextBox @__BuildControlTextBoxFrequency() {
 System.IServiceProvider _serviceProvider = ((System.IServiceProvider)null);
 System.Web.UI.WebControls.TextBox @__ctrl;
 if ((_serviceProvider != null)) {
 @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
 }
 else {
 @__ctrl = new System.Web.UI.WebControls.TextBox();
 }
 this.TextBoxFrequency = @__ctrl;
 
 ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
 // The keypress handler returns the result of isNumberKey(event), so a false result cancels that
 // keystroke in the browser.
 @__ctrl.ID = "TextBoxFrequency";
 ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeypress", "return isNumberKey(event)");
 
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control7() {
 global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
 @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
 
 ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue numericControlCell");
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
 
 // The textbox sits between a minus link and a plus link inside a div with id numericControl. Both
 // links point to # and carry only their minus and plus classes.
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n\t\t\t<div id=\"numericControl\">\r\n        <a class=\"minus\" href=\"#\">-</" +
 "a>"));
 
 global::System.Web.UI.WebControls.TextBox @__ctrl1;
 @__ctrl1 = this.@__BuildControlTextBoxFrequency();
 @__parser.AddParsedSubObject(@__ctrl1);
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<a class=\"plus\" href=\"#\">+</a>\r\n      </div>\r\n    "));
 
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private System.Web.UI.WebControls.Label @__BuildControllblHour() {
 System.IServiceProvider _serviceProvider = ((System.IServiceProvider)null);
 System.Web.UI.WebControls.Label @__ctrl;
 if ((_serviceProvider != null)) {
 @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
 }
 else {
 @__ctrl = new System.Web.UI.WebControls.Label();
 }
 this.lblHour = @__ctrl;
 
 ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
 @__ctrl.ID = "lblHour";
 // lblHour uses the same classes as lblFrequency but sits in its own cell marked
 // numericControlCell, the last cell of the row.
 @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control8() {
 global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
 @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
 
 ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "numericControlCell");
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
 
 global::System.Web.UI.WebControls.Label @__ctrl1;
 @__ctrl1 = this.@__BuildControllblHour();
 @__parser.AddParsedSubObject(@__ctrl1);
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
 
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private void @__BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
 
 
 System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
 @__ctrl1 = this.@__BuildControl__control3();
 @__ctrl.Add(@__ctrl1);
 
 System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
 @__ctrl2 = this.@__BuildControl__control4();
 @__ctrl.Add(@__ctrl2);
 
 System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
 @__ctrl3 = this.@__BuildControl__control5();
 @__ctrl.Add(@__ctrl3);
 
 System.Web.UI.HtmlControls.HtmlTableCell @__ctrl4;
 @__ctrl4 = this.@__BuildControl__control6();
 @__ctrl.Add(@__ctrl4);
 
 System.Web.UI.HtmlControls.HtmlTableCell @__ctrl5;
 @__ctrl5 = this.@__BuildControl__control7();
 @__ctrl.Add(@__ctrl5);
 
 System.Web.UI.HtmlControls.HtmlTableCell @__ctrl6;
 @__ctrl6 = this.@__BuildControl__control8();
 @__ctrl.Add(@__ctrl6);
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrFrequency() {
 System.IServiceProvider _serviceProvider = ((System.IServiceProvider)null);
 global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
 if ((_serviceProvider != null)) {
 @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
 }
 else {
 @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
 }
 this.trFrequency = @__ctrl;
 
 // The row gets this page as its template control before its cells are built.
 @__ctrl.TemplateControl = this;
 
 @__ctrl.ID = "trFrequency";
 // Cells are filled through the collection rather than parsed as children, since a table row only
 // accepts cells.
 this.@__BuildControl__control2(@__ctrl.Cells);
 
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
 System.IServiceProvider _serviceProvider = ((System.IServiceProvider)null);
 System.Web.UI.WebControls.Button @__ctrl;
 if ((_serviceProvider != null)) {
 @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
 }
 else {
 @__ctrl = new System.Web.UI.WebControls.Button();
 }
 this.btnSave = @__ctrl;
 
 @__ctrl.TemplateControl = this;
 ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
 @__ctrl.ID = "btnSave";
 @__ctrl.CssClass = "button green bottomright";
 // Removing the handler before adding it keeps exactly one subscription even if this builder ran
 // twice on the same page, so a click calls btnSave_OnClick once.
 @__ctrl.Click -= new System.EventHandler(this.btnSave_OnClick);
 @__ctrl.Click += new System.EventHandler(this.btnSave_OnClick);
 return @__ctrl;
 
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
 
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
 
 // Children are added in markup order: the script manager first, then the scrolling area with the
 // help text, the table and the button, closed by the final literal.
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n  "));
 
 global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1;
 @__ctrl1 = this.@__BuildControlsmNotoficationFrequency();
 @__parser.AddParsedSubObject(@__ctrl1);
 
 // This literal opens divScrollingArea, and its closing tags come from the last literal, so the
 // two must stay paired.
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div id=\"divScrollingArea\" class=\"row managenotifications\">\r\n"));
 
 global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
 @__ctrl2 = this.@__BuildControldivHelpText();
 @__parser.AddParsedSubObject(@__ctrl2);
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <div class=\"singlemargin\"></div>\r\n    <div class=\"row\">\r\n<table class=" +
 "\"managenotifications\">\r\n "));
 
 global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3;
 @__ctrl3 = this.@__BuildControltrFrequency();
 @__parser.AddParsedSubObject(@__ctrl3);
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</table>\r\n</div>\r\n<div class=\"row\">\r\n"));
 
 global::System.Web.UI.WebControls.Button @__ctrl4;
 @__ctrl4 = this.@__BuildControlbtnSave();
 @__parser.AddParsedSubObject(@__ctrl4);
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n</div>\r\n"));
 }

 /// <summary>
 /// Page-level settings are applied before the content template is registered. The Dorneno theme
 /// must be set here, before PreInit finishes, or ASP.NET rejects it. InitializeCulture runs before
 /// any control is created, so the controls are built under the request culture.
 /// </summary>
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private void __BuildControlTree(emailnotificationfrequency_aspx __ctrl) {
 // Event validation is off, so postback event arguments are not checked against values registered
 // at render time; the view state MAC stays on.
 __ctrl.EnableEventValidation = false;
 __ctrl.EnableViewStateMac = true;
 __ctrl.Theme = "Dorneno";
 this.InitializeCulture();
 
 // The template is only registered here. The master page calls __BuildControlContent1 when it
 // instantiates MainContent, so those controls do not exist yet when this method returns.
 base.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
 
 // Only a newline is added to the page itself; the visible output comes from the master and its
 // content templates.
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
 
 }
 
 private static bool __initialized;
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 public emailnotificationfrequency_aspx() {
 string[] dependencies;
 // The virtual path and the dependency point at EmailNotificationFrequency.aspx. The first
 // instance computes the wrapped dependency once and stores it in the static field for all later
 // instances.
 base.AppRelativeVirtualPath = "~/EmailNotificationFrequency.aspx";
 if ((global::ASP.emailnotificationfrequency_aspx.__initialized == false)) {
 dependencies = new string[1];
 dependencies[0] = "~/EmailNotificationFrequency.aspx";
 global::ASP.emailnotificationfrequency_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
 global::ASP.emailnotificationfrequency_aspx.__initialized = true;
 }
 }

 private static object @__fileDependencies;

 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 protected override void FrameworkInitialize() {
 base.FrameworkInitialize();
 this.@__BuildControlTree(this);
 // Each instance registers the shared file dependency on its own response.
 this.AddWrappedFileDependencies(global::ASP.emailnotificationfrequency_aspx.@__fileDependencies);
 // ValidateRequestMode is found by reflection, and the null-conditional call skips the assignment
 // when Control has no such property in the running framework.
 typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 public override int GetTypeHashCode() {
 // A fixed value for this page type, used when view state is checked on postback; changing it
 // invalidates view state from pages already rendered.
 return 296656821;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 public override void ProcessRequest(System.Web.HttpContext context) {
 base.ProcessRequest(context);
 }
}
}
