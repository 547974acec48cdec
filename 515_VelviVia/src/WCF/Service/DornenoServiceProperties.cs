/*
 * Fixed service names and description for the Connect worker, plus its work interval: 300 on the
 * online server and 900 elsewhere.
 */
using Dorneno.DornenoApp;

namespace VelviVia.WCF.Service
{
    internal abstract class DornenoServiceProperties
    {
        internal static string ServiceName { get { return "Dorneno JOIN Connect Service"; } }

        internal static string LongServiceName { get { return "Dorneno JOIN Connect Service"; } }

        internal static string ServiceDescription { get { return "Contains all tasks performed by Dorneno Connect (WCF Services and Events)"; } }

        internal static int WorkInterval { get { return ConfigDornenoOnline.IsDornenoOnlineServer ? 300 : 900; } }
    }
}
