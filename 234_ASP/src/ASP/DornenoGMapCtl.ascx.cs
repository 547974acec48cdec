/*
 * Builds a user control made of a hidden div and an empty div with id gmap. The hidden div holds
 * the hfSessionState field and renders through __RenderdivGMapCode, which writes that field and
 * then an inline Google Maps script whose function bodies come from the base class's GMapScript
 * text. On the client, LoadVisualControl runs the LoadControls text, then CreateIcons, ScaleMap
 * and LoadPoints in that order. Points are added through LdPt, with MIc and SIc building icons
 * that two filter variables can suppress.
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
	/// <summary>
	/// Summary description for GMapCtl.
	/// </summary>
	public class GMapCtl : Dorneno.TorraDex.GMapCtl
	{
		
		/// <summary>
		/// Hides the base Profile with a typed one; the cast throws InvalidCastException if the
		/// request's profile is not a DefaultProfile.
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
 private System.Web.UI.WebControls.HiddenField @__BuildControlhfSessionState() {
 System.IServiceProvider _serviceProvider = ((System.IServiceProvider)null);
 System.Web.UI.WebControls.HiddenField @__ctrl;
 if ((_serviceProvider != null)) {
 @__ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
 }
 else {
 @__ctrl = new System.Web.UI.WebControls.HiddenField();
 }
 this.hfSessionState = @__ctrl;
 
 @__ctrl.ID = "hfSessionState";
 return @__ctrl;
 }

 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivGMapCode() {
 global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
 @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
 this.divGMapCode = @__ctrl;
 
 // The next line hides the whole div with an inline display: none, so the hidden field and the
 // script add nothing visible.
 @__ctrl.ID = "divGMapCode";
 ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none");
 
 global::System.Web.UI.WebControls.HiddenField @__ctrl1;
 @__ctrl1 = this.@__BuildControlhfSessionState();
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
 @__parser.AddParsedSubObject(@__ctrl1);
 // With a render delegate set, the div no longer renders its children itself. __RenderdivGMapCode
 // must render them, and it expects the hidden field at Controls[0], which holds because it is the
 // only child added above.
 @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderdivGMapCode));
 return @__ctrl;
 }

 private void @__RenderdivGMapCode(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
 @__w.Write("\r\n  ");
 parameterContainer.Controls[0].RenderControl(@__w);
 // The global map starts as null and LdPt passes it to setMap, so the injected script text has to
 // assign it before LoadPoints runs or no marker is shown. SetPageNumber posts back with
 // CurrentPageNumber as the event target and the event data as the argument.
 @__w.Write(" \r\n  <script type=\"text/javascript\" language=\"javascript\">\r\n" +
 "  // Alex web/6579: adapted for Google Maps API v3\r\n" +
 "  var map = null;\r\n" +
 "  function LoadVisualControl() {\r\n      ");
 @__w.Write(base.GMapScript.LoadControls);
 @__w.Write("\r\n      CreateIcons();\r\n" +
 "      ScaleMap();\r\n" +
 "      LoadPoints();\r\n" +
 "  }\r\n" +
 "  //>> DWNET/715 - Sam\r\n" +
 "  function SetPageNumber(oEventData)  {\r\n" +
 "    __doPostBack('CurrentPageNumber', oEventData);\r\n" +
 "  }\r\n" +
 "  //<< DWNET/715 - Sam\r\n" +
 "  // Alex web/6579: converted to Google Maps API v3\r\n" +
 "  CreateIcons = function() {\r\n  ");
 @__w.Write(base.GMapScript.CreateIcons);
 @__w.Write("\r\n  }\r\n  ScaleMap = function() {\r\n");
 @__w.Write(base.GMapScript.ScaleMap);
 @__w.Write("\r\n  }\r\n  LoadPoints = function() {\r\n");
 @__w.Write(base.GMapScript.LoadPoints);
 // LdPt adds nothing when ico is null, which is how a size or category filter takes effect. It
 // sets a tooltip only when one is non-empty, and it keeps each marker in markersArray. With no
 // filter (-1), MIc(2) gives 8 + 4 * 2 = 16, the image images/gmap/m16.png, scaled 16x16 and
 // anchored at 8,8. If m_iGMapFilterSize is 1, MIc(2) returns null instead. SIc also returns null
 // when m_sGMapFilterCat is set and differs from cat.
 @__w.Write("\r\n  }\r\n\r\n" +
 "    var markersArray = new Array(); //Chris/D5UI/1151\r\n" +
 "  function LdPt(yLat,xLng,ico,tooltip,htmlInfoWindow) {\r\n" +
 "    if (ico != null) {\r\n" +
 "      var loc = new google.maps.LatLng(yLat,xLng);\r\n" +
 "      var markerOptions;\r\n" +
 "      if (tooltip && (tooltip.length > 0)) {\r\n" +
 "        markerOptions = {position:loc,icon:ico,title:tooltip};\r\n" +
 "      } else {\r\n" +
 "        markerOptions = {position:loc,icon:ico};\r\n" +
 "      }\r\n" +
 "      var marker = new google.maps.Marker(markerOptions);\r\n" +
 "      if (htmlInfoWindow != null) {\r\n" +
 "        marker.bindInfoWindow(\"<div class='LabelStyleNoBold'>\"+htmlInfoWindow+\"</div>\");\r\n" +
 "      }\r\n" +
 "      markersArray[markersArray.length++] = marker; //Chris/D5UI/1151\r\n" +
 "      marker.setMap(map);\r\n" +
 "    }\r\n" +
 "  }\r\n" +
 "  var m_iGMapFilterSize = -1;\r\n" +
 "  var m_sGMapFilterCat = null;\r\n" +
 "  function MIc(size) {\r\n" +
 "    if ((m_iGMapFilterSize >= 0) && (m_iGMapFilterSize != size))\r\n" +
 "      return null;\r\n" +
 "    size = 8 + 4 * size;\r\n" +
 "    var ic = new google.maps.MarkerImage(\"images/gmap/m\" + size + \".png\");\r\n" +
 "    ic.scaledSize = new google.maps.Size(size,size);\r\n" +
 "    ic.anchor = new google.maps.Point(size/2,size/2);\r\n" +
 "    ic.infoWindowOffset = new google.maps.Size(size/2,1);\r\n" +
 "    return ic;\r\n" +
 "  }\r\n" +
 "  function SIc(size,cat) {\r\n" +
 "    if ((m_iGMapFilterSize >= 0) && (m_iGMapFilterSize != size))\r\n" +
 "      return null;\r\n" +
 "    if ((m_sGMapFilterCat != null) && (m_sGMapFilterCat != cat))\r\n" +
 "      return null;\r\n" +
 "    size = 8 + 4 * size;\r\n" +
 "    var ic = new google.maps.MarkerImage(\"images/gmap/sq\" + size + cat + \".png\");\r\n" +
 "    ic.scaledSize = new google.maps.Size(size,size);\r\n" +
 "    ic.anchor = new google.maps.Point(size/2,size/2);\r\n" +
 "    ic.infoWindowOffset = new google.maps.Size(size/2,1);\r\n" +
 "    return ic;\r\n" +
 "  }\r\n" +
 "  </script>\r\n");
 }

 /// <summary>
 /// Adds the hidden div first, then an empty div with id gmap as plain markup.
 /// </summary>
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 private void __BuildControlTree(GMapCtl __ctrl) {
 global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
 @__ctrl1 = this.@__BuildControldivGMapCode();
 System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
 @__parser.AddParsedSubObject(@__ctrl1);
 
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div id=\"gmap\"></div>\r\n"));
 }

 private static bool __initialized;

 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 public GMapCtl() {
 base.AppRelativeVirtualPath = "~/DornenoGMapCtl.ascx";
 if ((global::ASP.GMapCtl.__initialized == false)) {
 global::ASP.GMapCtl.__initialized = true;
 }
 }

 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 protected override void FrameworkInitialize() {
 // The base setup runs before the tree is built, and building here means the children exist before
 // the control's Init events.
 base.FrameworkInitialize();
 this.__BuildControlTree(this);
 }
	}
}
