/*
 * Builds the control trees for two web forms at run time: a popup page that lists role, address
 * and contact checkboxes in three columns, and a user control with three report-type radio buttons
 * and two dropdowns. Each class creates its child controls in builder methods and adds them to a
 * parent in a fixed order. It then hands rendering to a delegate that writes literal HTML and
 * script around those children, picking each one by its position in the Controls collection. On
 * the page, the OK button runs client script that reads a hidden field and sends the keys to the
 * opener window, while the user control's script shows or hides a dropdown as the radio choice
 * changes.
 */
namespace ASP
{
    /// <summary>
    /// Popup page where users tick roles, addresses and contacts. The OK button sends the chosen
    /// keys to the opener window through an Dorneno event instead of a server redirect.
    /// </summary>
    public class selectroleitems_aspx : SelectRoles, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {

        /// <summary>
        /// Set by the first constructor call so the dependency list below is built once per
        /// application domain rather than once per request.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Holds the wrapped file-dependency list for the page's markup file; it is shared by every
        /// instance and attached to each one in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public selectroleitems_aspx()
        {
            string[] dependencies;
            // This runs on every instance; only the dependency list below is guarded by the static
            // flag.
            base.AppRelativeVirtualPath = "~/SelectRoleItems.aspx";
            if ((ASP.selectroleitems_aspx.__initialized == false))
            {
                // A one-entry list, so the page's only recorded file dependency is its own markup
                // file.
                dependencies = new string[1];
                dependencies[0] = "~/SelectRoleItems.aspx";
                ASP.selectroleitems_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.selectroleitems_aspx.__initialized = true;
            }
        }

        /// <summary>
        /// Typed access to the current request's profile; the cast throws if the configured profile
        /// is not of the default profile type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Returns the running application object cast to the site's global application class,
        /// throwing if the instance is of another type.
        /// </summary>
        protected ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Fills the "HeadContent" content area with one literal block: the edit-form stylesheet, a
        /// jQuery script and the inline styles for the role table. Each header cell is 33% wide, so
        /// the role, address and contact columns split the table width about evenly.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContentHeader(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  <link href=""editform.css?v=24.11.632.37598"" rel=""stylesheet"" type=""text/css"" />
  <script type='text/javascript' language='javascript' src='Dorneno.TorraDex.Javascript.jquery-3.7.1.js.axd?v=24.11.632.37598'></script>   
   <style type=""text/css"">
     .headercell {
       width: 33%;
       text-align: left;       
       padding-left: 5px;
       border: 1px solid  #333333; /*Jordan/D5UI*/
     }
     body {
       font-family: ""Open Sans"", sans-serif;
       font-size: 14px;
     }
     .datacell {       
       vertical-align: top; /*>>Jordan/D5UI*/
       border: 1px solid  #333333; 
       font-size: 14px; /*<<Jordan/D5UI*/
     }

     .roletable {       
       text-align: left;              
       width: 100%;              
     }

     .tblRoleMain {
       overflow-y: auto;
       margin-left: 20px; /*Jordan/D5UI*/
     }
   </style>
"));
        }

