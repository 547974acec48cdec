/*
 * Builds the StUF employee object (MDWbasis) from a loosely typed dynamic source inside the case
 * converter. The object is created only when the source is non-null and ValidateMDW accepts it.
 * The processing kind and four name and identification fields are then copied, each wrapped in its
 * StUF value type.
 */
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    public partial class CaseConverter : BaseConverter, ICaseConverter
    {
        /// <summary>
        /// Returns null when mdwbasis is null or fails validation, so callers must handle a null
        /// result.
        /// </summary>
        private MDWbasis GetMDWObject(dynamic mdwbasis, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug("GetMDWObject: Starts");
            MDWbasis mdwObject = null;
            if (mdwbasis != null)
            {
                if (ValidateMDW(mdwbasis))
                {
                    mdwObject = new MDWbasis();
                    // The Specified flag is set only alongside a supplied value, so an XML
                    // serializer leaves the element out otherwise.
                    if (verwerkingssoort != null)
                    {
                        mdwObject.verwerkingssoort = verwerkingssoort.Value;
                        mdwObject.verwerkingssoortSpecified = true;
                    }

                    // A null source field leaves its target property null instead of creating an
                    // empty wrapper.
                    if (mdwbasis.voorletters != null)
                    {
                        // StufUtil.GetValue is given string.Empty as the fallback for the wrapped
                        // value.
                        mdwObject.voorletters = new Voorletterse { Value = StufUtil.GetValue(mdwbasis.voorletters, string.Empty) };
                    }

                    if (mdwbasis.voorvoegselAchternaam != null)
                    {
                        mdwObject.voorvoegselAchternaam = new VoorvoegselGeslachtsnaame { Value = StufUtil.GetValue(mdwbasis.voorvoegselAchternaam, string.Empty) };
                    }

                    if (mdwbasis.achternaam != null)
                    {
                        mdwObject.achternaam = new Geslachtsnaame() { Value = StufUtil.GetValue(mdwbasis.achternaam, string.Empty) };
                    }
                    if (mdwbasis.identificatie != null)
                    {
                        mdwObject.identificatie = new Identificatiee() { Value = StufUtil.GetValue(mdwbasis.identificatie, string.Empty) };
                    }
                }
            }
            logger.Debug("GetMDWObject: Ends");
            return mdwObject;
        }
    }
}
