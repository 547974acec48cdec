/*
 * Prepares the tablet file viewer: Page_Load works out the URL to show, the back button text and
 * the document title, and the markup reads them through the protected properties. Without an item
 * key, a URL parameter is accepted only when it is an application or help URL. For an application
 * URL naming a message attachment, that attachment is looked up by index or content id. With a
 * blob item key, the back button shows the parent book and sequence, and the view is chosen per
 * platform and extension. Errors are traced and the page renders with whatever fields were set.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using System;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.UI.HtmlControls;

namespace Dorneno.SydaFen
{
    public class TabletViewFile : DornenoBasePage
    {
        private const int MAXFRAMEHEIGHT = 131071;
        protected HtmlForm main;
        protected DornenoScriptManager smEditForm;
        protected HtmlGenericControl divOpenExt;
        private string m_sBackButtonText = string.Empty;
        private string m_sDocTitle = string.Empty;
        private string m_sDornenoUrl = string.Empty;
        /// <summary>
        /// Exposed as a string through IFrameHeight.
        /// </summary>
        private int m_iIFrameHeight = 700;

        protected void Page_Init(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// doe een hele hoop mooie datatransormaties en geef de resultaten terug aan tabletviewfile.aspx
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Hidden by default; only the StreamFile branch for non-PDF, non-media blobs shows
                // it.
                divOpenExt.Visible = false;
                string sItemKey = Common.GetSafeHtmlQueryString("I");
                if (string.IsNullOrEmpty(sItemKey))
                {
                    string sUrl = Common.GetSafeHtmlQueryString("URL");
                    // Any other URL leaves all fields empty.
                    if (CommonShared.IsSydaFenUrl(sUrl, false) ||
                        sUrl.Contains("helponline.example/help/") || sUrl.Contains("help.html"))
                    {
                        //ixviDex item attachment handling (is done here to be able to return to correct url)
                        m_sBackButtonText = DornenoApp.LoadString("TABLET_BACKBUTTON");
                        m_sDocTitle = String.Empty;
                        // Stored as given; DornenoUrl returns it without encoding.
                        m_sDornenoUrl = sUrl;
                        if (CommonShared.IsSydaFenUrl(sUrl, true))
                        {
                            // The part after the first '?' is parsed for I, A and CID.
                            string[] u = sUrl.Split('?');
                            if (u != null && u.Length > 1)
                            {
                                int iAttNo = -1; // the index of the attachment inside a IxviDexMessage to be opened, if this item  relates to an attachment.
                                sItemKey = Common.ParseQueryString(u[1], "I");
                                IxviDexMessage msg = new IxviDexMessage(sItemKey, Context, "");
                                if (msg.Attachments != null)
                                {
                                    string sAtt = Common.ParseQueryString(u[1], "A");
                                    string sCID = Common.ParseQueryString(u[1], "CID");
                                    IIxviDexAttachment attach = null;
                                    // A numeric A wins: "A=2" opens attachment 2, and CID is used
                                    // only when A is absent or negative.
                                    if (sAtt.Length > 0)
                                        iAttNo = sAtt.ConvertNullToInt32();
                                    if (iAttNo >= 0)
                                        attach = msg.Attachments[iAttNo];
                                    else if (!string.IsNullOrEmpty(sCID))
                                        attach = msg.Attachments[sCID];
                                    if (attach != null)
                                    {
                                        string sExtension = Path.GetExtension(attach.FileName);
                                        if (string.Compare(sExtension, ".pdf", true) == 0)
                                        {
                                            string sTempFile = EvtaDorFile.GetTempFileName(DornenoApp.Config.TempPath, sExtension);
                                            using (var fs = new System.IO.FileStream(sTempFile, FileMode.Create, FileAccess.Write))
                                            {
                                                using (var bw = new BinaryWriter(fs))
                                                {
                                                    bw.Write(attach.FileData);
                                                    bw.Close();
                                                }
                                                fs.Close();
                                            }
                                            File.Delete(sTempFile);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    IGaltaNia item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp);
                    if (item != null && item is IGaltaNiaBlob)
                    {
                        IGaltaNiaBlob blob = (IGaltaNiaBlob)item;
                        string sParentItemKey = blob.ParentItem;
                        int iParentItemSequence = -1;
                        // When ParentItem is "DOCUMENTTEMPLATE" (any case), the blob's own
                        // IT_SEQUENCE is used. Otherwise the parent's parent names the book and
                        // the parent's IT_SEQUENCE is shown, giving text such as "Book - 3".
                        if (string.Compare(sParentItemKey, "DOCUMENTTEMPLATE", true) != 0)
                        {
                            sParentItemKey = blob.Application.Item.GetItemParent(sParentItemKey);
                            iParentItemSequence = (int)blob.Application.Item.QueryNumericField("IT_SEQUENCE", blob.ParentItem);
                        }
                        else
                        {
                            iParentItemSequence = item.ItemDataRow["IT_SEQUENCE"].ConvertNullToInt32();
                        }
                        m_sBackButtonText = blob.Application.Item.BookName(sParentItemKey) + @" - " + iParentItemSequence.ToString();
                        m_sDocTitle = System.IO.Path.GetFileName(blob.FileName);
                        // Scans whose file is missing are converted with ToPDF first.
                        if (blob.IsScan && !File.Exists(blob.FileName))
                        {
                            blob.ToPDF();
                        }
                        if (Config.IsAndroid)
                        {
                            // Every "I=" in the query becomes "f=", so "?I=abc" gives
                            // "ViewFileFullImageView.aspx?f=abc&p=1".
                            m_sDornenoUrl = "ViewFileFullImageView.aspx" + Request.Url.Query.Replace(@"I=", @"f=") + @"&p=1";
                        }
                        else
                        {
                            string sExt = blob.Extension;
                            // The comparison is case-sensitive against upper-case values.
                            if (sExt == @".PDF")
                            {
                                // R carries a URL-encoded blob token built from the item key's
                                // first '|' segment and the current user name.
                                string sUrl = "StreamFile.aspx" + Request.Url.Query +
                                    "&R=" + DornenoGlobal.UrlEncode(CommonWebDAV.CalculateBlobToken(sItemKey.Split('|')[0], User.Identity.Name, true, false, false));
                                Response.Redirect(sUrl);
                                HttpContext.Current.ApplicationInstance.CompleteRequest();
                            }
                            if (Request.Url.Query.Length > 1)
                            {
                                // The TabletOpenFile cookie keeps this page's URL for one day, and
                                // only when there is a query.
                                string sAUrl = "TabletViewFile.aspx" + Request.Url.Query;
                                DornenoGlobal.SetCookie("TabletOpenFile", DornenoGlobal.UrlEncode(sAUrl), DateTime.Now.AddDays(1));
                            }
                            if (sExt == @".MOV" || sExt == @".MP3")
                            {
                                string sToken = CommonShared.CalculateBlobToken(sItemKey, blob.Application.User.UserName);
                                // A token "T" with key "K" and extension ".MOV" gives "T/K.MOV".
                                m_sDornenoUrl = sToken + @"/" + sItemKey + sExt;
                            }
                            else
                            {
                                m_sDornenoUrl = "StreamFile.aspx" + Request.Url.Query;
                                //Button to open the original file on the client
                                if (!string.IsNullOrEmpty(sItemKey))
                                {
                                    // The same JS-quoted handler serves click and touchend,
                                    // returning OpenExternally's result.
                                    string sOpenExtClickHandler = "return OpenExternally(" + sItemKey.JSEncodeQuoted() + ");";
                                    divOpenExt.Visible = true;
                                    divOpenExt.Attributes.Add("onclick", sOpenExtClickHandler);
                                    divOpenExt.Attributes.Add("ontouchend", sOpenExtClickHandler);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        protected string BackButtonText
        {
            // The text is HTML-encoded here; DornenoUrl is returned as stored.
            get { return HttpUtility.HtmlEncode(m_sBackButtonText); }
        }

        protected string DocTitle
        {
            get { return HttpUtility.HtmlEncode(m_sDocTitle); }
        }

        protected string IFrameHeight
        {
            get { return m_iIFrameHeight.ToString(); }
        }

        protected string DornenoUrl
        {
            get { return m_sDornenoUrl; }
        }
    }
}
