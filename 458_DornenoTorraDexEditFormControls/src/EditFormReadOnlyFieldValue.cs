/*
 * Shows a profile field's value read-only, as a label, a label with links made clickable, a
 * bit-field image or a hyperlink, instead of an input. Page_Init and CommitField both call
 * InitEditFormField, which builds the label and assigns its ID and content context. Page_Load
 * reads the original value from the item's memo or data row, formats it and picks the display
 * form. When a hyperlink or extra label is shown, the original label stays in the control tree but
 * is hidden, so CommitField can still read its text.
 */
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Dorneno.DornenoApp;
using EvdaBexGlobal=Dorneno.EvdaBex.DornenoGlobal;

namespace Dorneno.TorraDex.EditFormControls
{
    // Read-only textfield with or without memo.
    // Read-only is not with use of <input> but uses a span or hyperlink.
    public class EditFormReadOnlyFieldValue : EditFormField
	{
        /// <summary>
        /// A new Label is created and assigned on every InitEditFormField call; with a tooltip it
        /// is styled to look like a link.
        /// </summary>
        private WebControl lblFldValue;

        /// <summary>
		/// The Web Control either Label or Hyperlink
		/// </summary>
        private string CurrentControlText
        {
            get
            {
                // A null or other control type yields an empty string here, and the setter ignores
                // it.
                if (lblFldValue is Label)
                    return ((Label)lblFldValue).Text;
                if (lblFldValue is HyperLink)
                    return ((HyperLink)lblFldValue).Text;
                return string.Empty;
            }
            set
            {
                if (lblFldValue is Label)
                    ((Label)lblFldValue).Text = value;
                if (lblFldValue is HyperLink)
                    ((HyperLink)lblFldValue).Text = value;
            }
        }

        protected override void InitEditFormField()
        {
            // Add the web control to the table
            if (!string.IsNullOrEmpty(Properties.ProfileField.ToolTipText))
            {
                // label looks like a hyperlink
                Label lblTextDefintion = new Label();
                // The pointer cursor and link colour make the label look clickable, hinting at the
                // tooltip that Page_Load sets.
                lblTextDefintion.Style[HtmlTextWriterStyle.Cursor] = "pointer";
                lblTextDefintion.Style[HtmlTextWriterStyle.Color] = "#0AA5C3";
                lblFldValue = lblTextDefintion;
            }
            else
            {
                // no tooltip, text a normal text
                lblFldValue = new Label();
            }

            Controls.Add(lblFldValue);
            lblFldValue.Attributes.Add("class", "eftooltip efReadOnlyField");

            //base.InitEditFormField() also checks for duplicaates
            //needs to be called after Controls.Add.
            base.InitEditFormField();
            // The ID and content-control context are set only when m_bInitialised is false after
            // the base call.
            if (!m_bInitialised) 
            {
                lblFldValue.ID = EditFormGlobal.GetAspNetIdForField(Properties);
                Properties.SetContentControlContext(lblFldValue);

                if (Dorneno.DornenoApp.Config.IsJoinNow)
                {
                    // Wrapping the field name in pipes matches only whole entries, so "SEQUENCE"
                    // matches but "SEQ" does not.
                    if ("|SEQUENCE|IT_SEQUENCE|".IndexOf("|" + Properties.ProfileField.Field + "|") >= 0)
                    {
                        lblFldValue.Attributes.Add("aria-label", "ItemSequence_" + Item.Application.Item.BookName(Properties.Item.ParentItem));
                    }
                }
            }
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
			//This control can be added to the form on the fly.
            InitEditFormField();
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            bool hyperlink;

            // MEMO comes from Item.Memo. Other fields are read only if the data row has that
            // column; otherwise m_sOriginalFieldValue keeps its earlier value.
            if (string.Compare(Properties.ItemDataRowFieldName, "MEMO", true) == 0)
                m_sOriginalFieldValue = Item.Memo;
            else
			{
				if (Item.ItemDataRow.Table.Columns.IndexOf(Properties.ItemDataRowFieldName) >= 0)
				{
					m_sOriginalFieldValue =
						Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow[Properties.ItemDataRowFieldName]);
				}
			}


			string sNewFieldValue = FormatFieldValue();
			// This keeps the formatted value before hyperlink parsing can replace sNewFieldValue,
			// and it becomes the readonlyorgval attribute in the plain-label case.
			string sConvertedFieldValue = sNewFieldValue;

