/*
 * Composes StUF-ZKN 0310 ZAKLk02 notifications for a case that was created, deleted or changed.
 * Each public method takes a generic notification message and casts it to its own request type. It
 * copies the case images into the Case and OldCase properties. It then fills stuurgegevens and
 * parameters, using mutation kind T, V or W, and builds the object array through base helpers plus
 * CaseConverter. Status timestamps come from CommonUtility.GetStatusTimeStamp, which is backed by
 * SQLUtility, and are passed into CaseConverter.SetStatus.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    public class MessageComposer : MessageComposerBase
    {
        /// <summary>
        /// The logger is named after the declaring type's short name, so log output for this class
        /// appears under "MessageComposer".
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

        /// <summary>
        /// Each compose method overwrites this with the request's new case and reads it for the
        /// rest of that call, so the instance keeps the last case it composed.
        /// </summary>
        public Dorneno.Integrations.Base.Dtos.CaseDto Case { get; set; }
        /// <summary>
        /// Only ChangeCase assigns this; it holds the case as it was before the change and feeds
        /// object index 0 of the change message.
        /// </summary>
        public Dorneno.Integrations.Base.Dtos.CaseDto OldCase { get; set; }

        public ZAKLk02 NewCase(BaseSendNotificatonMessage StUFMessage)
        {
            logger.Debug("NewCase: Start");
            ZAKLk02 caseLk02 = new ZAKLk02();
            NewCaseRequest0310 NewCase = StUFMessage as NewCaseRequest0310;
            if (NewCase != null)
            {
                // The cast to CaseRequest0310 reaches the NewCase property that all three request
                // types share.
                Case = ((CaseRequest0310)NewCase).NewCase;
            }

            caseLk02.stuurgegevens = GetStuurgegevens<ZAKStuurgegevensLk02>(Case.OrganisationCode, NewCase.SenderApplication, NewCase.SenderOrganization, NewCase.Vendor);

            // This synchronous Lk02 variant passes no IndicatorOvername, unlike the Lk01 composer.
            caseLk02.parameters = GetParameters<ParametersLk02>(Mutatiesoort.T, default(IndicatorOvername?));

            caseLk02.@object = new ZAKkennisgeving[1];

            caseLk02.@object[0] = GetCase<ZAKLk02>(Case, NewCase.Vendor.UseMarkAsCaseId, Verwerkingssoort.T);

            // Handler and responsible person are added only for new cases; the delete and change
            // paths do not set them.
            CaseConverter.SetCaseHandler<BaseStUF>(caseLk02.@object[0], Case, Verwerkingssoort.T);
            CaseConverter.SetCaseResponsiblePerson<BaseStUF>(caseLk02.@object[0], Case, Verwerkingssoort.T);

            // A new case always asks for an incremented status timestamp, and SetStatus receives
            // isStatusChanged true to match.
            var timestampToIncrease = CommonUtility.GetStatusTimeStamp(Case.ExternalId, SQLUtility, incrementTimestamp: true);

            CaseConverter.SetStatus(caseLk02.@object[0], Case, Verwerkingssoort.T, isStatusChanged: true, timestampToIncrease);


            logger.Debug("NewCase: End");
            return caseLk02;
        }
        public ZAKLk02 DeleteCase(BaseSendNotificatonMessage StUFMessage)
        {
            logger.Debug("DeleteCase:Start");
            ZAKLk02 caseLk02 = new ZAKLk02();
            DeleteCaseRequest0310 NewCase = StUFMessage as DeleteCaseRequest0310;
            if (NewCase != null)
            {
                Case = ((CaseRequest0310)NewCase).NewCase;
            }

            caseLk02.stuurgegevens = GetStuurgegevens<ZAKStuurgegevensLk02>(Case.OrganisationCode, NewCase.SenderApplication, NewCase.SenderOrganization, NewCase.Vendor);
            caseLk02.parameters = GetParameters<ParametersLk02>(Mutatiesoort.V, default(IndicatorOvername?));
            logger.Debug("Creating Object");
            caseLk02.@object = new ZAKkennisgeving[1];
            // GetDeleteCase builds the object instead of GetCase, and only the case type is added
            // afterwards, so no status, handler or responsible person is sent for a delete.
            caseLk02.@object[0] = GetDeleteCase(Case, NewCase.Vendor.UseMarkAsCaseId);
            logger.DebugFormat("Case Identificatie {0}", caseLk02.@object[0].identificatie.Value);
            CaseConverter.SetCaseType(caseLk02.@object[0], Case, Verwerkingssoort.V);
            logger.Debug("DeleteCase:End");
            return caseLk02;
        }
        public ZAKLk02 ChangeCase(BaseSendNotificatonMessage StUFMessage)
        {
            ZAKLk02 caseLk02 = new ZAKLk02();
            ChangedCaseRequest0310 NewCase = StUFMessage as ChangedCaseRequest0310;
            if (NewCase != null)
            {
                Case = ((CaseRequest0310)NewCase).NewCase;
                OldCase = ((CaseRequest0310)NewCase).OldCase;
            }

            // Example: old status "Open" and new "Closed" gives true; new status present and old
            // null gives true; new status null gives false whatever the old status is.
            var IsStatusChanged = false;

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

            caseLk02.stuurgegevens = GetStuurgegevens<ZAKStuurgegevensLk02>(Case.OrganisationCode, NewCase.SenderApplication, NewCase.SenderOrganization, NewCase.Vendor);
            caseLk02.parameters = GetParameters<ParametersLk02>(Mutatiesoort.W, default(IndicatorOvername?));

            // Index 0 carries the old image and index 1 the new image, and the composition below
            // depends on that order.
            caseLk02.@object = new ZAKkennisgeving[2];


            caseLk02.@object[0] = GetCase<ZAKLk02>(OldCase, NewCase.Vendor.UseMarkAsCaseId, Verwerkingssoort.W);
            // The two timestamp calls pass opposite increment flags, so the increment request goes
            // with the new image when the status changed and with the old image otherwise.
            var timestampToIncrease = CommonUtility.GetStatusTimeStamp(Case.ExternalId, SQLUtility, incrementTimestamp: !IsStatusChanged);
            // The case object is marked W, but its status is written with processing kind T.
            CaseConverter.SetStatus(caseLk02.@object[0], OldCase, Verwerkingssoort.T, !IsStatusChanged, timestampToIncrease);
            // GetTijdvakGeldigheid(true) is used for the old image and false for the new one; only
            // the new image gets tijdstipRegistratie.
            caseLk02.@object[0].tijdvakGeldigheid = GetTijdvakGeldigheid(true);


            caseLk02.@object[1] = GetCase<ZAKLk02>(Case, NewCase.Vendor.UseMarkAsCaseId, Verwerkingssoort.W);
            var timestampToIncrease2 = CommonUtility.GetStatusTimeStamp(Case.ExternalId, SQLUtility, incrementTimestamp: IsStatusChanged);
            CaseConverter.SetStatus(caseLk02.@object[1], Case, Verwerkingssoort.T, isStatusChanged: IsStatusChanged, timestampToIncrease2);
            caseLk02.@object[1].tijdvakGeldigheid = GetTijdvakGeldigheid(false);
            caseLk02.@object[1].tijdstipRegistratie = GetTijdstipe();
            return caseLk02;
        }
    }
}
