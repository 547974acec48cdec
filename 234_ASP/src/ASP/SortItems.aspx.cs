/*
 * Builds the control tree for a page where the user reorders table rows in the browser and saves
 * the new order, plus a small edit-form control made of a ruler image, a group label and a hidden
 * field. For the page, FrameworkInitialize runs __BuildControlTree, which sets page options and
 * registers __BuildControlContent1 as the "MainContent" content. That content emits styles and
 * client script, the divDataTable container, a Save submit button and a hidden "xml" input. On
 * submit, the client save() function writes each row key and its position into that input as XML.
 * Two static fields, __initialized and __fileDependencies, are filled by the first page instance
 * and reused by every later one.
 */
namespace ASP {
    
    
    
    public class sortitems_aspx : global::Dorneno.SydaFen.SortItems, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first constructor so that later instances skip building the dependency list
        /// and reuse __fileDependencies.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list on "~/SortItems.aspx", shared by all instances;
        /// FrameworkInitialize hands it to AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;

        #pragma warning disable 0219

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sortitems_aspx() {
            string[] dependencies;
            // Identifies the page by its app-relative path; local resources such as
            // "SaveButton.value" are looked up against it.
            this.AppRelativeVirtualPath = "~/SortItems.aspx";
            if ((global::ASP.sortitems_aspx.@__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/SortItems.aspx";
                global::ASP.sortitems_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.sortitems_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts Context.Profile directly, so a profile of any other type throws
        /// InvalidCastException instead of returning null.
        /// </summary>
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivDataTable() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divDataTable = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "divDataTable";
            @__ctrl.Attributes.Add("class", "sortitems");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputSubmit @__BuildControlSaveButton() {
            global::System.Web.UI.HtmlControls.HtmlInputSubmit @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputSubmit)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputSubmit))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputSubmit();
            }
            this.SaveButton = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.Attributes.Add("type", "submit");
            @__ctrl.ID = "SaveButton";
            @__ctrl.Attributes.Add("onclick", "return save();");
            @__ctrl.Attributes.Add("class", "subtitlegreen");
            @__ctrl.Value = global::System.Convert.ToString(this.GetLocalResourceObject("SaveButton.value"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Row moves are done by rebuilding the tbody: each row is removed and appended to a
            // new tbody, and i-- offsets the live row collection shrinking. up(key) swaps the
            // target with the row above it, and down(key) swaps it with the row below, but only
            // when the row above is not the first row (iRows >= 1). Example: rows [H, A, B] and
            // up(B) give [H, B, A], while up(A) leaves the order unchanged. In down(), the last
            // row has no next row, so it stays in place.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <style type=\"text/css\">\r\n      html, body {\r\n        overflow: hidden; /* to hide disab" +
                    "led scrollbar for body in IE */\r\n      }\r\n\r\n      img.btn {\r\n        cursor: pointer;\r\n  " +
                    "      border: 0px;\r\n      }\r\n      /*>>Marlo/D5UI*/\r\n      th {\r\n        background-co" +
                    "lor: #E9EFF1;\r\n        font-weight: bold;\r\n        min-width: 70px;        \r\n        padd" +
                    "ing-right: 10px;\r\n      }\r\n      td {\r\n        padding-right: 10px;\r\n      }\r\n      /*<<" +
                    "Marlo/D5UI*/\r\n    </style>\r\n    <script type=\"text/javascript\" language=\"javascript\" src" +
                    "=\"Javascript/SydaFen.js?jsver=24.11.632.37598\"></script>\r\n    <script type=\'text/javas" +
                    "cript\' language=\'javascript\' src=\'Dorneno.TorraDex.Javascript.jquery-3.7.1.js.axd?v=24.11" +
                    ".632.37598\'></script>   \r\n    <script language=\"javascript\" type=\"text/javascript\">\r\n " +
                    "   <!--\r\n  function up(itemrelKey) {\r\n    var tr = document.getElementById(\"ctl00_MainCo" +
                    "ntent_\" + itemrelKey);\r\n        var tbody = tr.parentNode;\r\n        \r\n        var new" +
                    "tBody = document.createElement(\'tbody\');\r\n        var iRows = -1;\r\n        var rows = " +
                    "tbody.getElementsByTagName(\'tr\');\r\n    for (i = 0; i < rows.length; i++) {\r\n      " +
                    "    bNormal = false;\r\n          iRows++;\r\n          //alert(iRows);\r\n          var " +
                    "curRow = rows[i];\r\n      if (i < rows.length - 1) {\r\n        var nextRow = rows[i + 1];" +
                    "\r\n        if (nextRow.id == tr.id && iRows >= 1) {\r\n             //alert(curRow);\r\n " +
                    "            //alert(nextRow);\r\n             tbody.removeChild(curRow);\r\n             tbo" +
                    "dy.removeChild(nextRow);\r\n             i--;\r\n             newtBody.appendChild(nextRow);\r" +
                    "\n             newtBody.appendChild(curRow);\r\n            }\r\n        else {\r\n            " +
                    "  bNormal = true;\r\n            }\r\n          }\r\n      else {\r\n            bNormal = tru" +
                    "e;\r\n          }\r\n          \r\n      if (bNormal) {\r\n            tbody.removeChild(cur" +
                    "Row);\r\n            i--;\r\n            newtBody.appendChild(curRow);\r\n          }\r\n        " +
                    "}\r\n        var table = tbody.parentNode;\r\n        table.removeChild(tbody);\r\n        table." +
                    "appendChild(newtBody);\r\n      }\r\n      \r\n  function down(itemrelKey) {\r\n    var tr = " +
                    "document.getElementById(\"ctl00_MainContent_\" + itemrelKey);\r\n        var tbody = tr.pare" +
                    "ntNode;\r\n        \r\n        var newtBody = document.createElement(\'tbody\');\r\n        va" +
                    "r iRows = -1;\r\n        var rows = tbody.getElementsByTagName(\'tr\');\r\n    for (i = 0; i <" +
                    " rows.length; i++) {\r\n          bNormal = false;\r\n          iRows++;\r\n          //alert" +
                    "(iRows);\r\n          var curRow = rows[i];\r\n      if (i < rows.length - 1) {\r\n        var " +
                    "nextRow = rows[i + 1];\r\n        if (curRow.id == tr.id && iRows >= 1) {\r\n             //a" +
                    "lert(curRow);\r\n             //alert(nextRow);\r\n             tbody.removeChild(curRow);\r\n     " +
                    "        tbody.removeChild(nextRow);\r\n             i--;\r\n             newtBody.appendChild(n" +
                    "extRow);\r\n             newtBody.appendChild(curRow);\r\n            }\r\n        else {\r\n     " +
                    "         bNormal = true;\r\n            }\r\n          }\r\n      else {\r\n            bNormal" +
                    " = true;\r\n          }\r\n          \r\n      if (bNormal) {\r\n            tbody.removeChild" +
                    "(curRow);\r\n            i--;\r\n            newtBody.appendChild(curRow);\r\n          }\r\n    " +
                    "    }\r\n        var table = tbody.parentNode;\r\n        table.removeChild(tbody);\r\n        ta" +
                    "ble.appendChild(newtBody);\r\n      }\r\n      \r\n  function save() {\r\n        var ipt = do" +
                    "cument.getElementById(\'xml\');\r\n        ipt.value = \'<root>\';\r\n        var tbl = document." +
                    "getElementById(\'ctl00_MainContent_datatable\');\r\n        var tbody = tbl.getElementsByTa" +
                    "gName(\'TBODY\')[0];\r\n        \r\n        var rows = tbody.getElementsByTagName(\'tr\');\r\n  " +
                    "  for (i = 0; i < rows.length; i++) {\r\n      if (rows[i].id != null) {\r\n        if (row" +
                    "s[i].id.length > 0) {\r\n              var sId = rows[i].id.substr(\"ctl00_MainContent_\".length" +
                    ");\r\n              ipt.value += \'<itemrel key=\"\' + sId + \'\" sequence=\"\' + i + \'\" />\'; \r\n" +
                    "            }\r\n          }\r\n        }\r\n        ipt.value += \'</root>\';    \r\n        " +
                    "return true;  \r\n      }\r\n          \r\n      resizeTableDiv();\r\n      var m_iResizeTabl" +
                    "eDivTimer; if (!IsMobileWebKit()) m_iResizeTableDivTimer = window.setInterval(\"resizeTabl" +
                    "eDiv()\", 500); // Tobin web/5693 //DDWE/6465[Issue-51]-Eskil\r\n  function resizeTableDiv" +
                    "() {\r\n        var oDiv = document.getElementById(\"ctl00_MainContent_divDataTable\");\r\n    " +
                    "    if (oDiv) {\r\n      var iHeight = getWindowHeight();  //Marlo/D5UI - removed -100 fro" +
                    "m height\r\n      if (!IsIEBrowser()) // Tobin web/7144\r\n        iHeight -= 2;\r\n          " +
                    "var oBtn = document.getElementById(\"ctl00_MainContent_SaveButton\");\r\n          if (oBtn)" +
                    "\r\n            iHeight -= oBtn.clientHeight;\r\n      oDiv.style.height = iHeight + \"px\";\r\n" +
                    "          //var iWidth = getWindowWidth();\r\n          //oDiv.style.width = iWidth+\"px\";\r\n" +
                    "        }\r\n      }\r\n    //-->\r\n    </script>\r\n    "));
            // Render order follows the order of AddParsedSubObject calls: the style and script
            // block, the table div, a break and the footer div, the Save button, then the hidden
            // input.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControldivDataTable();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <br />\r\n  <div id=\"divbtn\" class=\"pendingitempopupfooter\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlInputSubmit @__ctrl2;
            @__ctrl2 = this.@__BuildControlSaveButton();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The hidden input posts under the form key "xml". save() fills it, for example, with
            // <root><itemrel key="A" sequence="1" /></root>, where sequence is the row's index in
            // the tbody. That index also counts rows without an id, such as a first row at index
            // 0.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n  </div>\r\n    <input type=\"hidden\" name=\"xml\" id=\"xml\" />\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.sortitems_aspx @__ctrl) {
            // Page options: no view state is kept, postbacks are not checked against registered
            // event data, and the named theme applies to the page's controls.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = false;
            @__ctrl.Theme = "Dorneno";
            // Called before the MainContent template is registered and later instantiated, so the
            // culture is in place when the Save button reads its text from local resources.
            this.InitializeCulture();
            // The content is built later, when the template is instantiated into the "MainContent"
            // placeholder. That placement gives its controls the "ctl00_MainContent_" client-id
            // prefix that up(), down(), save() and resizeTableDiv() hard-code.
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(@__BuildControlContent1));
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Only whitespace is added directly to the page; all visible markup comes through the
            // MainContent template.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.sortitems_aspx.@__fileDependencies);
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns the same constant on every call, independent of instance state, so the value
            // stays stable across requests.
            return -963069607;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Request handling is left entirely to the base page.
            base.ProcessRequest(context);
        }
    }
}
namespace EditFormControls {
    
    
    /// <summary>
    /// Composes the edit-form group separator from three child controls on top of its base class,
    /// in a fixed order.
    /// </summary>
    public class EditFormGroupSeparator : global::Dorneno.TorraDex.EditFormControls.EditFormGroupSeparator {
        
