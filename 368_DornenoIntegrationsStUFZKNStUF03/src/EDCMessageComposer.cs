using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    /// <summary>
    /// Builds StUF-ZKN 0310 document notifications (EDCLk02) for create, change and delete.
    /// </summary>
    public class EDCMessageComposer : EDCMessageComposerBase
    {
        public EDCLk02 NewDocument(BaseSendNotificatonMessage message)
        {
            var request = (DocumentRequest0310)message;
            return Compose(request, Mutatiesoort.T, CreateEDCkennisgeving(request.NewDocument, request.File, Verwerkingssoort.T, request.Vendor, true));
        }

        /// <summary>
        /// A change carries the old state first and the new state second, as a case change does.
        /// </summary>
        public EDCLk02 UpdateDocument(BaseSendNotificatonMessage message)
        {
            var request = (DocumentRequest0310)message;
            var newState = CreateEDCkennisgeving(request.NewDocument, request.File, Verwerkingssoort.W, request.Vendor, request.IsFileContentChanged);
            return request.OldDocument == null
                ? Compose(request, Mutatiesoort.W, newState)
                : Compose(request, Mutatiesoort.W, CreateEDCkennisgeving(request.OldDocument, request.File, Verwerkingssoort.W, request.Vendor), newState);
        }

        public EDCLk02 DeleteDocument(BaseSendNotificatonMessage message)
        {
            var request = (DocumentRequest0310)message;
            return Compose(request, Mutatiesoort.V, GetDeleteDocumentKennisgeving(request.NewDocument, request.File, request.Vendor));
        }

        private EDCLk02 Compose(DocumentRequest0310 request, Mutatiesoort mutatiesoort, params EDCkennisgeving[] objects)
        {
            var stuurgegevens = GetStuurgegevens<Stuurgegevens>(request.NewDocument.LinkedCase?.OrganisationCode, request.SenderApplication, request.SenderOrganization, request.Vendor);
            stuurgegevens.berichtcode = Dorneno.Integrations.StUF.Berichtcode.Lk02;
            return new EDCLk02
            {
                stuurgegevens = stuurgegevens,
                parameters = GetParameters<ParametersLk02>(mutatiesoort, null),
                @object = objects
            };
        }
    }

    /// <summary>
    /// Builds StUF-ZKN 0310 document notifications (EDCLk01) for create, change and delete.
    /// </summary>
    public class EDCMessageComposerAsync : EDCMessageComposerBase
    {
        public EDCLk01 NewDocument(BaseSendNotificatonMessage message)
        {
            var request = (DocumentRequest0310)message;
            return Compose(request, Mutatiesoort.T, CreateEDCkennisgeving(request.NewDocument, request.File, Verwerkingssoort.T, request.Vendor, true));
        }

        public EDCLk01 UpdateDocument(BaseSendNotificatonMessage message)
        {
            var request = (DocumentRequest0310)message;
            var newState = CreateEDCkennisgeving(request.NewDocument, request.File, Verwerkingssoort.W, request.Vendor, request.IsFileContentChanged);
            return request.OldDocument == null
                ? Compose(request, Mutatiesoort.W, newState)
                : Compose(request, Mutatiesoort.W, CreateEDCkennisgeving(request.OldDocument, request.File, Verwerkingssoort.W, request.Vendor), newState);
        }

        public EDCLk01 DeleteDocument(BaseSendNotificatonMessage message)
        {
            var request = (DocumentRequest0310)message;
            return Compose(request, Mutatiesoort.V, GetDeleteDocumentKennisgeving(request.NewDocument, request.File, request.Vendor));
        }

        private EDCLk01 Compose(DocumentRequest0310 request, Mutatiesoort mutatiesoort, params EDCkennisgeving[] objects)
        {
            return new EDCLk01
            {
                stuurgegevens = GetStuurgegevens<EDCStuurgegevensLk01>(request.NewDocument.LinkedCase?.OrganisationCode, request.SenderApplication, request.SenderOrganization, request.Vendor),
                parameters = GetParameters<ParametersLk01>(mutatiesoort, IndicatorOvername.I),
                @object = objects
            };
        }
    }
}
