/*
 * Builds the main application window out of menu, list and item-form panes, plus a file pane in
 * capture mode. Tablet-capable users are redirected in PreInit to ListBody.aspx or TreeMenu.aspx
 * with the query string passed along. On a first request with a restorable frames context,
 * Page_Load stores the parent key as menu key and menu category in user state, and clears the
 * category's filter when the context has none. BuildFrameset then renders either a table of
 * iframes for tablet mode or nested frameset markup sized from per-user variables.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Microsoft.Security.Application;

namespace Dorneno.SydaFen
{
    public class FrameSet : DornenoBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlTitle titleDorneno;
        protected System.Web.UI.WebControls.Literal litPageTitle;
        protected System.Web.UI.HtmlControls.HtmlGenericControl fsDorneno;

        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            // Users who can view the tablet UI never reach the frameset: a PARENTKEY in the query
            // sends them to the list, otherwise they go to the tree menu.
            if (DornenoApp.User.CanViewTabletUI)
            {
                string parentKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["PARENTKEY"]);
                if (!string.IsNullOrEmpty(parentKey))
                    Dorneno.TorraDex.CommonShared.Redirect("ListBody.aspx" + Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.Url.Query), null);
                else
                    Dorneno.TorraDex.CommonShared.Redirect("TreeMenu.aspx" + Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.Url.Query), null);
                return;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            ItemFramesContext fc = new ItemFramesContext();
            // On postbacks, or when no frames context can be restored, user state is left as it is
            // and only the title and layout are built.
            if (!this.IsPostBack && fc.RestoreFramesContext(true))
            {
                fc.SaveFramesContext();
                string sParentKey = fc.ParentKey;
                if (sParentKey.Length > 0)
                {
                    this.DornenoApp.User.SetUserVar("MENUKEY", sParentKey);
                    string sMenuCat = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["MENUCAT"]);
                    // Without a MENUCAT query value the category is looked up from the parent key.
                    // If both are empty, the active category is not changed.
                    if (sMenuCat.Length == 0)
                        sMenuCat = DornenoCommon.GetMenuCat(sParentKey);
                    if (sMenuCat.Length > 0)
                    {
                        Dorneno.TorraDex.Common.ActiveMenuCategory = sMenuCat;
                        this.DornenoApp.User.SetAppStatus(sMenuCat, 1, "MENUCATKEY", sParentKey);
                    }
                }
                this.litPageTitle.Text = DornenoGlobal.HtmlEncode(this.DornenoApp.Config.AppTitleLong);
                // When the restored context has no filter, any filter saved for the active
                // category is cleared so the list opens unfiltered.
                if (fc.Filter == null)
                    AppStatus.ClearFilter(this.DornenoApp.User.GetAppStatus(Dorneno.TorraDex.Common.ActiveMenuCategory, 1, "MENUCATKEY"), string.Empty);
            }
            // Set again outside the block so that postbacks and requests without a context also
            // get the title.
            this.litPageTitle.Text = DornenoGlobal.HtmlEncode(this.DornenoApp.Config.AppTitleLong);
            this.BuildFrameset();
        }
        /// <summary>
        /// Percentage of the window width for the menu column, defaulting to 20 until the user has
        /// stored a value.
        /// </summary>
        public string MenuFrameSize
        {
            get
            {
                return this.DornenoApp.User.GetUserVar("MENUFRAMESIZE", "20");
            }
        }

        /// <summary>
        /// Percentage of the height for the list row above the item form, defaulting to 40.
        /// </summary>
        public string ListFrameSize
        {
            get
            {
                return this.DornenoApp.User.GetUserVar("LISTFRAMESIZE", "40");
            }
        }

        /// <summary>
        /// Percentage of the width for the file column in capture mode. A stored -1 is replaced by
        /// 40 there.
        /// </summary>
        public string FileFrameSize
        {
            get
            {
                return this.DornenoApp.User.GetUserVar("FILEFRAMESIZE", "40");
            }
        }

        private void BuildFrameset()
        {
            bool bBrowserIsIE = Dorneno.TorraDex.Common.BrowserTypeStartsWith("ie");
            bool tabletUI = DornenoApp.User.CanViewTabletUI;
            DornenoUser.FrameSetMode nFrameSetMode = DornenoApp.User.CurrentFramesetMode;
            // Tablet mode swaps the frameset element for a body at the same position among the
            // page's controls and lays the panes out as iframes in a table. The menu cell spans
            // both rows beside the list, and the item form sits alone in the second row.
            if (nFrameSetMode == DornenoUser.FrameSetMode.TabletUI)
            {
                int nIdxOfFs = this.Page.Controls.IndexOf(this.fsDorneno);
                if (nIdxOfFs >= 0)
                    this.Page.Controls.RemoveAt(nIdxOfFs);
                this.fsDorneno = new System.Web.UI.HtmlControls.HtmlGenericControl("body");
                this.fsDorneno.Style[HtmlTextWriterStyle.BackgroundColor] = "#bccbeb";
                this.fsDorneno.Style[HtmlTextWriterStyle.Margin] = "0px";
                this.Page.Controls.AddAt(nIdxOfFs, this.fsDorneno);

                HtmlTable tblFrameset = new HtmlTable();
                tblFrameset.ID = "tblFrameset";
                tblFrameset.CellPadding = 0;
                tblFrameset.CellSpacing = 2;
                tblFrameset.Border = 1;
                tblFrameset.Style[HtmlTextWriterStyle.BorderColor] = "#bccbeb";
                tblFrameset.Style["table-layout"] = "fixed";
                tblFrameset.Style["position"] = "absolute";
                tblFrameset.Style["top"] = "0px";
                tblFrameset.Style["left"] = "0px";
                HtmlTableRow htr1_1 = new HtmlTableRow();
                htr1_1.ID = "trList";
                HtmlTableCell htd1_1 = new HtmlTableCell();
                htd1_1.ID = "tdMenu";
                htd1_1.RowSpan = 2;
                AddIFrame(htd1_1, "menuframe", "Treemenu.aspx", true);
                // The ddcframe exists only as a hidden, zero-size iframe, so it is present in the
                // markup without taking space.
                AddIFrame(htd1_1, "ddcframe", string.Empty, false);
                HtmlTableCell htd1_2 = new HtmlTableCell();
                htd1_2.ID = "tdList";
                AddIFrame(htd1_2, "listframe", "ListBody.aspx", true);
                htr1_1.Cells.Add(htd1_1);
                htr1_1.Cells.Add(htd1_2);
                tblFrameset.Rows.Add(htr1_1);
                HtmlTableRow htr2_1 = new HtmlTableRow();
                htr2_1.ID = "trForm";
                HtmlTableCell htd2_1 = new HtmlTableCell();
                htd2_1.ID = "tdForm";
                AddIFrame(htd2_1, "formframe", "item.aspx", true);
                htr2_1.Cells.Add(htd2_1);
                tblFrameset.Rows.Add(htr2_1);
                this.fsDorneno.Controls.Add(tblFrameset);

                return;
            }

            string sMenuFrameSize = this.MenuFrameSize;
            string sListFrameSize = this.ListFrameSize;
            string sFileFrameSize = this.FileFrameSize;
            bool bFileFrameVisible = (nFrameSetMode == DornenoUser.FrameSetMode.CaptureFile);
            if (nFrameSetMode == DornenoUser.FrameSetMode.CaptureFile)
            {
                if (string.Compare(sFileFrameSize, "-1") == 0)
                    sFileFrameSize = "40";
                // Example with a pinned 20% menu and a 40% file pane: 98 - (40 + 20) = 38 points
                // remain for the list, giving cols "20%,*,40%". With an 80% file pane the rest
                // would be -2, so it is raised to 15 and the file pane shrinks to 98 - (15 + 20) =
                // 63%. Two points of the 100 are always held back.
                int nTemp = 0;
                int nTempFileFrameSize = DornenoGlobal.ConvertNullToInt32(sFileFrameSize);
                int nTempMenuFrameSize = 0;
                if (Dorneno.TorraDex.Common.PinTreeMenu)
                {
                    // A pinned menu is clamped to between 5 and 30 percent. An unpinned menu gets
                    // a zero-width column and counts as 0 in the sum below.
                    nTempMenuFrameSize = Math.Min(Math.Max(5, DornenoGlobal.ConvertNullToInt32(sMenuFrameSize)), 30);
                    sMenuFrameSize = nTempMenuFrameSize.ToString() + "%";
                }
                else
                    sMenuFrameSize = "0px";
                nTemp = (100 - 2) - (nTempFileFrameSize + nTempMenuFrameSize);
                if (nTemp < 15)
                {
                    nTemp = 15;
                    nTempFileFrameSize = (100 - 2) - (nTemp + nTempMenuFrameSize);
                }
                sFileFrameSize = nTempFileFrameSize.ToString();
                this.fsDorneno.Attributes.Add("cols", sMenuFrameSize + ",*," + sFileFrameSize + "%");
            }
            else
                this.fsDorneno.Attributes.Add("cols", sMenuFrameSize + "%,*,");

            HtmlGenericControl hgcLeftFrameset = new HtmlGenericControl("frameset");
            // The ddcframe row gets zero height so the tree menu fills the left column. For IE,
            // the ddcframe instead sits in a nested frameset with a zero-width column beside an
            // empty frame.
            hgcLeftFrameset.Attributes.Add("rows", "0,*");
            hgcLeftFrameset.Attributes.Add("frameborder", "no");
            hgcLeftFrameset.Attributes.Add("framespacing", "0");
            hgcLeftFrameset.Attributes.Add("border", "0");
            if (bBrowserIsIE)
            {
                HtmlGenericControl hgcLeftFrameset2 = new HtmlGenericControl("frameset");
                hgcLeftFrameset2.Attributes.Add("cols", "0,*");
                hgcLeftFrameset2.Attributes.Add("frameborder", "no");
                hgcLeftFrameset2.Attributes.Add("framespacing", "0");
                hgcLeftFrameset2.Attributes.Add("border", "0");
                hgcLeftFrameset2.Controls.Add(new LiteralControl("<frame id='ddcframe' name='ddcframe' src='' noresize noborder scrolling='no' frameborder='0' marginwidth='0' marginheight='0'><frame>\r\n"));
                hgcLeftFrameset.Controls.Add(hgcLeftFrameset2);
            }
            else
                hgcLeftFrameset.Controls.Add(new LiteralControl("<frame id='ddcframe' name='ddcframe' src='' noborder scrolling='no' frameborder='0' marginwidth='0' marginheight='0'>\r\n"));
            // The epoch seconds give the menu URL a value that changes every second.
            hgcLeftFrameset.Controls.Add(new LiteralControl("<frame id='menuframe' name='menuframe' src='Treemenu.aspx?dt=" + DornenoDate.EpochSeconds.ToString() + "' frameborder='0' scrolling='no'>\r\n"));
            this.fsDorneno.Controls.Add(hgcLeftFrameset);

            int nListFrameSize = 80;
            Int32.TryParse(sListFrameSize, out nListFrameSize);
            HtmlGenericControl hgcRightFrameset1 = new HtmlGenericControl("frameset");
            // The list takes the stored percentage of the height and the item form takes the rest,
            // for example "40%,*" with the default.
            hgcRightFrameset1.Attributes.Add("rows", sListFrameSize + "%,*");
            // Copies the outer frameset's bordercolor attribute to the right column.
            hgcRightFrameset1.Attributes.Add("bordercolor", this.fsDorneno.Attributes["bordercolor"]);
            hgcRightFrameset1.Controls.Add(new LiteralControl("<frame id='listframe' name='listframe' src='ListBody.aspx' frameborder='0' scrolling='no'>\r\n"));
            hgcRightFrameset1.Controls.Add(new LiteralControl("<frame id='formframe' name='formframe' src='item.aspx' scrolling='no'>\r\n"));
            this.fsDorneno.Controls.Add(hgcRightFrameset1);

            // Fills the third column that the capture-mode cols attribute reserves.
            if (bFileFrameVisible)
            {
                this.fsDorneno.Controls.Add(new LiteralControl(string.Format("<frame id='dwsfileframe' name='dwsfileframe' src='viewfile.aspx?dt={0}' scrolling='no'>\r\n", DornenoDate.EpochSeconds)));
            }
        } // End Sub

        /// <summary>
        /// Hidden frames are still added to the cell, only with zero size and display none. Every
        /// frame gets no border, no scrolling and hidden overflow, and the cell it goes into gets a
        /// white background.
        /// </summary>
        private void AddIFrame(HtmlControl htc, string sFrameId, string sFrameSrc, bool bVisible)
        {
            htc.Style[HtmlTextWriterStyle.BackgroundColor] = "white";
            HtmlGenericControl hgcIFrame = new HtmlGenericControl("iframe");
            hgcIFrame.ID = sFrameId;
            hgcIFrame.Attributes.Add("frameborder", "0");
            hgcIFrame.Attributes.Add("scrolling", "no");
            hgcIFrame.Attributes.Add("src", sFrameSrc);
            hgcIFrame.Style[HtmlTextWriterStyle.Overflow] = "hidden";
            hgcIFrame.Style[HtmlTextWriterStyle.Margin] = "0px";
            hgcIFrame.Style[HtmlTextWriterStyle.BorderWidth] = "0px";
            if (!bVisible)
            {
                hgcIFrame.Style[HtmlTextWriterStyle.Width] = "0px";
                hgcIFrame.Style[HtmlTextWriterStyle.Height] = "0px";
                hgcIFrame.Style[HtmlTextWriterStyle.Display] = "none";
            }
            htc.Controls.Add(hgcIFrame);
        } // End Sub
    } // End Class
}
