/*
 * File formats numbered 0 to 27 by order. Combined members such as XpsAndPdf are single values,
 * not flags, so formats cannot be OR-ed together.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum DocumentFormat
    {
        Doc,
        Docx,
        Pdf,
        Xps,
        Txt,
        Html,
        Other,
        XpsAndPdf,
        XpsAndDocx,
        Rtf,
        WordML,
        Odt,
        Mhtml,
        FlatOpc,
        DocPreWord97,
        Dot,
        Docm,
        Dotx,
        Dotm,
        Ott,
        PdfAndDocx,
        Xlsx,
        Xls,
        Eml,
        Msg,
        CSV,
        Browser,
        Xml
    }
}
