namespace Dorneno.Kcs.SupportClasses.Aspose
{
    using System;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    /// Converts a document and keeps the result for download (ConvertDocument).
    /// </summary>
    public interface IConvertDocument
    {
        DownloadTicket ConvertToDownloadTicket(ConvertDocumentInfo convertDocumentInfo, Tuple<string, string, string, string> headerInfoTuple = null);
    }
}
