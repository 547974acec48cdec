/*
 * Vendor kinds the provider branches on; None and Other get default handling.
 */
namespace Dorneno.Integrations.ExternalData.Provider
{
    internal enum Vender
    {
        None,
        Centric,
        PinkRoccade,
        Vicrea,
        Other
    }
}
