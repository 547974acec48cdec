/*
 * Builds this thumbnail viewer's control tree in code and renders it through a custom render
 * delegate. FrameworkInitialize calls BuildControlTree, which adds five top-level children in a
 * fixed order: the gallery area, a spacer div, a hidden field, a modal popup extender and the
 * popup panel. Each is built by a helper that also stores it in a named member. The gallery area
 * holds two repeaters, one for thumbnail tiles and one for a compact file list, whose header and
 * footer templates open and close a wrapping list while the item template builds one link per data
 * item. RenderControls writes the five children by position, then an inline script that carries
 * scan keys as JSON and a script include.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ASP
{
    /// <summary>
    /// The members assigned below, such as divThumbnailViewer, repImageGallery and mdlPopup, are
    /// not declared in this class, so they belong to the base type; this class fills them while it
    /// builds the tree.
    /// </summary>
    public class DornenoThumbnailViewer : global::Dorneno.TorraDex.DornenoThumbnailViewer
    {
        private const string DeleteImageUrl = "images/editform/btn_unlink_blue-24.gif";
        /// <summary>
        /// Closes the ul and div that either repeater's header template opens. Both repeaters share
        /// it, so both headers must keep opening exactly one div and then one ul.
        /// </summary>
        private const string FooterMarkup = "\r\n              </ul>\r\n            </div>\r\n          ";

        public DornenoThumbnailViewer()
        {
            // The app-relative path is the base that relative URLs, such as the image paths below,
            // are resolved against.
            AppRelativeVirtualPath = "~/DornenoThumbnailViewer.ascx";
        }

    	/// <summary>
    	/// Hides the inherited Profile behind a typed view; the cast throws InvalidCastException if
    	/// the context profile is not a DefaultProfile.
    	/// </summary>
    	protected new System.Web.Profile.DefaultProfile Profile
    	{
    		get
    		{
				return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
			}
    	}
    	
    	/// <summary>
    	/// Same pattern for the application object, typed as global_asax; the cast throws if the
    	/// running application instance is of another type.
    	/// </summary>
    	protected new global_asax ApplicationInstance
    	{
    		get
    		{
				return ((global_asax)(this.Context.ApplicationInstance));
			}
    	}

        /// <summary>
        /// Builds the tree straight after base initialization, so every child exists before the
        /// control's later lifecycle stages run.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            BuildControlTree();
        }

        /// <summary>
        /// Goes through IParserAccessor the same way parsed markup does, so for an ordinary control
        /// the text lands in the parent's Controls collection in call order, and rendering follows
        /// that order.
        /// </summary>
        private static void AddLiteral(Control parent, string text)
        {
            ((IParserAccessor)parent).AddParsedSubObject(new LiteralControl(text));
        }

        private static void AddChild(Control parent, Control child)
        {
            ((IParserAccessor)parent).AddParsedSubObject(child);
        }

        /// <summary>
        /// Applies the page's stylesheet skin first and sets the ID second. Callers set their own
        /// properties after this returns, so explicit values such as CssClass or ImageUrl override
        /// whatever the skin set.
        /// </summary>
        private T Skinned<T>(T control, string id) where T : Control
        {
            control.ApplyStyleSheetSkin(Page);
            control.ID = id;
            return control;
        }

        private Image CreateImage(string id, string cssClass)
        {
            Image image = Skinned(new Image(), id);
            image.CssClass = cssClass;
            return image;
        }

        /// <summary>
        /// A null cssClass leaves CssClass as the skin left it; the confidentiality label passes
        /// null.
        /// </summary>
        private Label CreateLabel(string id, string cssClass)
        {
            Label label = Skinned(new Label(), id);
            if (cssClass != null)
            {
                label.CssClass = cssClass;
            }
            return label;
        }

        /// <summary>
        /// Used in both item templates; it starts hidden, so it renders no markup unless Visible is
        /// set to true.
        /// </summary>
        private Label CreateConfidentialityLabel()
        {
            Label label = CreateLabel("lblConfidentiality", null);
            label.Visible = false;
            return label;
        }

        /// <summary>
        /// Gets the same ID in both templates, but the inline style differs: "width:auto;" in a
        /// tile, and a 200px width with a 20px left margin in the file list.
        /// </summary>
        private DropDownList CreateConfidentialityList(string style)
        {
            DropDownList list = Skinned(new DropDownList(), "ddlConfidentiality");
            list.Visible = false;
            list.Attributes["style"] = style;
            return list;
        }

        /// <summary>
        /// size sets both dimensions; for example 24 gives "height:24px;width:24px;" in the tile,
        /// while the file list passes 20. The 25px right margin stays the same for any size.
        /// </summary>
        private Image CreateDeleteImage(int size)
        {
            Image image = Skinned(new Image(), "imgDelete");
            image.ImageUrl = DeleteImageUrl;
            image.Visible = false;
            image.Attributes["style"] = "cursor:pointer;margin-right:25px;height:" + size + "px;width:" + size + "px;";
            return image;
        }

        /// <summary>
        /// RenderControls reads Controls[0] to Controls[4] by position, so inserting, removing or
        /// reordering a call here changes what each index renders. The render delegate replaces
        /// default child rendering, so only what RenderControls writes reaches the output.
        /// </summary>
        private void BuildControlTree()
        {
            AddChild(this, BuildThumbnailViewer());
            AddChild(this, BuildFileSingleMargine());
            AddChild(this, BuildHiddenField());
            AddChild(this, BuildModalPopup());
            AddChild(this, BuildPopupPanel());
            SetRenderMethodDelegate(RenderControls);
        }

        /// <summary>
        /// The literals open a col_12 div before the first part and close it after the last, so any
        /// new part must be added between them to stay inside that div.
        /// </summary>
        private HtmlGenericControl BuildThumbnailViewer()
        {
            divThumbnailViewer = new HtmlGenericControl("div");
            divThumbnailViewer.Attributes["class"] = "row";
            divThumbnailViewer.ID = "divThumbnailViewer";
            AddLiteral(divThumbnailViewer, "\r\n  <div class=\"col_12 last\"> \r\n    ");
            AddChild(divThumbnailViewer, BuildGalleryHeader());
            AddLiteral(divThumbnailViewer, "\r\n\r\n    ");
            AddChild(divThumbnailViewer, BuildImageGalleryHeader());
            AddLiteral(divThumbnailViewer, "\r\n\r\n    ");
            AddChild(divThumbnailViewer, BuildDiv1());
            AddLiteral(divThumbnailViewer, "\r\n\r\n    ");
            AddChild(divThumbnailViewer, BuildImageGalleryPanel());
            AddLiteral(divThumbnailViewer, "\r\n  </div>\r\n");
            return divThumbnailViewer;
        }

        /// <summary>
        /// Starts hidden, with a collapsed-arrow image and an empty title span; nothing in this
        /// class makes it visible or fills the title.
        /// </summary>
        private Panel BuildGalleryHeader()
        {
            pnlGalleryHeader = Skinned(new Panel(), "pnlGalleryHeader");
            pnlGalleryHeader.CssClass = "row separatorrow expandheader";
            pnlGalleryHeader.Attributes["style"] = "margin-top : 0px;cursor:pointer;";
            pnlGalleryHeader.Visible = false;

            imgExpandCollapse = CreateImage("imgExpandCollapse", "imgexpandcollapseheader");
            imgExpandCollapse.ImageUrl = "images/HandlerUI/collapsed@2x.png";

            lblTitle = new HtmlGenericControl("span");
            lblTitle.ID = "lblTitle";
            lblTitle.Attributes["class"] = "expandtitle";

            AddLiteral(pnlGalleryHeader, "\r\n      ");
            AddChild(pnlGalleryHeader, imgExpandCollapse);
            AddLiteral(pnlGalleryHeader, "\r\n      ");
            AddChild(pnlGalleryHeader, lblTitle);
            AddLiteral(pnlGalleryHeader, "\r\n    ");
            return pnlGalleryHeader;
        }

        /// <summary>
        /// Also starts hidden; lblThumbHeader is an empty span inside it.
        /// </summary>
        private HtmlGenericControl BuildImageGalleryHeader()
        {
            imgGalleryHeader = new HtmlGenericControl("div");
            imgGalleryHeader.ID = "imgGalleryHeader";
            imgGalleryHeader.Attributes["class"] = "col_12 last separatorrow";
            imgGalleryHeader.Visible = false;

            lblThumbHeader = new HtmlGenericControl("span");
            lblThumbHeader.ID = "lblThumbHeader";

            AddLiteral(imgGalleryHeader, "      \t\t\t\t\t\r\n\t    ");
            AddChild(imgGalleryHeader, lblThumbHeader);
            AddLiteral(imgGalleryHeader, "\r\n    ");
            return imgGalleryHeader;
        }

        /// <summary>
        /// An empty spacer div with no children between the headers and the gallery panel.
        /// </summary>
        private HtmlGenericControl BuildDiv1()
        {
            div1 = new HtmlGenericControl("div");
            div1.Attributes["class"] = "row singlemargin";
            div1.ID = "div1";
            return div1;
        }

        /// <summary>
        /// Holds both repeaters in one panel, the thumbnail tiles first and the file list second,
        /// and they render in that order.
        /// </summary>
        private Panel BuildImageGalleryPanel()
        {
            pnlImgGallery = Skinned(new Panel(), "pnlImgGallery");
            pnlImgGallery.CssClass = "row";
            AddLiteral(pnlImgGallery, "\r\n      ");
            AddChild(pnlImgGallery, BuildImageGallery());
            AddLiteral(pnlImgGallery, "\r\n      ");
            AddChild(pnlImgGallery, BuildIconGallery());
            AddLiteral(pnlImgGallery, "\r\n    ");
            return pnlImgGallery;
        }

        /// <summary>
        /// Each template is a CompiledTemplateBuilder around a method of this class. On data
        /// binding the repeater runs the header builder once, the item builder once per data item
        /// and the footer builder once, each time with a new container.
        /// </summary>
        private HtmlGenericControl BuildImageGallery()
        {
            imgGallery = new HtmlGenericControl("div");
            imgGallery.ID = "imgGallery";
            imgGallery.Attributes["class"] = "col_12 last";
            imgGallery.Attributes["style"] = "background-color: white;overflow:hidden";

            repImageGallery = new Repeater();
            repImageGallery.HeaderTemplate = new CompiledTemplateBuilder(BuildThumbHeaderTemplate);
            repImageGallery.ItemTemplate = new CompiledTemplateBuilder(BuildThumbItemTemplate);
            repImageGallery.FooterTemplate = new CompiledTemplateBuilder(BuildFooterTemplate);
            repImageGallery.ID = "repImageGallery";
            repImageGallery.Visible = true;
            repImageGallery.ItemDataBound += repImageGallery_ItemDataBound;

            AddLiteral(imgGallery, "      \t\t\t\t\t\r\n        ");
            AddChild(imgGallery, repImageGallery);
            AddLiteral(imgGallery, "\r\n      ");
            return imgGallery;
        }

        private void BuildThumbHeaderTemplate(Control container)
        {
            AddLiteral(container, "\r\n            <div class=\"wrap\" id=\"divImgGallery\" style=\"width:100%\">\r\n              <ul id=\"ulImgGallery\">\r\n          ");
        }

        /// <summary>
        /// Builds a new li for every data item. Each RepeaterItem is a naming container, so IDs
        /// such as liThumb, lnkThumb and imgThumb repeat across items without clashing, and
        /// FindControl on an item finds its own copy.
        /// </summary>
        private void BuildThumbItemTemplate(Control container)
        {
            HtmlGenericControl liThumb = new HtmlGenericControl("li");
            liThumb.TemplateControl = this;
            liThumb.ID = "liThumb";
            liThumb.Attributes["style"] = "width: 216px; height: 220px;";
            AddLiteral(liThumb, "  \r\n              ");
            AddChild(liThumb, BuildThumbLink());
            AddLiteral(liThumb, "    \r\n                       \r\n            ");

            AddLiteral(container, "\r\n            ");
            AddChild(container, liThumb);
            AddLiteral(container, "\r\n          ");
        }

        /// <summary>
        /// All parts of a tile sit inside one hyperlink, in this order: thumbnail, icon, file name,
        /// description, confidentiality label and list, delete image and checkbox, with line breaks
        /// between groups. No NavigateUrl is set here, so the anchor renders without an href until
        /// one is assigned.
        /// </summary>
        private HyperLink BuildThumbLink()
        {
            HyperLink lnkThumb = Skinned(new HyperLink(), "lnkThumb");

            // The checkbox starts hidden, so a tile shows no selection box unless Visible is
            // turned on.
            HtmlInputCheckBox chkFile = new HtmlInputCheckBox();
            chkFile.Attributes["type"] = "checkbox";
            chkFile.ID = "chkFile";
            chkFile.Attributes["style"] = "width:20px; height:20px;";
            chkFile.Visible = false;

            AddChild(lnkThumb, CreateImage("imgThumb", "thumbimage"));
            AddChild(lnkThumb, CreateImage("imgThumbIcon", "thumbicon"));
            AddChild(lnkThumb, CreateLabel("lblFileName", "thumbfilename"));
            AddLiteral(lnkThumb, "<br />\r\n                ");
            AddChild(lnkThumb, CreateLabel("lblFileDesc", "thumbfiledesc"));
            AddLiteral(lnkThumb, "                \r\n                <br /> ");
            AddChild(lnkThumb, CreateConfidentialityLabel());
            AddChild(lnkThumb, CreateConfidentialityList("width:auto;"));
            AddLiteral(lnkThumb, "  \r\n                <br /> ");
            AddChild(lnkThumb, CreateDeleteImage(24));
            AddLiteral(lnkThumb, "     \r\n                <br /> ");
            AddChild(lnkThumb, chkFile);
            AddLiteral(lnkThumb, " <!--Jdoe/D53UI/2669 -->  \r\n              ");
            return lnkThumb;
        }

        private void BuildFooterTemplate(Control container)
        {
            AddLiteral(container, FooterMarkup);
        }

        /// <summary>
        /// Mirrors BuildImageGallery for the compact file list. It reuses the same footer builder
        /// but has its own header, item template and ItemDataBound handler.
        /// </summary>
        private HtmlGenericControl BuildIconGallery()
        {
            imgIconGallery = new HtmlGenericControl("div");
            imgIconGallery.ID = "imgIconGallery";
            imgIconGallery.Attributes["class"] = "col_12 last";
            imgIconGallery.Attributes["style"] = "background-color: white;";

            repIconImageGallery = new Repeater();
            repIconImageGallery.HeaderTemplate = new CompiledTemplateBuilder(BuildIconHeaderTemplate);
            repIconImageGallery.ItemTemplate = new CompiledTemplateBuilder(BuildIconItemTemplate);
            repIconImageGallery.FooterTemplate = new CompiledTemplateBuilder(BuildFooterTemplate);
            repIconImageGallery.ID = "repIconImageGallery";
            repIconImageGallery.Visible = true;
            repIconImageGallery.ItemDataBound += repIconImageGallery_ItemDataBound;

            AddLiteral(imgIconGallery, "      \t\t\t\t\t\r\n        ");
            AddChild(imgIconGallery, repIconImageGallery);
            AddLiteral(imgIconGallery, "\r\n      ");
            return imgIconGallery;
        }

        private void BuildIconHeaderTemplate(Control container)
        {
            AddLiteral(container, "\r\n            <div class=\"wrapicon\" id=\"divIconImgGallery\" style=\"width:100%\">\r\n              <ul id=\"ulIconImgGallery\" style=\"width: 100%;\">\r\n          ");
        }

        /// <summary>
        /// Each row is a full-width li 25 pixels high that holds one link from BuildFileLink.
        /// </summary>
        private void BuildIconItemTemplate(Control container)
        {
            HtmlGenericControl liFile = new HtmlGenericControl("li");
            liFile.TemplateControl = this;
            liFile.ID = "liFile";
            liFile.Attributes["style"] = "width: 100%; height: 25px;";
            AddLiteral(liFile, "\r\n            \r\n              ");
            AddChild(liFile, BuildFileLink());
            AddLiteral(liFile, "\r\n            ");

            AddLiteral(container, "\r\n            ");
            AddChild(container, liFile);
            AddLiteral(container, "\r\n          ");
        }

        /// <summary>
        /// Reuses the tile IDs imgDelete, lblConfidentiality and ddlConfidentiality, so FindControl
        /// with those IDs works on items of either repeater. Here the delete image is 20 pixels and
        /// comes first rather than last, and no line breaks separate the parts.
        /// </summary>
        private HyperLink BuildFileLink()
        {
            HyperLink lnkFile = Skinned(new HyperLink(), "lnkFile");
            AddChild(lnkFile, CreateDeleteImage(20));
            AddChild(lnkFile, CreateImage("imgIcon", "thumbicon"));
            AddChild(lnkFile, CreateLabel("lblIconFileName", "iconFileName"));
            AddChild(lnkFile, CreateConfidentialityLabel());
            AddChild(lnkFile, CreateConfidentialityList("width:200px;margin-left:20px;"));
            return lnkFile;
        }

        /// <summary>
        /// ClientIDMode.Static makes the rendered id exactly "divFileSingleMargine" whatever naming
        /// containers enclose this control, so client script can find it by that literal id.
        /// </summary>
        private HtmlGenericControl BuildFileSingleMargine()
        {
            divFileSingleMargine = new HtmlGenericControl("div");
            divFileSingleMargine.Attributes["class"] = "row singlemargin";
            divFileSingleMargine.ID = "divFileSingleMargine";
            divFileSingleMargine.ClientIDMode = ClientIDMode.Static;
            return divFileSingleMargine;
        }

        /// <summary>
        /// Serves as the modal popup extender's target; its ID must stay "hdnImgGallery" because
        /// mdlPopup refers to it by that string.
        /// </summary>
        private HiddenField BuildHiddenField()
        {
            hdnImgGallery = new HiddenField();
            hdnImgGallery.ID = "hdnImgGallery";
            return hdnImgGallery;
        }

        /// <summary>
        /// Both links are ID strings: PopupControlID names pnlPopup and TargetControlID names the
        /// hidden field, so renaming either control's ID breaks the extender. A hidden input gives
        /// the user nothing to click, so the popup has to be opened some other way than the usual
        /// click on the target.
        /// </summary>
        private AjaxControlToolkit.ModalPopupExtender BuildModalPopup()
        {
            mdlPopup = Skinned(new AjaxControlToolkit.ModalPopupExtender(), "mdlPopup");
            mdlPopup.BackgroundCssClass = "modalPopupBackground";
            mdlPopup.PopupControlID = "pnlPopup";
            mdlPopup.TargetControlID = "hdnImgGallery";
            mdlPopup.RepositionMode = AjaxControlToolkit.ModalPopupRepositionMode.RepositionOnWindowResizeAndScroll;
            return mdlPopup;
        }

        /// <summary>
        /// OnClientClick runs before any postback; with "return PreviousPage();" a false result
        /// cancels the postback, so the script function's return value decides whether the server
        /// sees the click.
        /// </summary>
        private ImageButton CreatePageButton(string id, string imageUrl, string clientClick)
        {
            ImageButton button = Skinned(new ImageButton(), id);
            button.ImageUrl = imageUrl;
            button.OnClientClick = clientClick;
            return button;
        }

        /// <summary>
        /// Lays out three divs: the previous button, an iframe with id popupThumbFrame, and the
        /// next button. The iframe's onload checks that NavigatePage is defined before calling it,
        /// so a load that happens before that function exists does not throw.
        /// </summary>
        private HtmlGenericControl BuildImagePreview()
        {
            divImgPreview = new HtmlGenericControl("div");
            divImgPreview.Attributes["class"] = "row";
            divImgPreview.ID = "divImgPreview";

            imgPrev = CreatePageButton("imgPrev", "App_Themes/Dorneno/images/caret_left_large.png", "return PreviousPage();");
            imgNext = CreatePageButton("imgNext", "App_Themes/Dorneno/images/caret_right_large.png", "return NextPage();");

            AddLiteral(divImgPreview, "\r\n    <div id=\"divImgPrev\" class=\"prevpage\">\r\n      ");
            AddChild(divImgPreview, imgPrev);
            AddLiteral(divImgPreview, "  \r\n    </div>\r\n    <div id=\"divImgPreview\" class=\"imgpreview\"> \r\n      <iframe id=\"popupThumbFrame\" onload=\"if(typeof(NavigatePage) != 'undefined' && NavigatePage) NavigatePage(false,false);\" class=\"modalpopup\" style=\"width: 100%;background-color:white\" marginheight='0' marginwidth='0' noborder noresize scrolling='no'></iframe> <!--Jdoe/D53UI/2669 -->\r\n    </div>\r\n    <div id=\"divImgNext\" class=\"nextpage last\">\r\n      ");
            AddChild(divImgPreview, imgNext);
            AddLiteral(divImgPreview, "  \r\n    </div>\r\n  ");
            return divImgPreview;
        }

        /// <summary>
        /// The display: none style keeps the panel hidden until the modal popup extender shows it.
        /// Besides the preview, the static markup holds a close button that calls
        /// closeFileViewerPopup, plus an empty img and span with the fixed ids imgFileIcon and
        /// spanFileOpenUrl.
        /// </summary>
        private HtmlGenericControl BuildPopupPanel()
        {
            pnlPopup = new HtmlGenericControl("div");
            pnlPopup.Attributes["class"] = "row last";
            pnlPopup.ID = "pnlPopup";
            pnlPopup.Attributes["style"] = "display: none";
            AddLiteral(pnlPopup, "\r\n  <div class=\"row singlemargin\">\r\n    <div style=\"width:12%;float:left;\">&nbsp;</div>\r\n    <div style=\"width:75%;float:left;\">&nbsp;</div>\r\n    \r\n    <div class=\"btnpopupclose thumbnailviewerclosebutton\" onclick=\"closeFileViewerPopup()\">\r\n      <img src=\"images/remove@2x.png\" class=\"imgremove thumbnailviewerclosebutton\"/>\r\n    </div>\r\n    \r\n  </div>\r\n  <div class=\"row singlemargin\"></div>\r\n  ");
            AddChild(pnlPopup, BuildImagePreview());
            AddLiteral(pnlPopup, "\r\n  \r\n  <div class=\"row doublemargin\">&nbsp;</div>\r\n  <div id=\"divFileNameWithOpenUrl\" class=\"row\">\r\n    <div class=\"col_12 last fileviewerfooterfilename\" style=\"text-align: left\"> \r\n      <img id=\"imgFileIcon\" class=\"fileviewerfileicon\"/>\r\n      <span id=\"spanFileOpenUrl\"></span>\r\n    </div>\r\n\r\n  </div>\r\n  \r\n");
            return pnlPopup;
        }

        /// <summary>
        /// container is this control, so the indices follow BuildControlTree: 0 is the gallery, 1
        /// the spacer div, 2 the hidden field, 3 the modal popup extender and 4 the popup panel. A
        /// child whose Visible is false writes nothing, because RenderControl skips it.
        /// </summary>
        private void RenderControls(HtmlTextWriter writer, Control container)
        {
            container.Controls[0].RenderControl(writer);
            writer.Write("\r\n");
            container.Controls[1].RenderControl(writer);
            writer.Write(" \r\n");
            container.Controls[2].RenderControl(writer);
            writer.Write("\r\n");
            container.Controls[3].RenderControl(writer);
            writer.Write("\r\n\r\n");
            container.Controls[4].RenderControl(writer);
            writer.Write("\r\n<script type=\"text/javascript\">\t\r\n  \r\n\tvar sScanKeysInJsonFormat = JSON.parse('");
            // The value is written as is inside a single-quoted script string and then parsed with
            // JSON.parse. It must therefore be valid JSON with single quotes, backslashes and line
            // breaks already escaped for a JavaScript string. It is assigned to the global
            // sScanKeysInJsonFormat before the script include below runs.
            writer.Write(GetScanKeysInJsonFormat());
            writer.Write("');\r\n</script>\r\n <script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.ascx.decosthumbnailviewer.js.axd?v=24.11.632.37598\"></script> \r\n");
        }
    }
}
