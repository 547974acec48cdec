/*
 * Gives converters shared helpers. It turns StUF extra elements into a case-insensitive name/value
 * dictionary and back, and checks whether an AOAzknbasis carries any address data. The constructor
 * sets up the logger and the MinDateTime and MinDateTimeString values derived from
 * DateTime.MinValue, so derived classes can use them after base construction. The logger is
 * created for BaseConverter itself, not for the derived type. A blank dictionary value becomes a
 * geenWaarde extra element, which does not return as the same element when mapped back.
 */
namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    using Dorneno.Integrations.Common.Extensions;
    using Dorneno.Integrations.StUF;
    using Dorneno.Integrations.StUF.ZKN.v0310;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Defines base class for converts.
    /// </summary>
    public abstract class BaseConverter
    {
        /// <summary>
        /// Defines the logger
        /// </summary>
        private readonly ILog logger;

        /// <summary>
        /// The MinDateTime
        /// </summary>
        protected readonly decimal? MinDateTime;

        /// <summary>
        /// The MinDateTimeString
        /// </summary>
        protected readonly string MinDateTimeString;

        /// <summary>
        /// The GetDynamicExtendedProperties
        /// </summary>
        /// <param name="extraElementen">The extraElementen<see cref="ExtraElementenExtraElement[]"/></param>
        /// <returns>The extended properties, or null when no extra elements are given</returns>
        protected Dictionary<string, string> GetDynamicExtendedProperties(ExtraElementenExtraElement[] extraElementen)
        {
            // A null array gives null, not an empty dictionary, so callers must handle both.
            if (extraElementen == null)
            {
                this.logger.Debug("Extra element list is empty.");
                return null;
            }

            // Names are compared without regard to case, so "Kleur" and "kleur" share one entry.
            var extendedProperties = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (var extraElement in extraElementen)
            {
                if (extraElement != null && !string.IsNullOrWhiteSpace(extraElement.naam))
                {
                    // Duplicate names do not throw: the last value wins and the first spelling of
                    // the key is kept. For example, "Kleur"="rood" then "kleur"="blauw" leaves
                    // "Kleur"="blauw".
                    if (extendedProperties.Keys.Contains(extraElement.naam))
                    {
                        // A null value is stored as an empty string. Entries with a null or blank
                        // name are skipped entirely.
                        extendedProperties[extraElement.naam] = extraElement.Value ?? string.Empty;
                    }
                    else
                    {
                        extendedProperties.Add(extraElement.naam, extraElement.Value ?? string.Empty);
                    }
                    this.logger.DebugFormat("ExtraElement Naam:'{0}' Value:'{1}'", extraElement.naam, extraElement.Value);
                }
            }

            return extendedProperties;
        }

        /// <summary>
        /// The ValidateAoa
        /// </summary>
        /// <param name="aoAzknbasis">The aoAzknbasis<see cref="AOAzknbasis"/></param>
        /// <returns>The <see cref="bool"/></returns>
        protected bool ValidateAOA(AOAzknbasis aoAzknbasis)
        {
            // The address is valid when at least one of its six parts has a non-blank value. It is
            // invalid when it is null or all parts are missing or blank.
            if (aoAzknbasis != null)
            {
                if (aoAzknbasis.goropenbareRuimteNaam == null || string.IsNullOrWhiteSpace(aoAzknbasis.goropenbareRuimteNaam.Value))
                {
                    if (aoAzknbasis.huisnummer == null || string.IsNullOrWhiteSpace(aoAzknbasis.huisnummer.Value))
                    {
                        if (aoAzknbasis.huisletter == null || string.IsNullOrWhiteSpace(aoAzknbasis.huisletter.Value))
                        {
                            if (aoAzknbasis.huisnummertoevoeging == null || string.IsNullOrWhiteSpace(aoAzknbasis.huisnummertoevoeging.Value))
                            {
                                if (aoAzknbasis.postcode == null || string.IsNullOrWhiteSpace(aoAzknbasis.postcode.Value))
                                {
                                    if (aoAzknbasis.wplwoonplaatsNaam == null || string.IsNullOrWhiteSpace(aoAzknbasis.wplwoonplaatsNaam.Value))
                                    {
                                        // Reached only when every nested check found its part
                                        // missing or blank.
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// The GetExtraElements
        /// </summary>
        /// <param name="extendedProperties">The extendedProperties<see cref="Dictionary{string, string}"/></param>
        /// <returns>The <see cref="ExtraElementenExtraElement[]"/></returns>
        public ExtraElementenExtraElement[] GetExtraElements(Dictionary<string, string> extendedProperties)
        {
            this.logger.Debug("mapping dynamic extra elements...");
            // A null dictionary maps to null, mirroring GetDynamicExtendedProperties.
            if (extendedProperties == null)
            {
                this.logger.Debug("Extended properties list is empty.");
                return null;
            }

            var extraElementenList = new List<ExtraElementenExtraElement>();
            foreach (var extendedProperty in extendedProperties)
            {
                var extraElement = new ExtraElementenExtraElement();
                extraElement.naam = extendedProperty.Key;
                // Null, empty or whitespace values are sent as an explicit no-value marker instead
                // of a text value. The Specified flag is needed for it to be serialized.
                if (string.IsNullOrWhiteSpace(extendedProperty.Value))
                {
                    extraElement.noValue = NoValue.geenWaarde;
                    extraElement.noValueSpecified = true;
                    this.logger.DebugFormat("mapped empty value for element:'{0}'", extraElement.naam);
                }
                else
                {
                    extraElement.Value = extendedProperty.Value;
                    this.logger.DebugFormat("mapped '{0}' value for element:'{1}'", extraElement.Value, extraElement.naam);
                }
                extraElementenList.Add(extraElement);
            }

            this.logger.Debug("Mapped dynamic extra elements successfully.");
            // The element order follows the dictionary's enumeration order.
            return extraElementenList.ToArray();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseConverter"/> class.
        /// </summary>
        protected BaseConverter()
        {
            // GetCurrentMethod runs inside this constructor, so the logger is named after
            // BaseConverter for every derived class.
            this.logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
            // Both minimum-date values are computed once per instance and are read-only
            // afterwards.
            this.MinDateTime = DateTime.MinValue.ToDecimal();
            this.MinDateTimeString = DateTime.MinValue.ToString(StufConstant.DateTimeFormat);
        }
    }
}
