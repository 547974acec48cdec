using System;
using System.Xml;
using System.Collections.Generic;

namespace Dorneno.WorksheetReport
{
    /// <summary>
    /// Interface of IWorkbook of Excel reports.
    /// </summary>
    public interface IDornenoReportWorkbook
    {
        /// <summary>
        /// Initialize reportworkbook.
        /// </summary>
        /// <returns>True</returns>
        bool Initialize();

        /// <summary>
        /// Clear worksheet cells.
        /// </summary>
        /// <param name="sWorksheetName">Worksheet name.</param>
        /// <returns>Xmlwriter instance.</returns>
        XmlWriter ClearWorksheet(string sWorksheetName);
        
        /// <summary>
        /// Extract report item keys.
        /// </summary>
        /// <param name="sWorksheetName">Worksheetname to extract from.</param>
        /// <returns>List of report item keys in the workbook.</returns>
        List<string> ExtractReportKeys(string sWorksheetName);

        /// <summary>
        /// Generate output in the worksheet.
        /// </summary>
        /// <param name="lsReportKeys">List of report item keys.</param>
        /// <returns>True for success, false otherwise.</returns>
        bool GenerateReportOutput(List<string> lsReportKeys);
        
        /// <summary>
        /// Generates name range of each cell in worksheet.
        /// </summary>
        /// <returns>True for success, false otherwise.</returns>
        bool GenerateNameRange();

        /// <summary>
        /// Add new report from selection.
        /// </summary>
        /// <param name="sReportKey">Array of new report to be added.</param>
        /// <returns>True for success, false otherwise.</returns>
        bool AddReport(string[] sReportKey);

        /// <summary>
        /// Remove existing report from selection.
        /// </summary>
        /// <param name="sReportKey">Array of report to be removed.</param>
        /// <returns>True for success, false otherwise.</returns>
        bool RemoveReport(string[] sReportKey);

        /// <summary>
        /// Terminate reportworkbook.
        /// </summary>
        void Terminate();
    }
}
