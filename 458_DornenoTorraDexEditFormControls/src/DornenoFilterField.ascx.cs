/*
 * Builds one column-header cell of a filterable list. A field of yes/no type gets a clickable
 * tri-state check image backed by a hidden field, and any other field gets a watermarked text box
 * whose keypress handler submits the filter. Every cell also gets ascending and descending sort
 * image buttons. Page_Load picks the builder from the field's type, then marks the current sort
 * order through LoadSort, and last restores the value set through FilterText. The parent must set
 * DornenoField before load and should call SetFieldWidth first. ContainerItem supplies the
 * order-by clause, the application object and the list type, and when it is null the shared
 * application object is used and no sort arrow is lit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

using System.Diagnostics;
using AjaxControlToolkit;
using Dorneno.DornenoApp;

namespace Dorneno.TorraDex.EditFormControls
{
    public partial class DornenoFilterField : System.Web.UI.UserControl
    {
        //--------------------- CLASS VARIABLES -----------------------------------
        private int m_iFullWidthInPixel = 30;
        //	Started with 30, so that we won't get 'Value cannot be negative' if 
        //	user forgot to call SetFieldWidth


        //--------------------- PROPERTIES ------------------------------------
        private DornenoField m_df = null;
        /// <summary>
        /// Must be set before Page_Load, which reads its Field with no null check.
        /// </summary>
        public DornenoField DornenoField
        {
            get
            {
                return m_df;
            }
            set
            {
                m_df = value;
            }
        }

        private string m_sHeaderText;				//	Alternative Header Text
        /// <summary>
        /// When this is empty, the builders fall back to DornenoField.Description, because they
        /// test HeaderText.Length.
        /// </summary>
        public string HeaderText
        {
            get
            {
                return DornenoGlobal.ConvertNullAndTrim(m_sHeaderText);
            }
            set
            {
                m_sHeaderText = value;
            }
        }

        private bool m_bResizableColumn;
        /// <summary>
        /// Turns a CSS width into whole pixels by stripping "px" and flooring, for example
        /// "120.7px" gives 120. sFieldWidth must not be null, since Replace is called on it. The
        /// result drives the text box, label and clickable div widths.
        /// </summary>
        public void SetFieldWidth(string sFieldWidth, bool bResizableColumn)
        {
            m_iFullWidthInPixel = (int)Math.Floor(DornenoGlobal.ConvertStrToNum(sFieldWidth.Replace("px", "")));
            m_bResizableColumn = bResizableColumn;
        }

        private string m_sFilterText;				//	HTML Page Session, or defined in xml / by the parent
        public string FilterText
        {
            get
            {
                // Once the child controls exist, the getter returns the text box's current text,
                // which may hold a posted value. Before that it returns the stored value. The
                // setter keeps the value for SetCurrentFilterValue and copies it into the box when
                // the box exists.
                return this.txtFilter == null ? m_sFilterText : this.txtFilter.Text;
            }
            set
            {
                m_sFilterText = value;

                if (txtFilter != null)
                {
                    txtFilter.Text = m_sFilterText;
                }
            }
        }

        private IGaltaNia m_dic = null;
        /// <summary>
        /// This is optional. When it is null, strings and user settings come from the shared
        /// application object and the sort order is treated as empty.
        /// </summary>
        public IGaltaNia ContainerItem
        {
            get
            {
                return m_dic;
            }
            set
            {
                m_dic = value;
            }
        }

        public Boolean ContentIsExternal { get; set; }

        public string MandatoryMessage { get; set; }

        public Boolean ExternalNonSearchableField { get; set; }

        private EditFormGlobal.EditFormDisplayMode m_efMode;
        public EditFormGlobal.EditFormDisplayMode EditFormDisplayMode
        {
            get
            {
                return this.m_efMode;
            }
            set
            {
                this.m_efMode = value;
            }
        }

        //	Event Handling
        public EventHandler SortOrderChanged;//	Not used

        //--------------------------PAGE LOAD----------------------------------
        protected void Page_Load(object sender, System.EventArgs e)
        {
            string sDornenoField = DornenoField.Field;
            // Yes/no fields get the check-image filter and every other type gets the text filter.
            // Both builders depend on the width set through SetFieldWidth.
            if (App.ItemFieldType(sDornenoField) == App.FieldType.YesNo)
            {
                LoadBoolFilterField(sDornenoField);
            }
            else
            {
                LoadFilterField(sDornenoField);
            }
            LoadSort();
            // This runs last, so a non-empty value passed in by the parent replaces what the
            // builder or the postback put in the control.
            SetCurrentFilterValue();
        }

        #region Load Sort Order
        /// <summary>
        /// Load the data for SORT
        /// </summary>
        private void LoadSort()
        {
            try
            {
                string sField = this.DornenoField.Field;									//	The the fieldname to load
                string sOrderBy = this.m_dic == null ? string.Empty : m_dic.OrderBy;		//	from m_dic

                //	Make sure both the asc and desc are checked properly
                string sOrderByField = sOrderBy;
                // Cuts the direction off the clause, so "ITEM_TITLE DESC" gives "ITEM_TITLE". A
                // clause with no space, or one starting with a space, is kept whole because
                // IndexOf must be greater than 0.
                if (sOrderBy.IndexOf(" ") > 0)
                {
                    sOrderByField = sOrderByField.Substring(0, sOrderBy.IndexOf(" "));
                }

                //	All DornenoFields for ITEM_DOSSIERRECORD_TITLE sort and 
                //	display the original ITEM_RECORD_TITLE
                sOrderByField = DornenoGlobal.TranslateItemField(sOrderByField);

                //	Indicate sorting order via arrow, if applicable
                if (string.Compare(DornenoGlobal.TranslateItemField(sField), sOrderByField, true) == 0)
                {
                    // Only the matching column gets a lit arrow. " DESC" anywhere after the start,
                    // in any case, lights the descending image, and anything else, such as
                    // "ITEM_TITLE ASC" or a bare field name, lights the ascending one.
                    if (sOrderBy.IndexOf(" DESC", StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        this.imgSortDesc.ImageUrl = "~/images/HandlerUI/desc@2x.png";
                    }
                    else
                    {
                        this.imgSortAsc.ImageUrl = "~/images/HandlerUI/asc@2x.png";
                    }
                }

                // The IDs are built from the field name, "HEADER_<field>" for ascending and
                // "HEADER_<field>_DESC" for descending, so the two buttons and each column get
                // distinct IDs.
                this.imgSortAsc.ID = "HEADER_" + this.DornenoField.Field;
                this.imgSortAsc.ToolTip = this.m_dic == null ? CommonShared.DornenoApp.LoadString("SORT_ASC") : m_dic.Application.LoadString("SORT_ASC");

                this.imgSortDesc.ID = "HEADER_" + this.DornenoField.Field + "_DESC";
                this.imgSortDesc.ToolTip = this.m_dic == null ? CommonShared.DornenoApp.LoadString("SORT_DESC") : m_dic.Application.LoadString("SORT_DESC");
            }
            catch (Exception e)
            {
                // Failures are only traced, so the header still renders, with no arrow lit and
                // possibly without its IDs or tooltips.
                Trace.WriteLine(e);
            }
        }
        #endregion

        #region Load Filter
        private void LoadFilterField(string sDornenoField)
        {
            // The hidden field carries a value only in the yes/no variant.
            this.hidflt.Visible = false;

            // The ID must be set before the watermark and autocomplete lines below, which
            // reference it by ID.
            this.txtFilter.ID = "FILTER_" + sDornenoField;

            var isExternalNonSearchable = false;

            App app = this.m_dic == null ? CommonShared.DornenoApp : m_dic.Application;

            // The watermark uses HeaderText first, then the field description. ACTIVITYDUEDAYS has
            // its own string, and any other field gets a single space.
            this.txtWtrMrk.WatermarkText = HeaderText.Length > 0 ? HeaderText : this.DornenoField.Description;
            if (txtWtrMrk.WatermarkText.Length == 0)
            {
                if (string.Compare(sDornenoField, "ACTIVITYDUEDAYS", ignoreCase: true) == 0)
                {
                    this.txtWtrMrk.WatermarkText = this.m_dic.Application.LoadString("PENDINGITEMLIST_RES_HEADERTITLE");
                    // This flag later disables the text box instead of wiring the submit handler.
                    if (this.m_dic.Filter.UseExternalSearchEngine)
                        isExternalNonSearchable = true;
                }
                else
                {
                    this.txtWtrMrk.WatermarkText = " "; // Some space to prevent bad render.
                }
            }

            this.txtFilter.ToolTip = DornenoGlobal.HtmlAttributeEncode(this.txtWtrMrk.WatermarkText);

            // On this page the native placeholder attribute replaces the watermark extender, which
            // is removed from the control tree.
            if (CommonWeb.WebPageName == "destructionadjustments.aspx")
            {
                this.txtFilter.Attributes.Add("placeholder", this.txtWtrMrk.WatermarkText);
                this.Controls.Remove(this.txtWtrMrk);
            }
            else
                this.txtWtrMrk.TargetControlID = this.txtFilter.ID;

            this.txtFilter.Style[HtmlTextWriterStyle.Width] = this.m_iFullWidthInPixel.ToString() + "px";

            int iClickableWidth;
            // For a width of 100, a resizable column gives 100, the tablet UI gives 101 and any
            // other case gives 96.
            if (this.m_bResizableColumn)
            {
                iClickableWidth = m_iFullWidthInPixel;
            }
            else
            {
                iClickableWidth = app.User.CanViewTabletUI ? m_iFullWidthInPixel + 1 : m_iFullWidthInPixel - 4;
            }

            this.divff.Style[HtmlTextWriterStyle.Width] = iClickableWidth.ToString() + "px";

            if (App.ItemFieldType(sDornenoField) == App.FieldType.Choice)
            {
                // TableKey is set before the autocomplete initialiser receives the field. This
                // changes the shared DornenoField object.
                if (string.Compare(sDornenoField, "ITEM_APPLIES_TO") == 0)
                {
                    this.DornenoField.TableKey = "ITEM_APPLIES_TO";
                }

                AutoCompleteExtender ace =
                    AutoComplete.InitialiseFilterAutoCompleteCombo( this.txtFilter.ID,
                                                                    this.DornenoField,
                                                                    app,
                                                                    m_dic,
                                                                    this.EditFormDisplayMode);
                // The client-side handlers are attached only when the initialiser returned an
                // extender.
                if (ace != null)
                {
                    ace.OnClientItemSelected = "FilterOnAutoCompleteSelected";
                    ace.OnClientShowing = "FilterOnAutoCompleteShowing";
                    ace.OnClientHidden = "FilterOnAutoCompleteHidden";

                    this.Controls.Add(ace);
                }
            }

            this.txtFilter.Attributes.Add("autocomplete", "off");// To disable browser autocompletion



            if (this.m_dic != null)
            {
                if (!string.IsNullOrEmpty(this.MandatoryMessage))
                {
                    // For these two list types, a keypress validates the "_FILTER_ADRCOMPANY"
                    // filter of this control before submitting. "%1" in the message is replaced by
                    // MandatoryMessage. The return skips the external-field and normal submit
                    // wiring below.
                    if (m_dic.BookListType == App.BookListTypes.ADPB ||
                        m_dic.BookListType == App.BookListTypes.ADRC)
                    {
                        this.txtFilter.Attributes.Add("onkeypress", "return validateAndSubmitFilter(" +
                                                                DornenoGlobal.JSEncodeQuoted(this.ClientID + "_FILTER_ADRCOMPANY") + ",event," +
                                                                DornenoGlobal.JSEncodeQuoted(m_dic.Application.LoadString("ADDRESS_CONT_MANDATORYFIELD").Replace("%1", this.MandatoryMessage)) + "," +
                                                                DornenoGlobal.JSEncodeQuoted(this.Request.Url.AbsoluteUri) +
                                                                ");"
                                                            );
                        return;
                    }
                }
            }

            // External content whose field cannot be searched shows a text box holding the caption
            // in place of the filter, on a tinted background. It returns before any keypress
            // handler is added.
            if (this.ContentIsExternal && this.ExternalNonSearchableField)
            {
                this.txtNonSearchableExternalfld.Visible = true;

                this.txtNonSearchableExternalfld.ID = "NONSEARCHABLEXTERNALFLD_" + sDornenoField;
                this.txtNonSearchableExternalfld.Text = HeaderText.Length > 0 ? HeaderText : this.DornenoField.Description;
                this.txtNonSearchableExternalfld.Style[HtmlTextWriterStyle.Width] = this.m_iFullWidthInPixel.ToString() + "px";
                this.txtFilter.Visible = false;

                divff.Style[HtmlTextWriterStyle.BackgroundColor] = "#e9eff1";
                return;
            }

            // Tells the client script whether the content is external, as "1|<message>" or "0".
            string sContentIsExternal = string.Empty;
            if (this.ContentIsExternal)
            {
                sContentIsExternal = "1|" + m_dic.Application.LoadString("EXTERNALCONTAINERMESSAGE");
            }
            else
            {
                sContentIsExternal = "0";
            }

            if (isExternalNonSearchable == false)
                this.txtFilter.Attributes.Add("onkeypress", "return submitFilter(event," + DornenoGlobal.JSEncodeQuoted(sContentIsExternal) + "," + DornenoGlobal.JSEncodeQuoted(this.Request.Url.AbsoluteUri) + ");");
            else
                this.txtFilter.Enabled = false;
        }
        #endregion

        #region Load Boolean Filter  
        /// <summary>
        /// Replaces the text filter with a check image and label that both call onCheckBoxClicked.
        /// The hidden field takes the "FILTER_&lt;field&gt;" ID the text box would have had, so the
        /// value travels under the same name. An empty filter shows check_0, a value that converts
        /// to true shows check_1 and any other value shows check_2.
        /// </summary>
        private void LoadBoolFilterField(string sDornenoField)
        {
            this.tblBoolFilter.Visible = true;
            this.txtFilter.Visible = false;
            this.Controls.Remove(this.txtWtrMrk);

            this.imgBoolFilter.ID = "FILTER_" + sDornenoField + "_IMG";
            this.hidflt.ID = "FILTER_" + sDornenoField;
            this.lblBoolFilter.ID = "FILTER_" + sDornenoField + "_SPAN";

            if (string.IsNullOrEmpty(this.FilterText))
            {
                this.imgBoolFilter.ImageUrl = "~/images/check_0.png";
            }
            else if (DornenoGlobal.ConvertNullToBool(this.FilterText))
            {
                this.imgBoolFilter.ImageUrl = "~/images/check_1.png";
            }
            else
            {
                this.imgBoolFilter.ImageUrl = "~/images/check_2.png";
            }

            this.imgBoolFilter.Attributes.Add("onclick", "onCheckBoxClicked(this, event)");
            this.lblBoolFilter.Attributes.Add("onclick", "onCheckBoxClicked(this, event)");

            this.imgBoolFilter.Visible = true;
            this.lblBoolFilter.Visible = true;

            this.lblBoolFilter.Text = DornenoGlobal.HtmlEncode(HeaderText.Length > 0 ? HeaderText : this.DornenoField.Description);
            this.tblBoolFilter.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(this.lblBoolFilter.Text));
            // The label is 15 pixels narrower than the full width, so a width of 100 gives 85.
            this.lblBoolFilter.Style[HtmlTextWriterStyle.Width] = (this.m_iFullWidthInPixel - 15).ToString() + "px";

            App app = this.m_dic == null ? CommonShared.DornenoApp : m_dic.Application;

            int iClickableWidth;
            if (this.m_bResizableColumn)
            {
                iClickableWidth = m_iFullWidthInPixel;
            }
            else
            {
                // This uses the same clickable-width rule as the text filter.
                iClickableWidth = app.User.CanViewTabletUI ? m_iFullWidthInPixel + 1 : m_iFullWidthInPixel - 4;
            }

            this.divff.Style[HtmlTextWriterStyle.Width] = iClickableWidth.ToString() + "px";
        }
        #endregion

        #region Set the current sort/filter value
        private void SetCurrentFilterValue()
        {
            // This reads the stored value, not the posted text box.
            if (!string.IsNullOrEmpty(this.m_sFilterText))
            {
                if (App.ItemFieldType(this.DornenoField.Field) == App.FieldType.YesNo)
                {
                    string sImgName = "0";
                    char[] trueArr = { '1', 'Y', 'J' };
                    char[] falseArr = { '0', 'N' };
                    // False characters are checked first and the match is case-sensitive. "N" or
                    // "1,0" gives 2, "Y" or "J" gives 1, and "y" or an unrecognised value keeps 0.
                    if (m_sFilterText.IndexOfAny(falseArr) != -1)
                        sImgName = "2";
                    else
                        if (m_sFilterText.IndexOfAny(trueArr) != -1)
                            sImgName = "1";
                    this.imgBoolFilter.ImageUrl = "images/check_" + sImgName + ".png";
                    this.hidflt.Value = this.m_sFilterText;
                }
                else
                {
                    this.txtFilter.Text = m_sFilterText;
                }
            }
        }

        #endregion	
    }
}
