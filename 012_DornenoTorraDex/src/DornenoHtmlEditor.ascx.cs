/*
 * Hosts either a plain multi-line text box or a Quill rich-text editor inside
 * divDornenoHtmlEditorControl, chosen once in Page_Init, and routes its value, height, language
 * and client-ID properties to whichever one was created. Only one of m_QL and m_txt is created, so
 * each property checks m_QL first, then m_txt, and falls back to an empty or zero result when
 * neither exists. TextOnly is read in Page_Init, so it must be set before that event to take
 * effect.
 */
using System;
using System.Web;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Security.Application;
using Quill.NET;

namespace Dorneno.TorraDex
{
    public class DornenoHtmlEditor : System.Web.UI.UserControl
    {
        private QuillControl m_QL;
        private TextBox m_txt;
        public Boolean TextOnly;

        protected HtmlGenericControl divDornenoHtmlEditorControl;

        /// <summary>
        /// The text box path returns early, so no Quill startup scripts are registered and m_QL
        /// stays null.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            if (Dorneno.DornenoApp.Config.TabletDetected || TextOnly)
            {
                m_txt = new TextBox();
                m_txt.TextMode = TextBoxMode.MultiLine;
                m_txt.Style[HtmlTextWriterStyle.Width] = "100%";
                m_txt.CssClass = "editformfield";
                this.divDornenoHtmlEditorControl.Controls.Add(m_txt);
                return;
            }

            Dorneno.DornenoApp.App oApp = Common.DornenoApp;
            Quill.NET.Quill.RegisterCommonStartupScripts(this.Page);

            m_QL = new QuillControl();
            m_QL.App = oApp;
            m_QL.EditorStyle = EditorStyle.Full;
            m_QL.ItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);

            this.divDornenoHtmlEditorControl.Controls.Add(m_QL);
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// In text mode the getter HTML-encodes the typed text and the setter converts incoming
        /// HTML to plain text, so callers work with HTML in both modes.
        /// </summary>
        public string HTMLValue {
            get 
            {
                if (m_QL != null)
                    return m_QL.Text; 
                else if (m_txt != null)
                    return Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(m_txt.Text);
                else
                    return string.Empty;
            }
            set 
            {
                if (m_QL != null)
                    m_QL.Text = value;
                else if (m_txt != null)
                    m_txt.Text = Dorneno.EvdaBex.DornenoGlobal.HTMLToText(value, false);
            }
        }

        public string CKClientID
        {
            get
            {
                if (m_QL != null)
                    return "cke_1_contents"; // for the quill editor there is no separate editing container
                else if (m_txt != null)
                    return m_txt.ClientID;
                else
                    return string.Empty;
            }
        }

        public string EditorLanguage
        {
            set
            {
                try
                {
                    // In text mode the language is ignored; a null value makes ToLower throw, and
                    // that exception is caught and traced.
                    if (m_QL != null) {
                       m_QL.Language = value.ToLower();
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Returns a zero Unit when neither editor exists, and setting it then has no effect.
        /// </summary>
        public Unit Height
        {
            get
            {
                if (m_QL != null)
                    return m_QL.Height;
                else if (m_txt != null)
                    return m_txt.Height;
                else
                    return 0;
            }
            set
            {
                if (m_QL != null)
                    m_QL.Height = value;
                else if (m_txt != null)
                    m_txt.Height = value;
            }
        }

    }
}
