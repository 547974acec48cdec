/*
 * Picks the provider by the configured StUF version: exactly "0310" gets Stufbg310CompanyProvider,
 * and any other value gets Stufbg204CompanyProvider, each holding the given settings.
 */
namespace Dorneno.Integrations.ExternalData.Provider;

public class StUFCompanyProviderFactory
{
    public virtual IStUFCompanyProvider Get(CompanySettings settings)
    {
        switch (settings.StUFVersion)
        {
            case "0310":
                return new Stufbg310CompanyProvider
                {
                    Settings = settings
                };

            default:
                return new Stufbg204CompanyProvider
                {
                    Settings = settings
                };
        }
    }
}
