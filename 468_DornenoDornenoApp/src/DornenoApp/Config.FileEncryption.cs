// Whether a file is password protected, as the file viewer and the object model (304) ask before showing it: a PDF
// whose trailer names an /Encrypt dictionary, or an Office document kept in an encrypted OLE container (the
// "EncryptionInfo" stream that password-protected Office Open XML files are wrapped in).
using System;
using System.IO;
using System.Text;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		private static readonly byte[] s_rgOleSignature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

		public static bool IsFileEncrypted(string sFile)
		{
			if (String.IsNullOrEmpty(sFile) || !File.Exists(sFile))
				return false;
			byte[] rgData;
			try
			{
				rgData = File.ReadAllBytes(sFile);
			}
			catch (IOException)
			{
				return false;
			}
			if (StartsWith(rgData, Encoding.ASCII.GetBytes("%PDF")))
				return IndexOf(rgData, Encoding.ASCII.GetBytes("/Encrypt")) >= 0;
			if (StartsWith(rgData, s_rgOleSignature))
				return IndexOf(rgData, Encoding.Unicode.GetBytes("EncryptionInfo")) >= 0;
			return false;
		}

		private static bool StartsWith(byte[] rgData, byte[] rgPrefix)
		{
			if (rgData.Length < rgPrefix.Length)
				return false;
			for (int i = 0; i < rgPrefix.Length; i++)
				if (rgData[i] != rgPrefix[i])
					return false;
			return true;
		}

		private static int IndexOf(byte[] rgData, byte[] rgFind)
		{
			for (int i = 0; i + rgFind.Length <= rgData.Length; i++)
			{
				int j = 0;
				while (j < rgFind.Length && rgData[i + j] == rgFind[j])
					j++;
				if (j == rgFind.Length)
					return i;
			}
			return -1;
		}
	}
}