			// Bit fields without a format show a 15x15 on/off image, inserted at index 0 so it
			// renders before the hidden label. The admin app uses the gif variant.
			if (Properties.ProfileField.FieldType == App.FieldType.BitField && !Properties.ProfileField.HasFormat)
			{
				// images/bit_on.png
				lblFldValue.Attributes.Add("display", "none");
				lblFldValue.Style.Add("visibility", "hidden");
				
				// Special handling for bit fields: display image if no format is defined
				HtmlImage bitImage = new HtmlImage();

				bitImage.Border = 0;
				bitImage.Width = 15;
				bitImage.Height = 15;

				bool bTrueValue = EvdaBexGlobal.ConvertNullToBool(sNewFieldValue);
				bitImage.Alt = sNewFieldValue;

				string sExtension = (m_App.IsAdminApp ? ".gif" : ".png");

				bitImage.Src =  (bTrueValue ? "images/bit_on" + sExtension : "images/bit_off" + sExtension);

				this.Controls.AddAt(0, bitImage);
			}

			// The label text is HTML-encoded here, so the later FixTextLinks call works on encoded
			// text.
			CurrentControlText = EvdaBexGlobal.HtmlEncode(sNewFieldValue);
			lblFldValue.ToolTip = EvdaBexGlobal.HtmlAttributeEncode(Properties.ProfileField.ToolTipText);

			if (Properties.ProfileField.ReferenceField.Length > 0)
			{
				// add additional information to the Hyperlink write-only field
				m_sOriginalFieldValue = "dorneno://I=" + 
					EvdaBexGlobal.ConvertNullAndTrim(Item.ItemDataRow[Properties.ProfileField.ReferenceField]) +
					"@display:" + m_sOriginalFieldValue;
			}

			hyperlink = false;
            string sDelegateUrl, szConvertedDisplay;

            // When parsing succeeds, the delegate URL becomes the link target and the converted
            // display text replaces the shown text.
            if (m_sOriginalFieldValue.StartsWith("dorneno://"))
            {
                if (EvdaBexGlobal.ParseDornenoHyperlink(m_sOriginalFieldValue, m_App,
                        Properties.ProfileField, out sDelegateUrl, out szConvertedDisplay))
                {
                    m_sOriginalFieldValue = sDelegateUrl;
                    sNewFieldValue = szConvertedDisplay;
                    hyperlink = true;
                }
            }

