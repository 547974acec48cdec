using System.Collections.Generic;
using System.Linq;

using log4net;

using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common;

namespace Dorneno.Integrations.StUFLVO.StUFEntities {

    /// <summary>
    /// Change of authorised representative. It closes the old representative role and records the
    /// new one on the case, and it produces no documents.
    /// </summary>
    public class VrgDi01WijzigGemachtigdeEntity : StufLvoActionRequestEntity {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(VrgDi01WijzigGemachtigdeEntity));

        private const string SETTING_CHANGE_REPRESENTATIVE_DEFAULT_DOCUMENTTYPE = "ChangeRepresentativeDefaultDocumentType";

        public VrgDi01WijzigGemachtigdeEntity(vrgDi01WijzigGemachtigde request) {
            Stuurgegevens = request.stuurgegevens;
            
            XmlMessage = Serializer.Serialize(request);

            // Load the data
            if (request.update != null && request.update.@object != null) {

                // Assumes object has at least one element; an empty array throws here.
                AanvraagGegevens = ((VRG)request.update.@object[0]).aanvraagGegevens;

                // Wel request.update.@object[0] vastleggen
                //  - In Update element -> object[0] = Nieuwe Gemachtigde
                //  - In Update element -> object[1] = Oude Gemachtigde

                if (request.update.@object.Length > 1 && ((VRG)request.update.@object[1]).heeftGemachtigde != null) {

                    object addr = null;
                    if (((VRG)request.update.@object[0]).heeftGemachtigde != null) {
                        addr = this.GetAddress(((VRG)request.update.@object[0]).heeftGemachtigde.gerelateerde);
                        if (addr != null) {
                            // The new representative, from object[0], is added first when present,
                            // so it is index 0 in Representators.
                            this.Representators.Add(addr);
                        }
                    }
                    addr = this.GetAddress(((VRG)request.update.@object[1]).heeftGemachtigde.gerelateerde);
                    if (addr != null) {
                        // The old representative is added last. With both present the list is
                        // [new, old].
                        this.Representators.Add(addr);
                    }
                }
            }

            // document.documentdescription
            DocumentTypeDescription = Settings.Instance.ChangeRepresentativeDefaultDocumentType;

            // Case type, and CloseActiveRole tells the base class to close the current
            // representative role.
            RequestType = RequestType.Case;
            
            CloseActiveRole = true;
        }

        /// <summary>
        /// Overwrite GetCustomers to besure the ActiveRole is closed BEFORE the
        /// NEW custome role get adeded to the Case.
        /// </summary>
        public override List<CustomerDto> GetCustomers() {
            // Runs the base GetCustomers, then adjusts the first customer in the returned list.
            Logger.Debug("GetCustomers: Start");

            List<CustomerDto> list = base.GetCustomers();

            // With two customers, the new and the old representative are of different kinds, and
            // the list holds the person before the company. The old one's role, from object[1], is
            // ended at the local current time and its start date cleared. With zero or one
            // customer nothing changes.
            if (list.Count > 1) {
                // Set the start and end date of the representator relation that must be closed...
                CustomerDto oldCustomer = this.Representators[1] is NPSLVOkennisgeving ? list[0] : list[list.Count - 1];
                oldCustomer.Role.StartDate = null;
                oldCustomer.Role.EndDate = System.DateTime.Now;

                Logger.DebugFormat("End date for old role : {0}", oldCustomer.Role.EndDate);
            }

            Logger.Debug("GetCustomers: End");
            return list;
        }

        public override List<DocumentDto> GetDocuments() {
            // Returns null, not an empty list, so callers must handle null.
            return null;
        }

        public override void Validate() {
            Logger.Debug("VrgDi01WijzigGemachtigdeEntity.Validate: Start");

            base.Validate();

            Logger.Debug("VrgDi01WijzigGemachtigdeEntity.Validate: End");
        }

        /// <summary>
        /// Retrieves the value for the person related to the specified address
        /// </summary>
        /// <param name="gerelateerde"> The related details. </param>
        /// <returns> The value that is related to. </returns>
        private object GetAddress(Integrations.StUF.LVO.v0312.BevoegdGezag.SUBLVOkennisgeving gerelateerde) {
            // Returns a natural person if one is present. Otherwise it returns company data built
            // from a KvK number and/or establishment, or null when neither exists.
            object item = null;

            if (gerelateerde != null && gerelateerde.Items != null) {
                // First try to retrieve the initiator as a natural person.
                item = gerelateerde.Items.FirstOrDefault(x => x is NPSLVOkennisgeving);

                if (item == null) {
                    // If not we return the related address details. This could be the chamber-of-commerce details or the civil registry details or both.
                    var chamberOfCommerceAddress = gerelateerde.Items.FirstOrDefault(x => x is KvKNummere) as KvKNummere;
                    var civilRegistryAddress = gerelateerde.Items.FirstOrDefault(x => x is LVOVESbasis) as LVOVESbasis;

                    if (chamberOfCommerceAddress != null || civilRegistryAddress != null) {
                        // Either field may be null, but at least one of them is set.
                        item = new StufLvoCompanyData {
                            kvkNummer = chamberOfCommerceAddress,
                            vestiging = civilRegistryAddress
                        };
                    }
                }
            }

            return item;
        }
    }
}
