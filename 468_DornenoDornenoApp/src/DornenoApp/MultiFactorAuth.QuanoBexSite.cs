// The one-time code by e-mail that the management site's login control (395) asks for the second sign-in factor,
// written from its calls: a code of six digits is mailed to the address and kept for ten minutes in the application's
// expiring cache (OTP-<address>), where a check finds it once.
using System;
using System.Security.Cryptography;
using System.Web.Caching;
using Dorneno.DornenoApp.Email;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class MultiFactorAuth
	{
		private static readonly TimeSpan OtpValidity = TimeSpan.FromMinutes(10);

		private static string OtpCacheKey(string sEmail)
		{
			return "OTP-" + (sEmail ?? string.Empty).Trim().ToUpperInvariant();
		}

		/// <summary>Mails a new code to the address (the strings OTP_EMAIL_SUBJECT and OTP_EMAIL_BODY, %1 the code); a code
		/// still valid is sent again unless bResend asks for a new one.</summary>
		public bool GenerateAndSendOTP(string sEmail, bool bResend)
		{
			if (!AppEmail.ValidEmailAddress(sEmail))
				return false;
			string sCode = m_App.Cache.ExpiringCache[OtpCacheKey(sEmail)] as string;
			if (sCode == null || bResend)
			{
				byte[] ab = new byte[4];
				using (var rng = RandomNumberGenerator.Create())
					rng.GetBytes(ab);
				sCode = ((BitConverter.ToUInt32(ab, 0) % 1000000)).ToString("000000");
				m_App.Cache.ExpiringCache.Insert(OtpCacheKey(sEmail), sCode, null, DateTime.UtcNow.Add(OtpValidity), Cache.NoSlidingExpiration);
			}
			return m_App.Email.SendEmail(new SendEmailParameter
			{
				To = sEmail.Trim(),
				Subject = m_App.LoadString("OTP_EMAIL_SUBJECT"),
				BodyText = m_App.LoadString("OTP_EMAIL_BODY").Replace("%1", sCode)
			});
		}

		/// <summary>True when the code is the one mailed to the address and still valid; it is then used up.</summary>
		public bool ValidateOTP(string sEmail, string sCode)
		{
			string sKey = OtpCacheKey(sEmail);
			string sSent = m_App.Cache.ExpiringCache[sKey] as string;
			if (sSent == null || string.IsNullOrEmpty(sCode) || sSent != sCode.Trim())
				return false;
			m_App.Cache.ExpiringCache.Remove(sKey);
			return true;
		}

		/// <summary>True when the address's domain is one the site allows (VALIDDOMAIN, a |-list; none set: any).</summary>
		public bool ValidateEmailDomain(string sEmail)
		{
			if (!AppEmail.ValidEmailAddress(sEmail))
				return false;
			string sDomain = sEmail.Trim().Substring(sEmail.Trim().LastIndexOf('@') + 1);
			string[] asDomains = m_App.Config.ValidDomain.Split(new[] { '|', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
			if (asDomains.Length == 0)
				return true;
			foreach (string s in asDomains)
				if (string.Compare(s.Trim(), sDomain, true) == 0)
					return true;
			return false;
		}

		/// <summary>Whether the address belongs to a member of the allowed Azure AD groups: the directory is an outside
		/// service that is not here, so no address is found in it.</summary>
		public bool ValidateEmailInAzureAD(string sEmail)
		{
			return false;
		}
	}
}
