/*
 * Reads the notes of one VelviVia entity over a connect-service connection and turns them into
 * contact moments. GetRelatedContactHistory opens a connection through
 * GetConnectServiceConnection, which builds it from the caller's logon name and connection
 * settings in HandlerSettings. It then looks the entity up, choosing the lookup overload by search
 * object. Only when the entity has a non-blank DornenoUniqueID does GetContactHistory map its text
 * notes. GetContactObjects attaches the entity itself to each moment. The connection is closed in
 * a finally block once the lookup has started.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Linq;

using Dorneno.Kcs.ContactHistory.Dtos;
using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using ConnectServiceConnection = Dorneno.Kcs.SupportClasses.VelviVia.ConnectServiceConnection;

using Resources = Dorneno.Kcs.Core.Resources.Resources;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.ContactHistory.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Employees.Dtos;

namespace Dorneno.Kcs.ContactHistory.VelviVia
{
    internal static class ConnectHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConnectHelper));

        /// <summary>
        /// Returns an empty list when the entity is not found or has no usable notes. The
        /// connection is opened before the try block, so an exception while opening it propagates
        /// without reaching the finally.
        /// </summary>
        public static List<ContactMomentDto> GetRelatedContactHistory(string logOnName, EntityFqdn entityFqdn, string identifier, SearchRelatedObject searchRelatedObject)
        {
            var relations = new List<ContactMomentDto>();

            Logger.DebugFormat("Searching ContactHistory for '{0}' with identifier[{1}]", entityFqdn, identifier);

            //Start of SOAP request with VelviVia-----------
            ConnectServiceConnection connectServiceConnection = GetConnectServiceConnection(logOnName);
            try
            {

            VelviViaService.Entity entity = null;

            // Case and document searches use the four-argument GetEntity overload with false and
            // true; every other search object uses the two-argument overload.
            if (ServiceHelper.IsCaseDocumentSearchRelatedObject(searchRelatedObject))
                entity = connectServiceConnection.GetEntity(entityFqdn, identifier, false, true);
            else
                entity = connectServiceConnection.GetEntity(entityFqdn, identifier);

            // An entity that comes back without a DornenoUniqueID is handled the same as a missing
            // one: logged and left with an empty result.
            if (entity != null && !string.IsNullOrWhiteSpace(entity.DornenoUniqueID))
            {
                relations = GetContactHistory(entity);
            }
            else
            {
                Logger.DebugFormat("{0} not found.", entityFqdn);
            }

            }
            finally
            {
                // The connection is closed on every path, including an exception from GetEntity or
                // GetContactHistory.
                connectServiceConnection.CloseConnection();
                connectServiceConnection = null;
            }

            return relations;
        }

        /// <summary>
        /// Each connection setting is read through HandlerSettings. ConnectURL, ConnectSystemCode,
        /// ConnectPassword and ConnectViaUrl wrap a failed lookup in a BusinessException, while
        /// EnableHttpsOffloading falls back to false.
        /// </summary>
        private static ConnectServiceConnection GetConnectServiceConnection(string logOnName)
        {
            ConnectServiceConnection connectServiceConnection = new ConnectServiceConnection(
                    logOnName,
                    HandlerSettings.ConnectPassword,
                    HandlerSettings.ConnectSystemCode,
                    HandlerSettings.ConnectURL,
                    HandlerSettings.EnableHttpsOffloading,
                    HandlerSettings.ConnectViaUrl);

            connectServiceConnection.InitConnection();

            // Callers can rely on VelviVia client being non-null on any returned connection; an
            // initialization that leaves it null ends in an exception instead.
            if (connectServiceConnection.VelviViaClient == null) throw new Exception("Failed to initialize VelviVia.");

            return connectServiceConnection;
        }

        // Notes as contacthistory
        private static List<ContactMomentDto> GetContactHistory(VelviViaService.Entity entity)
        {
            List<ContactMomentDto> results = new List<ContactMomentDto>();

            List<VelviViaService.Note> notes = new List<VelviViaService.Note>();

            // Only notes of type Text with non-blank text are kept. A null Comments collection
            // leaves the list empty, so no moments are built.
            if (entity.Comments != null) notes = entity.Comments.Where(x => x.NoteType == VelviViaService.NoteType.Text && !string.IsNullOrWhiteSpace(x.Text)).ToList();

            if (notes.Any())
            {
                foreach (VelviViaService.Note comment in notes)
                {
                    //Strip ms / date is accapted upto ms level by KCS.
                    DateTime commentDate = new DateTime(comment.Date.Year, comment.Date.Month, comment.Date.Day,
                        comment.Date.Hour, comment.Date.Minute, comment.Date.Second);
           
                    // The Id combines a "VelviVia|" prefix with the note key; for example, key 42
                    // gives "VelviVia|42". Start and end carry the same truncated date, and the
                    // user name is lower-cased.
                    ContactMomentDto contactMoment = new ContactMomentDto
                    {
                        Id = $"VelviVia|{comment.Key}",
                        Subject = comment.Text,
                        ContactType = ContactTypeOption.VelviVia,
                        ContactTypeText = Resources.ToString("ContactType_" + ContactTypeOption.VelviVia.ToString()),
                        StartDate = commentDate,
                        EndDate = commentDate,
                        HandlerDto = new ContactHandlerDto
                        {
                            HandlerObject = new EmployeeDto
                            {
                                LogOnUserName = comment.UserName.ToLower()
                            }
                        },
                        ObjectDtos = GetContactObjects(entity),
                        ObjectSource = typeof(ConnectHelper).Namespace
                    };

                    results.Add(contactMoment);
                }

                // Logged only when at least one note passed the filter.
                Logger.DebugFormat("Contact history count = {0}", results.Count);

            }


            return results;
        }

        /// <summary>
        /// Maps the entity's runtime type to an object type and the source namespace that owns that
        /// kind of object. Any other type yields null rather than an empty list, so ObjectDtos can
        /// be null on the moments.
        /// </summary>
        private static List<ContactObjectDto> GetContactObjects(VelviViaService.Entity entity)
        {

            var result = new ContactObjectDto
            {
                ObjectId = entity.Identifier
            };

            if (entity is VelviViaService.Case)
            {
                result.ObjectType = StringFunctions.ToString(EntityFqdn.Case);
                result.ObjectSource = "Dorneno.Kcs.Cases.VelviVia";
            }
            else
                if (entity is VelviViaService.Document)
                {
                    result.ObjectType = StringFunctions.ToString(EntityFqdn.Document);
                    result.ObjectSource = "Dorneno.Kcs.Documents.VelviVia";
                }
                else
                    if (entity is VelviViaService.Company)
                    {
                        result.ObjectType = StringFunctions.ToString(EntityFqdn.Organization);
                        result.ObjectSource = "Dorneno.Kcs.Organizations.VelviVia";
                    }
                    else
                        if (entity is VelviViaService.Person)
                        {
                            result.ObjectType = StringFunctions.ToString(EntityFqdn.Person);
                            result.ObjectSource = "Dorneno.Kcs.Persons.VelviVia";
                        }
                        else result = null;

            // Stays null unless one of the four known entity types matched; otherwise it becomes a
            // one-element list.
            List<ContactObjectDto> contactObjects = null;
            if (result != null)
            {
                contactObjects = new List<ContactObjectDto> { result };
            }

            return contactObjects;
        }

    }
}
