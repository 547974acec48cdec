/*
 * Builds a search box for an inherited simple-search control. The box is a small client-side
 * script followed by a one-row, one-cell table holding a query text box and an AjaxControlToolkit
 * autocomplete extender. FrameworkInitialize runs the base setup, then the tree builder turns off
 * view state and adds the children in render order. The table is assembled from the outside in:
 * the table builder fills Rows with one row, the row builder fills Cells with one cell, and the
 * cell builder adds the text box and extender.
 */
namespace ASP
{
    
    
    public class DornenoSimpleSearchControl : Dorneno.TorraDex.DornenoSimpleSearchControl
    {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoSimpleSearchControl()
        {
            // The framework resolves this control's relative URLs against this app-relative path.
            this.AppRelativeVirtualPath = "~/DornenoSimpleSearchControl.ascx";
            if ((DornenoSimpleSearchControl.@__initialized == false))
            {
                DornenoSimpleSearchControl.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Gives typed access to the request's profile. The cast throws if the profile object is
        /// not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Gives typed access to the application object. The cast throws if the instance is of
        /// another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtQuery()
        {
            global::System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((@__serviceProvider != null))
            {
                @__ctrl = (global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox)));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            // Kept in the inherited field so the base class can read the typed query.
            this.txtQuery = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtQuery";
            // Sets a fixed width of 410 pixels. It is set after the skin is applied, so it
            // overrides any width the theme supplies.
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(410, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.AutoCompleteExtender @__BuildControlaceFulltextSearch()
        {
            global::System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::AjaxControlToolkit.AutoCompleteExtender @__ctrl;
            if ((@__serviceProvider != null))
            {
                @__ctrl = (global::AjaxControlToolkit.AutoCompleteExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.AutoCompleteExtender)));
            }
            else
            {
                @__ctrl = new global::AjaxControlToolkit.AutoCompleteExtender();
            }
            // Kept in the inherited field so the base class can configure the extender further.
            this.aceFulltextSearch = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "aceFulltextSearch";
            // Binds the extender to the text box by server ID, not by object reference. This
            // string must keep matching the ID set in the text-box builder, and both controls sit
            // in the same cell.
            @__ctrl.TargetControlID = "txtQuery";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control5()
        {
            // HtmlTableCell has no CssClass property, so the simplesearch class goes in as a raw
            // attribute.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Attributes.Add("class", "simplesearch");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControltxtQuery();
            @__parser.AddParsedSubObject(@__ctrl1);
            // A line break follows the text box inside the cell, ahead of the extender.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<br />\r\n        "));
            global::AjaxControlToolkit.AutoCompleteExtender @__ctrl2;
            @__ctrl2 = this.@__BuildControlaceFulltextSearch();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n      "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl)
        {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control3()
        {
            global::System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((@__serviceProvider != null))
            {
                @__ctrl = (global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow)));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            // The row's cells are filled before the row is returned, so the caller always receives
            // a complete row.
            this.@__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl)
        {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            // Exactly one row is added to the table.
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTable @__BuildControltblSimpleSearch()
        {
            global::System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((@__serviceProvider != null))
            {
                @__ctrl = (global::System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTable)));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            }
            this.tblSimpleSearch = @__ctrl;
            // Class and inline margin are added as raw HTML attributes, so they render exactly as
            // written.
            @__ctrl.Attributes.Add("class", "searchwords");
            @__ctrl.ID = "tblSimpleSearch";
            @__ctrl.Attributes.Add("style", "margin-left: 4px;");
            this.@__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(DornenoSimpleSearchControl @__ctrl)
        {
            // View state is off for this control and all its children, so their property changes
            // are not saved between postbacks. Values set in code must be set again on each
            // request. The text box still receives its posted text from the form.
            @__ctrl.EnableViewState = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The script defines ClickSubmitButton(event, executeId). It reads the key from
            // keyCode, falling back to which when keyCode is 0. On 13 (Enter) or 10 (line feed),
            // it clicks the element whose id is executeId and returns false. For example, pressing
            // Enter calls click() on that element, while any other key returns true.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("   \r\n<script type=\"text/javascript\" language=\"javascript\">\r\n  function Cli" +
                        "ckSubmitButton(event, executeId) {\r\n    var key;\r\n    key = event.keyCode;\r\n    " +
                        "if (key == 0) key = event.which;\r\n    if ((key == 13) || (key == 10)) {\r\n      " +
                        "var oLB = document.getElementById(executeId);\r\n      //oLB.focus(); //DDWE/6793-" +
                        "Jordan\r\n      oLB.click();\r\n      return false;\r\n    }\r\n    return true;\r\n  }\r\n</s" +
                        "cript>\r\n"));
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl1;
            @__ctrl1 = this.@__BuildControltblSimpleSearch();
            // The script literal is added before the table, so it renders first.
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            // Base initialization runs first, then the script and table are added as children.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
