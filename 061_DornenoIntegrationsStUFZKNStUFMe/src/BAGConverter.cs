/*
 * Fills the object link (heeftBetrekkingOp) of a ZAKbasis case object with one AOAzknbasis or
 * OPRzknbasis address, and builds a BAG identifier string from an AOAzknbasis. SetBAGObject picks
 * the source. A BAGDto on the CaseDto is mapped field by field. Otherwise the stored XML message
 * is deserialized (ZAKLk01 or ZAKLk02), cached under a key derived from the case UniqueId, and its
 * first related address is copied over. Exceptions in both paths are caught and logged, so a
 * failed mapping leaves the case object as far as it got. The validation and extra-element helpers
 * come from BaseConverter.
 */
namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.Common;
    using Dorneno.Integrations.Common.Caching;
    using Dorneno.Integrations.Common.Extensions;
    using Dorneno.Integrations.StUF.Extention;
    using Dorneno.Integrations.StUF.ZKN.v0310;
    using Interfaces;
    using log4net;
    using System;
    using System.Linq;

    /// <summary>
    /// Defines the <see cref="BAGConverter" />
    /// </summary>
    public class BAGConverter : BaseConverter, IBAGConverter
    {
        /// <summary>
        /// Defines the logger
        /// </summary>
        private readonly ILog logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="BAGConverter"/> class.
        /// </summary>
        /// <param name="logger">The logger<see cref="ILog"/></param>
        public BAGConverter(ILog logger)
        {
            // This class logs through its own logger because the BaseConverter logger is private
            // to the base class.
            this.logger = logger;
        }

        /// <summary>
        /// The SetBAGObject
        /// </summary>
        /// <typeparam name="T">The type of the stored StUF message</typeparam>
        /// <param name="stUfCaseDto">The stUfCaseDto<see cref="CaseDto"/></param>
        /// <param name="caseObject">The caseObject<see cref="ZAKbasis"/></param>
        /// <param name="verwerkingssoort">The verwerkingssoort<see cref="Verwerkingssoort?"/></param>
        public void SetBAGObject<T>(CaseDto stUfCaseDto, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort) where T : class
        {
            // Create a dummy object when no case object is given
            caseObject = caseObject ?? new ZAKkennisgeving();
            // A given BAGObject takes precedence. The XML path runs only when BAGObject is null
            // and Location is not blank. When neither holds, the case object is left unchanged. A
            // null caseObject is swapped for a fresh ZAKkennisgeving above, so none of the later
            // steps dereference null.
            if (stUfCaseDto.BAGObject != null)
            {
                logger.Debug("Case with BAGObject received, Creating AOA object node using Dorneno BAGObject");
                this.CreateBAGObject(stUfCaseDto, caseObject, verwerkingssoort);
            }
            else if (!string.IsNullOrWhiteSpace(stUfCaseDto.Location))
            {
                logger.Debug("Case without BAGObject received, Creating AOA object node using XML Data");
                // Location only gates this path. The method itself reads XmlMessage, and T selects
                // both the cache entry type and the deserialization target.
                this.CreateAOAOPRObjectFromXml<T>(stUfCaseDto, caseObject, verwerkingssoort);
            }
        }

        /// <summary>
        /// Replaces the case object's link with exactly one ZAKOBJbasis wrapping one AOAzknbasis
        /// built from the BAGDto. The caller has already checked that BAGObject is not null.
        /// </summary>
        private void CreateBAGObject(CaseDto stUFCaseDto, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug("CreateBAGObject:Start");
            logger.Debug(verwerkingssoort);
            try
            {
                // Any links the case object already had are discarded, not appended to.
                caseObject.heeftBetrekkingOp = new ZAKOBJbasis[1];
                caseObject.heeftBetrekkingOp[0] = new ZAKOBJbasis();
                if (verwerkingssoort != null)
                {
                    caseObject.heeftBetrekkingOp[0].verwerkingssoort = verwerkingssoort.Value;
                    // With XmlSerializer-style classes, the value is emitted only when its
                    // Specified flag is true, so both must be set together.
                    caseObject.heeftBetrekkingOp[0].verwerkingssoortSpecified = true;
                }
                caseObject.heeftBetrekkingOp[0].gerelateerde = new OBJbasis();
                caseObject.heeftBetrekkingOp[0].gerelateerde.Items = new object[1];
                // The same verwerkingssoort is set on both the wrapper and the inner address
                // object.
                caseObject.heeftBetrekkingOp[0].gerelateerde.Items[0] = CreateAOAzknbasis(stUFCaseDto.BAGObject, verwerkingssoort);
            }
            catch (Exception ex)
            {
                // Failures are logged only at Debug level and are not rethrown. heeftBetrekkingOp
                // may then hold an entry whose gerelateerde is only partly built.
                logger.Debug(ex);
            }
            logger.Debug("CreateBAGObject:End");
        }

        /// <summary>
        /// Maps a BAGDto onto a new AOAzknbasis. Optional address parts are copied only when they
        /// are not null or whitespace.
        /// </summary>
        private AOAzknbasis CreateAOAzknbasis(BAGDto bagDto, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug("CreateAOAzknbasis: Start");
            AOAzknbasis aoa = new AOAzknbasis();
            if (verwerkingssoort != null)
            {
                aoa.verwerkingssoort = verwerkingssoort.Value;
                aoa.verwerkingssoortSpecified = true;
            }
            // identificatie is set even when Identification is empty or null; only the other
            // fields are guarded.
            aoa.identificatie = new ObjectNummeringe { Value = bagDto.Identification };
            // Every object built here is marked authentiek with value J and the metagegeven flag
            // set.
            aoa.authentiek = new Authentiek { Value = Indicatie.J, ValueSpecified = true };
            aoa.authentiek.metagegeven = true;
            aoa.authentiek.metagegevenSpecified = true;
            if (!string.IsNullOrWhiteSpace(bagDto.City))
            {
                aoa.wplwoonplaatsNaam = new NaamgevingObjecte { Value = bagDto.City };
            }
            if (!string.IsNullOrWhiteSpace(bagDto.StreetName))
            {
                aoa.goropenbareRuimteNaam = new NaamgevingObjecte { Value = bagDto.StreetName };
            }
            if (!string.IsNullOrWhiteSpace(bagDto.HouseNumber))
            {
                aoa.huisnummer = new Huisnummeringe { Value = bagDto.HouseNumber };
            }
            if (!string.IsNullOrWhiteSpace(bagDto.HouseLetter))
            {
                aoa.huisletter = new Huisletteringe { Value = bagDto.HouseLetter };
            }
            if (!string.IsNullOrWhiteSpace(bagDto.HouseNumberAddition))
            {
                aoa.huisnummertoevoeging = new Huisnummertoevoeginge { Value = bagDto.HouseNumberAddition };
            }
            if (!string.IsNullOrWhiteSpace(bagDto.Zipcode))
            {
                // Only the postcode is trimmed, and only at its ends, so " 1234 AB " becomes "1234
                // AB" with the inner space kept. The other fields are copied verbatim.
                aoa.postcode = new Postcodee { Value = bagDto.Zipcode.Trim() };
            }
            logger.Debug("CreateAOAzknbasis: End");
            return aoa;
        }

        /// <summary>
        /// Deserializes the case XML once per UniqueId and hands the result to the Lk01 or Lk02
        /// mapper. An empty message or an unrecognised type changes nothing.
        /// </summary>
        private void CreateAOAOPRObjectFromXml<T>(CaseDto caseDto, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort)
            where T : class
        {
            logger.Debug("CreateAOAOPRObjectFromXml: Start");
            try
            {
                if (string.IsNullOrWhiteSpace(caseDto.XmlMessage))
                {
                    logger.Debug("Memo is empty");
                    return;
                }

                // The key ties the cache entry to the case, for example UniqueId 42 gives
                // "ZAKOBJ_42". Repeated calls for the same case reuse the deserialized object.
                var key = "ZAKOBJ" + "_" + caseDto.UniqueId;
                object deserializeObject = CacheManager.Get<T>(key);
                if (deserializeObject == null)
                {
                    // When T is BaseStUF, the concrete type is chosen by sniffing the XML text. If
                    // neither marker occurs, deserializeObject stays null.
                    if (typeof(T) == typeof(BaseStUF))
                    {
                        // ZAK-Lk01 is tested first, so a message containing both markers is
                        // treated as Lk01.
                        if (caseDto.XmlMessage.Contains("ZAK-Lk01", StringComparison.OrdinalIgnoreCase))
                        {
                            deserializeObject = Serializer.Deserialize<ZAKLk01>(caseDto.XmlMessage);
                        }
                        else if (caseDto.XmlMessage.Contains("ZAK-Lk02", StringComparison.OrdinalIgnoreCase))
                        {
                            deserializeObject = Serializer.Deserialize<ZAKLk02>(caseDto.XmlMessage);
                        }
                    }
                    else
                    {
                        // For any other T, the XML is deserialized as T directly. It is only used
                        // further if it turns out to be exactly ZAKLk01 or ZAKLk02.
                        deserializeObject = Serializer.Deserialize<T>(caseDto.XmlMessage);
                    }

                    // The result is stored whether or not it is null or usable, so the next lookup
                    // for this key returns what was stored here.
                    CacheManager.Set(key, deserializeObject);
                }

                // GetType equality is used rather than is, so only these exact types are mapped
                // and derived types fall through.
                if (deserializeObject != null && deserializeObject.GetType() == typeof(ZAKLk02))
                {
                    ZAKLk02 zakLk02 = deserializeObject as ZAKLk02;
                    this.CreateAOAOPRObjectLk02(zakLk02, caseObject, verwerkingssoort);
                }
                else if (deserializeObject != null && deserializeObject.GetType() == typeof(ZAKLk01))
                {
                    ZAKLk01 zakLk01 = deserializeObject as ZAKLk01;
                    this.CreateAOAOPRObjectLk01(zakLk01, caseObject, verwerkingssoort);
                }
            }
            catch (Exception ex)
            {
                // Deserialization and mapping errors are logged at Error level and swallowed, so
                // SetBAGObject always returns normally.
                logger.Error(ex, ex);
                logger.Debug("Error in deserializing object");
            }
            logger.Debug("CreateAOAOPRObjectFromXml: End");
        }

        /// <summary>
        /// Copies the first related address of the first object in a ZAKLk02 message onto
        /// caseObject.
        /// </summary>
        private void CreateAOAOPRObjectLk02(ZAKLk02 zakLk02, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug("CreateAOAOPRObjectLk02: Start");
            // Every level of the path object[0].heeftBetrekkingOp[0].gerelateerde.Items must exist
            // and be non-empty. Otherwise nothing is done.
            if (zakLk02 != null &&
                zakLk02.@object != null && zakLk02.@object.Length > 0 &&
                zakLk02.@object[0].heeftBetrekkingOp != null && zakLk02.@object[0].heeftBetrekkingOp.Length > 0 &&
                zakLk02.@object[0].heeftBetrekkingOp[0].gerelateerde != null &&
                zakLk02.@object[0].heeftBetrekkingOp[0].gerelateerde.Items != null && zakLk02.@object[0].heeftBetrekkingOp[0].gerelateerde.Items.Length > 0)
            {
                // An AOA address is preferred. The OPR lookup runs only when GetAoaZknbasis
                // returns null, either because none is present or because all its fields are
                // blank.
                object aoaOpr = (object)this.GetAoaZknbasis(zakLk02.@object[0].heeftBetrekkingOp[0].gerelateerde, verwerkingssoort) ??
                                this.GetOprZknbasis(zakLk02.@object[0].heeftBetrekkingOp[0].gerelateerde, verwerkingssoort);

                // caseObject is overwritten only when an address was found, so existing links
                // survive an empty message.
                if (aoaOpr != null)
                {
                    caseObject.heeftBetrekkingOp = new ZAKOBJbasis[1];
                    caseObject.heeftBetrekkingOp[0] = new ZAKOBJbasis { gerelateerde = new OBJbasis() };
                    if (verwerkingssoort != null)
                    {
                        caseObject.heeftBetrekkingOp[0].verwerkingssoort = verwerkingssoort.Value;
                        caseObject.heeftBetrekkingOp[0].verwerkingssoortSpecified = true;
                    }

                    caseObject.heeftBetrekkingOp[0].gerelateerde.Items = new object[1];
                    caseObject.heeftBetrekkingOp[0].gerelateerde.Items[0] = aoaOpr;
                }
            }

            logger.Debug("CreateAOAOPRObjectLk02: End");
        }

        /// <summary>
        /// Returns a copy of the first AOAzknbasis among the items, or null when there is none or
        /// ValidateAOA rejects it. identificatie is not carried over.
        /// </summary>
        private AOAzknbasis GetAoaZknbasis(OBJbasis gerelateerde, Verwerkingssoort? verwerkingssoort)
        {
            AOAzknbasis resultAoa = null;
            AOAzknbasis aoa = null;
            // Only the first matching item is used; any later AOA items are ignored.
            var zakLkAoa = gerelateerde.Items.FirstOrDefault(x => x is AOAzknbasis);
            if (zakLkAoa != null) resultAoa = zakLkAoa as AOAzknbasis;
            if (resultAoa != null && this.ValidateAOA(resultAoa))
            {
                aoa = new AOAzknbasis();

                if (verwerkingssoort != null)
                {
                    aoa.verwerkingssoort = verwerkingssoort.Value;
                    aoa.verwerkingssoortSpecified = true;
                }

                // Street name, toevoeging and city are copied when the element exists, even if its
                // value is blank. House number, letter and postcode also need a non-blank value.
                if (resultAoa.goropenbareRuimteNaam != null)
                {
                    aoa.goropenbareRuimteNaam = new NaamgevingObjecte { Value = resultAoa.goropenbareRuimteNaam.Value };
                }
                if (resultAoa.huisnummer != null && !string.IsNullOrWhiteSpace(resultAoa.huisnummer.Value))
                {
                    aoa.huisnummer = new Huisnummeringe { Value = resultAoa.huisnummer.Value };
                }
                if (resultAoa.huisletter != null && !string.IsNullOrWhiteSpace(resultAoa.huisletter.Value))
                {
                    aoa.huisletter = new Huisletteringe { Value = resultAoa.huisletter.Value };
                }
                if (resultAoa.huisnummertoevoeging != null)
                {
                    aoa.huisnummertoevoeging = new Huisnummertoevoeginge { Value = resultAoa.huisnummertoevoeging.Value };
                }
                if (resultAoa.postcode != null && !string.IsNullOrWhiteSpace(resultAoa.postcode.Value))
                {
                    // The postcode is normalised by removing all spaces and upper-casing, so "1234
                    // ab" becomes "1234AB".
                    aoa.postcode = new Postcodee { Value = resultAoa.postcode.Value.Replace(" ", "").ToUpper() };
                }
                if (resultAoa.wplwoonplaatsNaam != null)
                {
                    aoa.wplwoonplaatsNaam = new NaamgevingObjecte { Value = resultAoa.wplwoonplaatsNaam.Value };
                }

                // authentiek is set regardless of what the source message carried.
                aoa.authentiek = new Authentiek { Value = Indicatie.J, ValueSpecified = true };
                aoa.authentiek.metagegeven = true;
                aoa.authentiek.metagegevenSpecified = true;
            }
            return aoa;
        }

        /// <summary>
        /// Returns a copy of the first OPRzknbasis among the items with only street name and city,
        /// or null when none exists. Unlike the AOA path, it does no validation.
        /// </summary>
        private OPRzknbasis GetOprZknbasis(OBJbasis gerelateerde, Verwerkingssoort? verwerkingssoort)
        {
            OPRzknbasis val = null;
            OPRzknbasis opr = null;
            var zakLkOpr = gerelateerde.Items.FirstOrDefault(x => x is OPRzknbasis);
            if (zakLkOpr != null) val = zakLkOpr as OPRzknbasis;
            if (val != null)
            {
                opr = new OPRzknbasis();
                if (verwerkingssoort != null)
                {
                    opr.verwerkingssoort = verwerkingssoort.Value;
                    opr.verwerkingssoortSpecified = true;
                }

                if (val.goropenbareRuimteNaam != null)
                {
                    opr.goropenbareRuimteNaam = new NaamgevingObjecte { Value = val.goropenbareRuimteNaam.Value };
                }
                if (val.wplwoonplaatsNaam != null)
                {
                    // The city is copied into a WoonplaatsNaame element here, whereas the AOA path
                    // uses NaamgevingObjecte.
                    opr.wplwoonplaatsNaam = new WoonplaatsNaame { Value = val.wplwoonplaatsNaam.Value };
                }
            }

            return opr;
        }

        /// <summary>
        /// Same steps as the Lk02 mapper, applied to a ZAKLk01 message.
        /// </summary>
        private void CreateAOAOPRObjectLk01(ZAKLk01 zakLk01, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug("CreateAOAOPRObjectLk01: Start");
            if (zakLk01 != null &&
                zakLk01.@object != null && zakLk01.@object.Length > 0 &&
                zakLk01.@object[0].heeftBetrekkingOp != null && zakLk01.@object[0].heeftBetrekkingOp.Length > 0 &&
                zakLk01.@object[0].heeftBetrekkingOp[0].gerelateerde != null &&
                zakLk01.@object[0].heeftBetrekkingOp[0].gerelateerde.Items != null && zakLk01.@object[0].heeftBetrekkingOp[0].gerelateerde.Items.Length > 0)
            {
                // AOA is tried first, then OPR, exactly as for Lk02.
                object aoaOpr = (object)this.GetAoaZknbasis(zakLk01.@object[0].heeftBetrekkingOp[0].gerelateerde, verwerkingssoort) ??
                                this.GetOprZknbasis(zakLk01.@object[0].heeftBetrekkingOp[0].gerelateerde, verwerkingssoort);
                if (aoaOpr != null)
                {
                    caseObject.heeftBetrekkingOp = new ZAKOBJbasis[1];
                    caseObject.heeftBetrekkingOp[0] = new ZAKOBJbasis { gerelateerde = new OBJbasis() };
                    if (verwerkingssoort != null)
                    {
                        caseObject.heeftBetrekkingOp[0].verwerkingssoort = verwerkingssoort.Value;
                        caseObject.heeftBetrekkingOp[0].verwerkingssoortSpecified = true;
                    }

                    caseObject.heeftBetrekkingOp[0].gerelateerde.Items = new object[1];
                    caseObject.heeftBetrekkingOp[0].gerelateerde.Items[0] = aoaOpr;
                }
            }

            logger.Debug("CreateAOAOPRObjectLk01: End");
        }

        /// <summary>
        /// Creates a BAG identifier
        /// </summary>
        /// <param name="aoaZknbasis">The address object to build the identifier from</param>
        /// <returns>The identifier, or null when postcode or house number is missing</returns>
        public string CreateBAGIdentifier(AOAzknbasis aoaZknbasis)
        {
            // A null address is a caller error, while missing parts only yield null with a
            // warning.
            if (aoaZknbasis == null)
                throw new ArgumentNullException("aoaZknbasis");

            // All spaces are removed from the postcode, so "1234 AB" becomes "1234AB".
            var postcode = aoaZknbasis.postcode.GetValue<string>()?.Replace(" ", string.Empty);
            if (string.IsNullOrEmpty(postcode))
            {
                logger.Warn("Can't create BAG identifier, 'postcode' is empty.");
                return null;
            }

            var huisnummer = aoaZknbasis.huisnummer.GetValue<string>();
            // The house number is required but used as-is, without trimming.
            if (string.IsNullOrEmpty(huisnummer))
            {
                logger.Warn("Can't create BAG identifier, 'huisnummer' is empty.");
                return null;
            }

            // Letter and toevoeging are optional. If they are null, string concatenation below
            // treats them as empty.
            var huisletter = aoaZknbasis.huisletter.GetValue<string>()?.Trim();
            var huisnummertoevoeging = aoaZknbasis.huisnummertoevoeging.GetValue<string>()?.Replace(" ", string.Empty);
            logger.DebugFormat("postcode='{0}', huisnummer='{1}', huisletter='{2}', huisnummertoevoeging={3}", 
                postcode, huisnummer, huisletter.ToDornenoLogString(), huisnummertoevoeging.ToDornenoLogString());
            
            // The dash is added only when a toevoeging exists, so no dangling separator appears.
            if (!string.IsNullOrEmpty(huisnummertoevoeging))
                huisnummertoevoeging = "-" + huisnummertoevoeging;

            // Example: postcode "1234 AB", huisnummer "10", huisletter "a", toevoeging "bis" gives
            // "1234AB10a-bis"; without letter and toevoeging it gives "1234AB10".
            var identifier = postcode + huisnummer + huisletter + huisnummertoevoeging;
            logger.DebugFormat("BAG identifier='{0}'", identifier.ToDornenoLogString());
            return identifier;
        }
    }
}
