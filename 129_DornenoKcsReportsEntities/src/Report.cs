/*
 * Converts report definitions between Report and ReportDto. ToDto copies the stored fields and
 * also fills NameValue and DescriptionValue by looking up NameKey and DescriptionKey through
 * Resources.ToString. FromDto reads back only the keys, so the looked-up text is never stored on
 * the entity. Unlike the other converters, the list methods skip any item that converts to null,
 * so the result can be shorter than the input; a null list still gives null.
 */
namespace Dorneno.Kcs.Reports.Entities
{
    using System;
    using System.Collections.Generic;
    using Dorneno.Kcs.Core.Entities;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Resources;
    using Dtos;

    [Schema(ClassType.Object)]
    public class Report : Dorneno.Kcs.Core.Entities.BaseEntity
    {
        private string nameKey;
        public virtual string NameKey
        {
            get { return this.nameKey; }
            set { this.nameKey = value; }
        }

        private string descriptionKey;
        public virtual string DescriptionKey
        {
            get { return this.descriptionKey; }
            set { this.descriptionKey = value; }
        }

        private int displayOrder;
        public int DisplayOrder
        {
            get { return this.displayOrder; }
            set { this.displayOrder = value; }
        }

        private string languageId;
        public virtual string LanguageId
        {
            get { return this.languageId; }
            set { this.languageId = value; }
        }

        /// <summary>
        /// Kept as an opaque string that no conversion here parses or validates. The same holds for
        /// ReportScheduleTime.
        /// </summary>
        private string settings;
        public virtual string Settings
        {
            get { return this.settings; }
            set { this.settings = value; }
        }

        private string reportScheduleTime;
        public virtual string ReportScheduleTime
        {
            get { return this.reportScheduleTime; }
            set { this.reportScheduleTime = value; }
        }

        /// <summary>
        /// Copied in both directions as the enum value, with no lookup of display text.
        /// </summary>
        private ReportGroupByType groupByType;
        public virtual ReportGroupByType GroupByType
        {
            get { return this.groupByType; }
            set { this.groupByType = value; }
        }

        public static ReportDto ToDto(Report report, string languageId = "")
        {
            ReportDto reportDto = null;
            if (report != null)
            {
                reportDto = new ReportDto();
                reportDto.Id = report.Id;
                reportDto.NameKey = report.NameKey;
                // The displayed name comes from the resource lookup of NameKey, so changing the
                // key changes the text callers see without touching the report.
                reportDto.NameValue = Resources.ToString(report.NameKey);
                reportDto.DescriptionKey = report.DescriptionKey;
                reportDto.DescriptionValue = Resources.ToString(report.DescriptionKey);
                reportDto.DisplayOrder = report.DisplayOrder;
                reportDto.LanguageId = report.LanguageId;
                reportDto.Settings = report.Settings;
                reportDto.ReportScheduleTime = report.ReportScheduleTime;
                reportDto.GroupByType = report.GroupByType;
            }
            return reportDto;
        }

        public static Report FromDto(ReportDto reportDto)
        {
            Report report = null;
            if (reportDto != null)
            {
                report = new Report();
                // Only the keys are taken. NameValue and DescriptionValue on the DTO have no
                // effect on the entity.
                report.Id = reportDto.Id;
                report.NameKey = reportDto.NameKey;
                report.DescriptionKey = reportDto.DescriptionKey;
                report.DisplayOrder = reportDto.DisplayOrder;
                report.LanguageId = reportDto.LanguageId;
                report.Settings = reportDto.Settings;
                report.ReportScheduleTime = reportDto.ReportScheduleTime;
                report.GroupByType = reportDto.GroupByType;
            }
            return report;
        }

        /// <summary>
        /// Passes languageId on to each single-item call. For example, [r1, null, r2] gives two
        /// DTOs, since the null element converts to null and the check below leaves it out.
        /// </summary>
        public static List<ReportDto> ToDto(IList<Report> reportList, string languageId = "")
        {
            List<ReportDto> reportDtoList = null;

            if (reportList != null)
            {
                reportDtoList = new List<ReportDto>();

                foreach (Report task in reportList)
                {
                    var item = ToDto(task, languageId);
                    if (item != null) reportDtoList.Add(item);
                }
            }
            return reportDtoList;
        }

        /// <summary>
        /// Uses the same skipping rule as the list ToDto, e.g. [d1, null] gives a one-item list.
        /// </summary>
        public static List<Report> FromDto(IList<ReportDto> reportDtoList)
        {
            List<Report> reportList = null;

            if (reportDtoList != null)
            {
                reportList = new List<Report>();

                foreach (ReportDto reportDto in reportDtoList)
                {
                    var item = FromDto(reportDto);
                    if (item != null) reportList.Add(item);
                }
            }
            return reportList;
        }

    }
}
