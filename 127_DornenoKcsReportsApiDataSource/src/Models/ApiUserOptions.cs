/*
 * Plain holder for an API client's id, secret, claims text and creation and expiry times, filled
 * by ApiHelper.GetApiUsers.
 */
using System;

namespace Dorneno.Kcs.Reports.ApiDataSource.Models
{
    public class ApiUserOptions
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string Claims { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ExpireDate { get; set; }
    }
}