        /// <summary>
        /// Creates the script manager and stores it in smSelectRoles. It becomes the first child of
        /// the main content area, which is why __RenderContent1 renders it from index 0.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Dorneno.TorraDex.DornenoScriptManager __BuildControlsmSelectRoles()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(Dorneno.TorraDex.DornenoScriptManager))));
            }
            else
            {
                @__ctrl = new Dorneno.TorraDex.DornenoScriptManager();
            }
            this.smSelectRoles = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Applies the skin of the page theme chosen in __BuildControlTree to this control.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "smSelectRoles";
            @__ctrl.EnableScriptGlobalization = true;
            @__ctrl.EnableScriptLocalization = true;
            return @__ctrl;
        }

        /// <summary>
        /// Creates the hidden input that the OK script reads by client ID. It starts empty, so the
        /// opener receives an empty string unless its value is changed before OK is clicked.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlinpSelectedKeys()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else
            {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            // Storing the control in the field lets __RenderContent1 read its ClientID when the
            // script is written.
            this.inpSelectedKeys = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.Attributes.Add("type", "hidden");
            @__ctrl.ID = "inpSelectedKeys";
            @__ctrl.Value = "";
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }

        /// <summary>
        /// Creates the label that heads the role column; its text is not set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblSelectedRoles()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblSelectedRoles = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSelectedRoles";
            @__ctrl.CssClass = "editformfielddesc";
            return @__ctrl;
        }

        /// <summary>
        /// Creates the label that heads the middle, address column; like the other two headers it
        /// uses the field-description CSS class and gets no text here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblSelectedAddress()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblSelectedAddress = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSelectedAddress";
            @__ctrl.CssClass = "editformfielddesc";
            return @__ctrl;
        }

        /// <summary>
        /// Creates the label that heads the right-hand, contact column.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblSelectedContacts()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblSelectedContacts = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSelectedContacts";
            @__ctrl.CssClass = "editformfielddesc";
            return @__ctrl;
        }

        /// <summary>
        /// Creates the role checkbox list. AutoPostBack makes each tick submit the form, and
        /// because the list sits inside the update panel, that submit is handled as a partial
        /// postback of the panel. View state keeps the items and their checked states across those
        /// postbacks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBoxList __BuildControlcblRole()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.CheckBoxList @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.CheckBoxList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.CheckBoxList))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.CheckBoxList();
            }
            this.cblRole = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cblRole";
            @__ctrl.CssClass = "editformfieldcheckbox editformsuffix";
            @__ctrl.AutoPostBack = true;
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }

        /// <summary>
        /// Same settings as the role list; this list fills the middle column of the data row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBoxList __BuildControlcblAddress()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.CheckBoxList @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.CheckBoxList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.CheckBoxList))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.CheckBoxList();
            }
            this.cblAddress = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cblAddress";
            @__ctrl.CssClass = "editformfieldcheckbox editformsuffix";
            @__ctrl.AutoPostBack = true;
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }

        /// <summary>
        /// Same settings as the role list; this list fills the right-hand column of the data row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBoxList __BuildControlcblContact()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.CheckBoxList @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.CheckBoxList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.CheckBoxList))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.CheckBoxList();
            }
            this.cblContact = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cblContact";
            @__ctrl.CssClass = "editformfieldcheckbox editformsuffix";
            @__ctrl.AutoPostBack = true;
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }

        /// <summary>
        /// Content template of the update panel: the hidden key field comes first, then a
        /// three-column table. Its header row holds the three labels and its data row the three
        /// checkbox lists in the same order (roles, addresses, contacts). Because the hidden field
        /// is inside the panel, each partial postback re-renders it with its current server value,
        /// which is what the OK script later reads.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
					"));

            // The hidden field is placed ahead of the table and outside any cell, so it adds
            // nothing visible to the layout.
            System.Web.UI.HtmlControls.HtmlInputHidden inpSelectedKeys1 = this.__BuildControlinpSelectedKeys();

            __parser.AddParsedSubObject(inpSelectedKeys1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"    
					<table class=""roletable"">
					<tr>
					<th class=""headercell"">
						"));

            System.Web.UI.WebControls.Label lblSelectedRoles1 = this.__BuildControllblSelectedRoles();

            __parser.AddParsedSubObject(lblSelectedRoles1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
					</th>
					<th class=""headercell"">
						"));

            System.Web.UI.WebControls.Label lblSelectedAddress1 = this.__BuildControllblSelectedAddress();

            __parser.AddParsedSubObject(lblSelectedAddress1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
					</th>
					<th class=""headercell"">
						"));

            System.Web.UI.WebControls.Label lblSelectedContacts1 = this.__BuildControllblSelectedContacts();

            __parser.AddParsedSubObject(lblSelectedContacts1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
					</th>
					</tr>
						<tr>
							<td class=""datacell"">  
								"));

            System.Web.UI.WebControls.CheckBoxList cblRole1 = this.__BuildControlcblRole();

            __parser.AddParsedSubObject(cblRole1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
							</td>
							<td class=""datacell"">  
								"));

            System.Web.UI.WebControls.CheckBoxList cblAddress1 = this.__BuildControlcblAddress();

            __parser.AddParsedSubObject(cblAddress1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
							</td>
							<td class=""datacell"">  
								"));

            System.Web.UI.WebControls.CheckBoxList cblContact1 = this.__BuildControlcblContact();

            __parser.AddParsedSubObject(cblContact1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"  
							</td>
						</tr>      
					</table>
				"));
        }

        /// <summary>
        /// Creates the update panel and sets its content template to __BuildControl__control2,
        /// which builds the table when the panel instantiates the template. The panel is the second
        /// child of the main content area and is rendered from index 1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.UpdatePanel __BuildControlupSelectRoles()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.UpdatePanel @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.UpdatePanel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.UpdatePanel))));
            }
            else
            {
                @__ctrl = new System.Web.UI.UpdatePanel();
            }
            this.upSelectRoles = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2));
            @__ctrl.ID = "upSelectRoles";
            return @__ctrl;
        }

        /// <summary>
        /// Creates the OK button. Its client click runs setSelectedAddressContacts, which sends the
        /// hidden field's value to the opener and hides the selection frame. The handler does not
        /// return false, so the browser then continues with the button's normal submit.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnOk()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Button @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnOk = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnOk";
            @__ctrl.CssClass = "subtitlegreen";
            @__ctrl.OnClientClick = "javascript:setSelectedAddressContacts();";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the "MainContent" area. The three children are added in this order: script
        /// manager, update panel, OK button. __RenderContent1 renders them by index 0, 1 and 2, so
        /// adding, removing or reordering a child here must be matched there.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl)
        {
            Dorneno.TorraDex.DornenoScriptManager smSelectRoles1 = this.__BuildControlsmSelectRoles();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(smSelectRoles1);

            System.Web.UI.UpdatePanel upSelectRoles1 = this.__BuildControlupSelectRoles();

            __parser.AddParsedSubObject(upSelectRoles1);

            System.Web.UI.WebControls.Button btnOk1 = this.__BuildControlbtnOk();

            __parser.AddParsedSubObject(btnOk1);
            // Replaces default child rendering. From here on the content area is drawn only by
            // __RenderContent1, so a child added above but not rendered there would not appear.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent1));
        }

        /// <summary>
        /// Writes the main content area as literal HTML and script, with the three children
        /// inserted at fixed points. The first script sets OpenerWindow from the page's
        /// OpenerWindow property and defines a function that reads the hidden field and sends its
        /// keys as the "AddressContactSelected" event. It also registers this window as
        /// "SelectRolesWindow" as soon as the script is parsed. A second script, written after both
        /// divs so they already exist, caps the height of the scrolling container.
        /// </summary>
        private void __RenderContent1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write("\r\n  <!DOCTYPE html PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://" +
                    "www.w3.org/TR/html4/loose.dtd\">\r\n   ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n  <script type=\"text/javascript\" language=\"javascript\">\r\n    var OpenerWin" +
                    "dow = \'");
            // The property value is written between the single quotes, so it becomes the window
            // name the event send call later targets.
            __w.Write(this.OpenerWindow);
            __w.Write("\';\r\n    function CloseWindow() {\r\n      window.close();\r\n    }\r\n\r\n    fun" +
                    "ction setSelectedAddressContacts() {\r\n      var sSelectedKeys = GetValueFromH" +
                    "iddenVar(\'");
            // ClientID is used rather than ID because the naming containers above the hidden field
            // prefix the id rendered to the browser.
            __w.Write(this.inpSelectedKeys.ClientID);
            __w.Write("\');\r\n      //DWE/10309 - Taylor\r\n \t    var oEventData = new Object();\r\n" +
                    " \t    oEventData.SelectedKeys = sSelectedKeys;\r\n  \t  DornenoEventSend(null, OpenerW" +
                    "indow, \"AddressContactSelected\", oEventData);\r\n      HideSelectionFrame();\r\n   " +
                    "   //DWE/10309 - Taylor\r\n  \t}\r\n  \tfunction DornenoEventInitSelectRoles() {\r\n  " +
                    "\t  DornenoEventRegisterWindow(\'SelectRolesWindow\', null, null);\r\n  \t}\r\n  \tDornenoEv" +
                    "entInitSelectRoles();\r\n\r\n  </script>\r\n  <div id=\"divContainer\" style=\"overflow-" +
                    "y:auto; padding-top: 10px;\">\r\n<table id=\"tblMain\" class=\"tblRoleMain\" style=\"width" +
                    ":90%;\" align=\"center\">\r\n  <tbody>\r\n  <tr>\r\n\t\t<td>\r\n\t\t\t");
            // The update panel goes inside the single cell of tblMain within divContainer, so the
            // checkbox table scrolls when it is taller than the height the later script allows.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n    </td>\r\n  </tr>  \r\n  </tbody>\r\n</table>  \r\n    </div>\r\n  \r\n  <div id=\"div" +
                    "btn\" class=\"pendingitempopupfooter\">\r\n    ");
            // The OK button goes into divbtn, outside the scrolling container, so it stays visible
            // while the lists scroll.
            parameterContainer.Controls[2].RenderControl(__w);
            // setHeightofContainer sets the container's max height to the window height minus the
            // footer height minus the 10px top padding, rounded down. For a 600px window and a
            // 47px footer that is floor(600 - 47 - 10) = 543px. It runs once when parsed and does
            // nothing if either div is missing.
            __w.Write("\r\n   </div>\r\n  \r\n<script type=\"text/javascript\">\r\n  function setHeightofContainer" +
                    "() {\r\n    var div = document.getElementById(\"divContainer\");\r\n    var odivbtn = " +
                    "document.getElementById(\"divbtn\");\r\n    if (div && odivbtn)\r\n      div.style.ma" +
                    "xHeight = Math.floor(getWindowHeight() - odivbtn.clientHeight - 10).toString() + " +
                    "\"px\";  //10 is subtracted to remove padding-top added\r\n  }\r\n  setHeightofContain" +
                    "er();\r\n</script>\r\n\r\n");
        }

        /// <summary>
        /// Sets page options and registers the two content templates. The names "HeadContent" and
        /// "MainContent" must match content placeholder IDs in the master page. Each template
        /// builder runs only when that content is instantiated. The two literals added to the page
        /// itself hold only line breaks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(ASP.selectroleitems_aspx __ctrl)
        {
            __ctrl.EnableViewState = true;
            __ctrl.EnableEventValidation = false;
            __ctrl.EnableViewStateMac = true;
            // The theme is set while the tree is being built, before any content control exists,
            // so every later ApplyStyleSheetSkin call in the builders uses this theme's skin.
            __ctrl.Theme = "Dorneno";
            // Called here so any culture it sets is in place before the content controls are
            // created and render localized text.
            this.InitializeCulture();
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContentHeader)));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

