// The scan container's (.DSC) images by their offset: each page's TIFF (or PDF) starts where the scan item says (NUM1).
using System;
using System.IO;

namespace Dorneno.MiraTix
{
	public static partial class NortaLiaTiff
	{
		/// <summary>Copies the image that starts at the offset in the container to its own file; the bytes copied, 0 when none.</summary>
		public static int ExtractTiff(string sContainer, int iOffset, string sTarget)
		{
			return DornenoFso.ExtractTiff(sContainer, iOffset, sTarget) ? (int)DornenoFso.FileLength(sTarget) : 0;
		}

		/// <summary>The first four bytes of the image at the offset ("II*\0", "MM\0*" for a TIFF, "%PDF" for a PDF); the count read.</summary>
		public static int ExtractTiffMagicBytes(string sContainer, long lOffset, out byte[] abMagicBytes)
		{
			abMagicBytes = new byte[4];
			if (!File.Exists(sContainer))
				return 0;
			using (var fs = new FileStream(sContainer, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				if (lOffset < 0 || lOffset >= fs.Length)
					return 0;
				fs.Position = lOffset;
				int iRead = 0, n;
				while (iRead < abMagicBytes.Length && (n = fs.Read(abMagicBytes, iRead, abMagicBytes.Length - iRead)) > 0)
					iRead += n;
				return iRead;
			}
		}
	}
}
