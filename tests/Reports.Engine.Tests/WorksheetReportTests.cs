using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Dorneno.WorksheetReport;
using Xunit;

namespace Reports.Engine.Tests
{
	/// <summary>The worksheet report (301) as the report generation job runs it: the report keys marked on the workbook's
	/// TEMPLATE sheet are run on the engine's items and written into its OUTPUT sheet.</summary>
	public class WorksheetReportTests
	{
		[Fact]
		public void TheMarkedReportIsWrittenIntoTheOutputSheet()
		{
			using (var db = new EngineDatabase("worksheet"))
			{
				const string sReport = "<DornenoReport ItemType=\"FOLDER\"><Queries><Query ItemType=\"FOLDER\" Level=\"1\" Show=\"1\"><Fields>" +
					"<Field Name=\"SUBJECT1\" Show=\"1\" Label=\"Subject\"/><Field Name=\"TEXT1\" Show=\"0\" Label=\"Hidden\"/></Fields></Query></Queries></DornenoReport>";
				db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, MEMO) VALUES ('RPT1', 'REPORT', 'ROOT', 'Cases', @p0)", sReport);
				db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, TEXT1) VALUES ('F1', 'FOLDER', 'ROOT', 'Alpha', 'x')");
				db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, TEXT1) VALUES ('F2', 'FOLDER', 'ROOT', 'Beta', 'y')");
				db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, ITEM_DELETED) VALUES ('F3', 'FOLDER', 'ROOT', 'Gone', NOW())");
				string sFile = Path.Combine(db.Folder, "report.xlsx");
				CreateWorkbook(sFile, "[DORNENO_DATA REPORTKEY=\"RPT1\"]");

				new ExcelReportMain(db.App).ViewExcelReport("XLS1", sFile);

				Assert.Equal(new[] { new[] { "Subject" }, new[] { "Alpha" }, new[] { "Beta" } }, ReadSheet(sFile, "OUTPUT"));
			}
		}

		[Fact]
		public void AReportMarkedTwiceIsWrittenTwiceIntoTheOutputSheet()
		{
			using (var db = new EngineDatabase("worksheettwice"))
			{
				const string sReport = "<DornenoReport ItemType=\"FOLDER\"><Queries><Query ItemType=\"FOLDER\" Level=\"1\" Show=\"1\"><Fields>" +
					"<Field Name=\"SUBJECT1\" Show=\"1\" Label=\"Subject\"/></Fields></Query></Queries></DornenoReport>";
				db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, MEMO) VALUES ('RPT1', 'REPORT', 'ROOT', 'Cases', @p0)", sReport);
				db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ('F1', 'FOLDER', 'ROOT', 'Alpha')");
				db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ('F2', 'FOLDER', 'ROOT', 'Beta')");
				string sFile = Path.Combine(db.Folder, "report.xlsx");
				CreateWorkbook(sFile, "[DORNENO_DATA REPORTKEY=\"RPT1\"]", "[DORNENO_DATA REPORTKEY=\"RPT1\"]");

				new ExcelReportMain(db.App).ViewExcelReport("XLS1", sFile);

				var expected = new[] { new[] { "Subject" }, new[] { "Alpha" }, new[] { "Beta" } };
				Assert.Equal(expected.Concat(expected).ToArray(), ReadSheet(sFile, "OUTPUT"));
			}
		}

		private static void CreateWorkbook(string sFile, params string[] asMarkers)
		{
			using (var doc = SpreadsheetDocument.Create(sFile, SpreadsheetDocumentType.Workbook))
			{
				var wbPart = doc.AddWorkbookPart();
				wbPart.Workbook = new Workbook();
				var sheets = wbPart.Workbook.AppendChild(new Sheets());
				wbPart.AddNewPart<SharedStringTablePart>().SharedStringTable = new SharedStringTable { Count = 0, UniqueCount = 0 };
				uint id = 1;
				foreach (string sName in new[] { "TEMPLATE", "OUTPUT" })
				{
					var wsPart = wbPart.AddNewPart<WorksheetPart>();
					var data = new SheetData();
					if (sName == "TEMPLATE")
						for (int i = 0; i < asMarkers.Length; i++)
							data.AppendChild(new Row(new Cell { CellReference = "A" + (i + 1), DataType = CellValues.String, CellValue = new CellValue(asMarkers[i]) }) { RowIndex = (uint)(i + 1) });
					wsPart.Worksheet = new Worksheet(data);
					sheets.AppendChild(new Sheet { Id = wbPart.GetIdOfPart(wsPart), SheetId = id++, Name = sName });
				}
			}
		}

		private static string[][] ReadSheet(string sFile, string sSheet)
		{
			using (var doc = SpreadsheetDocument.Open(sFile, false))
			{
				var wbPart = doc.WorkbookPart;
				var strings = wbPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().Select(s => s.InnerText).ToList();
				var sheet = wbPart.Workbook.Descendants<Sheet>().Single(s => s.Name == sSheet);
				var wsPart = (WorksheetPart)wbPart.GetPartById(sheet.Id);
				return wsPart.Worksheet.Descendants<Row>().Select(r => r.Elements<Cell>()
					.Select(c => c.DataType != null && c.DataType.Value == CellValues.SharedString ? strings[int.Parse(c.CellValue.Text)] : c.CellValue?.Text)
					.ToArray()).ToArray();
			}
		}
	}
}
