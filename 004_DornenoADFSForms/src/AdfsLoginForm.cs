using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.IdentityModel.Protocols.WSFederation;

using Dorneno.ADFS.Graph;

namespace Dorneno.ADFS.Forms
{
	/// <summary>
	/// The <c>AdfsLoginForm</c> class implements a form that lets the user sign in through ADFS or Azure AD
	/// and collects the identity information of the authenticated user.
	/// </summary>
	public class AdfsLoginForm : Form
	{
		private string m_sLoginResultHandler = null;							///<summary>Page loaded for login result evaluation</summary>
		private string m_sLoginResultHandlerFullUrl = null;     ///<summary>Full URL of the page loaded for login result evaluation</summary>
		private const string _aspx = "/aspx";                   ///<summary>Folder that holds the ASPX pages</summary>
		private const string JoinServerInitialPage = "/LoggedOut.aspx";						///<summary>Initial page to be loaded from the JoinServer</summary>
		private const string JoinServerAdfsLoginResultPage = "/AdfsLoginResult.ashx";		///<summary>ADFS handler to be invoked from the JoinServer</summary>
		private const string JoinServerAdfsLogoutPage = "/AdfsLogout.ashx";						///<summary>Logout handler to be invoked from the JoinServer</summary>
		private const string JoinServerSubmitAdfsElement = "<span id=\"submitADFS\"";	///<summary>Text used to locate the HTML element in the JoinServer's initial page</summary>
		private const string JoinServerEndAttrText = "&#39;;";								///<summary>Text found at the end of a parseable parameter or attribute value in HTML</summary>
		private const int URLMON_OPTION_USERAGENT = 0x10000001;								///<summary>Session option for setting the user agent</summary>

		private WebBrowser wbAdfsLogin;
		private TabbedPropertyGrid pgUserData;

		[DllImport("urlmon.dll", EntryPoint = "UrlMkSetSessionOption", CharSet = CharSet.Ansi)]
		private static extern int UrlMkSetSessionOption(int dwOption, string pBuffer, int dwBufferLength, int dwReserved);

		/// <summary>
		/// Sets the user agent used by the web browser control
		/// </summary>
		public void ChangeUserAgent()
		{
			string sUserAgent = "JoinAdfsLoginForm";
			// The session option applies to urlmon in this whole process. The length is the
			// character count, which matches the byte count for this ASCII text under ANSI
			// marshaling.
			UrlMkSetSessionOption(URLMON_OPTION_USERAGENT, sUserAgent, sUserAgent.Length, 0);
		}

		private UserIdentity m_ud = null;														///<summary>Identity information for the authenticated user</summary>
		private Aad m_ag = null;														///<summary>Active Directory data collection</summary>
		private string m_sAadIllustrationUrl = null;
		private bool m_bJoinServerBeforeLogin = false;

		/// <summary>
		/// Result of the login
		/// </summary>
		public LoginResult Result = LoginResult.Running;

		/// <summary>
		/// ADFS configuration; a new one is created if <c>null</c>
		/// </summary>
		public AdfsConfig Config = null;

		/// <summary>
		/// Shows the identity information after a successful sign-in
		/// </summary>
		public bool TestMode = false;

		/// <summary>
		/// User name to be prefilled on the login page
		/// </summary>
		public string PrefillUserName = null;

		private IContainer components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sLoginResultHandler">Page loaded for login result evaluation</param>
		public AdfsLoginForm(string sLoginResultHandler = "/AdfsLoginResult.ashx")
		{
			m_sLoginResultHandler = sLoginResultHandler;
			InitializeComponent();
		}

