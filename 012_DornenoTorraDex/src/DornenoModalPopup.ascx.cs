using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using AjaxControlToolkit;

using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Modal Popup User Control.
    /// </summary>
    public partial class DornenoModalPopup : System.Web.UI.UserControl
    {
        /// <summary>
        /// Id of theIframe.
        /// </summary>
        private string m_sIFrameUniqueId = string.Empty;

        /// <summary>
        /// Close script available.
        /// </summary>
        private string m_sCloseScript = string.Empty;

        /// <summary>
        /// Value of to for maxHeight.
        /// </summary>
        private int m_iMaxHeight = -1;

        /// <summary>
        /// Handles the Init event of the Page control.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            //// Setting unique name for iframe
            m_sIFrameUniqueId = "frmModalPopup_" + this.Parent.ID;
        }

        /// <summary>
        ///  PreRender Event Handling.
        /// </summary>
        /// <param name="e">Event Args.</param>
        protected override void OnPreRender(EventArgs e)
        {
            // Without a TargetControlID, a hidden field is added and used as the target, since the
            // extender needs one; the popup is then opened from script only.
            if (!string.IsNullOrEmpty(this.TargetControlID))
            {
                mdlPopup.TargetControlID = TargetControlID;
            }
            else
            {
                HiddenField hdnField = new HiddenField();
                hdnField.ID = "ModalPopupTarget";
                this.Controls.Add(hdnField);
                mdlPopup.TargetControlID = hdnField.ID;
            }

            if (!string.IsNullOrEmpty(this.HeaderText))
            {
                // This is set again in PreRender, so a HeaderText assigned after Load still shows.
                this.lblPopUpHeader.Text = DornenoGlobal.HtmlEncode(this.HeaderText.ToUpper());
            }
        }

        /// <summary>
        ///  Page Load Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //// PostBack is due to page refreshed(page refresh) or opened for the first time 
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(this.HeaderText))
                {
                    this.lblPopUpHeader.Text = DornenoGlobal.HtmlEncode(this.HeaderText.ToUpper());
                }

                // Without a close script, the cancel button closes the popup through the extender.
                // With one, the script runs instead.
                if (string.IsNullOrEmpty(this.CloseScript))
                {
                    mdlPopup.CancelControlID = btnCancel.ID;
                }
                else
                {
                    btnCancel.Attributes.Add("onclick", this.CloseScript);
                }
            }

            //// IFrame
            LiteralControl oLiteral = new LiteralControl();
            // The iframe id is built in Page_Init from the parent's ID, so two popups under
            // parents with the same ID would get the same iframe id. The frame is added on every
            // request, postbacks included.
            string sFrame = "<iframe id='" + this.IFrameUniqueId + "' marginheight='0' marginwidth='0' noborder noresize scrolling='yes' class='pendingitempopupcontent' style='overflow: auto;'></iframe>";
            oLiteral.Text = sFrame;
            divModalPopupIFrame.Controls.Add(oLiteral);
        }

        public AjaxControlToolkit.ModalPopupExtender ModalPopupExtender
        {
            get { return this.mdlPopup; }
        }

        /// <summary>
        /// Gets or sets the header text.
        /// </summary>
        /// <value>The header text.</value>
        public string HeaderText { get; set; }


        /// <summary>
        /// Gets or sets the target control ID.
        /// </summary>
        /// <value>The target control ID.</value>
        public string TargetControlID { get; set; }

        /// <summary>
        /// Gets the ClientId of the PopupHeader.
        /// </summary>
        /// <value>The header text client id.</value>
        public string HeaderTextClientId
        {
            get
            {
                return this.lblPopUpHeader.ClientID;
            }
        }

        public string IFrameUniqueId
        {
            get
            {
                return m_sIFrameUniqueId;
            }
        }

        /// <summary>
        /// -1 is the initial value; this class does not read MaxHeight itself.
        /// </summary>
        public int MaxHeight
        {
            get
            {
                return m_iMaxHeight;
            }
            set
            {
                m_iMaxHeight = value;
            }
        }

        public HtmlGenericControl ModalPopupPanel
        {
            get
            {
                return this.pnlModalPopup;
            }
        }

        public string CloseScript
        {
            get
            {
                return m_sCloseScript;
            }
            set
            {
                m_sCloseScript = value;
            }
        }

        public string CancelButtonClientId
        {
            get
            {
                return btnCancel.ClientID;
            }
        }
    }
}