			// && binds tighter than ||. The branch runs for a non-empty value whose format
			// contains "display:", for any reference field, or for a parsed hyperlink.
			if ((!string.IsNullOrEmpty(m_sOriginalFieldValue) && Properties.ProfileField.HasFormat &&
				Properties.ProfileField.Format.IndexOf("display:") >= 0 || Properties.ProfileField.ReferenceField.Length > 0) || hyperlink)
			{
				// <dorneno:field name="url" order="22" format="display:%ORIGREF%" NameField="userinf_desc"/> 
				if (Properties.ProfileField.ReferenceField.Length == 0 && sNewFieldValue.Length == 0)
					sNewFieldValue = Properties.ProfileField.Format.Replace("display:", string.Empty);

				// IndexOf greater than 0 requires at least one character before "://", so a value
				// starting with "://" falls through to DisplayLabel.
				if (m_sOriginalFieldValue.IndexOf("://") > 0 || hyperlink)
				{					
					Dorneno.GaltaNia.IGaltaNiaBlob blobItem = Item as Dorneno.GaltaNia.IGaltaNiaBlob;
					string sHref = m_sOriginalFieldValue;

					// For blob items with an open-blob URL, the href becomes a script reference to
					// the blob. The display text then comes from the format, or the file name for
					// scans and signed PDFs.
					if (CommonShared.IsOpenBlobUrl(Item.ItemType, sHref)
							&& blobItem != null)
					{
						sHref = CommonShared.GetOpenFileRefForBlobWithJS(blobItem);
						if (Properties.ProfileField.Format.Length > 0)
						{
							// <dorneno:field name="originalref" style="width: 300px" order="8" label="%FLD_ORIGINAL_REF%" 
							// format="display:%REFDOCNO%">OPENBLOB%REFDOCNO%</dorneno:field>
							sNewFieldValue = Properties.ProfileField.Format.Replace("display:", string.Empty);
						}
						else if (blobItem.IsScan || blobItem.HasSignedPDF)
						{
							// <dorneno:field name="orig_scan" order="11" label="%FLD_ORIGINALSCAN%">OPENBLOB</dorneno:field>
							sNewFieldValue = Path.GetFileName(blobItem.FileName);
						}
					}
						
					lblFldValue.Style.Add("display", "none");
					lblFldValue.Style.Add("visibility", "hidden");

					HyperLink hl = new HyperLink();

					hl.Text = EvdaBexGlobal.HtmlEncode(sNewFieldValue);
					hl.NavigateUrl = sHref;
					if (ExternalLink) hl.Target = "_blank";
					// For workflow and activity items, the tablet UI opens the link through
					// ShowRelItem, escaping % as %25 for the javascript: URL. A popup frameset
					// showing TEXT9 instead uses an onclick handler with a "#" href.
					if ("|WORKFLOW|WORKFLOWINSTANCE|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf("|" + Item.ItemType + "|") >= 0)
					{
						if (CommonShared.DornenoApp.User.CanViewTabletUI)
						{
							hl.NavigateUrl = "javascript:ShowRelItem(" + EvdaBexGlobal.JSEncodeQuoted(sHref).Replace("%", "%25") + ");";
						}
						else if (m_App.User.CurrentFramesetMode == Dorneno.EvdaBex.DornenoUser.FrameSetMode.Popup &&
							string.Compare(Properties.ItemDataRowFieldName, "TEXT9", true) == 0)
						{
							hl.NavigateUrl = "#";
							hl.Attributes.Add("onclick",
								"RelItemRowClickPopup(event," + EvdaBexGlobal.JSEncodeQuoted(sHref + "&FramesetMode=" +
								m_App.User.CurrentFramesetMode.ToString()) + ")");
						}
					}
					// Real URLs open in a new window, while script and "#" links stay in the
					// current page.
					if (!hl.NavigateUrl.StartsWith("javascript:") && hl.NavigateUrl != "#")
					{
						hl.Target = "_blank";
					}
					hl.CssClass = lblFldValue.CssClass + " extlink";
					Controls.Add(hl);

					AddSignedBlobLinks(Properties.ProfileField, blobItem);
				}
				else
					DisplayLabel(sNewFieldValue);
			}
			else
			{
				// Plain values containing a URL have their links made clickable unless
				// PreventDynamicLink is set. Otherwise the visible label keeps the formatted value
				// in readonlyorgval.
				if (sNewFieldValue.IndexOf("://") > 0 && !m_App.Config.PreventDynamicLink)
				{
					sNewFieldValue = EvdaBexGlobal.FixTextLinks(CurrentControlText, "target='_blank'");
					DisplayLabel(sNewFieldValue);
				}
				else
				{
					// Valuelabel without memo is never changed by the end-user.
					lblFldValue.Attributes.Add("readonlyorgval", sConvertedFieldValue);
				}
			}
			// Both events are wired so DoTemplateLookup runs whenever the field's value changes on
			// the client.
			if (Properties.IsAnswerTemplateField)
			{
				lblFldValue.Attributes.Add("onpropertychange", "javascript:DoTemplateLookup(this);");
				lblFldValue.Attributes.Add("onchange", "javascript:DoTemplateLookup(this);");
			}
		}

        /// <summary>
        /// Commit the field into ItemDataRow at Edit form
        /// </summary>
        public override bool  CommitField()
        {
            InitEditFormField();
            // When CommitPostBackFieldValue returns true, its out result is returned. Otherwise
            // CommitChangedFieldValue receives the label's current text.
            if (CommitPostBackFieldValue(lblFldValue.ClientID, out bool b))
                return b;
			else
	            return CommitChangedFieldValue(CurrentControlText);
        }

        /// <summary>
        /// Display the label
        /// </summary>
        private void DisplayLabel(string sDisplay)
        {
            // disable the control and display a label
            lblFldValue.Style[HtmlTextWriterStyle.Display] = "none";
            // The original label stays in the tree but is hidden, so its text is still available
            // to CommitField.
            lblFldValue.Style[HtmlTextWriterStyle.Visibility] = "hidden";

            Label lblHtml = new Label();
            lblHtml.CssClass = lblFldValue.CssClass;
            lblHtml.Text = sDisplay;
            // The ID uses the lowercased field name, so field CITY gives d_city.
            lblHtml.ID = "d_" + Properties.ProfileField.Field.ToLower();

            Controls.Add(lblHtml);
        }

    }
}
