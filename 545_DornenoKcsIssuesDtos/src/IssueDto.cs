using System;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Issues.Dtos
{
    /// <summary>
    /// An issue as the issue messages (398) carry it in their lists: the fields that the issues
    /// hub searches on (number, date, e-mail, the text of its query) and what the reporter told.
    /// </summary>
    [Serializable]
    public class IssueDto : BaseDto
    {
        public long Number { get; set; }

        public DateTime? Date { get; set; }

        public string Email { get; set; }

        public string Description { get; set; }

        public string Address { get; set; }

        public string Status { get; set; }
    }
}