		private string m_sJoinServerUrl = null;
		/// <summary>
		/// Base URL of the JoinServer <c>Dorneno.ADFS.JoinServer</c> web application
		/// </summary>
		public string JoinServerUrl
		{
			get
			{
				return m_sJoinServerUrl;
			}
			set
			{
				m_sJoinServerUrl = value;
				if (m_sJoinServerUrl != null)
				{
					int nFirst = m_sJoinServerUrl.IndexOf("/DornenoDirect", StringComparison.OrdinalIgnoreCase);
					if (nFirst > 0) m_sJoinServerUrl = m_sJoinServerUrl.Substring(0, nFirst);
					if (!String.IsNullOrEmpty(m_sLoginResultHandler))
						m_sLoginResultHandlerFullUrl = AssembleUrl(m_sJoinServerUrl, m_sLoginResultHandler);
				}
			}
		}

		/// <summary>
		/// Identity information for the authenticated user; <c>null</c> if user was not authenticated
		/// </summary>
		public UserIdentity UserData
		{
			get
			{
				return m_ud;
			}
		}

		/// <summary>
		/// Branding illustration URL associated with the Azure AD tenant; <c>null</c> if not retrieved
		/// </summary>
		public string AadIllustrationUrl
		{
			get
			{
				return m_sAadIllustrationUrl;
			}
		}

		private bool m_bNewConfigCreated = false;

		private void frmAdfsLogin_Load(object sender, EventArgs e)
		{
			try
			{
				// A JoinServer URL takes precedence. Only without it is the sign-in URL built from
				// Config.
				var sNavigateTo = this.GetJoinServerInitialURL();
				if (sNavigateTo == null)
				{
					if (Config == null)
					{
						Config = new AdfsConfig();
						// Flagged so that FormClosed disposes only a configuration this form
						// created.
						m_bNewConfigCreated = true;
					}
					if (Config.AdfsSignInRedirectUri != null && !String.IsNullOrEmpty(Config.RpRealm))
					{
						string targetURL = Config.RpRealm;
						if (Config.IsAAD && !String.IsNullOrEmpty(Config.AzureAppProxyUrl))
						{
							// With the Azure application proxy, the handler lives under the
							// proxy's /aspx folder. Setting JoinServerUrl also runs the setter's
							// stripping, but the next line overwrites its handler URL.
							targetURL = AssembleUrl(Config.AzureAppProxyUrl, _aspx);
							this.JoinServerUrl = targetURL;
						}
						m_sLoginResultHandlerFullUrl = AssembleUrl(targetURL, m_sLoginResultHandler);
						sNavigateTo = Config.SignInQueryString(m_sLoginResultHandlerFullUrl, PrefillUserName);
					}
				}
				else
				{
					this.m_bJoinServerBeforeLogin = true;
				}

				if (sNavigateTo != null)
				{
					// The user agent must be set before the first navigation to take effect for
					// it.
					this.ChangeUserAgent();

					this.wbAdfsLogin.Url = new Uri(sNavigateTo);
				}
				else
				{
					// With neither a JoinServer nor a redirect URI and realm, nothing is loaded
					// and the result is an error.
					this.Result = LoginResult.Error;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				Result = LoginResult.Error;
			}
		}

		private static string AssembleUrl(string sBaseUrl, string sSubUrl)
		{
			if (sBaseUrl == null) sBaseUrl = String.Empty;
			if (sSubUrl == null) sSubUrl = String.Empty;
			return sBaseUrl.TrimEnd(new char[] { '/' }) + "/" + sSubUrl.TrimStart(new char[] { '/' });
		}

		private void frmAdfsLogin_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
			}
		}

		private void frmAdfsLogin_FormClosed(object sender, FormClosedEventArgs e)
		{
			// A Config supplied by the caller is left to the caller.
			if (m_bNewConfigCreated && Config != null)
			{
				Config.Dispose();
				Config = null;
			}
		}

		#region Web Browser control

		/// <summary>
		/// Resolves a group id; if not set, the group is looked up in Azure AD
		/// </summary>
		public event AdfsResolveGroupId OnResolveGroupId;

		private UserGroup ResolveGroupId(AdfsConfig config, string groupId, object context)
		{
			// A subscribed handler replaces the Azure AD lookup. The Aad instance is created once
			// and reused.
			if (OnResolveGroupId != null)
				return OnResolveGroupId( config, groupId, context );
			else
			{
				if (m_ag == null)
					m_ag = new Aad(config);
				return m_ag.GetGroup( groupId, false );
			}
		}

