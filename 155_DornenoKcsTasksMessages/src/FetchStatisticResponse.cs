/*
 * Returns six statistics side by side, each as its own StatisticDto: tasks open on the caller's
 * name, role and department, and tasks created by the caller, by the role and by the department.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    [System.Serializable]
    public class FetchStatisticResponse : Message
    {
        public FetchStatisticResponse()
        {
        }

        public Dorneno.Kcs.Core.Dtos.StatisticDto OpenedTaskOnMyName { get; set; }
        public Dorneno.Kcs.Core.Dtos.StatisticDto OpenedTaskOnMyRole { get; set; }
        public Dorneno.Kcs.Core.Dtos.StatisticDto OpenedTaskOnMyDepartment { get; set; }
        public Dorneno.Kcs.Core.Dtos.StatisticDto CreatedTaskByMe { get; set; }
        public Dorneno.Kcs.Core.Dtos.StatisticDto CreatedTaskByRole { get; set; }
        public Dorneno.Kcs.Core.Dtos.StatisticDto CreatedTaskByDepartment { get; set; }
    }
}
