using System;
using System.IO;
using System.Security.Policy;
using System.Globalization;
using System.Web;

namespace ASP {
    public class decosgmap_aspx : global::Dorneno.SydaFen.DornenoGMapPage, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler
    {
        private static bool __initialized;
        
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public decosgmap_aspx() {
            this.AppRelativeVirtualPath = "~/DornenoGMap.aspx";
            if (!__initialized) {
                string[] dependencies = new string[] { "~/DornenoGMap.aspx", "~/DornenoGMapCtl.ascx" };
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            if (activator != null) {
                __ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(activator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            } else {
                __ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Dorneno - Overview Map"));
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle __control3 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__control3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n  <style type=\"text/css\">\r\n    #pnlMarker\r\n    {\r\n" +
                    "      width: 560px;\r\n      max-height: 80%;\r\n      position: absolute;\r\n      top: 32px;\r\n" +
                    "      left: 95%;\r\n      margin-left: -530px;\r\n      padding: 1px;      \r\n" +
                    "      background-color: White;\r\n      z-index: 998;\r\n      overflow-y: auto;\r\n      \r\n    }\r\n" +
                    "    #buttons\r\n    {\r\n      text-align: right;\r\n      white-space: nowrap;\r\n" +
                    "      vertical-align: middle;\r\n      display: inline;\r\n      width: 100px;\r\n      height: 30px;\r\n" +
                    "      margin-left: 0px;\r\n      margin-right: 0px;\r\n      float: right;\r\n    }\r\n" +
                    "    #pnlLegend\r\n    {\r\n      margin: 0px;\r\n      padding-top: 0px;\r\n      padding-left: 4px;\r\n" +
                    "      background-color: White;\r\n      height: 600px;\r\n      overflow: auto;\r\n    }\r\n" +
                    "    @media print\r\n    {\r\n      #pnlMarker, #tdButtons\r\n      {\r\n        display: none;\r\n      }\r\n" +
                    "      #pnlLegend\r\n      {\r\n        overflow: hidden;\r\n        height: 100%;\r\n" +
                    "        min-height: 100%;\r\n      }\r\n    }\r\n  </style>\r\n"));
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.ServiceReference __BuildControl__control5() {
            global::System.Web.UI.ServiceReference __ctrl = new global::System.Web.UI.ServiceReference();
            __ctrl.Path = "~/WebServices/DornenoGMapServices.asmx";
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control4(global::System.Web.UI.ServiceReferenceCollection __ctrl) {
            global::System.Web.UI.ServiceReference __control5 = this.__BuildControl__control5();
            __ctrl.Add(__control5);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlsmEditForm() {
            global::Dorneno.TorraDex.DornenoScriptManager __ctrl;
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            if (activator != null) {
                __ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(activator.GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            } else {
                __ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            this.smEditForm = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "smEditForm";
            __ctrl.EnablePageMethods = false;
            __ctrl.EnablePartialRendering = false;
            __ctrl.EnableScriptGlobalization = false;
            __ctrl.EnableViewState = false;
            __BuildControl__control4(__ctrl.Services);
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblTitle() {
            global::System.Web.UI.WebControls.Label __ctrl;
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            if (activator != null) {
                __ctrl = ((global::System.Web.UI.WebControls.Label)(activator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            } else {
                __ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblTitle = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lblTitle";
            __ctrl.CssClass = "apptitle";
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ImageButton __BuildControlbtnSettings() {
            global::System.Web.UI.WebControls.ImageButton __ctrl;
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            if (activator != null) {
                __ctrl = ((global::System.Web.UI.WebControls.ImageButton)(activator.GetService(typeof(global::System.Web.UI.WebControls.ImageButton))));
            } else {
                __ctrl = new System.Web.UI.WebControls.ImageButton();
            }
            this.btnSettings = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btnSettings";
            __ctrl.OnClientClick = "return Share_OnClick()";
            __ctrl.ImageUrl = "images/share-blue.png";
            __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("btnSettings.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private GMapCtl __BuildControlgmap() {
            GMapCtl __ctrl;
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            if (activator != null) {
                __ctrl = ((GMapCtl)(activator.GetService(typeof(GMapCtl))));
            } else {
                __ctrl = new GMapCtl();
            }
            this.gmap = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "gmap";
            __ctrl.MapStyle = global::Dorneno.TorraDex.GMapScript.GMapStyle.Overview;
            __ctrl.CssStyle = "width: 800px; height: 600px; min-height:100%; margin-left:auto; margin-right:auto";
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel __BuildControlpnlLegend() {
            global::System.Web.UI.WebControls.Panel __ctrl;
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            if (activator != null) {
                __ctrl = ((global::System.Web.UI.WebControls.Panel)(activator.GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            } else {
                __ctrl = new System.Web.UI.WebControls.Panel();
            }
            this.pnlLegend = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "pnlLegend";
            __ctrl.CssClass = "GMapTextStyle";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmGMap() {
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            if (activator != null) {
                __ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(activator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            } else {
                __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmGMap = __ctrl;
            __ctrl.ID = "frmGMap";
            __ctrl.Attributes["style"] = "margin: 0px";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            var __smEditForm = __BuildControlsmEditForm();
            __parser.AddParsedSubObject(__smEditForm);
            var __lblTitle = __BuildControllblTitle();
            __parser.AddParsedSubObject(__lblTitle);
            var __btnSettings = __BuildControlbtnSettings();
            __parser.AddParsedSubObject(__btnSettings);
            var __gmap = __BuildControlgmap();
            __parser.AddParsedSubObject(__gmap);
            var __pnlLegend = __BuildControlpnlLegend();
            __parser.AddParsedSubObject(__pnlLegend);
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderfrmGMap));
            return __ctrl;
        }
        
        private void __RenderfrmGMap(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n    ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n\r\n    <script type=\"text/javascript\" language=\"javascript\">\r\n      functi" +
                    "on ShowLinkUrl() {\r\n        ");
            __w.Write(GMapScriptShowLinkUrl);
            __w.Write("\r\n        return false;\r\n      }\r\n      \r\n      function btnRefresh_OnClick()" +
                    " {\r\n        RefreshGMapData(");
            __w.Write(RptID);
            __w.Write(");\r\n        return false;\r\n      }\r\n\r\n      //> Pieter #242858\r\n      funct" +
                    "ion Share_OnClick() {\r\n        ");
            __w.Write(GMapScriptShowLinkUrl);
            __w.Write("\r\n        return false;\r\n      }\r\n      //< Pieter #242858\r\n      \r\n      func" +
                    "tion Options_OnChange(elt) {\r\n        return GMapOnChange(elt,");
            __w.Write((RptID + ("," + UserLang)));
            __w.Write(");\r\n      }\r\n      \r\n      function Options_OnCheckBoxClick(elt) {\r\n        sw" +
                    "itch (elt.id) {\r\n          case \"e_ShowLegend\":\r\n          case \"e_LockZoom\":\r\n   " +
                    "         window.bGMapConfigModified = true;\r\n            break;\r\n        }\r\n    " +
                    "    return true;\r\n      }\r\n      function Options_OnRadioButtonClick(elt)\r\n      {" +
                    "\r\n        window.bGMapConfigModified = true;\r\n        return true;\r\n      }\r\n\r\n      " +
                    "function Options_OK_OnClick() {\r\n        ApplyGMapConfig(");
            __w.Write(RptID);
            __w.Write(");\r\n        set_ShowOptions(false);\r\n        return false;\r\n      }\r\n\r\n      fun" +
                    "ction Options_APPLY_OnClick() {\r\n        ApplyGMapConfig(");
            __w.Write(RptID);
            __w.Write(");\r\n        return false;\r\n      }\r\n\r\n      function Options_CANCEL_OnClick() {" +
                    "\r\n        set_ShowOptions(false);\r\n        return false;\r\n      }\r\n      \r\n     " +
                    " function ShowWait(bShow, bSmallIndicator) {\r\n        if (bShow) {\r\n          if ((" +
                    "typeof bSmallIndicator != \'undefined\') && bSmallIndicator)\r\n            ShowSmallWa" +
                    "itIndicator(true);\r\n          else\r\n            showProgress(");
            __w.Write((global::Dorneno.SydaFen.DornenoCommon.UpdateProgressText));
            __w.Write(");\r\n        } else {\r\n          ShowSmallWaitIndicator(false);\r\n          hidePro" +
                    "gress();\r\n        }\r\n      }\r\n    </script>\r\n\r\n    <table id=\"tblOuter\" class=\"GMa" +
                    "pTextStyle\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\"\r\n      style=\"width: 90%; h" +
                    "eight: 90%; min-height: 90%; margin-left: auto; margin-right: auto;\r\n      margin-to" +
                    "p: 10px; background-color: White; white-space: nowrap\">\r\n      <tr>\r\n        <td id=" +
                    "\"tdTitle\" colspan=\"2\" style=\"padding: 2px\">\r\n          <!-- >> Title row -->\r\n    " +
                    "      <table width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\">\r\n            <" +
                    "tr>\r\n              <td width=\"50\" align=\"center\" valign=\"middle\" class=\"GMapTextStyl" +
                    "e\" style=\"padding: 2px\">\r\n                <img id=\"imgWait\" src=\"images/wait16tree.gif\" alt=\"wait\" title=\"");
            __w.Write(GetGlobalResourceObject("SydaFen", "UpdateProgress"));
            __w.Write("\"\r\n                  style=\"visibility: hidden\" />\r\n              </td>\r\n         " +
                    "     <td width=\"90%\" align=\"center\" valign=\"middle\">\r\n                ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n              </td>\r\n              <td id=\"tdButtons\" nowrap=\"nowrap\" width=\"5" +
                    "0\" valign=\"middle\" class=\"GMapTextStyle\"\r\n                style=\"padding: 2px; text" +
                    "-align: right; white-space: nowrap\">\r\n                \r\n                ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("  \r\n                \r\n              </td>\r\n            </tr>\r\n          </ta" +
                    "ble>\r\n          <!-- << Title row -->\r\n        </td>\r\n      </tr>\r\n      <tr>\r\n     " +
                    "   <td id=\"tdMap\" valign=\"top\" style=\"width:100%\">\r\n          ");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n        </td>\r\n        <td id=\"tdLegend\" valign=\"top\" style=\"display:none; width" +
                    ":0px\">\r\n          ");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n        </td>\r\n      </tr>\r\n    </table>\r\n    \r\n    ");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.decosgmap_aspx __ctrl) {
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            __ctrl.EnableViewStateMac = true;
            __ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.o" +
                        "rg/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xht" +
                        "ml\">\r\n"));
            var __control2 = __BuildControl__control2();
            __parser.AddParsedSubObject(__control2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body onload=\"bodyOnLoad();LoadVisualControl()\" class=\"whitebackground\">\r\n  <d" +
                        "iv id=\"container\" style=\"background:none;background-color:white;\" >\r\n    "));
            var __frmGMap = __BuildControlfrmGMap();
            __parser.AddParsedSubObject(__frmGMap);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </div>\r\n</body>\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 391953044;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
