/*
 * Names the ZGW components that have an audit trail, as string constants. Each value equals its
 * member name, so nameof(ZgwComponent.Zaaktypecatalogus) and ZgwComponent.Zaaktypecatalogus give
 * the same text.
 */
namespace Dorneno.Zgw.Base.Models
{
    /// <summary>
    /// Known ZGW application from which 
    /// an audit trail is available
    /// </summary>
    public static class ZgwComponent
    {
        public const string Zaakregistratiecomponent = "Zaakregistratiecomponent";

        public const string Documentregistratiecomponent = "Documentregistratiecomponent";

        public const string Besluitregistratiecomponent = "Besluitregistratiecomponent";

        public const string Zaaktypecatalogus = "Zaaktypecatalogus";

        public const string Autorisatiecomponent = "Autorisatiecomponent";

        public const string Notificatierouteringcomponent = "Notificatierouteringcomponent";
    }
}
