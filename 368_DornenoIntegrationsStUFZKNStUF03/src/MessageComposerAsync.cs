/*
 * Composes StUF-ZKN 0310 ZAKLk01 notifications for new, deleted and changed cases. Its flow
 * matches the Lk02 composer: cast the message to its specific request type, store the case images
 * in Case and OldCase, and fill stuurgegevens, parameters and objects. The differences are that
 * every message here sends IndicatorOvername.I in its parameters and uses the Lk01 stuurgegevens
 * and parameter types. A change message has two objects, the old image first and the new image
 * second, each with its own status timestamp lookup.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    public class MessageComposerAsync : MessageComposerBase
    {
        /// <summary>
        /// The logger is keyed by typeof(MessageComposerAsync), not by the reflected short type
        /// name.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MessageComposerAsync));

        /// <summary>
        /// This holds the current request's new case after each compose call and stays set
        /// afterwards.
        /// </summary>
        public Dorneno.Integrations.Base.Dtos.CaseDto Case { get; set; }
        /// <summary>
        /// Only ChangeCase fills this, and only ChangeCase reads it.
        /// </summary>
        public Dorneno.Integrations.Base.Dtos.CaseDto OldCase { get; set; }

        public ZAKLk01 NewCase(BaseSendNotificatonMessage StUFMessage)
        {
            logger.Debug("NewCase: Start");
            ZAKLk01 caseLk01 = new ZAKLk01();
            NewCaseRequest0310 NewCase = StUFMessage as NewCaseRequest0310;
            if (NewCase != null)
            {
                Case = ((CaseRequest0310)NewCase).NewCase;
            }

            caseLk01.stuurgegevens = GetStuurgegevens<ZAKStuurgegevensLk01>(Case.OrganisationCode, NewCase.SenderApplication, NewCase.SenderOrganization, NewCase.Vendor);

            // Mutation kind T is paired with IndicatorOvername.I, the same indicator that the
            // delete and change messages use in this class.
            caseLk01.parameters = GetParameters<ParametersLk01>(Mutatiesoort.T, IndicatorOvername.I);

            caseLk01.@object = new ZAKkennisgeving[1];

            caseLk01.@object[0] = GetCase<ZAKLk01>(Case, NewCase.Vendor.UseMarkAsCaseId, Verwerkingssoort.T);
            CaseConverter.SetCaseHandler<BaseStUF>(caseLk01.@object[0], Case, Verwerkingssoort.T);
            CaseConverter.SetCaseResponsiblePerson<BaseStUF>(caseLk01.@object[0], Case, Verwerkingssoort.T);
            // A new case always requests an incremented status timestamp, matching isStatusChanged
            // true on the next line.
            var timestampToIncrease = CommonUtility.GetStatusTimeStamp(Case.ExternalId, SQLUtility, incrementTimestamp: true);
            CaseConverter.SetStatus(caseLk01.@object[0], Case, Verwerkingssoort.T, isStatusChanged: true , timestampToIncrease);

            logger.Debug("NewCase: End");
            return caseLk01;
        }
        public ZAKLk01 DeleteCase(BaseSendNotificatonMessage StUFMessage)
        {
            ZAKLk01 caseLk01 = new ZAKLk01();
            DeleteCaseRequest0310 NewCase = StUFMessage as DeleteCaseRequest0310;
            if (NewCase != null)
            {
                Case = ((CaseRequest0310)NewCase).NewCase;
            }

            caseLk01.stuurgegevens = GetStuurgegevens<ZAKStuurgegevensLk01>(Case.OrganisationCode, NewCase.SenderApplication, NewCase.SenderOrganization, NewCase.Vendor);
            // Mutation kind V for deletes; unlike the Lk02 DeleteCase, this method writes no start
            // or end log lines.
            caseLk01.parameters = GetParameters<ParametersLk01>(Mutatiesoort.V, IndicatorOvername.I);
            caseLk01.@object = new ZAKkennisgeving[1];
            // The delete object comes from GetDeleteCase, and only the case type is added, with
            // processing kind V.
            caseLk01.@object[0] = GetDeleteCase(Case, NewCase.Vendor.UseMarkAsCaseId);
            logger.DebugFormat("Case Identificatie {0}", caseLk01.@object[0].identificatie.Value);
            CaseConverter.SetCaseType(caseLk01.@object[0], Case, Verwerkingssoort.V);

            return caseLk01;
        }
        public ZAKLk01 ChangeCase(BaseSendNotificatonMessage StUFMessage)
        {
            ZAKLk01 caseLk01 = new ZAKLk01();
            ChangedCaseRequest0310 NewCase = StUFMessage as ChangedCaseRequest0310;
            if (NewCase != null)
            {
                Case = ((CaseRequest0310)NewCase).NewCase;
                OldCase = ((CaseRequest0310)NewCase).OldCase;
            }

            var IsStatusChanged = false;

            // The status counts as changed only when a new status exists and either no old status
            // exists or the descriptions differ; a missing new status always gives false.
            if (Case.Status != null)
            {
                if (OldCase.Status != null)
                {
                    IsStatusChanged = Case.Status.Description != OldCase.Status.Description;
                }
                else
                {
                    IsStatusChanged = true;
                }
            }

            logger.DebugFormat("IsStatusChanged={0}", IsStatusChanged);

            caseLk01.stuurgegevens = GetStuurgegevens<ZAKStuurgegevensLk01>(Case.OrganisationCode, NewCase.SenderApplication, NewCase.SenderOrganization, NewCase.Vendor);
            caseLk01.parameters = GetParameters<ParametersLk01>(Mutatiesoort.W, IndicatorOvername.I);

            // The array order is fixed: index 0 is the old image and index 1 is the new image.
            caseLk01.@object = new ZAKkennisgeving[2];


            caseLk01.@object[0] = GetCase<ZAKLk01>(OldCase, NewCase.Vendor.UseMarkAsCaseId, Verwerkingssoort.W);
            // The old image requests the increment only when the status is unchanged; the new
            // image below requests it only when the status changed.
            var timestampToIncrease = CommonUtility.GetStatusTimeStamp(Case.ExternalId, SQLUtility, incrementTimestamp: !IsStatusChanged);
            CaseConverter.SetStatus(caseLk01.@object[0], OldCase, Verwerkingssoort.T, !IsStatusChanged, timestampToIncrease);
            // The true argument selects the validity period for the old image; the new image gets
            // false plus a registration timestamp.
            caseLk01.@object[0].tijdvakGeldigheid = GetTijdvakGeldigheid(true);


            caseLk01.@object[1] = GetCase<ZAKLk01>(Case, NewCase.Vendor.UseMarkAsCaseId, Verwerkingssoort.W);
            var timestampToIncrease2 = CommonUtility.GetStatusTimeStamp(Case.ExternalId, SQLUtility, incrementTimestamp: IsStatusChanged);
            CaseConverter.SetStatus(caseLk01.@object[1], Case, Verwerkingssoort.T, isStatusChanged: IsStatusChanged, timestampToIncrease2);
            caseLk01.@object[1].tijdvakGeldigheid = GetTijdvakGeldigheid(false);
            caseLk01.@object[1].tijdstipRegistratie = GetTijdstipe();

            return caseLk01;
        }
    }
}
