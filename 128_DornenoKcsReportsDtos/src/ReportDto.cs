/*
 * Report definition: localized name and description keys with their values, display order,
 * language, settings, schedule, grouping, and the last generation date and archive.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class ReportDto : Dorneno.Kcs.Core.Dtos.BaseDto
   {
      public string NameKey;
      public string NameValue;
      public string DescriptionKey;
      public string DescriptionValue;
      public int DisplayOrder;
      public string LanguageId;
      public string Settings;
      public string ReportScheduleTime;
      public ReportGroupByType GroupByType;
      public DateTime LastGeneratedDate;
      public string LastArchivePath;
      public string LastArchiveDownloadTicketId;
   }
}
