using System;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Issues.Dtos
{
    /// <summary>
    /// An issue as the issue messages (398) carry it in their lists.
    /// </summary>
    [Serializable]
    public class IssueDto : BaseDto
    {
    }
}
