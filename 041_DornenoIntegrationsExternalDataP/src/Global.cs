/*
 * Converts vendor setting strings to the Vender enum and checks a person's registration
 * municipality code against a configured code list. GetVender compares the value
 * case-insensitively with three known vendor names; blank input gives None and anything else gives
 * Other. ValidateGeementeCode accepts a person when either code is missing. Otherwise it hands
 * both codes to CheckMuncipalityCode, which splits the configured value on '|' and compares each
 * entry numerically with the person's code.
 */
using System;
using Dorneno.Integrations.Common;
using log4net;
using Dorneno.Integrations.ExternalData.Dtos;

namespace Dorneno.Integrations.ExternalData.Provider
{
    internal class Global
    {
        #region Variable
        private const string VENDER_CENTRIC = "Centric";
        private const string VENDER_PINK = "PinkRoccade";
        private const string VENDER_VICRIA = "Vicrea";
        #endregion

        private static readonly ILog Logger = LogManager.GetLogger(typeof(Global));

        public static Vender GetVender(string value)
        {
            Vender vender;
            // Blank or whitespace-only input gives None rather than Other, so an unset vendor
            // stays distinct from an unknown one.
            if (string.IsNullOrWhiteSpace(value))
            {
                vender = Vender.None;
            }
            else if (string.Equals(value, VENDER_CENTRIC, StringComparison.InvariantCultureIgnoreCase))
            {
                vender = Vender.Centric;
            }
            else if (string.Equals(value, VENDER_PINK, StringComparison.InvariantCultureIgnoreCase))
            {
                vender = Vender.PinkRoccade;
            }
            else if (string.Equals(value, VENDER_VICRIA, StringComparison.InvariantCultureIgnoreCase))
            {
                vender = Vender.Vicrea;
            }
            else
            {
                vender = Vender.Other;
            }
            Logger.DebugFormat("Converted provided Vender value[{0}] to enum[{1}]", value, vender);
            return vender;
        }

        public static bool ValidateGeementeCode(PersonDto p, string municipalityCode)
        {
            Logger.DebugFormat("codeGemeenteVanInschrijving: ExtraMuncipalityCode - {0}", p.ExtraMuncipalityCode);
            Logger.DebugFormat("Settings: MuncipalityCode - {0}", municipalityCode);
            // A missing configured code or a missing person code counts as a match, so filtering
            // only happens when both codes are present.
            if (string.IsNullOrEmpty(municipalityCode) || string.IsNullOrEmpty(p.ExtraMuncipalityCode))
            {
                return true;
            }
            return !string.IsNullOrWhiteSpace(p.ExtraMuncipalityCode) && CheckMuncipalityCode(municipalityCode, p.ExtraMuncipalityCode);
        }

        private static bool CheckMuncipalityCode(string municipalityCode, string code)
        {
            // For example, "0363|0599" checked against "363" matches on the first entry, since
            // both parse to Int16 363 and leading zeros drop out.
            var codes = municipalityCode.Split('|');
            foreach (var t in codes)
            {
                Logger.DebugFormat("Muncipality Code matched: {0} - {1}", t, code);
                // An entry that is not numeric or is outside the Int16 range throws. The error is
                // logged and the loop tries the next entry. If the person's code itself cannot be
                // parsed, every entry fails and the result is false.
                try
                {
                    if (Convert.ToInt16(t) == Convert.ToInt16(code))
                    {
                        Logger.Debug("True");
                        return true;
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.Error(ex);
                }
            }
            return false;
        }
    }
}
