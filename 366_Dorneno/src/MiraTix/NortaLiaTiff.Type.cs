// The kind of a scan page's image in the scan container, as the site's file helpers (319's clsFileSystemObject.TiffColor)
// ask it: declared in no file. Read from the TIFF's first directory: its compression (tag 259).
using System;
using System.IO;

namespace Dorneno.MiraTix
{
	public static partial class NortaLiaTiff
	{
		/// <summary>1 for a black and white TIFF (CCITT compression 2, 3 or 4), 2 for a JPEG-compressed one (6 or 7), 0 for
		/// another image or none at the offset.</summary>
		public static int TiffType(string sContainer, int iStartPos)
		{
			using (var fs = new FileStream(sContainer, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (var br = new BinaryReader(fs))
			{
				if (iStartPos < 0 || iStartPos + 8 > fs.Length)
					return 0;
				fs.Position = iStartPos;
				byte[] abHeader = br.ReadBytes(8);
				bool bLittle = abHeader[0] == 'I' && abHeader[1] == 'I';
				if (!bLittle && !(abHeader[0] == 'M' && abHeader[1] == 'M'))
					return 0;
				long lIfd = iStartPos + ReadUInt(abHeader, 4, 4, bLittle);
				if (lIfd + 2 > fs.Length)
					return 0;
				fs.Position = lIfd;
				int iEntries = (int)ReadUInt(br.ReadBytes(2), 0, 2, bLittle);
				for (int i = 0; i < iEntries && fs.Position + 12 <= fs.Length; i++)
				{
					byte[] abEntry = br.ReadBytes(12);
					if (ReadUInt(abEntry, 0, 2, bLittle) != 259)
						continue;
					long lCompression = ReadUInt(abEntry, 8, 2, bLittle);
					if (lCompression >= 2 && lCompression <= 4)
						return 1;
					return lCompression == 6 || lCompression == 7 ? 2 : 0;
				}
				return 0;
			}
		}

		private static long ReadUInt(byte[] ab, int iOffset, int iLength, bool bLittle)
		{
			long l = 0;
			for (int i = 0; i < iLength; i++)
				l |= (long)ab[iOffset + (bLittle ? i : iLength - 1 - i)] << (8 * i);
			return l;
		}
	}
}
