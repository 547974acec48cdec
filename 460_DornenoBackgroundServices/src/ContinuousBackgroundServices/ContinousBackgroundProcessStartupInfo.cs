// Declared nowhere in the first commit; written from its callers (DornenoContinuousBackgroundProcessStarter):
// what the starter keeps in a global memo so that AldeRix.exe can recreate the process by its key.
namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class ContinousBackgroundProcessStartupInfo
    {
        /// <summary>The full type name of the continuous background process.</summary>
        public string ProcessTypeName { get; set; }

        public bool SharedDornenoOnlineService { get; set; }
    }
}
