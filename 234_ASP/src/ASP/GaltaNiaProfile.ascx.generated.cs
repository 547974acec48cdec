namespace ASP {
    
    
    /// <summary>
    /// GaltaNiaProfile 
    /// </summary>
    public class GaltaNiaProfile : global::Dorneno.TorraDex.GaltaNiaProfile {
        
        /// <summary>
        /// The flag is set once by the first instance, and nothing shown here reads it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Initializes the AppRelativeVirtualPath.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GaltaNiaProfile() {
            // Every instance sets its own virtual path, used to resolve relative URLs inside
            // GaltaNiaProfile.ascx.
            this.AppRelativeVirtualPath = "~/GaltaNiaProfile.ascx";
            if ((global::ASP.GaltaNiaProfile.@__initialized == false)) {
                global::ASP.GaltaNiaProfile.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile control.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance control.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControlcmbInsert builds the instance of System.Web.UI.WebControls.Button type used in GaltaNiaProfile.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlcmbInsert() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.cmbInsert = @__ctrl;
            // The page skin is applied before the properties below, so the explicit CssClass and
            // Text override skin values for the same properties.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cmbInsert";
            @__ctrl.CssClass = "ItemProfileInsert";
            // The button text is the two characters "<<".
            @__ctrl.Text = "<<";
            // The button posts back only when the returned value is true. InsertElement always
            // returns false, so a click updates the editor in the browser and never submits the
            // form.
            @__ctrl.OnClientClick = "{return InsertElement();}";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllitItemProfileType builds the instance of System.Web.UI.WebControls.Literal type used in GaltaNiaProfile.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal __BuildControllitItemProfileType() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Literal();
            }
            this.litItemProfileType = @__ctrl;
            @__ctrl.ID = "litItemProfileType";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlddlProfileTypes builds the instance of System.Web.UI.WebControls.DropDownList type used in GaltaNiaProfile.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList __BuildControlddlProfileTypes() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.ddlProfileTypes = @__ctrl;
            // Skin first, then Width and AutoPostBack, so these explicit values win over the skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlProfileTypes";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            // Changing the profile type posts the page back at once. InsertElement reads this
            // list's selected value as the field prefix.
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllitItemProfile builds the instance of System.Web.UI.WebControls.Literal type used in GaltaNiaProfile.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal __BuildControllitItemProfile() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Literal();
            }
            this.litItemProfile = @__ctrl;
            @__ctrl.ID = "litItemProfile";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlddlProfiles builds the instance of System.Web.UI.WebControls.DropDownList type used in GaltaNiaProfile.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList __BuildControlddlProfiles() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.ddlProfiles = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlProfiles";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            // Changing the profile posts back immediately, like the type list.
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllitItemProfileField builds the instance of System.Web.UI.WebControls.Literal type used in GaltaNiaProfile.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal __BuildControllitItemProfileField() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Literal();
            }
            this.litItemProfileField = @__ctrl;
            @__ctrl.ID = "litItemProfileField";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlbbItemProfile builds the instance of TorraDex.DornenoButtonBar type used in GaltaNiaProfile.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoButtonBar __BuildControlbbItemProfile() {
            global::Dorneno.TorraDex.DornenoButtonBar @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoButtonBar))));
            }
            else {
                @__ctrl = new global::ASP.DornenoButtonBar();
            }
            // The field is set before InitializeAsUserControl, so the bar is reachable from the
            // code-behind while its tree is built.
            this.bbItemProfile = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "bbItemProfile";
            @__ctrl.CssClass = "ItemProfileButtonPanel";
            @__ctrl.Visible = true;
            // Removing the handler before adding it keeps exactly one subscription to
            // bbItemProfile_OnButtonMenuClick, even if this builder runs again on the same
            // instance.
            @__ctrl.ButtonMenuClick -= new global::System.Web.UI.WebControls.MenuEventHandler(this.bbItemProfile_OnButtonMenuClick);
            @__ctrl.ButtonMenuClick += new global::System.Web.UI.WebControls.MenuEventHandler(this.bbItemProfile_OnButtonMenuClick);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllbFields builds the instance of System.Web.UI.WebControls.ListBox type used in GaltaNiaProfile.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListBox __BuildControllbFields() {
            global::System.Web.UI.WebControls.ListBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ListBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ListBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ListBox();
            }
            this.lbFields = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lbFields";
            // lbFields is a single-list source of field names. InsertElement uses only its
            // selectedIndex, and an index of -1 inserts nothing.
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree builds instances of all child controls.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.GaltaNiaProfile __ctrl) {
            // The button, three label/list pairs, the button bar and the field list are added in
            // this order. __Render__control1 reads them as Controls[0] to Controls[7], so the
            // order here and the indexes there must change together.
            global::System.Web.UI.WebControls.Button __ctrl1 = this.__BuildControlcmbInsert();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.Literal __ctrl2 = this.__BuildControllitItemProfileType();
            @__parser.AddParsedSubObject(__ctrl2);
            global::System.Web.UI.WebControls.DropDownList __ctrl3 = this.__BuildControlddlProfileTypes();
            @__parser.AddParsedSubObject(__ctrl3);
            global::System.Web.UI.WebControls.Literal __ctrl4 = this.__BuildControllitItemProfile();
            @__parser.AddParsedSubObject(__ctrl4);
            global::System.Web.UI.WebControls.DropDownList __ctrl5 = this.__BuildControlddlProfiles();
            @__parser.AddParsedSubObject(__ctrl5);
            global::System.Web.UI.WebControls.Literal __ctrl6 = this.__BuildControllitItemProfileField();
            @__parser.AddParsedSubObject(__ctrl6);
            global::Dorneno.TorraDex.DornenoButtonBar __ctrl7 = this.__BuildControlbbItemProfile();
            @__parser.AddParsedSubObject(__ctrl7);
            global::System.Web.UI.WebControls.ListBox __ctrl8 = this.__BuildControllbFields();
            @__parser.AddParsedSubObject(__ctrl8);
            // The render delegate replaces default child rendering; the script and table markup
            // come only from __Render__control1.
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// __Render__control1 is the rendering method for the GaltaNiaProfile.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            // ParentIDScript is written first because the script below reads a page variable
            // sParentID and never declares it. Without that variable, InsertElement does nothing
            // and returns false.
            __w.Write(this.ParentIDScript);
            // InsertElement looks up elements with the id pattern sParentID +
            // "_ItemProfile_lbFields" and "_ItemProfile_ddlProfileTypes". This control must keep
            // the ID ItemProfile directly under the control named by sParentID, and the children
            // must keep their IDs.
            __w.Write("\r\n<script language=\"javascript\" type=\"text/javascript\">\r\n  var sAdditionalPrefix = \'\';\r\n" +
                    "  function InsertElement() {\r\n" +
                    "    //> Alex web/6037: replaced [DDWE/5825-Sam] //> Alex #243655\r\n" +
                    "    if (sParentID && (sParentID.length > 0) && hasInitializedCkEditors(document)) {\r\n" +
                    "      var oEditor = getCkEditor(document, 0);\r\n" +
                    "      //< Alex web/6037 //< Alex #243655\r\n" +
                    "      if (oEditor != null) {\r\n" +
                    "        var List = document.getElementById(sParentID + \'_ItemProfile_lbFields\');\r\n" +
                    "        var ProfileType = document.getElementById(sParentID + \'_ItemProfile_ddlProfileTypes\');\r\n" +
                    "        if (List != null) {\r\n" +
                    "          if (List.selectedIndex > -1) { // DWNET/730 : Robin\r\n" +
                    "            var Field = List.options[List.selectedIndex].value;\r\n" +
                    "            var FieldPrefix = ProfileType.options[ProfileType.selectedIndex].value;\r\n\r\n" +
                    "            if (FieldPrefix != null)\r\n" +
                    "              FieldPrefix = FieldPrefix.toUpperCase();\r\n\r\n" +
                    "            if (FieldPrefix == \"DOCUMENT\")\r\n" +
                    "              FieldPrefix = \"\";\r\n\r\n" +
                    "            Field = AddPrefix(Field, FieldPrefix);          // Add Item type as prefix\r\n\r\n" +
                    "            Field = AddPrefix(Field, sAdditionalPrefix);    // Add additional prefix like AU, FU, SPACE\r\n\r\n" +
                    "            if (Field.length > 0) {\r\n" +
                    "              Field = \'%\' + Field + \'%\';\r\n" +
                    "            }\r\n" +
                    "            oEditor.insertText(Field); // Alex web/6037 // Alex #243655\r\n" +
                    "          }\r\n" +
                    "        }\r\n" +
                    "        else\r\n" +
                    "          alert(\'List is null\');\r\n" +
                    "      }\r\n" +
                    "    }\r\n" +
                    "    return false;\r\n" +
                    "  }\r\n\r\n" +
                    "  function AddPrefix(sField, sFieldPrefix) {\r\n\r\n" +
                    "    var sReturn = sField;\r\n\r\n" +
                    "    if (sField.length > 0 && sFieldPrefix.length > 0) {\r\n" +
                    "      sReturn = sFieldPrefix + \'_\' + sField;\r\n" +
                    "    }\r\n" +
                    "    return sReturn;\r\n" +
                    "  }\r\n" +
                    "  function SetAdditionalPrefix(sValue) {\r\n" +
                    "    sAdditionalPrefix = sValue;\r\n" +
                    "  }\r\n" +
                    "</script>\r\n" +
                    "<table border=\'0\' cellpadding=\'0\' cellspacing=\'0\' width=\'100%\' height=\'100%\'>\r\n" +
                    "  <tr>\r\n" +
                    "    <td style=\"vertical-align: middle; text-align: center; width: 50px\">\r\n" +
                    "        ");
            // Controls[0] is the insert button, in a fixed 50px centered column.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n    </td>\r\n    <td>\r\n      <div class=\"ItemProfileHeader\">\r\n        ");
            // Controls[1] to Controls[6] alternate header literal and list: type, profile and
            // field, each in its own header and text div.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("</div>\r\n      <div class=\"ItemProfileText\">\r\n        ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n      </div>\r\n      <div class=\"ItemProfileHeader\">\r\n        ");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("</div>\r\n      <div class=\"ItemProfileText\">\r\n        ");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n      </div>\r\n      <div class=\"ItemProfileHeader\">\r\n        ");
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("</div>\r\n      <div class=\"ItemProfileText\">\r\n        ");
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("\r\n        ");
            // Controls[7] is the field list box, rendered in the same div as the button bar at
            // index 6.
            parameterContainer.Controls[7].RenderControl(__w);
            __w.Write("\r\n      </div>\r\n    </td>\r\n  </tr>\r\n</table>\r\n\r\n\r\n");
        }
        
        /// <summary>
        /// FrameworkInitialize initializes the GaltaNiaProfile.ascx control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <c>ConstructControlTree()</c>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs before the child tree is built.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
