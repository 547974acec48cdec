/*
 * Reports whether the machine has an internet connection by calling the wininet connected-state
 * function through P/Invoke.
 */
using System.Runtime.InteropServices;

namespace Dorneno.Integrations.Configuration
{
    /// <summary>
    /// Utility class to check for internet connection availability.
    /// </summary>
    public class InternetAvailability
    {
        [DllImport("wininet.dll")]
        static extern bool InternetGetConnectedState(out int description, int reservedValue);

        [DllImport("wininet.dll", SetLastError = true)]
        static extern bool InternetCheckConnection(string lpszUrl, int dwFlags, int dwReserved);

        public static bool IsInternetAvailable()
        {
            int connectionDescription;
            // Only the returned flag is used; the connection description written to the out
            // parameter is discarded.
            return InternetGetConnectedState(out connectionDescription, 0);
        }
    }
}