        private static bool @__initialized;
        
        #pragma warning disable 0219

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EditFormGroupSeparator() {
            // The flag is only set here; unlike the page, no dependency list is built or shared.
            this.AppRelativeVirtualPath = "~/EditFormGroupSeparator.ascx";
            if ((global::EditFormControls.EditFormGroupSeparator.@__initialized == false)) {
                global::EditFormControls.EditFormGroupSeparator.@__initialized = true;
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlImage @__BuildControlimgRuler() {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlImage)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlImage))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            }
            this.imgRuler = @__ctrl;
            @__ctrl.ID = "imgRuler";
            @__ctrl.Src = "~/images/HandlerUI/expanded@2x.png";
            @__ctrl.Attributes.Add("class", "editformrulerimage");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspnGroupLabel() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.spnGroupLabel = @__ctrl;
            @__ctrl.ID = "spnGroupLabel";
            @__ctrl.Attributes.Add("class", "editformgrouplabel");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdfRuler() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hdfRuler = @__ctrl;
            @__ctrl.ID = "hdfRuler";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::EditFormControls.EditFormGroupSeparator @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl1;
            @__ctrl1 = this.@__BuildControlimgRuler();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControlspnGroupLabel();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.HiddenField @__ctrl3;
            @__ctrl3 = this.@__BuildControlhdfRuler();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
