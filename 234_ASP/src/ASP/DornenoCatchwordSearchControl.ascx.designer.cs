namespace ASP {
    
    
    /// <summary>
    /// DornenoCatchwordSearchControl class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class DornenoCatchwordSearchControl : global::Dorneno.TorraDex.DornenoCatchwordSearchControl {
        
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoCatchwordSearchControl() {
            this.AppRelativeVirtualPath = "~/DornenoCatchwordSearchControl.ascx";
            if ((__initialized == false)) {
                __initialized = true;
            }
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of SelectCatchword.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private SelectCatchword __BuildControlscCatchword() {
            SelectCatchword __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((SelectCatchword)(((System.IServiceProvider)null).GetService(typeof(SelectCatchword))));
            }
            else {
                __ctrl = new SelectCatchword();
            }
            this.scCatchword = __ctrl;
            ((System.Web.UI.UserControl)(__ctrl)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "scCatchword";
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.WebControls.CheckBox.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkMatchAll() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.CheckBox))));
            }
            else {
                __ctrl = new System.Web.UI.WebControls.CheckBox();
            }
            this.chkMatchAll = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "chkMatchAll";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of DornenoTreeControl.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private DornenoTreeControl __BuildControlwtcAdvancedBooksTree() {
            DornenoTreeControl __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((DornenoTreeControl)(((System.IServiceProvider)null).GetService(typeof(DornenoTreeControl))));
            }
            else {
                __ctrl = new DornenoTreeControl();
            }
            this.wtcAdvancedBooksTree = __ctrl;
            ((System.Web.UI.UserControl)(__ctrl)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "wtcAdvancedBooksTree";
            __ctrl.BookTypes = "DOCUMENT|FOLDER|LBCATALOG";
            __ctrl.NodeIcons = true;
            __ctrl.NoPostbackOnSelect = true;
            ((System.Web.UI.Control)(__ctrl)).EnableViewState = false;
            __ctrl.ShowCheckBoxes = ((global::Dorneno.TorraDex.TreeControlCheckboxes)(7));
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlGenericControl.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivAdvSearchBody() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"div");
            this.divAdvSearchBody = __ctrl;
            __ctrl.ID = "divAdvSearchBody";
            ((System.Web.UI.Control)(__ctrl)).EnableViewState = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n          <table class=\"AdvSearchBody\" cellspacing=\"0\" width=\"100%\">          \r\n " +
                        "           <tr>\r\n              <td style=\"width:60%\">\r\n                "));
            SelectCatchword __ctrl1 = this.__BuildControlscCatchword();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <asp:Panel>\r\n                  "));
            System.Web.UI.WebControls.CheckBox __ctrl2 = this.__BuildControlchkMatchAll();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br /><br />\r\n                </asp:Panel>\r\n              </td>\r\n      " +
                        "        <td valign=\"top\" align=\"left\" class=\"AdvSearchBookTree\" width=\"40%\">\r" +
                        "\n                <table width = \'100%\'>\r\n                  <tr>\r\n       " +
                        "             <td>\r\n                       <div style=\"height:400px; overflow-x:" +
                        "hidden; overflow-y:auto;\">\r\n                        "));
            DornenoTreeControl __ctrl3 = this.__BuildControlwtcAdvancedBooksTree();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                      </div>\r\n                    </td>\r\n       " +
                        "           </tr>\r\n                </table>\r\n              </td> \r\n       " +
                        "     </tr>\r\n          </table>\r\n        "));
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(DornenoCatchwordSearchControl __ctrl) {
            __ctrl.EnableViewState = true;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n  <table id=\"tblSearchControl\" class=\"AdvSearchTable\" cellspacing=\"0\" widt" +
                        "h=\"100%\" >\r\n    <tr>\r\n      <td colspan=\"2\" valign=\"top\">\r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControldivAdvSearchBody();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n  </table>\r\n <script type=\"text/javascript\">\r\n " +
                        "   function ResetTree()\r\n    {\r\n      var oDiv = document.getElementById(\"" +
                        "divCtwNodes\");\r\n      if (oDiv) oDiv.parentNode.removeChild(oDiv);\r\n   " +
                        " }\r\n  </script>\r\n\r\n"));
        }
        
        /// <summary>
        /// Builds the control tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
        
        /// <summary>
        /// The profile properties are strongly typed accessors for HttpContext.Current.Profile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returns the strongly typed application instance.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}
