/*
 * Builds a standalone XHTML page whose only dynamic content is the lMessage literal, inside a
 * padded div of form1, under a head titled Dorneno. FrameworkInitialize runs the base setup and
 * builds the tree through __BuildControlTree, which sets the theme and culture before it creates
 * any control. It then adds the page's file dependency and turns on request validation. The first
 * constructor call computes the dependency list once per type, and every later instance reuses it
 * through a static field.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ASP
{
	public class lookup_aspx : global::Dorneno.SydaFen.Lookup, 
    System.Web.SessionState.IRequiresSessionState, 
    System.Web.IHttpHandler
    {

		/// <summary>
		/// Typed view of the request's profile; the cast throws if the profile is not a
		/// DefaultProfile.
		/// </summary>
		protected new DefaultProfile Profile
		{
			get { return (DefaultProfile)base.Context.Profile; }
		}
		protected new global_asax ApplicationInstance
		{
			get { return (global_asax)base.Context.ApplicationInstance; }
		}

 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private System.Web.UI.WebControls.Literal @__BuildControllMessage() {
 System.IServiceProvider _serviceProvider = ((System.IServiceProvider)null);
 System.Web.UI.WebControls.Literal @__ctrl;
 if ((_serviceProvider != null)) {
 @__ctrl = ((System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
 }
 else {
 @__ctrl = new System.Web.UI.WebControls.Literal();
 }
 // The literal is stored in lMessage so page code can set its text; an unset Literal renders
 // nothing.
 this.lMessage = @__ctrl;
 
 @__ctrl.ID = "lMessage";
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
 System.IServiceProvider _serviceProvider = ((System.IServiceProvider)null);
 global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
 if ((_serviceProvider != null)) {
 @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
 }
 else {
 @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
 }
 this.form1 = @__ctrl;
 
 @__ctrl.ID = "form1";
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
 
 // Static markup and the literal are added in document order, so the literal sits inside the
 // padded div.
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div style=\"padding: 20px;\">\r\n    "));
 
 global::System.Web.UI.WebControls.Literal @__ctrl1;
 @__ctrl1 = this.@__BuildControllMessage();
 @__parser.AddParsedSubObject(@__ctrl1);
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("    \r\n    </div>\r\n    "));
 
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
 System.IServiceProvider _serviceProvider = ((System.IServiceProvider)null);
 global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
 if ((_serviceProvider != null)) {
 @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
 }
 else {
 @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
 }
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Dorneno"));
 
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
 // The head is built with its title child. ASP.NET needs a server-side head for the Theme set in
 // __BuildControlTree to add its style sheets.
 global::System.Web.UI.HtmlControls.HtmlHead @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
 
 
 global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
 @__ctrl1 = this.@__BuildControl__control3();
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
 
 @__parser.AddParsedSubObject(@__ctrl1);
 return @__ctrl;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private void __BuildControlTree(lookup_aspx __ctrl) {
 // The theme is assigned while the tree is built from FrameworkInitialize, which is early enough.
 // InitializeCulture then runs before any child control is created.
 __ctrl.EnableViewStateMac = true;
 __ctrl.Theme = "Dorneno";
 this.InitializeCulture();
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
 "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org" +
 "/1999/xhtml\" >\r\n"));
 
 global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
 @__ctrl1 = this.@__BuildControl__control2();
 @__parser.AddParsedSubObject(@__ctrl1);
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
 
 global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
 @__ctrl2 = this.@__BuildControlform1();
 @__parser.AddParsedSubObject(@__ctrl2);
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>"));
 }
 
 private static bool __initialized;
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 public lookup_aspx() {
 string[] dependencies;
 base.AppRelativeVirtualPath = "~/Lookup.aspx";
 if ((global::ASP.lookup_aspx.__initialized == false)) {
 dependencies = new string[1];
 dependencies[0] = "~/Lookup.aspx";
 global::ASP.lookup_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
 global::ASP.lookup_aspx.__initialized = true;
 }
 }

 private static object @__fileDependencies;

 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 protected override void FrameworkInitialize() {
 base.FrameworkInitialize();
 this.@__BuildControlTree(this);
 // Each request adds the shared dependency to its own response, which ties that response to the
 // .aspx file.
 this.AddWrappedFileDependencies(global::ASP.lookup_aspx.@__fileDependencies);
 // Turns on request validation, so reading form, query string or cookie values that look like
 // markup throws HttpRequestValidationException.
 this.Request.ValidateInput();
 }
 
 /// <summary>
 /// A fixed value for this page type that ASP.NET uses when it checks posted view state; changing
 /// it makes view state from pages already rendered fail that check.
 /// </summary>
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 public override int GetTypeHashCode() {
 return 1627714686;
 }
 
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 public override void ProcessRequest(System.Web.HttpContext context) {
 base.ProcessRequest(context);
 }
}
}
