/*
 * Builds a chapter editing block for one chapter inside divEditor and passes workflow data to the
 * nested wpIc notes control. On Page_Load, if ChapterName is set, GetEditor adds a header row
 * (title plus info icon) and then a three-column row that hosts a Quill editor. Element IDs carry
 * ChapterItemKey as a suffix, so instances with different keys get different IDs. ChapterItemKey
 * and EditorText are stored on the Quill control, so they must be set before Page_Load builds the
 * markup.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using Quill.NET;
using System.ComponentModel;

namespace Dorneno.TorraDex {
    public partial class DornenoDMHtmlEditor : System.Web.UI.UserControl {
        private App m_App = Common.DornenoApp;
        /// <summary>
        /// One Quill control per instance; its ItemKey and Text are the storage behind
        /// ChapterItemKey and EditorText, so those values live on the editor, not in fields here.
        /// </summary>
        private QuillControl m_ql = new QuillControl() { EditorStyle = EditorStyle.FullToolbarWithCustomSaveButton };

        private string m_sChapterName;
        private string m_ChapterItemKey;
        private string m_sEditorText;
        private string m_sUserName;
        private bool m_bReadOnly = false;

        public IGaltaNiaWFLinkInstance WFInstance;
        public BindingList<Note> ChapterItemNodesList;

        protected void Page_Load(object sender, EventArgs e) {
            // The application object is handed to the editor on every load, before the editor is
            // added to the page in SetTextArea.
            this.m_ql.App = this.m_App;           
            // The shared Quill startup scripts are registered even when no editor is built,
            // because ChapterName is empty.
            Quill.NET.Quill.RegisterCommonStartupScripts(this.Page);
            // With an empty ChapterName nothing is added to divEditor. The workflow data below is
            // still passed on.
            if (!string.IsNullOrEmpty(this.ChapterName))
                this.GetEditor();

            // The notes control gets the instance, the notes list and the key only when WFInstance
            // was set before load. Otherwise its values stay as they were.
            if (this.WFInstance != null) {
                this.wpIc.Item = this.WFInstance;
                this.wpIc.ChapterItemNodesList = this.ChapterItemNodesList;
                this.wpIc.MainItemKey = this.ChapterItemKey;
            }
        }

        public string ChapterItemKey {
            get { return this.m_ql.ItemKey; }
            set { this.m_ql.ItemKey = value; }
        }

        /// <summary>
        /// Header first, then text area: both append to divEditor, so this order puts the title
        /// above the editor.
        /// </summary>
        private void GetEditor() {
            SetHeaderRow();
            SetTextArea();
            RegisterScripts();
        }

        public string ChapterName {
            get { return this.m_sChapterName; }
            set { this.m_sChapterName = value; }
        }

        public string EditorText {
            get { return this.m_ql.Text; }
            set { this.m_ql.Text = value; }
        }

        public string User {
            get { return this.m_sUserName; }
            set { this.m_sUserName = value; }
        }

        public bool ReadOnly {
            get { return this.m_bReadOnly; }
            set {
                this.m_bReadOnly = value;
            }
        }

        /// <summary>
        /// Row is added as an empty div. The left, center and right divs are its siblings in
        /// divEditor, not its children. Any exception is written to trace and the text area is
        /// still built.
        /// </summary>
        private void SetHeaderRow() {
            try {
                HtmlGenericControl Row = new HtmlGenericControl("div");
                Row.Attributes["class"] = "row singlemargin";
                Row.Attributes.Add("style", "background-color:white;");

                HtmlGenericControl LeftDiv = new HtmlGenericControl("div");
                LeftDiv.ID = "divHeaderLeft_" + ChapterItemKey;
                LeftDiv.Attributes.Add("class", "column-left");

                HtmlGenericControl CenterDiv = new HtmlGenericControl("div");
                CenterDiv.ID = "divHeaderCenter_" + ChapterItemKey;
                CenterDiv.Attributes.Add("class", "column-center");

                HtmlGenericControl TitleDiv = new HtmlGenericControl("div");
                TitleDiv.ID = "divTitle_" + ChapterItemKey;
                TitleDiv.Attributes.Add("class", "dmtitle");
                TitleDiv.InnerText = this.ChapterName;

                HtmlGenericControl InfoDiv = new HtmlGenericControl("div");
                InfoDiv.Attributes.Add("class", "buttonbase actioncodeprocessinfologo dmChapterInfoIcon");
                InfoDiv.InnerHtml = "&nbsp;";
                // The click first calls showChapterInfo with the chapter name quoted for
                // JavaScript, then runs the tracking script that the configuration returns for
                // this event.
                InfoDiv.Attributes.Add("onclick", "javascript:showChapterInfo(" + DornenoGlobal.JSEncodeQuoted(this.ChapterName) + ");" + this.m_App.Config.GetTrackEventScript("PendingItemDetailAction", "CHAPTER INFO"));

                HtmlGenericControl RightDiv = new HtmlGenericControl("div");
                RightDiv.Attributes.Add("class", "column-right");

                CenterDiv.Controls.Add(TitleDiv);
                CenterDiv.Controls.Add(InfoDiv);

                divEditor.Controls.Add(Row);
                divEditor.Controls.Add(LeftDiv);
                divEditor.Controls.Add(CenterDiv);
                divEditor.Controls.Add(RightDiv);
            } catch (Exception ex) {                
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void SetTextArea() {
            HtmlGenericControl LeftDiv = new HtmlGenericControl("div");
            LeftDiv.ID = "divTextLeft_" + ChapterItemKey;
            LeftDiv.Attributes.Add("class", "column-left");

            HtmlGenericControl CenterDiv = new HtmlGenericControl("div");
            CenterDiv.ID = "divTextCenter_" + ChapterItemKey;
            CenterDiv.Attributes.Add("class", "column-center");


            // The editor ID follows the same per-key suffix pattern as the surrounding divs.
            m_ql.ID = "divMemo_" + ChapterItemKey;
            m_ql.Attributes["class"] = "dmwfaddcontentwatermark wfnotecontent chaptertextcontent";

            CenterDiv.Controls.Add(this.m_ql);
            
            HtmlGenericControl RightDiv = new HtmlGenericControl("div");
            RightDiv.Attributes.Add("class", "column-right");

            divEditor.Controls.Add(LeftDiv);
            divEditor.Controls.Add(CenterDiv);
            divEditor.Controls.Add(RightDiv);
        }

        private void RegisterScripts() {
	    }

    }
}
