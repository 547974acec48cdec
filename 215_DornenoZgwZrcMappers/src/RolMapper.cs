/*
 * Copies role data between a case item's field map and the three ZGW role shapes: natural person,
 * establishment and non-natural person. Each field goes through MappersCommon under one of the
 * string keys declared below, and the same key is used in both directions. The To-role methods
 * read values, with shared helpers filling the residence and foreign sub-address objects. The
 * ToGaltaNia overloads write the values back and pass partialUpdate through to every write. A null
 * address object is skipped on writing, while on reading one is always created and filled.
 */
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Zrc.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Zgw.Zrc.Mappers
{
    public static class RolMapper
    {
        /// <summary>
        /// This key is used by the status mapper as the column holding a workflow link's creation
        /// date, and is not a role field.
        /// </summary>
        public const string Creatiedatum = "ITEM_CREATED";
        /// <summary>
        /// The remaining constants are field-map keys for role fields. Changing one changes both
        /// the read and the write path for that field.
        /// </summary>
        public const string InpBsn = "inpBsn";
        public const string AnpIdentificatie = "anpIdentificatie";
        public const string InpANummer = "inpA_nummer";
        public const string Geslachtsnaam = "geslachtsnaam";
        public const string VoorvoegselGeslachtsnaam = "voorvoegselGeslachtsnaam";
        public const string Voorletters = "voorletters";
        public const string Voornamen = "voornamen";
        public const string Geslachtsaanduiding = "geslachtsaanduiding";
        public const string Geboortedatum = "geboortedatum";
        public const string AoaIdentificatie = "aoaIdentificatie";
        public const string WplWoonplaatsNaam = "wplWoonplaatsNaam";
        public const string GorOpenbareRuimteNaam = "gorOpenbareRuimteNaam";
        public const string AoaPostcode = "aoaPostcode";
        public const string AoaHuisnummer = "aoaHuisnummer";
        public const string AoaHuisletter = "aoaHuisletter";
        public const string AoaHuisnummertoevoeging = "aoaHuisnummertoevoeging";
        public const string InpLocatiebeschrijving = "inpLocatiebeschrijving";
        public const string LndLandcode = "lndLandcode";
        public const string LndLandnaam = "lndLandnaam";
        public const string SubAdresBuitenland1 = "subAdresBuitenland_1";
        public const string SubAdresBuitenland2 = "subAdresBuitenland_2";
        public const string SubAdresBuitenland3 = "subAdresBuitenland_3";
        public const string VestigingsNummer = "vestigingsNummer";
        public const string Handelsnaam = "handelsnaam";
        public const string InnNnpId = "innNnpId";
        public const string AnnIdentificatie = "annIdentificatie";
        public const string StatutaireNaam = "statutaireNaam";
        public const string Bezoekadres = "bezoekadres";

        /// <summary>
        /// Overwrites every person field on the passed object with values read from the field map.
        /// Nested addresses are reused if present, or created by the helpers and then assigned
        /// back.
        /// </summary>
        public static void ToRolNatuurlijkPersoon(this IGaltaNia galtaNia, RolNatuurlijkPersoon rolNatuurlijkPersoon)
        {
            rolNatuurlijkPersoon = rolNatuurlijkPersoon ?? new RolNatuurlijkPersoon();
            rolNatuurlijkPersoon.InpBsn = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, InpBsn);
            rolNatuurlijkPersoon.AnpIdentificatie = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, AnpIdentificatie);
            rolNatuurlijkPersoon.InpA_nummer = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, InpANummer);
            rolNatuurlijkPersoon.Geslachtsnaam = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, Geslachtsnaam);
            rolNatuurlijkPersoon.VoorvoegselGeslachtsnaam =
                MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, VoorvoegselGeslachtsnaam);
            rolNatuurlijkPersoon.Voorletters = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, Voorletters);
            rolNatuurlijkPersoon.Voornamen = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, Voornamen);
            string geslachtsAanduiding = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, Geslachtsaanduiding);
            // The gender code compares case-insensitively: "M" or "m" gives man, "V" or "v" gives
            // vrouw, and any other value, null included, gives onbekend.
            if (string.Compare(geslachtsAanduiding, "m", true) == 0)
                rolNatuurlijkPersoon.Geslachtsaanduiding = RolNatuurlijkPersoonGeslachtsaanduiding.man;
            else if (string.Compare(geslachtsAanduiding, "v", true) == 0)
                rolNatuurlijkPersoon.Geslachtsaanduiding = RolNatuurlijkPersoonGeslachtsaanduiding.vrouw;
            else
                rolNatuurlijkPersoon.Geslachtsaanduiding = RolNatuurlijkPersoonGeslachtsaanduiding.onbekend;
            // Unlike the other fields, the birth date is read through the string getter of
            // MappersCommon.
            rolNatuurlijkPersoon.Geboortedatum = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, Geboortedatum);
            rolNatuurlijkPersoon.Verblijfsadres = MapResidenceAddress(galtaNia, rolNatuurlijkPersoon.Verblijfsadres);
            rolNatuurlijkPersoon.SubVerblijfBuitenland = MapSubAddressFields(galtaNia, rolNatuurlijkPersoon.SubVerblijfBuitenland);
        }

        /// <summary>
        /// Creates the foreign sub-address when it is null and fills all five fields. The caller
        /// must store the returned object, because it may be a new instance.
        /// </summary>
        private static SubVerblijfBuitenland MapSubAddressFields(IGaltaNia galtaNia, SubVerblijfBuitenland subVerblijfBuitenland)
        {
            subVerblijfBuitenland = subVerblijfBuitenland ?? new SubVerblijfBuitenland();
            subVerblijfBuitenland.LndLandcode = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, LndLandcode);
            subVerblijfBuitenland.LndLandnaam = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, LndLandnaam);
            subVerblijfBuitenland.SubAdresBuitenland_1 = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, SubAdresBuitenland1);
            subVerblijfBuitenland.SubAdresBuitenland_2 = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, SubAdresBuitenland2);
            subVerblijfBuitenland.SubAdresBuitenland_3 = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, SubAdresBuitenland3);
            return subVerblijfBuitenland;
        }

        /// <summary>
        /// Creates the residence address when it is null and overwrites each field. The caller
        /// assigns the returned object back to the role.
        /// </summary>
        private static VerblijfsAdres MapResidenceAddress(IGaltaNia galtaNia, VerblijfsAdres verblijfsadres)
        {
            verblijfsadres = verblijfsadres ?? new VerblijfsAdres();
            verblijfsadres.AoaIdentificatie = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, AoaIdentificatie);
            verblijfsadres.WplWoonplaatsNaam = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, WplWoonplaatsNaam);
            verblijfsadres.GorOpenbareRuimteNaam = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, GorOpenbareRuimteNaam);
            verblijfsadres.AoaPostcode = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, AoaPostcode);
            // The house number is stored as text in the field map and goes through
            // DornenoGlobal.ConvertNullToInt32 before it is assigned.
            verblijfsadres.AoaHuisnummer =
                DornenoGlobal.ConvertNullToInt32(MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia,
                    AoaHuisnummer));
            verblijfsadres.AoaHuisletter = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, AoaHuisletter);
            verblijfsadres.AoaHuisnummertoevoeging =
                MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, AoaHuisnummertoevoeging);
            verblijfsadres.InpLocatiebeschrijving =
                MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, InpLocatiebeschrijving);
            return verblijfsadres;
        }

        /// <summary>
        /// Reads the establishment number, trade name and both addresses from the field map into
        /// the passed object.
        /// </summary>
        public static void ToRolVestiging(this IGaltaNia galtaNia, RolVestiging rolVestiging)
        {
            rolVestiging = rolVestiging ?? new RolVestiging();
            rolVestiging.VestigingsNummer = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, VestigingsNummer);
            string handelsNaam = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, Handelsnaam);
            // An empty or missing trade name leaves any existing Handelsnaam list unchanged.
            // Otherwise the list is replaced by a list with just this one name.
            if (!string.IsNullOrEmpty(handelsNaam))
                rolVestiging.Handelsnaam = new List<string> { handelsNaam };
            rolVestiging.Verblijfsadres = MapResidenceAddress(galtaNia, rolVestiging.Verblijfsadres);
            rolVestiging.SubVerblijfBuitenland = MapSubAddressFields(galtaNia, rolVestiging.SubVerblijfBuitenland);
        }

        /// <summary>
        /// A non-natural person gets only the foreign sub-address from the helpers. Bezoekadres is
        /// read as one plain field, not as a residence address.
        /// </summary>
        public static void ToRolNietNatuurlijkPersoon(this IGaltaNia galtaNia, RolNietNatuurlijkPersoon rolNietNatuurlijkPersoon)
        {
            rolNietNatuurlijkPersoon = rolNietNatuurlijkPersoon ?? new RolNietNatuurlijkPersoon();
            rolNietNatuurlijkPersoon.InnNnpId = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, InnNnpId);
            rolNietNatuurlijkPersoon.AnnIdentificatie = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, AnnIdentificatie);
            rolNietNatuurlijkPersoon.StatutaireNaam = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, StatutaireNaam);
            rolNietNatuurlijkPersoon.Bezoekadres = MappersCommon.GetDornenoFieldValueFromFieldMap(galtaNia, Bezoekadres);
            rolNietNatuurlijkPersoon.SubVerblijfBuitenland = MapSubAddressFields(galtaNia, rolNietNatuurlijkPersoon.SubVerblijfBuitenland);
        }

        /// <summary>
        /// Writes each person field to its field-map key. Address fields are written only when the
        /// matching address object is non-null.
        /// </summary>
        public static void ToGaltaNia(this RolNatuurlijkPersoon natuurlijkPersoonDetails, IGaltaNia galtaNia,
            bool partialUpdate = false)
        {
            MappersCommon.SetItemFieldForFieldMap(galtaNia, natuurlijkPersoonDetails.InpBsn, InpBsn, partialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, natuurlijkPersoonDetails.AnpIdentificatie, AnpIdentificatie, partialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, natuurlijkPersoonDetails.InpA_nummer, InpANummer, partialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, natuurlijkPersoonDetails.Geslachtsnaam, Geslachtsnaam, partialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, natuurlijkPersoonDetails.VoorvoegselGeslachtsnaam,
                VoorvoegselGeslachtsnaam, partialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, natuurlijkPersoonDetails.Voorletters, Voorletters, partialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, natuurlijkPersoonDetails.Voornamen, Voornamen, partialUpdate);
            // The gender is stored as its ToString() text, not as the "m" or "v" codes the reader
            // compares against.
            MappersCommon.SetItemFieldForFieldMap(galtaNia, natuurlijkPersoonDetails.Geslachtsaanduiding.ToString(),
                Geslachtsaanduiding, partialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, natuurlijkPersoonDetails.Geboortedatum, Geboortedatum, partialUpdate);
            SetResidenceAddress(natuurlijkPersoonDetails.Verblijfsadres, galtaNia, partialUpdate);
            SetSubAddress(natuurlijkPersoonDetails.SubVerblijfBuitenland, galtaNia, partialUpdate);
        }

        /// <summary>
        /// Writes the establishment fields and both addresses back to the field map.
        /// </summary>
        public static void ToGaltaNia(this RolVestiging vestigingDetails, IGaltaNia galtaNia,
            bool partialUpdate = false)
        {
            MappersCommon.SetItemFieldForFieldMap(galtaNia, vestigingDetails.VestigingsNummer, VestigingsNummer, partialUpdate);
            // Only the first trade name is stored. A null or empty list writes null.
            MappersCommon.SetItemFieldForFieldMap(galtaNia, vestigingDetails.Handelsnaam?.FirstOrDefault(), Handelsnaam, partialUpdate);
            SetResidenceAddress(vestigingDetails.Verblijfsadres, galtaNia, partialUpdate);
            SetSubAddress(vestigingDetails.SubVerblijfBuitenland, galtaNia, partialUpdate);
        }

        /// <summary>
        /// Writes the non-natural person fields and its foreign sub-address. No residence address
        /// is written for this role type.
        /// </summary>
        public static void ToGaltaNia(this RolNietNatuurlijkPersoon nietNatuurlijkPersoonDetails, IGaltaNia galtaNia,
            bool partialUpdate = false)
        {
            MappersCommon.SetItemFieldForFieldMap(galtaNia, nietNatuurlijkPersoonDetails.InnNnpId, InnNnpId, partialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, nietNatuurlijkPersoonDetails.AnnIdentificatie, AnnIdentificatie, partialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, nietNatuurlijkPersoonDetails.StatutaireNaam, StatutaireNaam, partialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, nietNatuurlijkPersoonDetails.Bezoekadres, Bezoekadres, partialUpdate);
            SetSubAddress(nietNatuurlijkPersoonDetails.SubVerblijfBuitenland, galtaNia, partialUpdate);
        }

        /// <summary>
        /// Writes the five foreign sub-address fields under their keys.
        /// </summary>
        private static void SetSubAddress(SubVerblijfBuitenland subVerblijfBuitenland, IGaltaNia galtaNia, bool partialUpdate)
        {
            // When the sub-address is null, no write call is made at all, so those fields keep
            // their current values whatever partialUpdate is.
            if (subVerblijfBuitenland != null)
            {
                MappersCommon.SetItemFieldForFieldMap(galtaNia, subVerblijfBuitenland.LndLandcode, LndLandcode, partialUpdate);
                MappersCommon.SetItemFieldForFieldMap(galtaNia, subVerblijfBuitenland.LndLandnaam, LndLandnaam, partialUpdate);
                MappersCommon.SetItemFieldForFieldMap(galtaNia, subVerblijfBuitenland.SubAdresBuitenland_1, SubAdresBuitenland1, partialUpdate);
                MappersCommon.SetItemFieldForFieldMap(galtaNia, subVerblijfBuitenland.SubAdresBuitenland_2, SubAdresBuitenland2, partialUpdate);
                MappersCommon.SetItemFieldForFieldMap(galtaNia, subVerblijfBuitenland.SubAdresBuitenland_3, SubAdresBuitenland3, partialUpdate);
            }
        }

        /// <summary>
        /// Writes the residence address fields under their keys. A null address skips every write.
        /// </summary>
        private static void SetResidenceAddress(VerblijfsAdres verblijfsadres, IGaltaNia galtaNia, bool partialUpdate)
        {
            if (verblijfsadres != null)
            {
                MappersCommon.SetItemFieldForFieldMap(galtaNia, verblijfsadres.AoaIdentificatie, AoaIdentificatie, partialUpdate);
                MappersCommon.SetItemFieldForFieldMap(galtaNia, verblijfsadres.WplWoonplaatsNaam, WplWoonplaatsNaam, partialUpdate);
                MappersCommon.SetItemFieldForFieldMap(galtaNia, verblijfsadres.GorOpenbareRuimteNaam, GorOpenbareRuimteNaam, partialUpdate);
                MappersCommon.SetItemFieldForFieldMap(galtaNia, verblijfsadres.AoaPostcode, AoaPostcode, partialUpdate);
                // The house number is written with ToString(), which turns it back into the text
                // form the reader converts from.
                MappersCommon.SetItemFieldForFieldMap(galtaNia, verblijfsadres.AoaHuisnummer.ToString(), AoaHuisnummer,
                    partialUpdate);
                MappersCommon.SetItemFieldForFieldMap(galtaNia, verblijfsadres.AoaHuisletter, AoaHuisletter, partialUpdate);
                MappersCommon.SetItemFieldForFieldMap(galtaNia, verblijfsadres.AoaHuisnummertoevoeging, AoaHuisnummertoevoeging,
                    partialUpdate);
                MappersCommon.SetItemFieldForFieldMap(galtaNia, verblijfsadres.InpLocatiebeschrijving, InpLocatiebeschrijving,
                    partialUpdate);
            }
        }
    }
}
