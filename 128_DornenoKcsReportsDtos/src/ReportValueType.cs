/*
 * Report value kinds numbered implicitly from General = 0 to BASEONCALLNOTE = 13; inserting a
 * member shifts every later value.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum ReportValueType
   {
      General = 0,
      AllSectionExcel,
      CallbackNoteExcel,
      EmailContactExcel,
      PhoneContactExcel,
      CallBackNote,
      Contact,
      Sale,
      Phone,
      ProcessAllReportSection,
      PdfReport,
      EXCEL,
      DOWNLOAD,
      BASEONCALLNOTE
   }
}
