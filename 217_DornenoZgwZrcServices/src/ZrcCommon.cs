/*
 * Finds the address records of a case party from a client's configured address books. Exactly one
 * entity mapping must be configured. It picks the known citizen or company book for the party
 * type, resolved to a book key through the entity definition table and the client's connect
 * system. If that book gives no addresses, the matching unknown citizen or company book is
 * searched the same way. A non-blank identification becomes equality filters on the book's mapped
 * fields, built through ZrcFilterExtension; a blank one lists every address in the book.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Interfaces;

namespace Dorneno.Zgw.Zrc.Services
{
    public class ZrcCommon
    {
        /// <summary>
        /// Gets the address using the provided identification and betrokkeneType
        /// </summary>
        /// <param name="identificatie">identification value.</param>
        /// <param name="betrokkeneType">The betrokkene type.</param>
        public List<IGaltaNiaAddress> GetAddressFromRolIdentificatie(App App, string identificatie, BetrokkeneType betrokkeneType, string clientId, string identificatieType)
        {
            // A null, empty or whitespace identification switches to listing every address of the
            // book without a field filter.
            bool bFilterOnBetrokkeneTypeOnly = string.IsNullOrWhiteSpace(identificatie);

            var Rootaddressbookkey = string.Empty;
            var relItemType = string.Empty;
            List<IGaltaNiaAddress> Addresses = null;

            Dorneno.DornenoApp.ConfigZgwOUEntityMapping.ZgwOUEntityMapping zgOUEntityMappings = null;
            // More than one mapping is refused because this method cannot tell which organisation
            // applies; a null or empty mapping list falls through to the "not configured" error
            // below.
            if (App.Config.ZgwOUEntityMappings?.Count > 1)
            {
                throw new BadRequestException("Provide zaak url if more than one Organization connect entity mapping configured");
            }
            if (App.Config.ZgwOUEntityMappings?.Count > 0)
            {
                zgOUEntityMappings = App.Config.ZgwOUEntityMappings[0];
            }
            if (zgOUEntityMappings == null)
            {
                throw new BadRequestException("Organization connect entity mapping not configured");
            }

            if (betrokkeneType == BetrokkeneType.NatuurlijkPersoon)
            {
                // Natural persons use the CITIZEN entity type. Company parties and establishments
                // both use COMPANYNHR.
                Rootaddressbookkey = GetBookKeyFromEntityCollectionId(App, zgOUEntityMappings.KnownCitizenED,
                                                                      "CITIZEN", clientId, out relItemType);
            }
            else if (betrokkeneType == BetrokkeneType.NietNatuurlijkPersoon || betrokkeneType == BetrokkeneType.Vestiging)
            {
                Rootaddressbookkey = GetBookKeyFromEntityCollectionId(App, zgOUEntityMappings.KnownCompanyED,
                                                                      "COMPANYNHR", clientId, out relItemType);
            }
            else
            {
                throw new BadRequestException("Provided BetrokkeneType not supported currently in ZGW");
            }

            // When filtering, a book that is missing or does not exist throws NotFoundException
            // from SetFilterForListAddress, so the fallback below is not reached in that case.
            Addresses = TryFetchAddressFromBook(App, Rootaddressbookkey, identificatie, betrokkeneType, identificatieType,
                                                bFilterOnBetrokkeneTypeOnly);

            if (Addresses == null || Addresses.Count == 0)
            {
                // Only the three supported party types can reach this point, because the else
                // branch above throws for any other.
                if (betrokkeneType == BetrokkeneType.NatuurlijkPersoon)
                {
                    Rootaddressbookkey = GetBookKeyFromEntityCollectionId(App, App.Config.ZgwUnknownCitizenBookED,
                                                                          "CITIZEN", clientId, out relItemType);
                }
                else if (betrokkeneType == BetrokkeneType.NietNatuurlijkPersoon || betrokkeneType == BetrokkeneType.Vestiging)
                {
                    Rootaddressbookkey = GetBookKeyFromEntityCollectionId(App, App.Config.ZgwUnknownCompanyBookED,
                                                                          "COMPANYNHR", clientId, out relItemType);
                }

                Addresses = TryFetchAddressFromBook(App, Rootaddressbookkey, identificatie, betrokkeneType, identificatieType,
                                                bFilterOnBetrokkeneTypeOnly);
            }
            return Addresses;
        }

        private void AddFilterFieldWithValue(App App, IGaltaNia galtaNiaContainer, string field, string value)
        {
            // A null or empty value adds no filter at all.
            if (!string.IsNullOrEmpty(value))
            {
                // The ZGW field name is translated to the field name used by the item profile; an
                // unmapped field throws instead of being skipped.
                var dorritiaField = galtaNiaContainer.GetDornenoFieldFromFieldMap(field);
                if (!string.IsNullOrEmpty(dorritiaField))
                {
                    galtaNiaContainer.AddFilterFieldAndValue(App, ZrcFilterExtension.BinaryOperator.AND, "=", dorritiaField, value);
                    return;
                }
                else
                {
                    throw new System.Exception($@"ZGW '{field}' field is not mapped in DORRITIA respective item profile");
                }
            }
        }

        private void SetFilterForListAddress(App App, IGaltaNia galtaNiaContainer, BetrokkeneType betrokkeneType,
                                               string identificatie, string identificatieType)
        {
            // An address book that is null or does not exist is reported as not found before any
            // filter is added.
            if (galtaNiaContainer is null || !galtaNiaContainer.Exists)
            {
                throw new Dorneno.Zgw.Exceptions.NotFoundException($"Failed to create the Address Container object, address book not found");
            }

            switch (betrokkeneType)
            {
                case BetrokkeneType.NatuurlijkPersoon:
                    // Identification types other than these are rejected.
                    if (identificatieType == "inpBsn")
                    {
                        AddFilterFieldWithValue(App, galtaNiaContainer, "inpBsn", identificatie);
                    }
                    else if (identificatieType == "anpIdentificatie")
                    {
                        AddFilterFieldWithValue(App, galtaNiaContainer, "anpIdentificatie", identificatie);
                    }
                    else if (identificatieType == "inpA_nummer")
                    {
                        AddFilterFieldWithValue(App, galtaNiaContainer, "inpA_nummer", identificatie);
                    }
                    else
                    {
                        throw new BadRequestException("Provided identificatieType not supported currently in ZGW");
                    }
                    break;
                case BetrokkeneType.NietNatuurlijkPersoon:
                    // The type "innNnpId" is compared ignoring case; the mapped field is "innNnpId".
                    if (string.Equals(identificatieType, "innNnpId", System.StringComparison.OrdinalIgnoreCase))
                    {
                        AddFilterFieldWithValue(App, galtaNiaContainer, "innNnpId", identificatie);
                    }
                    else if (identificatieType == "annIdentificatie")
                    {
                        AddFilterFieldWithValue(App, galtaNiaContainer, "annIdentificatie", identificatie);
                    }
                    break;
                case BetrokkeneType.Vestiging:
                    // For an establishment, the identification is always filtered on
                    // vestigingsNummer, whatever identificatieType holds.
                    AddFilterFieldWithValue(App, galtaNiaContainer, "vestigingsNummer", identificatie);
                    break;
            }
        }

        /// <summary>
        /// Fetch Address from book based on BetrokkeneType.
        /// </summary>
        /// <param name="addressBookKey">addressBookKey.</param>
        /// <param name="identificatie">The identificatie.</param>
        /// <param name="betrokkeneType">Type of the betrokkene.</param>
        /// <param name="identificatieType">Type of the identification.</param>
        /// <returns>List&lt;IGaltaNiaAddress&gt;.</returns>
        private List<IGaltaNiaAddress> TryFetchAddressFromBook(App App, string addressBookKey, string identificatie, BetrokkeneType betrokkeneType, string identificatieType, bool bFilterOnBetrokkeneTypeOnly)
        {
            List<IGaltaNiaAddress> lstAddress = new List<IGaltaNiaAddress>();
            // The book is fetched from the expiring cache as a CONTAINER. With a null container
            // and no filter step, the method returns an empty list.
            var galtaNiaContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(addressBookKey, App, "CONTAINER") as IGaltaNiaContainer;
            if (!bFilterOnBetrokkeneTypeOnly)
            {
                SetFilterForListAddress(App, galtaNiaContainer, betrokkeneType, identificatie, identificatieType);
                if (galtaNiaContainer != null)
                {
                    // The filtered path loads ADDRESS children through the overload taking 0 and
                    // 1, after the filter has been set on the container.
                    galtaNiaContainer.SetItemFromParent("ADDRESS", 0, 1);
                }
            }
            else if (galtaNiaContainer != null)
            {
                galtaNiaContainer.SetItemFromParent("ADDRESS");
            }

            if (galtaNiaContainer != null)
            {
                // Each row of the ITEM table gives an ITEM_KEY, and each key is loaded as an
                // address from the expiring cache in row order.
                var dataTable = galtaNiaContainer.ItemDataSet?.Tables["ITEM"];
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    IGaltaNiaAddress galtaNiaAddress = null;
                    foreach (System.Data.DataRow dr in dataTable.Rows)
                    {
                        galtaNiaAddress = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), App, "ADDRESS") as IGaltaNiaAddress;
                        lstAddress.Add(galtaNiaAddress);
                    }
                }
            }
            return lstAddress;
        }

        private string GetBookKeyFromEntityCollectionId(App App, string collectionIdentifer, string entityType, string system, out string relItemType)
        {
            // Returns null when the collection id is not valid, the connect system key is empty,
            // or the query finds no row.
            string bookKey = null;
            relItemType = null;
            string connectSystemKey = GetConnectSystemKey(App, system);
            if (App.IsValidEntityCollectionId(collectionIdentifer) && !string.IsNullOrEmpty(connectSystemKey))
            {
                System.Data.DataSet dataSet = new System.Data.DataSet();
                // The MARK column (upper-cased where the connection needs it) is matched against
                // the upper-cased collection id, together with the system key and the upper-cased
                // entity type.
                string sql = @"SELECT ITEM_KEY, ITEMTYPE_KEY FROM ENTITYDEFINITION WHERE " + App.DataConn.UpperWhenNeeded("MARK") + " = "
                             + App.DataConn.SqlEncode(collectionIdentifer.ToUpper()) + " AND SYSTEM_KEY = "
                             + App.DataConn.SqlEncode(connectSystemKey) + " AND ENTITYTYPE_KEY = "
                             + App.DataConn.SqlEncode(entityType.ToUpper());
                App.DataConn.SqlQuery(sql, dataSet, "ENTITYTYPES");
                if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    // Only the first matching row is used, giving both the book key and its item
                    // type.
                    bookKey = DornenoGlobal.ConvertNullAndTrim(dataSet.Tables[0].Rows[0]["ITEM_KEY"]);
                    relItemType = DornenoGlobal.ConvertNullAndTrim(dataSet.Tables[0].Rows[0]["ITEMTYPE_KEY"]);
                }
            }
            return bookKey;
        }

        private string GetConnectSystemKey(App App, string clientId)
        {
            // Returns an empty string when the connect system for the given client code has no
            // key.
            string connectSystemKey = string.Empty;
            VelviVia.Mapping.ConnectSystem connectSystem = new VelviVia.Mapping.ConnectSystem(App);
            connectSystem.SystemCode = clientId;
            if (connectSystem.SystemKey.Length > 0)
            {
                connectSystemKey = connectSystem.SystemKey;
            }
            return connectSystemKey;
        }
    }
}
