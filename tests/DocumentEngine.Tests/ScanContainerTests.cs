using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using Dorneno.EvdaBex;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The scan container (.DSC) that scanned pages are stored in: each page written by the engine is read back
	/// by the file viewer's extraction (366's DornenoFso.ExtractTiff) from the start position it was given.</summary>
	public class ScanContainerTests
	{
		[Fact]
		public async Task PagesWrittenToTheContainerAreReadBackFromTheirStartPositions()
		{
			string sDir = Path.Combine(Path.GetTempPath(), "e2b-dsc-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(sDir);
			try
			{
				var lstFiles = new List<string>();
				foreach (int iWidth in new[] { 10, 20 })
				{
					string sTiff = Path.Combine(sDir, "page" + iWidth + ".tif");
					using (var bmp = new Bitmap(iWidth, 5))
						bmp.Save(sTiff, ImageFormat.Tiff);
					lstFiles.Add(sTiff);
				}
				string sDsc = Path.Combine(sDir, "BOOK.DSC");
				var lstInserted = new List<InsertedTiff>();
				await DornenoFSO.InsertTiffsAsync(sDsc, new[] { "HEADER 1".PadRight(100), "HEADER 2".PadRight(100) }, lstFiles,
					t => { lstInserted.Add(t); return Task.CompletedTask; });

				Assert.Equal(2, lstInserted.Count);
				Assert.Equal(100, lstInserted[0].StartPos);
				Assert.Equal(100 + lstInserted[0].Length + 100, lstInserted[1].StartPos);
				for (int i = 0; i < 2; i++)
				{
					string sOut = Path.Combine(sDir, "out" + i + ".tif");
					Assert.True(System.IO.DornenoFso.ExtractTiff(sDsc, lstInserted[i].StartPos, sOut));
					using (var img = Image.FromFile(sOut))
						Assert.Equal(i == 0 ? 10 : 20, img.Width);
				}
			}
			finally
			{
				Directory.Delete(sDir, true);
			}
		}
	}
}
