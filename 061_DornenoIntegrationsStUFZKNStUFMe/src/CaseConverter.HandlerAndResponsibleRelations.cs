/*
 * Copies the executing and responsible relations from an incoming case message onto an outgoing
 * case object, and can tag that object with a reference to its main case. Each relation method
 * checks the chain from the message's first object down to its first relation's related items. It
 * then takes the first MDWbasis item, or failing that the first OEHbasis item, and resolves it
 * through GetMDWObject or GetOEHObject. The case object's relation array is replaced with one new
 * entry holding the resolved item. A missing link or a null resolver result leaves caseObject
 * untouched.
 */
using AutoMapper;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    /// <summary>
    /// Converts message to a proper format that can be send to STUF ZKN
    /// Takes Hub standard Case and convert it to ZKN specific message can be send over STUF ZKN standard
    /// </summary>
    public partial class CaseConverter : BaseConverter, ICaseConverter
    {
        /// <summary>
        /// Fills caseObject.heeftAlsUitvoerende from the first executing relation of the first
        /// object in zakLk01; any existing array on caseObject is overwritten, not merged.
        /// </summary>
        private void CreateZAKBTRUTVObjectAsync(ZAKLk01 zakLk01, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug($"CreateZAKBTRUTVObjectAsync: Starts");
            // Walks every link before the lookups below dereference it. The casts assume the first
            // object is a ZAKbasis, the first relation a ZAKBTRbasis and Items an object[]; any
            // other runtime type throws InvalidCastException instead of returning.
            if (zakLk01 == null || zakLk01.@object == null || zakLk01.@object.Length == 0 ||
               ((ZAKbasis)zakLk01.@object[0]).heeftAlsUitvoerende == null ||
               ((ZAKbasis)zakLk01.@object[0]).heeftAlsUitvoerende.Length == 0 ||
               ((ZAKBTRbasis)((ZAKbasis)zakLk01.@object[0]).heeftAlsUitvoerende[0]).gerelateerde == null ||
               ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk01.@object[0]).heeftAlsUitvoerende[0]).gerelateerde.Items) == null ||
               ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk01.@object[0]).heeftAlsUitvoerende[0]).gerelateerde.Items).Length == 0)
            {
                logger.Debug($"CreateZAKBTRUTVObjectAsync: Ends");
                return;
            }

            // MDWbasis items win over OEHbasis items, and only the first match is kept. For
            // example, Items = {OEH a, MDW b, MDW c} yields b, and a and c are dropped.
            object mwObject = ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk01.@object[0]).heeftAlsUitvoerende[0]).gerelateerde.Items).FirstOrDefault(x => x is MDWbasis);
            if (mwObject != null)
            {
                MDWbasis mdw = GetMDWObject(mwObject, verwerkingssoort);
                // A null result from GetMDWObject ends the method with caseObject left as it was.
                if (mdw == null)
                {
                    logger.Debug($"CreateZAKBTRUTVObjectAsync: Ends");
                    return;
                }

                MDWkennisgeving mdwKennis = null;
                // Compares the exact runtime type, so a type derived from MDWkennisgeving does not
                // take this branch.
                if (mwObject.GetType() == typeof(MDWkennisgeving))
                    mdwKennis = mdw as MDWkennisgeving;

                // A fresh BTRbasis is created so that Items can be assigned below; the array
                // always holds exactly one relation.
                caseObject.heeftAlsUitvoerende = new ZAKBTRUTVbasis[1]
                {
                    new ZAKBTRUTVbasis { gerelateerde = new BTRbasis() }
                };

                // The Specified flag is set together with the value because, under the
                // XmlSerializer Specified pattern, the value is written only when the flag is
                // true. When verwerkingssoort is null, neither is set.
                if (verwerkingssoort != null)
                {
                    ((ZAKBTRbasis)caseObject.heeftAlsUitvoerende[0]).verwerkingssoort = verwerkingssoort.Value;
                    ((ZAKBTRbasis)caseObject.heeftAlsUitvoerende[0]).verwerkingssoortSpecified = true;
                }

                ((ZAKBTRbasis)caseObject.heeftAlsUitvoerende[0]).gerelateerde.Items = new object[1]
                {
                    mdwKennis != null ? mdwKennis : mdw
                };
            }
            else
            {
                // Reached only when no MDWbasis item exists. If there is no OEHbasis item either,
                // the method ends without changing caseObject.
                object bucketObject = ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk01.@object[0]).heeftAlsUitvoerende[0]).gerelateerde.Items).FirstOrDefault(x => x is OEHbasis);
                if (bucketObject != null)
                {
                    OEHbasis oeh = GetOEHObject(bucketObject, verwerkingssoort);
                    // A null result from GetOEHObject aborts the method the same way as in the
                    // MDWbasis branch.
                    if (oeh == null)
                    {
                        logger.Debug($"CreateZAKBTRUTVObjectAsync: Ends");
                        return;
                    }
                    OEHkennisgeving oehKennis = null;
                    if (bucketObject.GetType() == typeof(OEHkennisgeving))
                        oehKennis = oeh as OEHkennisgeving;

                    // Replaces any existing executing relations with a single entry, as in the
                    // MDWbasis branch.
                    caseObject.heeftAlsUitvoerende = new ZAKBTRUTVbasis[1] { new ZAKBTRUTVbasis { gerelateerde = new BTRbasis() } };

                    if (verwerkingssoort != null)
                    {
                        ((ZAKBTRbasis)caseObject.heeftAlsUitvoerende[0]).verwerkingssoort = verwerkingssoort.Value;
                        ((ZAKBTRbasis)caseObject.heeftAlsUitvoerende[0]).verwerkingssoortSpecified = true;
                    }

                    ((ZAKBTRbasis)caseObject.heeftAlsUitvoerende[0]).gerelateerde.Items = new object[1] { oehKennis != null ? oehKennis : oeh };
                }

            }
            logger.Debug($"CreateZAKBTRUTVObjectAsync: Ends");
        }

        /// <summary>
        /// Same steps as the executing-relation method, but reads heeftAlsVerantwoordelijke from a
        /// ZAKLk02 message and builds ZAKBTRVRAbasis entries on
        /// caseObject.heeftAlsVerantwoordelijke.
        /// </summary>
        private void CreateZAKBTRVRAObject(ZAKLk02 zakLk02, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort)
        {

            logger.Debug($"CreateZAKBTRVRAObject: Starts");
            // Same guard chain applied to the responsible relation. An empty message or missing
            // related items returns before caseObject is touched.
            if (zakLk02 == null || zakLk02.@object == null || zakLk02.@object.Length == 0 ||
               ((ZAKbasis)zakLk02.@object[0]).heeftAlsVerantwoordelijke == null ||
               ((ZAKbasis)zakLk02.@object[0]).heeftAlsVerantwoordelijke.Length == 0 ||
               ((ZAKBTRbasis)((ZAKbasis)zakLk02.@object[0]).heeftAlsVerantwoordelijke[0]).gerelateerde == null ||
               ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk02.@object[0]).heeftAlsVerantwoordelijke[0]).gerelateerde.Items) == null ||
               ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk02.@object[0]).heeftAlsVerantwoordelijke[0]).gerelateerde.Items).Length == 0)
            {
                logger.Debug($"CreateZAKBTRVRAObject: Ends");
                return;
            }

            // The first MDWbasis item takes precedence over any OEHbasis item in the same Items
            // array.
            object mwObject = ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk02.@object[0]).heeftAlsVerantwoordelijke[0]).gerelateerde.Items).FirstOrDefault(x => x is MDWbasis);
            if (mwObject != null)
            {
                MDWbasis mdw = GetMDWObject(mwObject, verwerkingssoort);
                if (mdw == null)
                {
                    logger.Debug($"CreateZAKBTRVRAObject: Ends");
                    return;
                }

                MDWkennisgeving mdwKennis = null;
                if (mwObject.GetType() == typeof(MDWkennisgeving))
                    mdwKennis = mdw as MDWkennisgeving;

                caseObject.heeftAlsVerantwoordelijke = new ZAKBTRVRAbasis[1]
                {
                    new ZAKBTRVRAbasis { gerelateerde = new BTRbasis() }
                };

                // The processing kind is stamped on the new relation only when the caller supplies
                // one.
                if (verwerkingssoort != null)
                {
                    ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).verwerkingssoort = verwerkingssoort.Value;
                    ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).verwerkingssoortSpecified = true;
                }

                ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).gerelateerde.Items = new object[1]
                {
                    mdwKennis != null ? mdwKennis : mdw
                };
            }
            else
            {
                // Fallback used only when no MDWbasis item is present.
                object bucketObject = ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk02.@object[0]).heeftAlsVerantwoordelijke[0]).gerelateerde.Items).FirstOrDefault(x => x is OEHbasis);
                if (bucketObject != null)
                {
                    OEHbasis oeh = GetOEHObject(bucketObject, verwerkingssoort);
                    if (oeh == null)
                    {
                        logger.Debug($"CreateZAKBTRVRAObject: Ends");
                        return;
                    }
                    OEHkennisgeving oehKennis = null;
                    if (bucketObject.GetType() == typeof(OEHkennisgeving))
                        oehKennis = oeh as OEHkennisgeving;

                    // The responsible relation array is replaced by exactly one entry.
                    caseObject.heeftAlsVerantwoordelijke = new ZAKBTRVRAbasis[1] { new ZAKBTRVRAbasis { gerelateerde = new BTRbasis() } };

                    if (verwerkingssoort != null)
                    {
                        ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).verwerkingssoort = verwerkingssoort.Value;
                        ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).verwerkingssoortSpecified = true;
                    }

                    ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).gerelateerde.Items = new object[1] { oehKennis != null ? oehKennis : oeh };
                }

            }
            logger.Debug($"CreateZAKBTRVRAObject: Ends");
        }

        /// <summary>
        /// ZAKLk01 counterpart of CreateZAKBTRVRAObject. It fills
        /// caseObject.heeftAlsVerantwoordelijke from the first responsible relation of the first
        /// object in zakLk01, with identical priority and early-return rules.
        /// </summary>
        private void CreateZAKBTRVRAObjectAsync(ZAKLk01 zakLk01, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug($"CreateZAKBTRVRAObjectAsync: Starts");
            // Any null or empty link in the chain returns here with caseObject unchanged.
            if (zakLk01 == null || zakLk01.@object == null || zakLk01.@object.Length == 0 ||
               ((ZAKbasis)zakLk01.@object[0]).heeftAlsVerantwoordelijke == null ||
               ((ZAKbasis)zakLk01.@object[0]).heeftAlsVerantwoordelijke.Length == 0 ||
               ((ZAKBTRbasis)((ZAKbasis)zakLk01.@object[0]).heeftAlsVerantwoordelijke[0]).gerelateerde == null ||
               ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk01.@object[0]).heeftAlsVerantwoordelijke[0]).gerelateerde.Items) == null ||
               ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk01.@object[0]).heeftAlsVerantwoordelijke[0]).gerelateerde.Items).Length == 0)
            {
                logger.Debug($"CreateZAKBTRVRAObjectAsync: Ends");
                return;
            }

            // Picks the first MDWbasis item; its presence decides which of the two branches runs.
            object mwObject = ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk01.@object[0]).heeftAlsVerantwoordelijke[0]).gerelateerde.Items).FirstOrDefault(x => x is MDWbasis);
            if (mwObject != null)
            {
                MDWbasis mdw = GetMDWObject(mwObject, verwerkingssoort);
                if (mdw == null)
                {
                    logger.Debug($"CreateZAKBTRVRAObjectAsync: Ends");
                    return;
                }

                MDWkennisgeving mdwKennis = null;
                if (mwObject.GetType() == typeof(MDWkennisgeving))
                    mdwKennis = mdw as MDWkennisgeving;

                caseObject.heeftAlsVerantwoordelijke = new ZAKBTRVRAbasis[1]
                {
                    new ZAKBTRVRAbasis { gerelateerde = new BTRbasis() }
                };

                if (verwerkingssoort != null)
                {
                    ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).verwerkingssoort = verwerkingssoort.Value;
                    ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).verwerkingssoortSpecified = true;
                }

                ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).gerelateerde.Items = new object[1]
                {
                    mdwKennis != null ? mdwKennis : mdw
                };
            }
            else
            {
                // The OEHbasis lookup runs only when no MDWbasis item was found.
                object bucketObject = ((object[])((ZAKBTRbasis)((ZAKbasis)zakLk01.@object[0]).heeftAlsVerantwoordelijke[0]).gerelateerde.Items).FirstOrDefault(x => x is OEHbasis);
                if (bucketObject != null)
                {
                    OEHbasis oeh = GetOEHObject(bucketObject, verwerkingssoort);
                    if (oeh == null)
                    {
                        logger.Debug($"CreateZAKBTRVRAObjectAsync: Ends");
                        return;
                    }

                    OEHkennisgeving oehKennis = null;
                    if (bucketObject.GetType() == typeof(OEHkennisgeving))
                        oehKennis = oeh as OEHkennisgeving;

                    // Overwrites caseObject.heeftAlsVerantwoordelijke with a single new relation.
                    caseObject.heeftAlsVerantwoordelijke = new ZAKBTRVRAbasis[1] { new ZAKBTRVRAbasis { gerelateerde = new BTRbasis() } };

                    if (verwerkingssoort != null)
                    {
                        ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).verwerkingssoort = verwerkingssoort.Value;
                        ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).verwerkingssoortSpecified = true;
                    }

                    ((ZAKBTRbasis)caseObject.heeftAlsVerantwoordelijke[0]).gerelateerde.Items = new object[1] { oehKennis != null ? oehKennis : oeh };
                }
            }

            logger.Debug($"CreateZAKBTRVRAObjectAsync: Ends");

        }

        /// <summary>
        /// Appends an isDeelZaakVan extra element naming the main case. UseMarkAsCaseId chooses
        /// MainCase.UniqueId when true and MainCase.ExternalId when false. stUFCaseDto must not be
        /// null, because MainCase is read without a check.
        /// </summary>
        private void CreateExtraElementForMainCase(CaseDto stUFCaseDto, ZAKbasis caseObject, bool UseMarkAsCaseId)
        {
            logger.Debug($"CreateExtraElementForMainCase:Start");
            // Without a main case nothing is added, and existing extra elements stay as they are.
            if (stUFCaseDto.MainCase != null)
            {
                // Arrays are fixed size, so existing elements are copied into a list, keeping
                // their order, and the new element goes last. Calling this twice adds two
                // isDeelZaakVan entries, because duplicates are not checked.
                var extraElementens = caseObject.extraElementen != null ? caseObject.extraElementen.ToList() : new List<ExtraElementenExtraElement>();

                var mainCaseExtraElement = new ExtraElementenExtraElement
                {
                    naam = "isDeelZaakVan",
                    Value = UseMarkAsCaseId ? stUFCaseDto.MainCase.UniqueId
                        : stUFCaseDto.MainCase.ExternalId
                };

                extraElementens.Add(mainCaseExtraElement);

                // The array is reassigned, so caseObject ends up referencing a new array instance.
                caseObject.extraElementen = extraElementens.ToArray();

                // The element is added even when the chosen id is null; the log then shows an
                // empty value.
                logger.DebugFormat("Added Extraelement isDeelZaakVan = {0}",mainCaseExtraElement.Value);
            }
            logger.Debug($"CreateExtraElementForMainCase:End");
        }
    }
}
