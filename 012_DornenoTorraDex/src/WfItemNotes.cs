/*
 * Renders the workflow notes of an item as ASP.NET user controls. WfItemNotes gathers the notes in
 * its Page_Load, sorts them, may insert a blank note at the top for writing a new one, and binds
 * the list to a repeater. Its repItemNotes_ItemDataBound hands one WfSingleItemNote per row the
 * item, the note, the style, the read-only flag and the main item key. Each WfSingleItemNote then
 * shows its note as an editable text box with client-side handlers, an HTML-encoded read-only
 * block, or a question and answer panel. DornenoUserImage shows the author's picture, and
 * DornenoAuditDateDisplay splits a date into month, day and year labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Dorneno.GaltaNia;
using IDecisionMakingWFLinkInstance = Dorneno.GaltaNias.IDecisionMakingWFLinkInstance;
using Dorneno.EvdaBex;
using AjaxControlToolkit;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.WorkFlow;

namespace Dorneno.TorraDex
{
    public class WfSingleItemNote : System.Web.UI.UserControl
    {
        /// <summary>
        /// Application object used here for localized strings, the current user, name lookup and
        /// the tracking script.
        /// </summary>
        private Dorneno.DornenoApp.App m_App = Common.DornenoApp;

        private Dorneno.GaltaNia.IGaltaNia m_di;
        private bool m_bReadOnly;

        /// <summary>
        /// AddNote gives the new-note box 6 rows and 120 px height and leaves out its onblur
        /// handler; any other style keeps both defaults.
        /// </summary>
        private WfNotesStyle m_NoteStyle = WfNotesStyle.PendingItem;

        /// <summary>
        /// Empty means the normal layout. A non-empty key switches SetLayout to the decision-making
        /// layout and gives editable notes NEWNOTE-style ids.
        /// </summary>
        private string m_sDecisionChapterKey = string.Empty;

        public enum WfSingleItemNoteType { Default = 1, DecisionMakingDocument = 2, CaseResultRemarks = 3 };

        /// <summary>
        /// Within this class only SetLayout changes this, and only to DecisionMakingDocument.
        /// </summary>
        private WfSingleItemNote.WfSingleItemNoteType m_eLayoutType = WfSingleItemNote.WfSingleItemNoteType.Default;

        protected HtmlGenericControl cntAddNew;
        protected DornenoUserImage dui;
        protected HtmlGenericControl cntView;
        protected Label lblUserName;
        protected Label lblDateTime;
        protected HyperLink hlSource;
        protected HtmlGenericControl divNotes;
        protected TextBox txtAddNote;
        protected TextBoxWatermarkExtender tbwme;
        protected HtmlGenericControl divKcsNote;
        protected HtmlGenericControl spanQuestionCaption;
        protected HtmlGenericControl spanQuestionValue;
        protected HtmlGenericControl spanQuestionRemarkCaption;
        protected HtmlGenericControl spanQuestionRemarkValue;
        protected HtmlGenericControl spanAnswerCaption;
        protected HtmlGenericControl spanAnswerValue;
        protected HtmlGenericControl spanAnswerRemarkCaption;
        protected HtmlGenericControl spanAnswerRemarkValue;

        /// <summary>
        /// Does nothing unless both Item and Note were set first. A marker note with edit rights
        /// becomes an empty input box. Every other note is handled by its type: a KCS panel, a
        /// remark editor, an in-place editor for the author's own note, or encoded read-only text.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Item != null && Note != null)
            {
                dui.ImageType = DornenoUserImage.MiraTixType.User;
                // The picture identifier trims Convert.ToChar(39) characters from both ends of the
                // user name, while the displayed name below keeps the name as stored.
                dui.Identifier = Note.UserName.Trim(new char[] { Convert.ToChar(39) });
                string sUserFullName;
                // A name wrapped in single quotes is shown as it is, with no lookup. Any other
                // name is looked up, and the raw user name is used when the lookup returns an
                // empty string.
                if (Note.UserName.StartsWith("'") && Note.UserName.EndsWith("'"))
                {
                    sUserFullName = Note.UserName;
                }
                else
                {
                    sUserFullName = m_App.Item.GetFullNameFromUserName(Note.UserName);
                    if (sUserFullName.Length == 0)
                    {
                        sUserFullName = Note.UserName;
                    }
                }
                lblUserName.Text = DornenoGlobal.HtmlEncode(sUserFullName);
                // The date follows the name in brackets and uses the current user's language.
                lblDateTime.Text = DornenoGlobal.HtmlEncode(string.Format(" [{0}]", new DornenoDate(Note.Date).ToString(m_App.User.Language, true)));

                // Key handler for in-place editing of an existing note: it flags the form as
                // changed and shades the box.
                string script = "m_bEditFormChanged = true; this.style.backgroundColor = '#F3F6F7'";

                tbwme.WatermarkText = m_App.LoadString("WORKFLOWCOMMENTS_ADD_COMMENT");

                // Without edit rights a marker note skips this branch and goes through the type
                // checks below instead.
                if (Note.NoteType == Dorneno.GaltaNia.Note.enNoteType.ntMarker && Item.Rights.MayEdit)
                {
                    this.divNotes.Style["border"] = "1px solid #CBD1D6";

                    // A fresh GUID gives the box and its container ids that differ on every
                    // rendering. The watermark target is set only after the rename, so it points
                    // at the new id.
                    string sNewKey = System.Guid.NewGuid().ToString();
                    this.divNotes.ID = "divNotes_NEWNOTE_" + sNewKey;
                    this.txtAddNote.ID = "txtAddNote_NEWNOTE_" + sNewKey;


                    this.lblUserName.Visible = false;
                    this.lblDateTime.Visible = false;

                    this.tbwme.TargetControlID = this.txtAddNote.ID;
                    this.txtAddNote.Attributes.Add("onclick", "OnClickNewWfNote(this);");

                    // The tracking script from the configuration runs before OnBlurWfNote in the
                    // onblur handler.
                    if (m_NoteStyle != WfNotesStyle.AddNote)
                        this.txtAddNote.Attributes.Add("onblur", string.Format("{0} return OnBlurWfNote(this, event)", m_App.Config.GetTrackEventScript("PendingItemDetailComment", null)));
                    this.txtAddNote.Attributes.Add("onkeydown", "m_bEditFormChanged = true");
                    this.txtAddNote.Style[HtmlTextWriterStyle.BackgroundColor] = "white";

                    if (m_NoteStyle == WfNotesStyle.AddNote)
                    {
                        this.txtAddNote.Rows = 6;
                        this.txtAddNote.Height = 120;
                    }

                    // The key "txtAddNote" and the type are fixed, and ScriptManager emits a block
                    // only once per type and key. So when several controls register here or in
                    // ConfigureCaseResutltNote, m_sAddNoteClientId holds the first box registered.
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(WfSingleItemNote),
                                "txtAddNote", string.Format("m_sAddNoteClientId = '{0}';", txtAddNote.ClientID), true);
                }
                else
                {
                    // Result remarks keep the default background, and every other note shown here
                    // gets the shaded one.
                    if (Note.NoteType != Dorneno.GaltaNia.Note.enNoteType.ntResultRemark)
                    {
                        this.divNotes.Style[HtmlTextWriterStyle.BackgroundColor] = "#F3F6F7";
                    }

                    if (Note.NoteType == Dorneno.GaltaNia.Note.enNoteType.ntKcsNote)
                    {
                        // If the cast fails, nothing below is configured for this note, but
                        // SetLayout still runs at the end.
                        KcsNote kcsNote = Note as KcsNote;
                        if (kcsNote != null)
                        {
                            // The source link appears only when the note carries a link.
                            if (!String.IsNullOrEmpty(kcsNote.Link))
                            {
                                this.hlSource.Visible = true;
                                this.hlSource.Text = m_App.LoadString("MEMO_SOURCE_KCS");
                                this.hlSource.NavigateUrl = kcsNote.Link;
                            }
                            this.divKcsNote.Visible = true;
                            this.txtAddNote.Visible = false;

                            // With no answer, only the encoded question is shown in the notes div.
                            // Otherwise the captioned question and answer spans are filled.
                            if (String.IsNullOrEmpty(kcsNote.Answer))
                            {
                                this.divNotes.InnerHtml = DornenoGlobal.HtmlEncode(kcsNote.Question);
                            }
                            else
                            {
                                this.spanQuestionCaption.InnerText = m_App.LoadString("MEMO_KCS_QUESTION") + ":";
                                this.spanQuestionValue.InnerHtml = DornenoGlobal.HtmlEncode(kcsNote.Question);

                                this.spanAnswerCaption.InnerText = m_App.LoadString("MEMO_KCS_ANSWER") + ":";
                                this.spanAnswerValue.InnerHtml = DornenoGlobal.HtmlEncode(kcsNote.Answer);

                                // Each remark caption and value is filled only when that remark
                                // text is non-empty, so empty remarks leave their spans blank.
                                if (!String.IsNullOrEmpty(kcsNote.QuestionRemark))
                                {
                                    this.spanQuestionRemarkCaption.InnerText = m_App.LoadString("MANUALDECISIONREMARK_DESCRIPTION") + ":";
                                    this.spanQuestionRemarkValue.InnerHtml = DornenoGlobal.HtmlEncode(kcsNote.QuestionRemark);
                                }

                                if (!String.IsNullOrEmpty(kcsNote.AnswerRemark))
                                {
                                    this.spanAnswerRemarkCaption.InnerText = m_App.LoadString("MANUALDECISIONREMARK_DESCRIPTION") + ":";
                                    this.spanAnswerRemarkValue.InnerHtml = DornenoGlobal.HtmlEncode(kcsNote.AnswerRemark);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Result and manual decision remarks with edit rights are handed to
                        // ConfigureCaseResutltNote. The early return calls SetLayout itself,
                        // because the call at the end is skipped. Without edit rights these notes
                        // fall through to the check below.
                        if (Note.NoteType == Dorneno.GaltaNia.Note.enNoteType.ntResultRemark || Note.NoteType == Dorneno.GaltaNia.Note.enNoteType.ntManualDecisionRemark)
                        {
                            if (Item.Rights.MayEdit)
                            {
                                ConfigureCaseResutltNote();
                                SetLayout();
                                return;
                            }
                        }

                        // An existing note is editable in place only when its type is not
                        // ntNormal, its author matches the current user (case-insensitive), and
                        // the control is not ReadOnly.
                        if (Note.NoteType != Dorneno.GaltaNia.Note.enNoteType.ntNormal && String.Compare(Note.UserName, m_App.User.UserName, true) == 0 && !ReadOnly)
                        {
                            // The height uses the line count of the note text that is assigned
                            // below. Above 20 lines the padding drops from 20 to 10
                            // px. For example, 3 lines give 3*19+20 = 77 px and 25 lines give
                            // 25*19+10 = 485 px. Empty text still counts as 1 line, giving 39 px.
                            int lineCount = (Note.Text ?? string.Empty).Split('\n').Length;

                            if (lineCount > 20)
                            {
                                this.txtAddNote.Height = Unit.Pixel(lineCount * 19 + 10);
                            }
                            else
                            {
                                this.txtAddNote.Height = Unit.Pixel(lineCount * 19 + 20);
                            }

                            string noteKey = Note.Key.ToString();
                            // In a decision chapter the ids take the NEWNOTE form with the note's
                            // key, author and date are hidden, and the fixed 60 px height replaces
                            // the computed one.
                            if (!string.IsNullOrEmpty(DecisionChapterKey))
                            {
                                this.divNotes.ID = "divNotes_NEWNOTE_" + noteKey;
                                this.txtAddNote.ID = "txtAddNote_NEWNOTE_" + noteKey;
                                this.lblUserName.Visible = false;
                                this.lblDateTime.Visible = false;
                                this.txtAddNote.Height = 60;
                            }
                            else
                            {
                                this.divNotes.ID = "divNotes_" + noteKey;
                                this.txtAddNote.ID = "txtAddNote_" + noteKey;
                            }

                            // Repointed after the rename, as in the marker branch.
                            this.tbwme.TargetControlID = this.txtAddNote.ID;
                            // The text is converted with WindowsEndOfLine before it goes into the
                            // box. OnBlurWfNote receives the chapter key as a third argument.
                            this.txtAddNote.Text = DornenoGlobal.WindowsEndOfLine(Note.Text);
                            this.txtAddNote.Attributes.Add("onclick", "OnClickWfNote(this);");
                            this.txtAddNote.Attributes.Add("onblur", "return OnBlurWfNote(this, event,'" + DecisionChapterKey + "')");
                            this.txtAddNote.Attributes.Add("onkeydown", script);
                            this.txtAddNote.Style.Add(HtmlTextWriterStyle.Cursor, "pointer");
                        }
                        else
                        {
                            // The read-only path hides the box and writes the HTML-encoded text
                            // into the div.
                            this.txtAddNote.Visible = false;
                            this.divNotes.InnerHtml = DornenoGlobal.HtmlEncode(Note.Text);
                        }
                    }
                }

                SetLayout();
            }
        }

        /// <summary>
        /// Shows a result remark or manual decision remark as a bordered box, without author name,
        /// date or picture. The note key, or a GUID when there is no note, plus a per-type prefix
        /// form the element ids, so the two remark kinds get different ids. In ReadOnly mode the
        /// encoded text is shown under a plain divNotes_ id. Otherwise an input box with the
        /// NEWNOTE id form, a type-specific watermark and the new-note client handlers is set up.
        /// </summary>
        private void ConfigureCaseResutltNote()
        {
            this.divNotes.Style["border"] = "1px solid #CBD1D6";

            string sNewKey = (Note != null)
                ? Note.Key.ToString()
                : System.Guid.NewGuid().ToString();

            // The box text is set before the read-only check, so in ReadOnly mode it is filled but
            // hidden.
            this.txtAddNote.Text = Note.Text;

            this.lblUserName.Visible = false;
            this.lblDateTime.Visible = false;
            this.dui.Visible = false;

            string sPrefix = string.Empty;
            string sInputText = string.Empty;

            // For any other note type the prefix and watermark text stay empty.
            if (Note.NoteType == Dorneno.GaltaNia.Note.enNoteType.ntManualDecisionRemark)
            {
                sPrefix = "MANUALDECISIONREMARK_";
                sInputText = m_App.LoadString("MANUALDECISIONREMARK_INPUTTEXT");
            }
            else if (Note.NoteType == Dorneno.GaltaNia.Note.enNoteType.ntResultRemark)
            {
                sPrefix = "RESULTREMARK_";
                sInputText = m_App.LoadString("CASERESULT_INPUTTEXT");
            }

            if (ReadOnly)
            {
                this.divNotes.ID = "divNotes_" + sPrefix + sNewKey;
                this.txtAddNote.Visible = false;
                this.divNotes.InnerHtml = DornenoGlobal.HtmlEncode(Note.Text);
            }
            else
            {
                this.tbwme.WatermarkText = sInputText;
                this.divNotes.ID = "divNotes_NEWNOTE_" + sPrefix + sNewKey;
                this.txtAddNote.ID = "txtAddNote_NEWNOTE_" + sPrefix + sNewKey;

                this.tbwme.TargetControlID = this.txtAddNote.ID;
                this.txtAddNote.Attributes.Add("onclick", "OnClickNewWfNote(this);");
                this.txtAddNote.Attributes.Add("onblur", "return OnBlurWfNote(this, event)");
                this.txtAddNote.Attributes.Add("onkeydown", "m_bEditFormChanged = true");
                this.txtAddNote.Style[HtmlTextWriterStyle.BackgroundColor] = "white";

                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(WfSingleItemNote),
                            "txtAddNote", string.Format("m_sAddNoteClientId = '{0}';", txtAddNote.ClientID), true);
            }
        }

        public WfSingleItemNote.WfSingleItemNoteType LayoutType
        {
            get { return m_eLayoutType; }
            set { m_eLayoutType = value; }
        }

        public Dorneno.GaltaNia.IGaltaNia Item
        {
            get { return m_di; }
            set { m_di = value; }
        }

        /// <summary>
        /// Set together with Item before Page_Load runs; with either one null the control renders
        /// its template unchanged.
        /// </summary>
        public Dorneno.GaltaNia.Note Note { get; set; }

        public WfNotesStyle NoteStyle
        {
            get { return m_NoteStyle; }
            set { m_NoteStyle = value; }
        }

        public bool ReadOnly
        {
            get { return m_bReadOnly; }
            set { m_bReadOnly = value; }
        }

        public string DecisionChapterKey
        {
            get { return m_sDecisionChapterKey; }
            set { m_sDecisionChapterKey = value; }
        }

        /// <summary>
        /// Does nothing when the chapter key is empty. Otherwise it records the decision-making
        /// layout and replaces the class attribute of cntAddNew.
        /// </summary>
        private void SetLayout()
        {
            if (!String.IsNullOrEmpty(DecisionChapterKey))
            {
                this.LayoutType = WfSingleItemNoteType.DecisionMakingDocument;
                this.cntAddNew.Attributes["class"] = "dmwfnote";
            }
        }
    }

    public class WfItemNotes : System.Web.UI.UserControl
    {
        private Dorneno.DornenoApp.App m_App = Common.DornenoApp;

        private Dorneno.GaltaNia.IGaltaNia m_di;
        private bool m_bReadOnly;

        /// <summary>
        /// When not null, this list replaces the link and main item notes gathered for a workflow
        /// link. Memo style can still replace it again afterwards.
        /// </summary>
        public BindingList<Note> ChapterItemNodesList;

        private WfNotesStyle m_NotesStyle = WfNotesStyle.PendingItem;

        /// <summary>
        /// Passed to every row as its DecisionChapterKey, which selects the decision-making layout
        /// there.
        /// </summary>
        private string m_sMainItemKey = string.Empty;

        protected HtmlGenericControl divWFNotesContainer;
        protected HtmlGenericControl WFNotes;
        protected Repeater repItemNotes;

        /// <summary>
        /// Builds the list to bind from one of two sources. For a workflow link instance, a new
        /// list is assembled from the link's notes and its main item's notes. For any other item,
        /// the item's own note list is used. Edit permission then decides whether a blank note is
        /// inserted at index 0 and whether the rows are read-only.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Item != null)
            {
                BindingList<Note> itemNoteList = null;
                bool bItemMayEdit = false;
                Note.enNoteType eNewNoteType = Note.enNoteType.ntMarker;

                if (Item is IGaltaNiaWFLinkInstance)
                {
                    itemNoteList = new BindingList<Note>();
                    // List change events are turned off while the list is filled.
                    itemNoteList.RaiseListChangedEvents = false;
                    IGaltaNiaWFLinkInstance wfLink = Item as IGaltaNiaWFLinkInstance;
                    if (wfLink != null)
                    {
                        List<Note> itemNodesList = new List<Note>();
                        // Memo style applies only to decision-making links, and it turns off
                        // editing below.
                        bool isMemoStyle = (NotesStyle == WfNotesStyle.Memo) && (wfLink.LinkInstanceType == LinkType.ltDecisionMaking);

                        foreach (Note n in wfLink.ItemNotes)
                        {
                            itemNodesList.Add(n);
                        }

                        // Result remarks and manual decision remarks of the main item are left out
                        // of the default list.
                        IEnumerable<Note> enumerable = wfLink.MainItem.ItemNotes.Where<Note>(note => note.NoteType != Note.enNoteType.ntResultRemark && note.NoteType != Note.enNoteType.ntManualDecisionRemark);
                        foreach (Note n in enumerable)
                        {
                            itemNodesList.Add(n);
                        }

                        // cant see adding document comment (add it to itemnotes collection). 
                        if (this.ChapterItemNodesList != null)
                        {
                            itemNodesList = new List<Note>();
                            foreach (Note n in this.ChapterItemNodesList)
                            {
                                itemNodesList.Add(n);
                            }
                        }

                        // Memo style starts over with all main item notes, remarks included. It
                        // then adds the decision-making activity notes when the link implements
                        // IDecisionMakingWFLinkInstance.
                        if (isMemoStyle)
                        {
                            itemNodesList = new List<Note>();
                            foreach (Note n in wfLink.MainItem.ItemNotes)
                            {
                                itemNodesList.Add(n);
                            }

                            IDecisionMakingWFLinkInstance mmWfLink = wfLink as IDecisionMakingWFLinkInstance;
                            if (mmWfLink != null)
                            {
                                foreach (Note n in mmWfLink.LoadDecisionMakingActivityNotes())
                                {
                                    itemNodesList.Add(n);
                                }
                            }
                        }

                        // The list is sorted with SortNotesByDatesDesc before it is copied into
                        // the bindable list.
                        itemNodesList.Sort(new SortNotesByDatesDesc());

                        foreach (Note n in itemNodesList)
                        {
                            itemNoteList.Add(n);
                        }
                        // Editing needs an unprocessed link, edit rights and a non-memo style. On
                        // a decision-making link it also needs ItemType2 to equal MemoPreparation
                        // (case-insensitive), and the new note's type then becomes
                        // ntActivityMemoPreparation.
                        bItemMayEdit = !wfLink.IsProcessed && wfLink.Rights.MayEdit && !isMemoStyle;
                        if (bItemMayEdit && wfLink.LinkInstanceType == LinkType.ltDecisionMaking)
                        {
                            bItemMayEdit = String.Compare(wfLink.ItemType2, DecisionMakingLinkType.MemoPreparation.ToString(), true) == 0;
                            if (bItemMayEdit)
                            {
                                eNewNoteType = Note.enNoteType.ntActivityMemoPreparation;
                            }
                        }
                    }
                }
                else
                {
                    // The list returned by Item.ItemNotes is not copied here, so the insert below
                    // goes into that returned list.
                    m_di.DisplayContext["EnableExternalNotes"] = (bool)true;
                    itemNoteList = Item.ItemNotes;
                    bItemMayEdit = Item.Rights.MayEdit;
                    // Outside addnote.aspx and item.aspx (a case-sensitive name compare), editing
                    // also needs the memo field to be missing or not read-only.
                    if (bItemMayEdit
                        && String.Compare(CommonShared.WebPageName, "addnote.aspx") != 0
                        && String.Compare(CommonShared.WebPageName, "item.aspx") != 0)
                    {
                        bItemMayEdit = Item.FormFields == null || Item.FormFields.MemoField == null || !Item.FormFields.MemoField.ReadOnly;
                    }
                }

                // One read-only flag, derived from edit permission, is passed to every row.
                m_bReadOnly = !bItemMayEdit;
                itemNoteList.RaiseListChangedEvents = false;

                // The blank note goes to index 0 so it is bound as the first row, with the current
                // time and a fresh key.
                if (bItemMayEdit)
                {
                    Note n = new Note();
                    n.Date = System.DateTime.Now;
                    n.Key = System.Guid.NewGuid();
                    // creationby for new note should be related to current user
                    n.UserName = m_App.User.UserName;
                    n.NoteType = eNewNoteType;
                    itemNoteList.Insert(0, n);
                }

                repItemNotes.DataSource = itemNoteList;
                repItemNotes.DataBind();
            }
        }

        public Dorneno.GaltaNia.IGaltaNia Item
        {
            get { return m_di; }
            set { m_di = value; }
        }

        public WfNotesStyle NotesStyle
        {
            get { return m_NotesStyle; }
            set { m_NotesStyle = value; }
        }

        /// <summary>
        /// Runs only for data rows. It needs a WfSingleItemNote with ID "wfn" in the item template,
        /// and it passes each row the values its Page_Load reads. Rows holding result remarks are
        /// hidden.
        /// </summary>
        protected void repItemNotes_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                WfSingleItemNote wfl = e.Item.FindControl("wfn") as WfSingleItemNote;
                wfl.Item = m_di;
                wfl.Note = e.Item.DataItem as Note;
                // List of CaseResultRemark is incorrect when opening a case (comment was entered in the last step of a case)
                if (wfl.Note.NoteType == Note.enNoteType.ntResultRemark)
                {
                    e.Item.Visible = false;
                }
                wfl.NoteStyle = NotesStyle;
                wfl.ReadOnly = m_bReadOnly;
                wfl.DecisionChapterKey = this.MainItemKey;
            }
        }

        /// <summary>
        /// To remove default workflow layout in models
        /// </summary>
        public void HideWFNotesContainer()
        {
            // The container is still rendered but set to display none.
            this.divWFNotesContainer.Style[HtmlTextWriterStyle.Display] = "none";
        }

        public string MainItemKey
        {
            get { return m_sMainItemKey; }
            set { m_sMainItemKey = value; }
        }
    }

    public class DornenoUserImage : System.Web.UI.UserControl
    {
        private DornenoUserImage.MiraTixType m_utType;

        /// <summary>
        /// Role and SystemRole share the value of UserRole, so ImageType comparisons treat all
        /// three as the same.
        /// </summary>
        public enum MiraTixType { User = 0, UserRole = 1, Role = UserRole, SystemRole = UserRole };

        private string m_sIdentifier = string.Empty;
        private string m_sCssClass = string.Empty;
        private string m_sToolTip = string.Empty;

        protected HtmlGenericControl divImg;
        protected System.Web.UI.WebControls.Image imgUsr;

        public string Identifier
        {
            get { return m_sIdentifier; }
            set { m_sIdentifier = value; }
        }

        public DornenoUserImage.MiraTixType ImageType
        {
            get { return m_utType; }
            set { m_utType = value; }
        }

        /// <summary>
        /// Pushes the value to the image when it exists, but Page_PreRender sets the image tooltip
        /// again in either branch.
        /// </summary>
        public string ToolTip
        {
            get { return m_sToolTip; }
            set
            {
                m_sToolTip = value;
                if (this.imgUsr != null)
                {
                    imgUsr.ToolTip = m_sToolTip;
                }
            }
        }

        /// <summary>
        /// The getter prepends any missing marker classes and stores the result back, so later
        /// reads add nothing. For example, "big" with ImageType User becomes "userwrapper big" and
        /// then "userwrapperuser userwrapper big". The checks use IndexOf, so they match
        /// substrings.
        /// </summary>
        public string CssClass
        {
            get
            {
                if (m_sCssClass.IndexOf("userwrapper") < 0)
                {
                    m_sCssClass = "userwrapper " + m_sCssClass;
                }

                if (ImageType == MiraTixType.User && m_sCssClass.IndexOf("userwrapperuser") < 0)
                {
                    m_sCssClass = "userwrapperuser " + m_sCssClass;
                }
                else if (ImageType == MiraTixType.UserRole && m_sCssClass.IndexOf("userwrapperrole") < 0)
                {
                    m_sCssClass = "userwrapperrole " + m_sCssClass;
                }

                return m_sCssClass.TrimEnd();
            }
            // Setting replaces the stored value, and the next read adds the marker classes again.
            set { m_sCssClass = value; }
        }

        public bool EnablePictureUpload { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        /// <summary>
        /// The same class string goes to both the image and its wrapper div. The upload handler and
        /// its localized tooltip apply only when upload is enabled and an identifier is set.
        /// Otherwise the attribute-encoded ToolTip is used.
        /// </summary>
        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            this.imgUsr.CssClass = CssClass;
            this.divImg.Attributes.Add("class", CssClass);

            string imgUrl = GetImageUrl();
            this.imgUsr.ImageUrl = imgUrl;

            if (EnablePictureUpload && !String.IsNullOrEmpty(Identifier))
            {
                imgUsr.Attributes.Add("onclick", "javascript:ShowUploadUserPicture(" + DornenoGlobal.JSEncodeQuoted(Identifier) + "); return false;");
                imgUsr.ToolTip = Common.DornenoApp.LoadString("PERSONALSETTINGS_UPLOADPHOTO_TOOLTIP");
            }
            else
            {
                imgUsr.ToolTip = DornenoGlobal.HtmlAttributeEncode(ToolTip);
            }
        }

        /// <summary>
        /// User images are served through StreamFile.aspx with the identifier and the photo's
        /// modified date in the query. Role images use one fixed file. Any other value gives an
        /// empty URL.
        /// </summary>
        private string GetImageUrl()
        {
            if (ImageType == MiraTixType.User)
            {
                return string.Format("StreamFile.aspx?UP={0}&Date={1}", Identifier, CommonWeb.GetUserPhotoModifiedDate(Identifier));
            }
            else if (ImageType == MiraTixType.UserRole)
            {
                return "~/userphoto/userrole.png";
            }

            return string.Empty;
        }

        public string UserImageClientId
        {
            get { return this.imgUsr.ClientID; }
        }
    }

    public class DornenoAuditDateDisplay : System.Web.UI.UserControl
    {
        private DornenoDate m_DateTime;

        protected Label lblMonth;
        protected Label lblDay;
        protected Label lblyear;

        /// <summary>
        /// The setter fills the three labels at once, so the labels must already exist when it is
        /// set. The month is abbreviated in the current user's language.
        /// </summary>
        public DateTime DateTime
        {
            get { return m_DateTime.Value; }
            set
            {
                m_DateTime = new DornenoDate(value);

                string language = Common.DornenoApp.User.Language;

                this.lblMonth.Text = DornenoGlobal.HtmlEncode(DornenoDate.MonthAbr(m_DateTime.Value, language));
                this.lblDay.Text = DornenoGlobal.HtmlEncode(m_DateTime.Value.Day.ToString());
                this.lblyear.Text = DornenoGlobal.HtmlEncode(m_DateTime.Value.Year.ToString());
            }
        }
    }
}