		private void wbAdfsLogin_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			try
			{
				// Branding is searched only until one URL is found. The ADFS lookup is only tried
				// on "/adfs/ls/" pages.
				if (this.Config != null && this.m_sAadIllustrationUrl == null)
				{
					string navUrl = e.Url.AbsoluteUri;
					string illustrationUrl = this.Config.FindAadTenantBrandingUrl(this.wbAdfsLogin.DocumentText, AadTenantBranding.Illustration);
					if (illustrationUrl == null && navUrl.IndexOf("/adfs/ls/") > 0)
						illustrationUrl = this.Config.GetAdfsIllustrationUrl(navUrl);
					if (illustrationUrl != null)
					{
						m_sAadIllustrationUrl = illustrationUrl;
						this.Config.AdfsIllustrationUrl = illustrationUrl;
					}
				}
				// The title is only set while running, so a later sign-out page does not replace
				// the success title.
				if (Result == LoginResult.Running)
					this.Text = String.IsNullOrEmpty(wbAdfsLogin.DocumentTitle) ? "Sign In" : wbAdfsLogin.DocumentTitle;
				// This is a case-insensitive substring test on path and query, using the handler
				// path given to the constructor.
				if (e.Url.PathAndQuery.IndexOf(m_sLoginResultHandler,StringComparison.InvariantCultureIgnoreCase) >= 0)
				{
					// The handler answers with this literal text on failure. Any other body is
					// parsed as the identity.
					if (wbAdfsLogin.DocumentText == "|Not Authenticated|")
					{
						this.Result = LoginResult.Error;
						this.Close();
					}
					else
					{
						this.Result = LoginResult.Success;
						// Drops the cached Aad so group lookups for this identity start a new one
						// on first use.
						if (m_ag != null)
						{
							m_ag.Dispose();
							m_ag = null;
						}
						m_ud = new UserIdentity(this.wbAdfsLogin.DocumentText, this.Config);
						if (this.Config != null)
						{
							// Group ids are resolved later through ResolveGroupId. The context
							// must be in place before the identity calls back.
							m_ud.OnResolveGroupIdContext = this.OnResolveGroupIdContext;
							m_ud.OnResolveGroupId += new AdfsResolveGroupId(ResolveGroupId);

							// Log out from ADFS
							SignOutRequestMessage request = new SignOutRequestMessage(Config.AdfsLogOutRedirectUri, Config.RpRealm + "/");
							wbAdfsLogin.Url = new Uri(request.WriteQueryString());
							// Completing the sign-out page (query starting with "?wa=wsignout")
							// closes the form. Test mode is the exception, so the identity grid
							// stays open.
							if (this.TestMode)
							{
								this.pgUserData.SelectedObject = m_ud;
								this.pgUserData.Visible = true;
								this.pgUserData.SetDescriptionLines(0);
								this.Text = "Sign-in succeeded for " + m_ud.LoginName;
								// Order matters here: Top uses the already halved height, and Left
								// uses the width before it grows. A 500x700 window at (L,T)
								// becomes 750x350 at (L-125,T+175), so its centre stays put.
								this.Height = this.Height / 2;
								this.Top = this.Top + this.Height / 2;
								this.Left = this.Left - this.Width / 4;
								this.Width = this.Width * 3 / 2;
							}
						}
						else if (this.JoinServerUrl != null)
						{
							// Cleared so the later sign-out page is allowed to close the form.
							m_bJoinServerBeforeLogin = false;
							wbAdfsLogin.Url = this.GetJoinServerAdfsLogoutUri();
						}
						// Hidden so the sign-out navigation is never shown. In test mode the
						// property grid fills the form instead.
						wbAdfsLogin.Visible = false;
					}
				}
				if (e.Url.Query.StartsWith("?wa=wsignout") && !this.TestMode && !m_bJoinServerBeforeLogin)
					this.Close();
				string fileName = GetWebPageName(e.Url);
				if (fileName.EndsWith(".aspx"))
				{
					if (this.Config != null)
					{
						// Avoid intermediate page
						wbAdfsLogin.Hide();
						wbAdfsLogin.Navigate(this.m_sLoginResultHandlerFullUrl);
					}
					else if (this.JoinServerUrl != null)
					{
						// In the normal case (start without an ADFS configuration) there are two sequences of GETs: first the intermediate 
						// page (JoinServer/sign_in.aspx) and its ADFS submit POST, and then the initial JoinServer page (LoggedOut.aspx).
						// We must navigate when leaving the initial JoinServer page.
						if (m_bJoinServerBeforeLogin)
						{
							// Wait for JoinServer's initial page
							if (JoinServerInitialPage.EndsWith(fileName, StringComparison.InvariantCultureIgnoreCase))
								this.JoinServerTrySubmitADFS();
						}
						else
						{
							// Now we have an ADFS configuration
							if (m_sLoginResultHandlerFullUrl == null)
								m_sLoginResultHandlerFullUrl = AssembleUrl(this.JoinServerUrl, m_sLoginResultHandler);
							// Avoid intermediate page
							wbAdfsLogin.Hide();
							wbAdfsLogin.Navigate(this.m_sLoginResultHandlerFullUrl);
						}
					}
				}
				else if (wbAdfsLogin.DocumentText.IndexOf("errorDetailsLink", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					this.Result = LoginResult.Error;
				}
			}
			catch (Exception ex)
			{
				// Page handling errors are only traced, and Result keeps its current value.
				Trace.Write(ex);
			}
		}

