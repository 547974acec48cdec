// What the mail library (456) calls of the file helpers for signed mail, written from its calls: an S/MIME part is
// known by its name (.p7m), and the files of a signed S/MIME message are unpacked with MimeKit (the signature is
// read, not checked against trusted certificates).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using MimeKit;
using MimeKit.Cryptography;

namespace Dorneno.EvdaBex
{
	public partial class DornenoThumbnail
	{
		public static bool IsSmimeFile(string sFileName)
		{
			return string.Equals(Path.GetExtension(sFileName ?? string.Empty), ".p7m", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>Writes the files of the signed S/MIME content in the file (a MIME message or its .p7m part) into the
		/// folder and returns their paths; null when the file holds no such content.</summary>
		public static string[] GetAttachments(string sFile, string sOutputFolder)
		{
			try
			{
				MimeEntity content = null;
				using (FileStream fs = File.OpenRead(sFile))
				{
					MimeEntity entity = IsSmimeFile(sFile) ? new ApplicationPkcs7Mime(SecureMimeType.SignedData, fs) : MimeMessage.Load(fs).Body;
					if (entity is ApplicationPkcs7Mime p7m && p7m.SecureMimeType == SecureMimeType.SignedData)
						using (var ctx = new TemporarySecureMimeContext())
							p7m.Verify(ctx, out content);
					else if (entity is MultipartSigned signed && signed.Count > 0)
						content = signed[0];
				}
				if (content == null)
					return null;
				List<string> lstFiles = new List<string>();
				foreach (MimePart file in Parts(content))
				{
					if (string.IsNullOrEmpty(file.FileName))
						continue;
					string sOut = Path.Combine(sOutputFolder, Path.GetFileName(file.FileName));
					using (FileStream fsOut = File.Create(sOut))
						file.Content.DecodeTo(fsOut);
					lstFiles.Add(sOut);
				}
				return lstFiles.ToArray();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return null;
			}
		}

		private static IEnumerable<MimePart> Parts(MimeEntity entity)
		{
			if (entity is Multipart mp)
			{
				foreach (MimeEntity child in mp)
					foreach (MimePart part in Parts(child))
						yield return part;
			}
			else if (entity is MimePart part)
				yield return part;
		}
	}
}
