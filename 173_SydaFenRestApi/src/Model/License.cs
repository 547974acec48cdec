/*
 * Plain license data: name, key, options value, user counts per kind, postal code and modules,
 * with no logic of its own.
 */
namespace SydaFen.RestApi.Model
{
    public class License
    {
        public string Name {get; set;}
        public string Key { get; set; }
        public int Options { get; set; }
        public int Users { get; set; }
        public int ViewClients { get; set; }
        public int JoinNowUsers { get; set; }
        public int BulkScanUsers { get; set; }
        public int DspUsers { get; set; }
        public string PostalCode { get; set; }
        public string Modules { get; set; }
    }
}
