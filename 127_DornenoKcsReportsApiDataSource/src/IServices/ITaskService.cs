/*
 * Declares asynchronous task retrieval with a count over the same options type, plus a task
 * mailbox lookup that returns a result wrapper.
 */
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Reports.ApiDataSource.IServices
{
    public interface ITaskService
    {
        Task<IEnumerable<ApiTaskDto>> GetTasks(GetTasksOptions options);
        Task<int> GetTaskCount(GetTasksOptions options);
        Task<GetTaskMailboxResult> GetTaskMailboxs(GetTaskMailboxOptions options);
    }
}
