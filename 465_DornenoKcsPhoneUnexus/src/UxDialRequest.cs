/*
 * Serialized by UxDialer as the JSON body of dial and consultation requests.
 */
namespace Dorneno.Kcs.Phone.Unexus
{
    public  class UxDialRequest
    {
        public string Destination { get; set; }
        public bool RestrictCLI { get; set; }
        public string ClientType { get; set; }
    }
}
