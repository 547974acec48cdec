// The size and playing time of an MP3 file, for the RSS feed's enclosures (podcasts): read from the first MPEG audio
// frame's header after an ID3v2 tag, the time from the file's audio bytes at that frame's bit rate.
using System;
using System.IO;

namespace Dorneno.RssLib
{
	public class MP3Header
	{
		private static readonly int[,] s_aiBitRates =
		{
			// MPEG 1 layer I, II, III; MPEG 2/2.5 layer I, II/III (kbit/s)
			{ 0, 32, 64, 96, 128, 160, 192, 224, 256, 288, 320, 352, 384, 416, 448 },
			{ 0, 32, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384 },
			{ 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 },
			{ 0, 32, 48, 56, 64, 80, 96, 112, 128, 144, 160, 176, 192, 224, 256 },
			{ 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 }
		};

		public long lngFileSize;
		public int intBitRate;
		public int intLength;
		public string strLengthFormatted = string.Empty;

		/// <summary>Reads the file's size, bit rate and playing time (seconds, and as h:mm:ss or m:ss); false when no MPEG audio frame is found.</summary>
		public bool ReadMP3Information(string sFileName)
		{
			using (FileStream fs = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				lngFileSize = fs.Length;
				byte[] ab = new byte[Math.Min(fs.Length, 1 << 20)];
				int iRead = fs.Read(ab, 0, ab.Length);
				int iStart = 0;
				if (iRead >= 10 && ab[0] == 'I' && ab[1] == 'D' && ab[2] == '3')
					iStart = 10 + ((ab[6] & 0x7F) << 21 | (ab[7] & 0x7F) << 14 | (ab[8] & 0x7F) << 7 | (ab[9] & 0x7F));
				for (int i = iStart; i + 3 < iRead; i++)
				{
					if (ab[i] != 0xFF || (ab[i + 1] & 0xE0) != 0xE0)
						continue;
					int iVersion = (ab[i + 1] >> 3) & 3, iLayer = (ab[i + 1] >> 1) & 3, iRateIndex = (ab[i + 2] >> 4) & 0xF;
					if (iVersion == 1 || iLayer == 0 || iRateIndex == 0 || iRateIndex == 15 || ((ab[i + 2] >> 2) & 3) == 3)
						continue;
					int iTable = iVersion == 3 ? 3 - iLayer : (iLayer == 3 ? 3 : 4);
					intBitRate = s_aiBitRates[iTable, iRateIndex];
					intLength = (int)((lngFileSize - i) * 8 / (intBitRate * 1000L));
					TimeSpan ts = TimeSpan.FromSeconds(intLength);
					strLengthFormatted = ts.Hours > 0 ? string.Format("{0}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds) : string.Format("{0}:{1:00}", ts.Minutes, ts.Seconds);
					return true;
				}
			}
			return false;
		}
	}
}
