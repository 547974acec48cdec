// The DDC web service's session token (319: DDCWebService.Token, Header.Authenticated), written from its callers: the
// token is made and read on this server, so it is keyed with a phrase of this machine.
using System;

namespace Dorneno.EvdaBex
{
	public static partial class Encryption
	{
		private static string MachineKeyPhrase
		{
			get { return "Dorneno.DDC." + Environment.MachineName; }
		}

		public static string RijnDaelEncrypt(string sPlainText)
		{
			return RijnDaelEncrypt(sPlainText, MachineKeyPhrase);
		}

		public static string RijndaelDecrypt(string sCipherText)
		{
			return RijndaelDecrypt(sCipherText, MachineKeyPhrase);
		}
	}
}