		#region Support for the JoinServer

		private void JoinServerTrySubmitADFS()
		{
			try
			{
				int nJoinServerSubmitAdfs = this.wbAdfsLogin.DocumentText.IndexOf(JoinServerSubmitAdfsElement, StringComparison.InvariantCultureIgnoreCase);
				if (nJoinServerSubmitAdfs > 0)
				{
					int nJoinServerSubmitAdfsEnd = this.wbAdfsLogin.DocumentText.IndexOf('>', nJoinServerSubmitAdfs);
					if (nJoinServerSubmitAdfsEnd > nJoinServerSubmitAdfs)
					{
						string sJoinServerSubmitAdfsElement = this.wbAdfsLogin.DocumentText.Substring(nJoinServerSubmitAdfs, nJoinServerSubmitAdfsEnd - nJoinServerSubmitAdfs + 1);
						int nJoinServerSubmitAdfsUrl = sJoinServerSubmitAdfsElement.IndexOf("https://", StringComparison.InvariantCultureIgnoreCase);
						if (nJoinServerSubmitAdfsUrl > 0)
						{
							int nJoinServerSubmitAdfsUrlEnd = sJoinServerSubmitAdfsElement.IndexOf('"', nJoinServerSubmitAdfsUrl);
							if (nJoinServerSubmitAdfsUrlEnd > nJoinServerSubmitAdfsUrl)
							{
								string sJoinServerSubmitAdfsUrl = sJoinServerSubmitAdfsElement.Substring(nJoinServerSubmitAdfsUrl, nJoinServerSubmitAdfsUrlEnd - nJoinServerSubmitAdfsUrl);
								if (sJoinServerSubmitAdfsUrl.EndsWith(JoinServerEndAttrText))
									sJoinServerSubmitAdfsUrl = sJoinServerSubmitAdfsUrl.Substring(0, sJoinServerSubmitAdfsUrl.Length - JoinServerEndAttrText.Length);
								// Cleared before navigating, so the next .aspx page goes to the
								// result-handler branch and not back here.
								this.m_bJoinServerBeforeLogin = false;
								sJoinServerSubmitAdfsUrl = sJoinServerSubmitAdfsUrl.Replace("&amp;", "&");
								AdfsCommon.AddPrefillUserNameToSignInUrl(ref sJoinServerSubmitAdfsUrl, this.PrefillUserName, null);
								// wctx is set to the result handler so that the federation service
								// returns to the page recognised in DocumentCompleted.
								AdfsCommon.AddOrReplaceWctx(ref sJoinServerSubmitAdfsUrl, AdfsLoginForm.JoinServerAdfsLoginResultPage);
								this.wbAdfsLogin.Navigate(new Uri(sJoinServerSubmitAdfsUrl));
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		private string GetJoinServerAspxURL()
		{
			if (JoinServerUrl != null)
			{
				int ixAspx = JoinServerUrl.IndexOf(AdfsLoginForm._aspx, StringComparison.InvariantCultureIgnoreCase);
				if (ixAspx > 0)
					return JoinServerUrl.Substring(0, ixAspx + AdfsLoginForm._aspx.Length);
				else
					return JoinServerUrl;
			}
			else
				return null;
		}

		private string GetJoinServerInitialURL()
		{
			if (this.JoinServerUrl != null)
				return this.GetJoinServerAspxURL() + AdfsLoginForm.JoinServerInitialPage;
			else
				return null;
		}

		private Uri GetJoinServerAdfsLogoutUri()
		{
			if (JoinServerUrl != null)
				return new Uri( this.GetJoinServerAspxURL().TrimEnd( new char[] { '/' } ) + AdfsLoginForm.JoinServerAdfsLogoutPage );
			else
				return null;
		}

		#endregion Support for the JoinServer

		private string GetWebPageName(Uri url)
		{
			string s = url.AbsolutePath;
			int slash = s.LastIndexOf('/');
			if (slash >= 0)
				s = s.Substring(slash + 1);
			// Lower-cased because the ".aspx" test on this name is case-sensitive.
			// "/aspx/LoggedOut.aspx" gives "loggedout.aspx", and a path ending in '/' gives an
			// empty string.
			return s.ToLower();
		}

		#endregion Web Browser control

		/// <summary>
		/// <see cref="UserIdentity.OnResolveGroupIdContext"/>
		/// </summary>
		public object OnResolveGroupIdContext = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AdfsLoginForm));
			this.wbAdfsLogin = new WebBrowser();
			this.pgUserData = new TabbedPropertyGrid();
			this.SuspendLayout();
			// 
			// wbAdfsLogin
			// 
			this.wbAdfsLogin.AllowWebBrowserDrop = false;
			this.wbAdfsLogin.Dock = DockStyle.Fill;
			this.wbAdfsLogin.IsWebBrowserContextMenuEnabled = false;
			this.wbAdfsLogin.Location = new Point(0, 0);
			this.wbAdfsLogin.Margin = new Padding(0);
			this.wbAdfsLogin.MinimumSize = new Size(20, 20);
			this.wbAdfsLogin.Name = "wbAdfsLogin";
			this.wbAdfsLogin.ScriptErrorsSuppressed = true;
			this.wbAdfsLogin.ScrollBarsEnabled = false;
			this.wbAdfsLogin.Size = new Size(482, 633);
			this.wbAdfsLogin.TabIndex = 0;
			this.wbAdfsLogin.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wbAdfsLogin_DocumentCompleted);
			// 
			// pgUserData
			// 
			this.pgUserData.Dock = DockStyle.Fill;
			this.pgUserData.Location = new Point(0, 0);
			this.pgUserData.Name = "pgUserData";
			this.pgUserData.Size = new Size(482, 633);
			this.pgUserData.TabIndex = 1;
			this.pgUserData.Visible = false;
			// 
			// AdfsLoginForm
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.White;
			this.ClientSize = new Size(482, 633);
			this.Controls.Add(this.pgUserData);
			this.Controls.Add(this.wbAdfsLogin);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MaximumSize = new Size(803, 678);
			this.MinimizeBox = false;
			this.Name = "AdfsLoginForm";
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Sign In";
			this.FormClosing += new FormClosingEventHandler(this.frmAdfsLogin_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.frmAdfsLogin_FormClosed);
			this.Load += new EventHandler(this.frmAdfsLogin_Load);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
