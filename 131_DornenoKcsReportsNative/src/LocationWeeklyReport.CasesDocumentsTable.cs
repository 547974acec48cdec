/*
 * Builds the cases-and-documents table of the location weekly report at run time from the weekly
 * data source. DrawCasesDocumentsTable clears the table and makes one column for the location, one
 * column per period taken from the first data row, and one column for the total. It then adds
 * three body rows per location: a shaded location row, a case-count row and a document-count row.
 * The two helpers style and fill textboxes taken in turn from two lists, each advancing its own
 * counter, so cells are used in the order the table is filled.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Core.Dtos;
using Telerik.Reporting; 
using Dorneno.Kcs.Reports.Dtos;
using Telerik.Reporting.Drawing;

#endregion

namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationWeeklyReport : Report
    {
        /// <summary>
        /// On null or empty rows, or when both totals are zero or less, this sets the no-data
        /// message and returns before touching the table; any exception is logged and not rethrown,
        /// so the table keeps whatever was built up to that point.
        /// </summary>
        private void DrawCasesDocumentsTable()
        {
            logger.Debug(">>" + "tblTotalCreatedCasesDocuments_ItemDataBinding");
            try
            {
                var rows = weeklyReportDataSource.CreatedCasesAndDocumentsCount;
                if (rows == null || rows.Count <= 0)
                {
                    tblTotalCreatedCasesDocuments.NoDataMessage = ReportResources.NoDataFoundMessage;
                    return;
                }

                // The table is skipped only when both totals are non-positive; one positive total
                // is enough to draw it.
                if (weeklyReportDataSource.TotalCases <= 0 && weeklyReportDataSource.TotalDocuments <= 0)
                {
                    tblTotalCreatedCasesDocuments.NoDataMessage = ReportResources.NoDataFoundMessage;
                    return;
                }

                // Clearing every group, column and row first keeps earlier definitions from
                // staying next to the ones rebuilt below.
                tblTotalCreatedCasesDocuments.RowGroups.Clear();
                tblTotalCreatedCasesDocuments.ColumnGroups.Clear();
                tblTotalCreatedCasesDocuments.Body.Columns.Clear();
                tblTotalCreatedCasesDocuments.Body.Rows.Clear();
                var columnList = new List<TableColumn>();
                columnList.Add(new TableColumn(ReportResources.Location, "Fieldname", 1.5));
                // Period columns come only from the first row, so every row's CaseAndDocumentList
                // must have at least as many entries, in the same period order. With 4 periods the
                // list holds 6 columns: Location at 0, periods at 1 to 4, Total at 5.
                columnList.AddRange(rows[0].CaseAndDocumentList.Select(periods => new TableColumn(periods.Period, "Fieldname", 1)));
                columnList.Add(new TableColumn(ReportResources.Total, "Fieldname", 1));

                //Header
                foreach (var column in columnList)
                {
                    var tg = new TableGroup()
                    {
                        Name = "tg" + column.Name,
                    };
                    tblTotalCreatedCasesDocuments.ColumnGroups.Add(tg);
                    // Each body column takes the width given for its column, the same width the
                    // header textbox is sized to.
                    tblTotalCreatedCasesDocuments.Body.Columns.Add(new TableBodyColumn(Unit.Inch(column.Width)));
                    // Header textboxes are taken in column order, one per column.
                    tg.ReportItem = GetTextboxForHeader(column.Name, column.Width);
                }
                //Row
                int rowIndex = 0;
                // One detail group holds a child group per body row, so the number of row groups
                // stays equal to the number of body rows.
                var detailTableGroupRow = new TableGroup();
                detailTableGroupRow.Groupings.Add(new Grouping());
                detailTableGroupRow.Name = "detailTableGroupRow";
                tblTotalCreatedCasesDocuments.RowGroups.Add(detailTableGroupRow);
                // Each location adds three body rows, and rowIndex runs across all of them. With 2
                // locations the rows are 0 to 5 and the groups are samGrp1 to samGrp6.
                foreach (var rowData in rows)
                {
                    //Location Name Row
                    int colIndex = 0;
                    var rowName = new TableGroup()
                    {
                        Name = "samGrp" + (rowIndex + 1),
                    };
                    tblTotalCreatedCasesDocuments.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.2)));
                    detailTableGroupRow.ChildGroups.Add(rowName);
                    for (; colIndex < columnList.Count; colIndex++)
                    {
                        TextBox txtv;
                        if (colIndex == 0)
                        {
                            txtv = GetTextboxForRowdata(rowData.Location, Telerik.Reporting.Drawing.HorizontalAlign.Center, Color.LightGray);
                        }
                        else
                        {
                            // The remaining cells get empty shaded text, so the whole location row
                            // is gray and not just its first cell.
                            txtv = GetTextboxForRowdata("", Telerik.Reporting.Drawing.HorizontalAlign.Center, Color.LightGray);
                        }
                        tblTotalCreatedCasesDocuments.Body.SetCellContent(rowIndex, colIndex, txtv);
                    }

                    rowIndex++;
                    colIndex = 0;
                    // Case Name Row
                    var rowCaseName = new TableGroup()
                    {
                        Name = "samGrp" + (rowIndex + 1),
                    };

                    tblTotalCreatedCasesDocuments.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.2)));
                    detailTableGroupRow.ChildGroups.Add(rowCaseName);
                    for (; colIndex < columnList.Count; colIndex++)
                    {
                        TextBox txtv;
                        if (colIndex == 0)
                        {
                            txtv = GetTextboxForRowdata(ReportResources.Case, Telerik.Reporting.Drawing.HorizontalAlign.Right);
                        }
                        else if (colIndex == columnList.Count - 1)
                        {
                            // The Total column shows the row's own TotalCaseCreated value; the
                            // period values are not summed here.
                            txtv = GetTextboxForRowdata(rowData.TotalCaseCreated.ToString());
                        }
                        else
                        {
                            // Column 0 holds the label, so table column colIndex maps to period
                            // entry colIndex - 1.
                            txtv = GetTextboxForRowdata(rowData.CaseAndDocumentList[colIndex - 1].TotalCaseCreated.ToString());
                        }
                        tblTotalCreatedCasesDocuments.Body.SetCellContent(rowIndex, colIndex, txtv);
                    }
                    rowIndex++;
                    colIndex = 0;

                    // Document Name Row
                    var rowDocName = new TableGroup()
                    {
                        Name = "samGrp" + (rowIndex + 1),
                    };

                    tblTotalCreatedCasesDocuments.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.2)));
                    detailTableGroupRow.ChildGroups.Add(rowDocName);
                    for (; colIndex < columnList.Count; colIndex++)
                    {
                        TextBox txtv;
                        if (colIndex == 0)
                        {
                            txtv = GetTextboxForRowdata(ReportResources.Document, Telerik.Reporting.Drawing.HorizontalAlign.Right);
                        }
                        else if (colIndex == columnList.Count - 1)
                        {
                            // As in the case row, the last column takes the row's own document
                            // total.
                            txtv = GetTextboxForRowdata(rowData.TotalDocumentCreated.ToString());
                        }
                        else
                        {
                            txtv = GetTextboxForRowdata(rowData.CaseAndDocumentList[colIndex - 1].TotalDocumentCreated.ToString());
                        }
                        tblTotalCreatedCasesDocuments.Body.SetCellContent(rowIndex, colIndex, txtv);
                    }
                    rowIndex++;
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            logger.Debug("<<" + "tblTotalCreatedCasesDocuments_ItemDataBinding");
        }

        /// <summary>
        /// The width comes from the column so the header matches its body column; angle defaults to
        /// 0 and height to 0.4 inch.
        /// </summary>
        private TextBox GetTextboxForHeader(String textValue, double width, double angle = 0, double height = 0.4)
        {
            // Each call uses the next textbox in textboxHeaderList, so the list must hold at least
            // one entry per header column drawn.
            var tx = textboxHeaderList[textBoxHeaderCounter];
            tx.Style.BorderColor.Bottom = Color.LightGray;
            tx.Style.BorderStyle.Bottom = BorderType.Solid;
            tx.Style.BackgroundColor = Color.Lavender;
            tx.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            tx.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tx.Value = textValue;
            tx.Angle = angle;
            tx.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(width), Telerik.Reporting.Drawing.Unit.Inch(height));
            textBoxHeaderCounter++;
            return tx;
        }
        private TextBox GetTextboxForRowdata(String textValue, Telerik.Reporting.Drawing.HorizontalAlign horizontalAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center, Color? backgroundColor = null)
        {

            // Each cell uses the next textbox in textboxRowDataList, three rows times the column
            // count per location, so the list must be at least that long.
            var tx = textboxRowDataList[textboxRowdataCounter];
            tx.Style.BorderColor.Bottom = Color.LightGray;
            tx.Style.BorderStyle.Bottom = BorderType.Solid;
            tx.Style.TextAlign = horizontalAlign;
            // When no color is passed, the textbox keeps the background it already has.
            if (backgroundColor != null)
            {
                tx.Style.BackgroundColor = backgroundColor.Value;
            }
            tx.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tx.Value = textValue;
            // Row cells are always sized 0.64 by 0.2 inch, whatever width their column has.
            tx.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.64), Telerik.Reporting.Drawing.Unit.Inch(0.2));
            textboxRowdataCounter++;
            return tx;
        }
    }
}
