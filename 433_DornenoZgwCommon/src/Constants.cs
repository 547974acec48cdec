/*
 * Holds shared string values: lower-case resource names that BuildEntityUrl places as a path
 * segment after a root URL, and keys such as zrcRootUri under which callers look up each
 * component's root URL in a dictionary.
 */
namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// This class is serves a global constants.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// BuildEntityUrl trims one trailing slash run from the base and appends this, so a base
        /// ending in "/" gives base + "/zaken/" + uuid.
        /// </summary>
        public const string Zaken = "zaken";
        public const string Zaaktypen = "zaaktypen";
        public const string Statustypen = "statustypen";
        public const string Resultaattypen = "resultaattypen";
        /// <summary>
        /// These keys index the uriDict given to ZgwAuditMapper; a missing key makes SetObjectUrl's
        /// lookup throw, which it catches and traces, leaving both URLs null.
        /// </summary>
        public const string ZrcRootUri = "zrcRootUri";
        public const string DrcRootUri = "drcRootUri";
        public const string BrcRootUri = "brcRootUri";
        public const string ZaaktypenUrl = "zaaktypenUrl";
        public const string ContentCrs = "Content-Crs";
        public const string Statussen = "statussen";
        public const string Resultaten = "resultaten";
        public const string Enkelvoudiginformatieobjecten = "enkelvoudiginformatieobjecten";
        public const string Informatieobjecttypen = "informatieobjecttypen";
        public const string Zaakinformatieobjecten = "zaakinformatieobjecten";
        public const string Objectinformatieobjecten = "objectinformatieobjecten";
        public const string Besluit = "besluit";
        public const string Besluiten = "besluiten";
        public const string Besluittypen = "besluittypen";
        public const string Besluitinformatieobjecten = "besluitinformatieobjecten";
        public const string Zaakeigenschappen = "zaakeigenschappen";
        public const string Eigenschappen = "eigenschappen";
        /// <summary>
        /// Code that uses this constant gets the value roltypen, not the constant's own spelling.
        /// </summary>
        public const string Roletypen = "roltypen";
        public const string Rol = "rollen";
        public const string Bestandsdelen = "bestandsdelen";
        public const string Zaakobjecten = "zaakobjecten";

    }
}
