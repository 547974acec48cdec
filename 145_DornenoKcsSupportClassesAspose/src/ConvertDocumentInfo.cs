/*
 * Carries one conversion request for ConvertToDownloadTicket: input as path or string, formats,
 * page and HTML style options, table data and the ticket's session.
 */
using System.Data;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SupportClasses.Aspose
{
    public class ConvertDocumentInfo
    {
        public string InputFileName { get; set; }

        public string InputString { get; set; }

        public DocumentFormat InputFormat { get; set; }

        public DocumentFormat OutputFormat { get; set; }

        public bool ChangePageSize { get; set; }

        /// <summary>
        /// Size name looked up in ConvertDocument's page tables; unknown names fall back to A4.
        /// </summary>
        public string NewPageSize { get; set; }

        /// <summary>
        ///     WI #16009: Customize ConvertFormat
        /// </summary>
        public double CustomizedWidthSize { get; set; }

        public bool ChangeHtmlStyle { get; set; }

        public string HtmlStyle { get; set; }

        public DataTable TableData { get; set; }

        public string SessionId { get; set; }
    }
}
