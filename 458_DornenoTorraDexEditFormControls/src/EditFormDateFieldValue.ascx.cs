/*
 * Edit-form date field: a text box with a calendar picker, or an HTML5 date input on iOS.
 * Page_Load shows the formatted item value. It picks the picker format from the profile field,
 * with time parts removed, or falls back to a per-language default. On commit, a posted value for
 * the text box takes precedence over the current text.
 */
using System;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex.EditFormControls
{
    public class EditFormDateFieldValue : EditFormField
    {
        protected Label lblFldValue;
        protected System.Web.UI.HtmlControls.HtmlInputText dt;
        protected TextBox txtFldValue;
        protected Button btnSelectDate;
        protected AjaxControlToolkit.CalendarExtender cexDatePicker;
       
        protected override void InitEditFormField()
        {   
            base.InitEditFormField();
            InitTextBoxAndValue(txtFldValue, lblFldValue);

            if (m_bInitialised == false)
            {
                // Initialisation is marked complete only when Properties is available, so a call
                // made before Properties is set will bind the picker on a later call.
                if(Properties != null)
                {
                    cexDatePicker.TargetControlID = txtFldValue.ID;
                    m_bInitialised = true;
                }
            }
        }

        protected void Page_Init(System.Object sender, System.EventArgs e)
        {
            InitEditFormField();
        }

        //***************************************************************************************************************
        //  PageLoad
        //***************************************************************************************************************
        protected void Page_Load(System.Object sender, System.EventArgs e)
        {
            // Without properties or an item, the picker gets only the language default format and
            // a generic client change handler.
            if (Properties != null && Item != null)
            {
                FormatDatePicker();
                if (Properties.DisplayMode == EditFormGlobal.EditFormDisplayMode.ModifyBulkItem)
                {
                    this.m_sOriginalFieldValue = string.Empty;
                }
                else
                {
                    this.m_sOriginalFieldValue = FormatFieldValue();
                }
                this.txtFldValue.Text = this.m_sOriginalFieldValue;
                this.lblFldValue.Text = DornenoGlobal.HtmlEncode(this.m_sOriginalFieldValue);
                txtFldValue.Attributes.Add("onchange", "javascript:EditFormFieldChanged(" + DornenoGlobal.JSEncodeQuoted(Properties.ProfileField.Field.ToUpper()) + ");");
                // The HTML5 input is visible only when FormatDatePicker has turned it on for iOS.
                if (dt.Visible)
                {
                    DateTime dtVal = DornenoGlobal.ConvertNullToDate(Item.ItemDataRow[Properties.ItemDataRowFieldName]);
                    // DateTime.MinValue is treated as no date, so the input stays empty and gets
                    // no "orgval".
                    if (dtVal != DateTime.MinValue)
                    {
                        // A format with no time parts uses the date form. For example, 3 Feb 2024
                        // renders as "2024-02-03", while datetime-local renders as
                        // "2024-02-03T14:30".
                        string sFormat = (this.HTML5Format == "date") ? "yyyy-MM-dd" : "yyyy-MM-dd'T'HH:mm";
                        dt.Value = dtVal.ToString(sFormat);

                        // Set original value in attribute
                        dt.Attributes.Add("orgval", dt.Value);
                    }
                }

            }
            else
            {
                cexDatePicker.Format = GetDefaultDateFormat();
                txtFldValue.Attributes.Add("onchange", "javascript:EditFormDateFieldChanged(this);");
            }
        }
        //***************************************************************************************************************
        //	GetDefaultDateFormat
        //***************************************************************************************************************
        private string GetDefaultDateFormat()
        {
            string sDateFormat = string.Empty;
            // The US locale and English give "MMM dd, yyyy". English without the US locale and
            // French share "dd-MMM-yyyy". Languages other than EN, FR, NL and DE get an empty
            // format.
            if (CommonShared.DornenoApp.Config.USLocale && string.Compare(CommonShared.DornenoApp.User.Language, "EN", true) == 0)
            {
                sDateFormat = "MMM dd, yyyy";
            }
            else if (string.Compare(CommonShared.DornenoApp.User.Language, "EN", true) == 0 || string.Compare(CommonShared.DornenoApp.User.Language, "FR", true) == 0)
            {
                sDateFormat = "dd-MMM-yyyy";
            }
            else if (string.Compare(CommonShared.DornenoApp.User.Language, "NL", true) == 0)
            {
                sDateFormat = "dd MMM yyyy";
            }
            else if (string.Compare(CommonShared.DornenoApp.User.Language, "DE", true) == 0)
            {
                sDateFormat = "dd.MMM.yyyy";
            }
            return sDateFormat;
        }

        private void FormatDatePicker()
        {
            txtFldValue.Width = FormControlWidth;
            txtFldValue.MaxLength = Properties.ProfileField.UsedLen;
            // On iOS, the native input is shown and the calendar button is hidden. The text box is
            // hidden with CSS but stays in the form.
            if (Dorneno.DornenoApp.Config.IsIOS)
            {
                dt.ID = EditFormGlobal.GetAspNetIdForField(Properties, "dt");
                dt.Attributes.Add("type", this.HTML5Format);
                dt.Visible = true;
                btnSelectDate.Visible = false;
                txtFldValue.Style[HtmlTextWriterStyle.Display] = "none";
            }
            if (Properties.ProfileField.HasFormat)
            {
                cexDatePicker.Format = ConvertDateFormat(Properties.ProfileField.Format);
            }
            else
            {
                cexDatePicker.Format = GetDefaultDateFormat();
            }
            if (Properties.ProfileField.IsMultiLine)
            {
                txtFldValue.TextMode = TextBoxMode.MultiLine;
                txtFldValue.Rows = 3;
            }
            else
            {
                txtFldValue.TextMode = TextBoxMode.SingleLine;
                txtFldValue.Rows = 1;
            }
            EditFormGlobal.CorrectTextBoxRightBorder(txtFldValue);
        }

        private string ConvertDateFormat(string sFormat)
        {
            // Quoted separators are unquoted first. The format is then cut at the first hour,
            // minute or second letter. For example, dd"-"MM"-"yyyy HH:mm becomes "dd-MM-yyyy
            // HH:mm" and then "dd-MM-yyyy".
            sFormat = sFormat.Replace("\"-\"", "-").Replace("\"/\"", "/");
            int i = sFormat.IndexOfAny("Hhms".ToCharArray());
            if (i >= 0)
            {
                sFormat = sFormat.Substring(0, i).Trim();
                // A format that starts with a time part would become empty, so the language
                // default is used instead.
                if (sFormat.Length == 0)
                {
                    sFormat = GetDefaultDateFormat();
                }
            }
            return sFormat;
        }

        private string HTML5Format
        {
            get
            {
                string sHTML5Format = "datetime-local";
                // A field with no format is treated as date-and-time; only a format containing
                // none of H, h, m or s yields "date".
                if (Properties.ProfileField.HasFormat && Properties.ProfileField.Format.IndexOfAny("Hhms".ToCharArray()) < 0)
                {
                    sHTML5Format = "date";
                }
                return sHTML5Format;
            }
        }

        public override bool CommitField()
        {
            if (!m_bInitialised)
            {
                InitEditFormField();
            }
            bool bPostBackValue;

            // If a value for the text box was posted, CommitPostBackFieldValue handles it and its
            // result is returned directly. Otherwise the text box content is committed.
            if (CommitPostBackFieldValue(this.txtFldValue.ClientID, out bPostBackValue))
            {
                return bPostBackValue;
            }

            return CommitChangedFieldValue(this.txtFldValue.Text);
        }
    }
}
