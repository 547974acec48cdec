// The QR code with which the signed-in user signs in the mobile app (the MideTec site's QR logon page, 011): the code
// holds the site's address, the user and a one-time token (DornenoNonce) for the user's item, valid for
// TMAQRCODEVALIDITYTHRESHOLD seconds (60 when not set), after which the page shows a new one.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public class JoinQRLogon
	{
		private readonly App m_App;

		public JoinQRLogon(App app)
		{
			m_App = app;
		}

		/// <summary>The text the code holds: "site|user|token" (a guess: no file gives the app's format).</summary>
		public string GetQRLogonText()
		{
			int iValidity = DornenoGlobal.ConvertNullToInt32(m_App.Config.S("TMAQRCODEVALIDITYTHRESHOLD"));
			string sNonce = DornenoNonce.GenerateNonce(m_App, m_App.User.UserItemKey, iValidity > 0 ? iValidity : 60);
			return string.Join("|", m_App.Config.AspxSite, m_App.User.UserName, sNonce);
		}

		/// <summary>The code as a PNG data URL for an image's address; empty when no code could be made.</summary>
		public string GetQRLogonBase64Image()
		{
			using (Bitmap bmp = Dorneno.QR.QRCode.GenerateQRCode(GetQRLogonText()))
			{
				if (bmp == null)
					return string.Empty;
				using (MemoryStream ms = new MemoryStream())
				{
					bmp.Save(ms, ImageFormat.Png);
					return "data:image/png;base64," + Convert.ToBase64String(ms.ToArray());
				}
			}
		}
	}
}
