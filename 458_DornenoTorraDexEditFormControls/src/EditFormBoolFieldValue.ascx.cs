/*
 * Edit-form checkbox for a boolean field. It loads the item row value on Page_Load, restores that
 * value before rendering, and on commit turns the posted checkbox state into the stored string.
 */
using System;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex.EditFormControls
{
    public class EditFormBoolFieldValue : EditFormField
    {
        protected CheckBox chkValue;

        protected override void InitEditFormField()
        {
            base.InitEditFormField();

            // Runs only while the base class reports the field as not yet initialised.
            if (!m_bInitialised)
            {
                chkValue.ID = EditFormGlobal.GetAspNetIdForField(Properties);
                Properties.SetContentControlContext(chkValue);
                chkValue.ToolTip = DornenoGlobal.HtmlAttributeEncode(this.Properties.ProfileField.ToolTipText);
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitEditFormField();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // In bulk modify mode, there is no single item value to show, so the original value is
            // empty and the checkbox is left as it is.
            if (Properties.DisplayMode == EditFormGlobal.EditFormDisplayMode.ModifyBulkItem)
            {
                this.m_sOriginalFieldValue = string.Empty;
            }
            else
            {
                this.m_sOriginalFieldValue = DornenoGlobal.ConvertNullAndTrim(this.Item.ItemDataRow[this.Properties.ProfileField.Field]);
                chkValue.Checked = DornenoGlobal.ConvertNullToBool(this.Item.ItemDataRow[this.Properties.ProfileField.Field]);
                // The onclick handler tells the client edit form that this field changed. The
                // "orgval" attribute records the loaded state as "1" or "0" for client-side
                // comparison.
                chkValue.Attributes.Add("onclick", "javascript:EditFormFieldChanged(" + DornenoGlobal.JSEncodeQuoted(this.Properties.ProfileField.Field.ToUpper()) + ");");
                // Set original value in attribute
                chkValue.Attributes.Add("orgval", chkValue.Checked ? "1" : "0");
            }
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Resets the checkbox to the loaded value just before rendering; an empty original in
            // bulk mode renders as unchecked.
            chkValue.Checked = DornenoGlobal.ConvertNullToBool(this.m_sOriginalFieldValue);
        }

        public override bool CommitField()
        {
            InitEditFormField();

            string sDummy;
            // A checkbox posts only when checked, so presence of the key means true; absence means
            // false.
            if (HasPostBackFieldValue(chkValue.ClientID, out sDummy))
            {
                chkValue.Checked = true;
            }
            else
            {
                chkValue.Checked = false;
            }
            
            // Case-insensitive match on the field name. PROCESSED stores "Y" for English users,
            // "J" for other languages, and "N" when unchecked; every other field stores "1" or
            // "0".
            if (string.Compare(Properties.ProfileField.Field, "PROCESSED", true) == 0)
            {
                return CommitChangedFieldValue(chkValue.Checked ? (string.Compare(m_App.User.Language, "EN", true) == 0 ? "Y" : "J") : "N");
            }
            else
            {
                return CommitChangedFieldValue(chkValue.Checked ? "1" : "0");
            }
        }
    }
}
