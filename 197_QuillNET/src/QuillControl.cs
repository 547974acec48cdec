/*
 * Provides an ASP.NET server control that renders a Quill editor inside a div. During PreRender it
 * works out the toolbar position from the editor style, builds the toolbar and editor markup,
 * orders them by toolbar position and registers a per-instance startup script. For the HtmlEditor
 * style, the Text property reads and writes the signed-in user's stored copy through Quill's memo
 * helpers. The instance number that ties the markup and the script together comes from digits in
 * the ClientID and is computed once, on first use.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Web.UI.HtmlControls;
using System.Text;
using Dorneno.DornenoApp;
using Microsoft.Security.Application;
using Dorneno.EvdaBex;
namespace Quill.NET
{
    [
		DefaultProperty("Text"),
		ToolboxData("<{0}:QuillControl runat=server></{0}:QuillControl>"),
        ParseChildren(false),
        Designer("Quill.NET.QuillControlDesigner")
    ]
    public class QuillControl : HtmlGenericControl
    {
        public EditorStyle EditorStyle;
        public Unit Width;
        public Unit Height;
        /// <summary>
        /// The tag argument is ignored; this always creates a div.
        /// </summary>
        public QuillControl(string tag) : this() { }
        /// <summary>
        /// A value of -1 means not yet computed; EditorInstanceId caches its result here.
        /// </summary>
        int m_iInstanceId = -1;
        string m_sText = String.Empty;
        string m_sLanguage = "en";
        string m_sItemKey;
        ToolbarLocation m_ToolbarLocation;
        public QuillControl() : base("div") {  }
        #region properties
        public App App { get; set; }
        /// <summary>
        /// Takes the digits right after the last "_ctl" in the ClientID, so
        /// "ctl00_Main_ctl03_Quill1" gives 3. If there is no "_ctl", the parent's ClientID is
        /// tried. If neither has it, every digit in the control's own ClientID is joined, so
        /// "Editor1Box2" gives 12. No digits, or too many to parse, give 0. The ClientID must be
        /// final before the first read, because the value is cached.
        /// </summary>
        public int EditorInstanceId
        {
            get
            {
                if (m_iInstanceId < 0)
                {
                    m_iInstanceId = 0;
                    string sClientID = this.ClientID;
                    int iLastIndex = sClientID.LastIndexOf("_ctl");
                    if (iLastIndex < 0 && this.Parent != null)
                    {
                        sClientID = this.Parent.ClientID;
                        iLastIndex = sClientID.LastIndexOf("_ctl");
                        if (iLastIndex < 0)
                            sClientID = this.ClientID;
                    }
                    if (iLastIndex >= 0)
                    {
                        string s = sClientID.Substring(iLastIndex + "_ctl".Length);
                        int i = 0;
                        while (i < s.Length && Char.IsDigit(s[i]))
                            i++;
                        Int32.TryParse(s.Substring(0, i), out m_iInstanceId);
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < sClientID.Length; i++)
                            if (Char.IsDigit(sClientID[i]))
                                sb.Append(sClientID[i]);
                        Int32.TryParse(sb.ToString(), out m_iInstanceId);
                    }
                }
                return m_iInstanceId;
            }
        }
        [
        Bindable(true),
        Category("Quill Basic Settings"),
        DefaultValue("")
        ]
        public string Text
        {
            // For HtmlEditor, each read asks the store again and replaces the in-memory copy if a
            // saved value exists. For anonymous users it falls back to the last value set.
            get
            {
                if (EditorStyle == EditorStyle.HtmlEditor)
                {
                    string sText = Quill.GetSavedQuillText(ItemKey);
                    if (sText != null)
                        m_sText = sText;
                }
                return m_sText;
            }
            set
            {
                // The value is kept locally even when saving is skipped, for example when there is
                // no user or no item key.
                m_sText = value;
                if (EditorStyle == EditorStyle.HtmlEditor)
                    Quill.SaveQuillText(ItemKey, value);
            }
        }
        /// <summary>
        /// A sanitized identifier that can be used to save a Decision Making instance. 
        /// To save an instance specific memo, or an instance specific HTML Editor or Memo instance.
        /// </summary>
        public string ItemKey
        {
            get
            {
                // Sanitized again on every read. A null or empty key returns null, which turns off
                // saving and loading.
                if (!string.IsNullOrEmpty(m_sItemKey))
                    return Sanitizer.GetSafeHtmlFragment(m_sItemKey);
                return null;
            }
            set
            {
                m_sItemKey = value;
            }
        }
        public string EditorStyleCssClass
        {
            get
            {
                switch (EditorStyle)
                {
                    case EditorStyle.DecisionMaking:
                        return "join-dm";
                    case EditorStyle.HtmlEditor:
                        // The page named decoshtmleditor.aspx, which also loads the
                        // HTML-edit-button assets, gets the extra "join-html" class.
                        if (CommonWeb.WebPageName == "decoshtmleditor.aspx")
                            return "join-email join-html";
                        return "join-email";
                    case EditorStyle.Memo:
                        return "join-memo";
                    default:
                        return string.Empty;
                }
            }
        }
        [
        Category("Quill Basic Settings"),
        DefaultValue("ckeditor/")
        ]
        public string BasePath
        {
            get
            {
                // The ViewState key includes the ClientID; on first read "quill/" is stored as the
                // default.
                if (ViewState["BasePath" + this.ClientID] == null)
                    ViewState["BasePath" + this.ClientID] = "quill/";
                return (string)ViewState["BasePath" + this.ClientID];
            }
            set
            {
                ViewState["BasePath" + this.ClientID] = value;
            }
        }
        [
        Category("Quill Basic Settings"),
        Description("The user interface language localization to use. If empty, the editor automatically localizes to the user language,\r\nif supported, otherwise the default language is used.")
        ]
        public string Language
        {
            get
            {
                return m_sLanguage;
            }
            set
            {
                // Lower-cases the value on assignment; assigning null throws.
                m_sLanguage = value.ToLower();
            }
        }
        [
        Category("Quill Basic Settings"),
        Description("Toolbar location, defaults to 'top'.")
        ]
        public ToolbarLocation ToolbarLocation
        {
            get
            {
                return m_ToolbarLocation;
            }
            set
            {
                m_ToolbarLocation = value;
            }
        }
        #endregion
        /// <summary>
        /// Any exception from ScriptManager registration is swallowed, so rendering goes on without
        /// the startup script.
        /// </summary>
        static void RegisterStartupScript(Control ctl, Type type, string key, string script, bool addScriptTags)
        {
            try
            {
				System.Web.UI.ScriptManager.RegisterStartupScript(ctl, type, key, script, addScriptTags);
			}
			catch {  }
        }
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Must run before the toolbar placement check below. Reading Text here also loads the
            // saved memo for HtmlEditor.
            SetToolbarLocationFromStyle();
            string sToolbarHtml = DornenoQuill.ToolbarHtml(App, EditorStyleCssClass, EditorInstanceId);
            string sEditorHtml = DornenoQuill.EditorHtml(App, EditorInstanceId, EditorStyleCssClass, Text);
            // Every value other than bottom, including NotSet, puts the toolbar first.
            if (ToolbarLocation == ToolbarLocation.bottom)
                this.InnerHtml = sEditorHtml + sToolbarHtml;
            else
                this.InnerHtml = sToolbarHtml + sEditorHtml;
			AddCssClass(this, "join-ql-top");   // required for focus management...
            if (EditorStyle == EditorStyle.DecisionMaking && !string.IsNullOrEmpty(ItemKey))
                Attributes["data-item-key"] = ItemKey;
            // The key includes the instance number, so each editor gets its own script. A second
            // control with the same number would reuse the key, and its script would not be added.
            // The third argument is true for every style except DecisionMaking.
            RegisterStartupScript(this, typeof(QuillControl), "ql_startup_" + EditorInstanceId.ToString(), DornenoQuill.InstanceJs(App, EditorInstanceId, (EditorStyle != EditorStyle.DecisionMaking), ItemKey), true);
        }
        /// <summary>
        /// Fills in a location only when none was set: top for DecisionMaking and HtmlEditor,
        /// bottom for Memo. A NotSet style leaves it NotSet.
        /// </summary>
        void SetToolbarLocationFromStyle()
        {
            if (ToolbarLocation == ToolbarLocation.NotSet)
            switch (EditorStyle)
            {
                case EditorStyle.DecisionMaking:
                case EditorStyle.HtmlEditor:
                    ToolbarLocation = ToolbarLocation.top;
                    break;
                case EditorStyle.Memo:
                    ToolbarLocation = ToolbarLocation.bottom;
                    break;
            }
        }
        /// <summary>
        /// Class names are split on single spaces and matched exactly and case-sensitively.
        /// Anything that is not an HtmlControl, or has no class attribute, returns false.
        /// </summary>
        static bool HasCssClass(object o, string sClassName)
        {
            HtmlControl ctl = o as HtmlControl;
            if (ctl != null)
            {
                string s = ctl.Attributes["class"];
                if (!string.IsNullOrEmpty(s))
                    return (Array.IndexOf(s.Split(' '), sClassName) >= 0);
            }
            return false;
        }
        void AddCssClass(HtmlControl ctl, string sClass)
        {
            // Always prefixes a space, so an empty class attribute becomes " join-ql-top".
            if (!HasCssClass(ctl, sClass))
                ctl.Attributes["class"] = ctl.Attributes["class"] + " " + sClass;
        }
    }
}
