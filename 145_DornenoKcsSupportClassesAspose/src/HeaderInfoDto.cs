/*
 * Carries the four header values that ConvertDocument serializes into one mail-merge row for the
 * report template.
 */
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.SupportClasses.Aspose
{
    public class HeaderInfoDto : BaseDto
    {
        //ReportName, UserName, CreatedDate, SearchQuery
        public string ReportName { get; set; }
        public string LogOnName { get; set; }
        public string CreatedDate { get; set; }
        public string SearchQuery { get; set; }
    }
}
