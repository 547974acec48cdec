// What the management site's application (395's Global.asax) does at the end of each request, written from its calls:
// a secure connection is kept secure (HSTS) and its cookies are sent over it only; cookies carry the SameSite mode of
// the setting COOKIESAMESITE (Lax when unset; None only over a secure connection). Also the custom function form's
// uploaded button image, made to fit its size.
using System;
using System.Web;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>Over a secure connection the browser is told to keep using it (Strict-Transport-Security).</summary>
		public static void WriteHeadersForSecureConnection(HttpRequest request, HttpResponse response)
		{
			if (IsSecureConnection(request) && response.Headers["Strict-Transport-Security"] == null)
				response.AppendHeader("Strict-Transport-Security", "max-age=31536000");
		}

		/// <summary>Marks every cookie of the answer Secure over a secure connection (always with bForce).</summary>
		public static void SecureAllCookies(HttpRequest request, HttpResponse response, bool bForce)
		{
			if (!bForce && !IsSecureConnection(request))
				return;
			foreach (string sName in response.Cookies.AllKeys)
				response.Cookies[sName].Secure = true;
		}

		/// <summary>Gives the answer's cookies the SameSite mode of the setting COOKIESAMESITE (Lax, Strict, None; Lax when
		/// unset), written into the cookie's path as browsers read it; None only over a secure connection.</summary>
		public static void SetCookieSameSite(HttpRequest request)
		{
			HttpContext context = HttpContext.Current;
			if (context == null)
				return;
			string sMode = System.Configuration.ConfigurationManager.AppSettings["COOKIESAMESITE"];
			if (string.IsNullOrEmpty(sMode))
				sMode = "Lax";
			if (string.Compare(sMode, "None", true) == 0 && !IsSecureConnection(request))
				sMode = "Lax";
			foreach (string sName in context.Response.Cookies.AllKeys)
			{
				HttpCookie cookie = context.Response.Cookies[sName];
				string sPath = cookie.Path ?? "/";
				if (sPath.IndexOf("SameSite=", StringComparison.OrdinalIgnoreCase) < 0)
					cookie.Path = sPath + "; SameSite=" + sMode;
			}
		}
	
		/// <summary>Makes the uploaded image at the path fit within the width and height given (scaled down, its proportions
		/// kept, saved in its own format); false when the file is no image.</summary>
		public static bool ResizeUploadedImage(string sPath, int iMaxWidth, int iMaxHeight)
		{
			System.Drawing.Image image;
			try
			{
				image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(sPath)));
			}
			catch (ArgumentException)
			{
				return false;
			}
			using (image)
			{
				if (image.Width <= iMaxWidth && image.Height <= iMaxHeight)
					return true;
				double dScale = Math.Min((double)iMaxWidth / image.Width, (double)iMaxHeight / image.Height);
				using (var resized = new System.Drawing.Bitmap(image, Math.Max(1, (int)(image.Width * dScale)), Math.Max(1, (int)(image.Height * dScale))))
					resized.Save(sPath, image.RawFormat);
			}
			return true;
		}
	
		/// <summary>The background service that runs on the machine named (a job's RUN_ON_ setting): the address of
		/// BACKGROUNDSERVICEURL with that machine as its host; null when it does not answer.</summary>
		public static Dorneno.BackgroundServices.IBackgroundServiceCall GetRemoteBackgroundServiceObject(System.Runtime.Remoting.Channels.Tcp.TcpChannel oChannel,
			out bool bChannelRegistered, string sMachine, Dorneno.DornenoApp.App app)
		{
			bChannelRegistered = false;
			string sUrl = app == null ? string.Empty : app.Config.BackgroundServiceUrl;
			if (string.IsNullOrEmpty(sUrl) || string.IsNullOrEmpty(sMachine))
				return null;
			try
			{
				if (oChannel != null && System.Runtime.Remoting.Channels.ChannelServices.GetChannel(oChannel.ChannelName) == null)
				{
					System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(oChannel, false);
					bChannelRegistered = true;
				}
				var oService = (Dorneno.BackgroundServices.IBackgroundServiceCall)Activator.GetObject(typeof(Dorneno.BackgroundServices.IBackgroundServiceCall),
					new UriBuilder(sUrl) { Host = sMachine }.Uri.ToString());
				oService.GetStatus(null, false);
				return oService;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return null;
		}
	}
}
