// A list written as text (a title line, then rows of tab-separated values, as the destruction list writes it) turned
// into an Excel workbook in place, on the served DocumentFormat.OpenXml: one sheet, a row per line; values that read
// as numbers in the user's language (or the US notation with USLOCALE) are stored as numbers, the others as text.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoRpt
{
	public partial class DornenoRpt
	{
		/// <summary>Rewrites the text file as a workbook; the column formats (the last argument) are not used.</summary>
		public static bool CreateXlsxFromCsv(string sFile, string sLanguage, bool bUSLocale, object oColumnFormats)
		{
			if (!File.Exists(sFile))
				return false;
			string[] asLines = File.ReadAllText(sFile, Encoding.UTF8).Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
			CultureInfo ci = bUSLocale ? CultureInfo.GetCultureInfo("en-US") : DornenoGlobal.GetCultureInfoFromLanguage(sLanguage);
			using (var ms = new MemoryStream())
			{
				using (SpreadsheetDocument doc = SpreadsheetDocument.Create(ms, SpreadsheetDocumentType.Workbook))
				{
					WorkbookPart wbp = doc.AddWorkbookPart();
					wbp.Workbook = new Workbook();
					WorksheetPart wsp = wbp.AddNewPart<WorksheetPart>();
					var data = new SheetData();
					foreach (string sLine in asLines)
					{
						var row = new Row();
						foreach (string sValue in sLine.Split('\t'))
						{
							decimal d;
							row.Append(decimal.TryParse(sValue, NumberStyles.Number, ci, out d) && sValue.Trim().Length > 0
								? new Cell { DataType = CellValues.Number, CellValue = new CellValue(d.ToString(CultureInfo.InvariantCulture)) }
								: new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(sValue) { Space = SpaceProcessingModeValues.Preserve }) });
						}
						data.Append(row);
					}
					wsp.Worksheet = new Worksheet(data);
					wbp.Workbook.AppendChild(new Sheets()).Append(new Sheet { Id = wbp.GetIdOfPart(wsp), SheetId = 1, Name = "Sheet1" });
				}
				File.WriteAllBytes(sFile, ms.ToArray());
			}
			return true;
		}
	}
}