"));
        }

        /// <summary>
        /// Called by the page framework before the rest of the life cycle. It builds the control
        /// tree and attaches the shared dependency list computed in the constructor. It then turns
        /// on request validation, so form, query string and cookie values are checked for markup
        /// when they are read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Relies on the constructor having run first; the static flag ensures the list exists
            // once any instance has been created.
            this.AddWrappedFileDependencies(ASP.selectroleitems_aspx.__fileDependencies);
            this.Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return -656622647;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.ComponentModel.DataAnnotations;
    using Microsoft.VisualBasic;
    using CKEditor.NET;
    using System.Drawing.Design;
    using System.Xml.Serialization;
    using Dorneno.TorraDex;
    using Dorneno.EvdaBex;
    using System.Web.UI.WebControls.Expressions;
    using static Dorneno.TorraDex.Common;
    using Dorneno.TorraDex.EditFormControls;
    using System.Web.UI.WebControls.Adapters;
    using System.Web.UI.Adapters;


    /// <summary>
    /// User control that shows a label, three radio buttons in one group and two dropdowns.
    /// __BuildControlTree creates the children and __Render__control1 writes the markup and script
    /// around them.
    /// </summary>
    public class ManagementReportTypeSelector : global::Dorneno.TorraDex.ManagementReportTypeSelector
    {

        /// <summary>
        /// Set by the first constructor call; this control builds no dependency list, so the flag
        /// guards nothing else.
        /// </summary>
        private static bool __initialized;

        [System.Diagnostics.DebuggerNonUserCode()]
        public ManagementReportTypeSelector()
        {
            // Set on every instance, whether or not the static flag is already true.
            base.AppRelativeVirtualPath = "~/ManagementReportTypeSelector.ascx";
            if ((ASP.ManagementReportTypeSelector.__initialized == false))
            {
                ASP.ManagementReportTypeSelector.__initialized = true;
            }
        }

        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Creates the label rendered first, above the radio buttons; its text is not set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlrdbLabel()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.rdbLabel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "rdbLabel";
            return @__ctrl;
        }

        /// <summary>
        /// All-cases radio button. The shared group name "rdbSelectType" makes the three radio
        /// buttons mutually exclusive in the browser, and clicking this one calls HideDropdowns,
        /// which hides both dropdowns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton __BuildControlAllCasesReport()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.RadioButton))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.RadioButton();
            }
            this.AllCasesReport = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "AllCasesReport";
            @__ctrl.Text = "";
            @__ctrl.GroupName = "rdbSelectType";
            @__ctrl.Attributes.Add("OnClick", "HideDropdowns()");
            return @__ctrl;
        }

        /// <summary>
        /// Specific-case radio button. ShowDropSpecific shows the case-type dropdown and hides the
        /// department dropdown.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton __BuildControlSpecificCaseReport()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.RadioButton))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.RadioButton();
            }
            this.SpecificCaseReport = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "SpecificCaseReport";
            @__ctrl.Text = "";
            @__ctrl.GroupName = "rdbSelectType";
            @__ctrl.Attributes.Add("OnClick", "ShowDropSpecific()");
            return @__ctrl;
        }

        /// <summary>
        /// Case-type dropdown. Its ID "CaseTypeDropdown" is the last part of the fixed client id
        /// the scripts look up, so renaming it stops the show and hide functions from finding it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlCaseTypeDropdown()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.DropDownList))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.DropDownList();
            }
            this.CaseTypeDropdown = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CaseTypeDropdown";
            @__ctrl.CssClass = "dropdownlistCaseType";
            return @__ctrl;
        }

        /// <summary>
        /// Department radio button. ShowDropDepartment does the reverse of ShowDropSpecific: it
        /// shows the department dropdown and hides the case-type one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton __BuildControlDepartmentReport()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.RadioButton))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.RadioButton();
            }
            this.DepartmentReport = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DepartmentReport";
            @__ctrl.Text = "";
            @__ctrl.GroupName = "rdbSelectType";
            @__ctrl.Attributes.Add("OnClick", "ShowDropDepartment()");
            return @__ctrl;
        }

        /// <summary>
        /// Department dropdown. As with the case-type list, its ID "DepartmentDropdown" appears
        /// inside the fixed client id used by the scripts.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlDepartmentDropdown()
        {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((serviceProvider != null))
            {
                @__ctrl = ((System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.DropDownList))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.DropDownList();
            }
            this.DepartmentDropdown = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DepartmentDropdown";
            @__ctrl.CssClass = "dropdownlistDepartment";
            return @__ctrl;
        }

        /// <summary>
        /// Adds the six children in this order: label, all-cases, specific-case, case-type
        /// dropdown, department radio, department dropdown. __Render__control1 renders them by
        /// index 0 to 5 in that order, so the two methods must change together.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(ASP.ManagementReportTypeSelector __ctrl)
        {
            System.Web.UI.WebControls.Label rdbLabel1 = this.__BuildControlrdbLabel();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(rdbLabel1);

            System.Web.UI.WebControls.RadioButton AllCasesReport1 = this.__BuildControlAllCasesReport();

            __parser.AddParsedSubObject(AllCasesReport1);

            System.Web.UI.WebControls.RadioButton SpecificCaseReport1 = this.__BuildControlSpecificCaseReport();

            __parser.AddParsedSubObject(SpecificCaseReport1);

            System.Web.UI.WebControls.DropDownList CaseTypeDropdown1 = this.__BuildControlCaseTypeDropdown();

            __parser.AddParsedSubObject(CaseTypeDropdown1);

            System.Web.UI.WebControls.RadioButton DepartmentReport1 = this.__BuildControlDepartmentReport();

            __parser.AddParsedSubObject(DepartmentReport1);

            System.Web.UI.WebControls.DropDownList DepartmentDropdown1 = this.__BuildControlDepartmentDropdown();

            __parser.AddParsedSubObject(DepartmentDropdown1);
            // From here on the control is drawn only by __Render__control1, which must render each
            // child itself.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        /// <summary>
        /// Writes a stylesheet link, the radio-button script and the six children separated by line
        /// breaks, with each dropdown wrapped in its own div. The scripts find the dropdowns by
        /// fixed client ids built from "ctl00", "MainContent" and "mgmntReportType". They only find
        /// them when this control has ID mgmntReportType inside the MainContent area of a master
        /// numbered ctl00. Each show or hide function ends by calling EnableGenerateButton with
        /// null.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write("\r\n<link href=\"");
            // ResolveUrl turns the "~/" path into one based on the application root, so the link
            // works whichever folder the hosting page is in.
            __w.Write(this.ResolveUrl("~/MngmntReport.css"));
            __w.Write("\" rel=\"stylesheet\" type=\"text/css\" />\r\n<div class=\"divRadioButtons\">\r\n  <scr" +
                    "ipt type=\"text/javascript\">\r\n    function ShowDropSpecific() {\r\n      var vSpecif" +
                    "icDropdown = document.getElementById(\'ctl00_MainContent_mgmntReportType_CaseType" +
                    "Dropdown\');\r\n      var vDepartmentDropdown = document.getElementById(\'ctl00_Mai" +
                    "nContent_mgmntReportType_DepartmentDropdown\');\r\n      vDepartmentDropdown.style" +
                    ".display = \'none\';\r\n      vSpecificDropdown.style.display = \'block\';\r\n      Enabl" +
                    "eGenerateButton(null);\r\n      //SetUrlRecurrenceButton(1);\r\n    }\r\n    function Sh" +
                    "owDropDepartment() {\r\n      var vSpecificDropdown = document.getElementById(\'ctl0" +
                    "0_MainContent_mgmntReportType_CaseTypeDropdown\');\r\n      var vDepartmentDropdown =" +
                    " document.getElementById(\'ctl00_MainContent_mgmntReportType_DepartmentDropdown\');\r" +
                    "\n      vSpecificDropdown.style.display = \'none\';\r\n      vDepartmentDropdown.style." +
                    "display = \'block\';\r\n      EnableGenerateButton(null);\r\n      //SetUrlRecurrenceBut" +
                    "ton(2);\r\n    }\r\n    function HideDropdowns() {\r\n      var vSpecificDropdown = do" +
                    "cument.getElementById(\'ctl00_MainContent_mgmntReportType_CaseTypeDropdown\');\r\n     " +
                    " var vDepartmentDropdown = document.getElementById(\'ctl00_MainContent_mgmntReportTy" +
                    "pe_DepartmentDropdown\');\r\n      vSpecificDropdown.style.display = \'none\';\r\n      vDe" +
                    "partmentDropdown.style.display = \'none\';\r\n      EnableGenerateButton(null);\r\n    " +
                    "  //SetUrlRecurrenceButton(0);\r\n    }\r\n    function SetUrlRecurrenceButton(rptType)" +
                    " {\r\n      var vButton = document.getElementById(\"ctl00_MainContent_reportviewer_bt" +
                    "nReportSchedular\");\r\n      vButton.onclientclick = \"OpenPopUpMgmntReports(\'MgmntRepo" +
                    "rtSchedular.aspx?RPTTYPE=\" + rptType + \");\";\r\n\r\n    }\r\n  </script>\r\n  ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n  <br />\r\n  ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n  <br />\r\n  ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n  <br />\r\n  \r\n  <div id=\"div_CaseTypeDropdown\" class=\"dropdownWrapper\">\r\n   " +
                    " ");
            // Controls[3] is the case-type dropdown, wrapped in div_CaseTypeDropdown; Controls[4],
            // the department radio button, follows outside that div.
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n  </div>\r\n  ");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n  <br />\r\n  \r\n  <div id=\"div_DepartmentDropdown\" class=\"dropdownWrapper\">\r\n " +
                    "   ");
            // Controls[5] is the department dropdown, wrapped in div_DepartmentDropdown, the last
            // element inside divRadioButtons.
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n  </div>\r\n\r\n</div>\r\n\r\n");
        }

        /// <summary>
        /// Builds the children as soon as the framework initializes the control, so fields such as
        /// CaseTypeDropdown are set before any later life-cycle code uses them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
