// The deep zoom viewer's tiles (011's DynamicDeepZoomHttpHandler through the image processing client, and 460's image
// processing service): an image is cut into tiles per level as Deep Zoom numbers them (the top level is the image itself,
// each level below half the size of the one above, down to one pixel), made when first asked for and kept under the
// user's folder in the temporary path. The tile size (256 pixels) and the tiles' overlap (none) are a guess: the viewer's
// script names neither.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Dorneno.DeepZoom
{
	public class DynamicDeepZoomHandler
	{
		public const int TILESIZE = 256;

		/// <summary>The folder of the user's deep zoom files under the temporary path; with an item key, that item's folder.</summary>
		public static string GetTilesPath(string sTempPath, string sUserName, string sItemKey)
		{
			string sPath = Path.Combine(sTempPath ?? Path.GetTempPath(), "DeepZoom", SafeName(sUserName));
			return string.IsNullOrEmpty(sItemKey) ? sPath : Path.Combine(sPath, SafeName(sItemKey));
		}

		private static string SafeName(string sName)
		{
			string s = sName ?? string.Empty;
			foreach (char c in Path.GetInvalidFileNameChars())
				s = s.Replace(c, '_');
			return s.Length == 0 ? "_" : s;
		}

		/// <summary>The JPEG file of the tile at (iTilePositionX, iTilePositionY) of the level of the image sFile; null when
		/// there is no such file or tile.</summary>
		public string GetDeepZoomTile(string sTempPath, string sUserName, string sItemKey, string sFile, int iTileLevel, int iTilePositionX, int iTilePositionY)
		{
			try
			{
				if (string.IsNullOrEmpty(sFile) || !File.Exists(sFile) || iTileLevel < 0 || iTilePositionX < 0 || iTilePositionY < 0)
					return null;
				string sTile = Path.Combine(GetTilesPath(sTempPath, sUserName, sItemKey), iTileLevel.ToString(), iTilePositionX + "_" + iTilePositionY + ".jpg");
				if (File.Exists(sTile) && File.GetLastWriteTimeUtc(sTile) >= File.GetLastWriteTimeUtc(sFile))
					return sTile;
				using (Image img = Image.FromFile(sFile))
				{
					int iMaxLevel = (int)Math.Ceiling(Math.Log(Math.Max(img.Width, img.Height), 2));
					if (iTileLevel > iMaxLevel)
						return null;
					double dScale = Math.Pow(2, iTileLevel - iMaxLevel);
					int iLevelWidth = Math.Max(1, (int)Math.Ceiling(img.Width * dScale));
					int iLevelHeight = Math.Max(1, (int)Math.Ceiling(img.Height * dScale));
					int iLeft = iTilePositionX * TILESIZE, iTop = iTilePositionY * TILESIZE;
					if (iLeft >= iLevelWidth || iTop >= iLevelHeight)
						return null;
					int iWidth = Math.Min(TILESIZE, iLevelWidth - iLeft), iHeight = Math.Min(TILESIZE, iLevelHeight - iTop);
					Directory.CreateDirectory(Path.GetDirectoryName(sTile));
					using (var tile = new Bitmap(iWidth, iHeight, PixelFormat.Format24bppRgb))
					{
						using (Graphics g = Graphics.FromImage(tile))
						{
							g.Clear(Color.White);
							g.InterpolationMode = InterpolationMode.HighQualityBicubic;
							g.DrawImage(img, new Rectangle(-iLeft, -iTop, iLevelWidth, iLevelHeight));
						}
						tile.Save(sTile, ImageFormat.Jpeg);
					}
				}
				return sTile;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return null;
		}
	}
}
