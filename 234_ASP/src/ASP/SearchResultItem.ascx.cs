/*
 * Builds one search result row on top of the Dorneno.TorraDex.SearchResultItem base class.
 * FrameworkInitialize calls __BuildControlTree, which turns off view state and adds a single
 * top-level div built by a chain of nested builder methods. Each builder creates its control,
 * assigns it to the matching base-class field, sets its ID, class and style, appends its children
 * between whitespace literals, and returns it. The innermost calls finish first, so each parent
 * receives a complete subtree before it is attached.
 */
namespace ASP
{
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.TorraDex;

    /// <summary>
    /// Code-behind for one search result row. The control tree it builds is a summary div holding
    /// an icon-and-title block, a location label and an abstract div. The base class in
    /// Dorneno.TorraDex receives the field references assigned below.
    /// </summary>
    public class searchresultitem_ascx : global::Dorneno.TorraDex.SearchResultItem
    {
        private static bool __initialized;

        /// <summary>
        /// Casts Context.Profile directly, so a profile object of another type throws
        /// InvalidCastException.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Works only when the running HttpApplication is the global_asax class; otherwise the cast
        /// throws.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Builds the item-type icon that sits inside imgAnchor. Apart from its source, only its ID
        /// and the "imgItemType" class are set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlImage __BuildControlimgItemType()
        {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;

            if (((System.IServiceProvider)null) != null)
            {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlImage)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlImage))));
            }
            else
            {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            }
            this.imgItemType = @__ctrl;
            @__ctrl.ID = "imgItemType";
            @__ctrl.Src = "";
            @__ctrl.Attributes["class"] = "imgItemType";
            return @__ctrl;
        }

        /// <summary>
        /// This anchor wraps the icon. No HRef is set here, so any link target for the icon has to
        /// be assigned through imgAnchor at run time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlAnchor __BuildControlimgAnchor()
        {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;

            if (((System.IServiceProvider)null) != null)
            {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlAnchor)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlAnchor))));
            }
            else
            {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            }
            this.imgAnchor = @__ctrl;
            @__ctrl.ID = "imgAnchor";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            System.Web.UI.HtmlControls.HtmlImage @__ctrl1;
            @__ctrl1 = this.__BuildControlimgItemType();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }

        /// <summary>
        /// The icon block is floated left with an inline style, so the title link that follows it
        /// in divItemtypeImgParent flows beside it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivItemtypeImg()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divItemtypeImg = @__ctrl;
            @__ctrl.ID = "divItemtypeImg";
            @__ctrl.Attributes["class"] = "BooksTree img";
            @__ctrl.Attributes["style"] = "float: left";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n        "));
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl1;
            @__ctrl1 = this.__BuildControlimgAnchor();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n      "));
            return @__ctrl;
        }

        /// <summary>
        /// Builds the title link with no NavigateUrl or Text, so both come from code through
        /// hlTitle. ApplyStyleSheetSkin runs before CssClass is set, so the classes set here
        /// replace a skin's CssClass.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HyperLink __BuildControlhlTitle()
        {
            System.Web.UI.WebControls.HyperLink @__ctrl;

            if (((System.IServiceProvider)null) != null)
            {
                @__ctrl = ((System.Web.UI.WebControls.HyperLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HyperLink))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.HyperLink();
            }
            this.hlTitle = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "hlTitle";
            @__ctrl.CssClass = "searchResultTitle textOverflowEllipsis";
            return @__ctrl;
        }

        /// <summary>
        /// Full-height wrapper holding, in order, the floated icon block, the title link and a
        /// trailing line break.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivItemtypeImgParent()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divItemtypeImgParent = @__ctrl;
            @__ctrl.ID = "divItemtypeImgParent";
            @__ctrl.Attributes["style"] = "height: 100%";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControldivItemtypeImg();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.HyperLink @__ctrl2;
            @__ctrl2 = this.__BuildControlhlTitle();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n      <br />\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// Outer container of the icon and title. It is the first child of divSearchSummaryText, so
        /// the icon and title render above the location and abstract.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivItemtypeAndTitle()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divItemtypeAndTitle = @__ctrl;
            @__ctrl.ID = "divItemtypeAndTitle";
            @__ctrl.Attributes["class"] = "ItemtypeAndTitleConatiner";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControldivItemtypeImgParent();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }

        /// <summary>
        /// The location label gets a literal line break right after it, in divSearchSummaryText, so
        /// the abstract starts on the next line.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblSearchResultslocation()
        {
            System.Web.UI.WebControls.Label @__ctrl;

            if (((System.IServiceProvider)null) != null)
            {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblSearchResultslocation = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSearchResultslocation";
            @__ctrl.CssClass = "SearchResultslocation";
            return @__ctrl;
        }

        /// <summary>
        /// The abstract div has no children in markup, so its content comes only from code through
        /// divAbstract. The ellipsis class suggests its overflow is cut off by CSS.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivAbstract()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divAbstract = @__ctrl;
            @__ctrl.ID = "divAbstract";
            @__ctrl.Attributes["class"] = "SearchAbstract alignAbstract textOverflowEllipsis";
            return @__ctrl;
        }

        /// <summary>
        /// Top-level div of the row. Its children are appended in this order: the icon-and-title
        /// block, the location label with a line break, then the abstract.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivSearchSummaryText()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divSearchSummaryText = @__ctrl;
            @__ctrl.ID = "divSearchSummaryText";
            @__ctrl.Attributes["class"] = "searchResults";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControldivItemtypeAndTitle();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.__BuildControllblSearchResultslocation();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n  "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.__BuildControldivAbstract();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n"));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(searchresultitem_ascx __ctrl)
        {
            // View state is off for the whole item, so values that code assigns to these child
            // controls are not restored on postback and must be set again on every request.
            __ctrl.EnableViewState = false;
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControldivSearchSummaryText();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The finished subtree becomes the item's first child, followed only by trailing
            // whitespace.
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // The tree is built during FrameworkInitialize, so every base-class field already
            // refers to its control when the item's Init and later events run.
            this.__BuildControlTree(this);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public searchresultitem_ascx()
        {
            // The virtual path is the source of TemplateSourceDirectory, which relative URLs set
            // on the child controls are resolved against.
            this.AppRelativeVirtualPath = "~/SearchResultItem.ascx";
            if ((global::ASP.searchresultitem_ascx.__initialized == false))
            {
                global::ASP.searchresultitem_ascx.__initialized = true;
            }
        }
    }
}
