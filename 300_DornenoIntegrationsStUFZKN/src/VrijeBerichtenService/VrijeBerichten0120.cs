namespace Dorneno.Integrations.StUFZKN.VrijeBerichtenService
{
    /// <summary>
    /// The ZDS 0120 free messages (IVrijeBerichten_0120) as their own service, VrijeBerichten0120.svc: Mono's WCF
    /// routes no endpoint at an address below a .svc (the zds0120 endpoint of VrijeBerichten.svc).
    /// </summary>
    public class VrijeBerichten0120 : VrijeBerichten
    {
    }
}
