/*
 * Declares fetching application logs for an index between a start and an end date given as
 * strings, with query fields, customer id, ordering and filter held as settable properties.
 */
using System.Collections.Generic;
using Dorneno.Integrations.Admin.Models;

namespace Dorneno.Integrations.Admin.Services
{
    public interface IELKCApiClient
    {
        List<ApplicationLog> GetLogs(string indexId, string startDateRange, string endDateRange);
        string QueryFields { get; set; }
        string CustomerId { get; set; }
        string OrderBy { get; set; }
        string Filter { get; set; }
    }
}
