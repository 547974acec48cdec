using Dorneno.EvdaBex;
using System;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex
{
	/// <summary>
	///		Summary description for DornenoSingleLink.
	/// </summary>
	public class DornenoSingleLinkControl : System.Web.UI.UserControl
	{
		
		//Handles
		protected System.Web.UI.WebControls.HyperLink hlControl;
		protected System.Web.UI.WebControls.Image imgControl;
		protected System.Web.UI.WebControls.HyperLink hlControl2;
		protected System.Web.UI.WebControls.Localize lzControl;

		//Variables
		private String m_sImageUrl = "~/images/app_web.gif"  ;
		private String m_sText = String.Empty;
		private String m_sLinkUrl = String.Empty;
		private String m_sCssClass = "LabelStyle"; 
		private string m_sTarget = String.Empty; 
		private string m_sOnClientClick = String.Empty; 

		#region Events
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Both hyperlinks get the same class, URL, target and click handler, so the icon link
			// and the text link behave the same.
			SetHyperlinkProperties(hlControl);
			SetHyperlinkProperties(hlControl2);

			// Icon size follows the device settings, and width and height are forced equal.
			imgControl.ImageUrl = CommonShared.DeviceButtonImage(this.IconUrl, false);
			int nImageSize = CommonShared.DeviceButtonImageSize;
			imgControl.Width = nImageSize;
			imgControl.Height = nImageSize;
			
			lzControl.Text = this.LinkText;
		}

		private void SetHyperlinkProperties(HyperLink hl)
		{
			hl.CssClass = this.LinkCssClass;
			// The pointer cursor is added with onclick because such a link may have no NavigateUrl
			// to show the usual hand cursor.
			if (m_sOnClientClick.Length > 0) 
			{
				hl.Attributes.Add("onclick", this.OnClientClick);
				hl.Style.Add(System.Web.UI.HtmlTextWriterStyle.Cursor, "pointer");
			}
			hl.NavigateUrl = this.LinkUrl;
			hl.Target = this.LinkTarget;
		}

		protected void Page_Init(Object sender, System.EventArgs e)
		{
			
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// This property returns the url of the icon.
		/// </summary>
		public String IconUrl
		{
			get 
			{
				return m_sImageUrl;
			}
			set 
			{
				m_sImageUrl = value;
			}
		}
		
		/// <summary>
		/// This property returns the name of the linked url.
		/// </summary>
		public String LinkText
		{
			get 
			{
				return m_sText;
			}
			set 
			{
				m_sText = value;
			}
		}

		/// <summary>
		/// This property returns the click linked url.
		/// </summary>
		public String LinkUrl
		{
			get 
			{
				return m_sLinkUrl;
			}
			set 
			{
				m_sLinkUrl = value;
			}
		}

		/// <summary>
		/// This property returns the css class of the link.
		/// </summary>
		public String LinkCssClass
		{
			get 
			{
				return m_sCssClass;
			}
			set 
			{
				m_sCssClass = value;
			}
		}

		/// <summary>
		/// This property returns the link target.
		/// </summary>
		public String LinkTarget
		{
			get 
			{
				return m_sTarget;
			}
			set 
			{
				m_sTarget = value;
			}
		}

		/// <summary>
		/// This property returns the onclick property .
		/// </summary>
		public String OnClientClick
		{
			get 
			{
				return m_sOnClientClick;
			}
			set 
			{
				m_sOnClientClick = value;
			}
		}

		#endregion 
	}
}
