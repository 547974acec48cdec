/*
 * Lists the uploaded HTML-mailing images as links in a table and offers an upload button.
 * Page_Init adds the scripts and web fonts; Page_Load sets the localized texts, queries the ITEM
 * table for non-deleted BLOB items under the HTMLMAILINGIMAGES parent that have a SUBJECT2 name,
 * sorted by that name, and adds one row with one link per image.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.TorraDex;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.SydaFen
{
    public class HtmlEmailingImages : DornenoBasePage
    {
        protected HtmlTitle lblTitle;
        protected HtmlInputButton btnUploadNewImage;
        protected HtmlTable tblImages;

        #region Page events and overrides

        protected void Page_Init(object sender, EventArgs e)
        {
            TorraDex.Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");
            TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            TorraDex.Common.AddWebFonts(this.Header);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                lblTitle.Text = base.DornenoApp.LoadString("HTMLEMAILINGIMAGES");
                btnUploadNewImage.Value = base.DornenoApp.LoadString("CKEDITOR_UPLOAD_BTN");
                // The tooltip reuses the upload-file text with any trailing colons removed.
                btnUploadNewImage.Attributes.Add("title", base.DornenoApp.LoadString("CKEDITOR_UPLOAD_FILE").TrimEnd(':'));
                btnUploadNewImage.Attributes.Add("onclick", "return UploadHtmlEmailingImage();");

                string sSQL = "SELECT ITEM_KEY, SUBJECT2 FROM ITEM "
                            + "WHERE IT_PARENT_KEY='HTMLMAILINGIMAGES' "
                            + "AND ITEMTYPE_KEY='BLOB' "
                            + "AND SUBJECT2 IS NOT NULL "
                            + "AND ITEM_DELETED IS NULL "
                            + "ORDER BY SUBJECT2";
                System.Data.DataSet ds = new System.Data.DataSet();
                base.DornenoApp.DataConn.SqlQuery(sSQL, ds, "Images", (Index)33);
                // An empty result adds no rows.
                if (ds.Tables != null && ds.Tables.Count > 0)
                {
                    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                    {
                        HtmlTableRow htr = new HtmlTableRow();
                        HtmlTableCell htc = new HtmlTableCell();
                        HtmlAnchor lnkImage = new HtmlAnchor();
                        lnkImage.HRef = "#";
                        // Each link targets StreamFile.aspx with the item key in I, assembled with
                        // the configured base URL.
                        string sImageUrl = DornenoGlobal.AssembleURL(base.DornenoApp.Config.BaseUrl, "StreamFile.aspx?I=" + DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
                        string sImageName = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT2"]);
                        // The onclick passes the quoted URL and the file name without extension to
                        // OpenFile, then returns false so the '#' href does not navigate; e.g.
                        // "logo.png" is passed as "logo".
                        lnkImage.Attributes["onclick"] = string.Format("OpenFile({0},{1});return false;", DornenoGlobal.JSEncodeQuoted(sImageUrl), DornenoGlobal.JSEscapeQuoted(System.IO.Path.GetFileNameWithoutExtension(sImageName)));
                        lnkImage.InnerText = sImageName;
                        this.tblImages.Rows.Add(htr);
                        htr.Cells.Add(htc);
                        htc.Controls.Add(lnkImage);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure keeps the rows already added and is only traced.
                System.Diagnostics.Trace.Write(ex);
            }
        }

        #endregion
    }
}
