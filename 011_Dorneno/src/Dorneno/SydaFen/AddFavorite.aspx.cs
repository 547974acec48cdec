/*
 * Popup that lets the user name a new favorite for a container or rename an existing favorite,
 * both identified by the key in query string B. On the first request SetFavoriteName prefills the
 * prompt and the name. On save, btnSave_Click checks for a duplicate name and then does one of two
 * things. It either shows a retry prompt with a suggested name, or registers a startup script that
 * raises an AddFavorite or RenameFavorite client event carrying the key and name. This class
 * stores nothing itself; it only hands the values to that client event.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using System;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Dorneno.SydaFen
{
    public class AddFavorite : DornenoBasePage
    {
        protected TorraDex.DornenoScriptManager smAddFavorite;
        protected HtmlGenericControl divAddFavorite;
        protected System.Web.UI.WebControls.Label lblAddFavorite;
        protected System.Web.UI.WebControls.TextBox tbAddFavorite;
        protected System.Web.UI.WebControls.Button btnSave;

        private App m_App = null;
        private App Application
        {
            get
            {
                if (m_App == null) m_App = this.DornenoApp;
                return m_App;
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            // Always uses the popup master, whose properties Page_Init then sets.
            Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");

                // The title resource key switches to RenameFavorite when key B resolves to a
                // favorite rather than a container.
                string strRenameFavorite = "AddFavorite"; //by default Add Favorite title
                if (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["B"]), Application) is IGaltaNiaFavorite)
                {
                    strRenameFavorite = "RenameFavorite";
                }
                DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Master, strRenameFavorite);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The handler is attached on every request, because a postback click only reaches
                // handlers that are wired before the event is raised.
                btnSave.Click += new EventHandler(this.btnSave_Click);
                btnSave.Text = Application.LoadString("EDITFORMBUTTON_OK");

                // Prefilling only on the first request keeps the name the user typed when the page
                // posts back.
                if (!IsPostBack)
                {
                    SetFavoriteName();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void SetFavoriteName()
        {
            try
            {
                string strKey = EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["B"]);
                if (strKey.Length > 0)
                {
                    string strFavoriteName = string.Empty;
                    string strPromptText = string.Empty;
                    var oItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(strKey, Application);
                    if (oItem is IGaltaNiaContainer)
                    {
                        IGaltaNiaContainer oCont = oItem as IGaltaNiaContainer;
                        if (oCont != null)
                        {
                            strFavoriteName = oCont.Title;
                            // Negative postfix numbers are clamped to 0, and only a positive one
                            // is appended, so a container titled Reports with number 2 suggests
                            // Reports [2].
                            int number = Math.Max(0, GaltaNiaFavorite.UniqueFavoritePostfixNumber(Application, strFavoriteName));
                            if(number > 0)
                            {
                                strFavoriteName = string.Format("{0} [{1}]", strFavoriteName, number);
                            }
                        }
                        strPromptText = Application.LoadString("FAVORITE_PROMPT_NEW");
                    }
                    else if (oItem is IGaltaNiaFavorite)
                    {
                        strFavoriteName = ((IGaltaNiaFavorite)oItem).FavoriteName;
                        strPromptText = Application.LoadString("FAVORITE_PROMPT_RENAME");
                    }
                    if (Dorneno.DornenoApp.Config.IsIOS)
                    {
                        strPromptText = strPromptText.Replace("\r\n", " ");
                    }
                    // The prompt is HTML-encoded before it goes into the label; a key that
                    // resolves to neither type leaves both the prompt and the name empty.
                    lblAddFavorite.Text = EvdaBex.DornenoGlobal.HtmlEncode(strPromptText);
                    tbAddFavorite.Text = strFavoriteName;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            string strKey = EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["B"]);
            if (strKey.Length > 0)
            {
                string strFavoriteName = string.Empty;
                string strPromptText = string.Empty;
                var oItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(strKey, Application);

                strFavoriteName = tbAddFavorite.Text;

                string actionMsg = string.Empty;
                // FavoriteAlreadyExists reports a duplicate and can return an action message of
                // the form RETRY|title|suggested name.
                bool duplicate = Application.Item.FavoriteAlreadyExists(strFavoriteName, out actionMsg);
                if (duplicate)
                {
                    // For RETRY|Name in use|Reports [2] the label shows Name in use and the text
                    // box shows Reports [2], and the method returns so the user can save again; a
                    // duplicate without this form registers no script, and the page simply
                    // re-renders.
                    if (actionMsg.IndexOf("RETRY|") == 0)
                    {
                        string[] actionDetails = actionMsg.Split('|');
                        if (actionDetails.Length >= 3)
                        {
                            string title = actionDetails[1];
                            string modifiedName = actionDetails[2];

                            lblAddFavorite.Text = EvdaBex.DornenoGlobal.HtmlEncode(title);
                            tbAddFavorite.Text = modifiedName;
                            return;
                        }
                    }
                }
                else if (oItem is IGaltaNiaContainer)
                {
                    // Also create bookmark to container (folder/list).
                    string promptText = this.DornenoApp.LoadString("FAVORITE_DELETE").Replace("%1", this.Title);
                    if (oItem is IGaltaNiaContainer)
                    {
                        // The payload is key~name~prompt, where the prompt is the FAVORITE_DELETE
                        // string with %1 replaced by the page title; the whole string is
                        // JS-encoded and quoted before it goes into the script.
                        strFavoriteName = strKey + "~" + strFavoriteName + "~" + promptText;
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "AddFavorite", "DornenoEventSend(null, null, 'AddFavorite'," + DornenoGlobal.JSEncodeQuoted(strFavoriteName) + ");", true);
                    }
                }
                else if (oItem is IGaltaNiaFavorite)
                {
                    // Rename Favorite
                    if (string.Compare(strFavoriteName, ((IGaltaNiaFavorite)oItem).FavoriteName, true) != 0)
                    {
                        // Reached only when the new name differs ignoring case, so changing only
                        // letter case raises no event; this payload is key|name.
                        strFavoriteName = strKey + "|" + strFavoriteName;
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "RenameFavorite", "DornenoEventSend(null, null, 'RenameFavorite'," + DornenoGlobal.JSEncodeQuoted(strFavoriteName) + ");", true);
                    }
                }
            }
        }
    }
}
