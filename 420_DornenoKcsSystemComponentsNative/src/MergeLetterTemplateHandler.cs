/*
 * Builds a letter document from a configured HTML template. Handle looks up the template text by
 * ID, merges an organization or person DTO into it, and turns the result into a download ticket.
 * GetLetterTemplate reads the templates from an XML application setting, and GetDownloadTicket
 * writes the HTML to a temporary file for the converter. A response goes to the system-component
 * hub queue on every call and carries Failed unless a ticket was produced.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.SupportClasses.Aspose;
using Dorneno.Kcs.SystemComponents.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace Dorneno.Kcs.SystemComponents.Native
{
    public class MergeLetterTemplateHandler : IHandleMessages<MergeLetterTemplateRequest>
    {
        private log4net.ILog _logger;
        private readonly IBus _bus;

        public MergeLetterTemplateHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(MergeLetterTemplateHandler));
        }

        /// <summary>
        /// The response starts as Failed and is sent after the try block. A null message, a missing
        /// template or a conversion exception therefore still yields a Failed response rather than
        /// none.
        /// </summary>
        public async Task Handle(MergeLetterTemplateRequest message)
        {
            var response = new MergeLetterTemplateResponse()
            {
                Result = ActionResult.Failed
            };
            try
            {
                _logger.Error(string.Format("MergeLetterTemplateRequest: MergeTemplateData={0}, LetterTemplateId={1}", message.MergeTemplateData != null, message.LetterTemplateId));
                // Both the merge data and a non-empty template ID are required; otherwise nothing
                // is done and the Failed response is sent.
                if (message.MergeTemplateData != null && !string.IsNullOrEmpty(message.LetterTemplateId))
                {
                    var letterContentBody = GetLetterTemplate(message.LetterTemplateId);
                    if (string.IsNullOrEmpty(letterContentBody))
                        throw new InvalidOperationException(string.Format("Letter template '{0}' was not found or is empty.", message.LetterTemplateId));
                    
                    _logger.Error(string.Format("MergeLetterTemplateRequest: Body={0}", letterContentBody));

                    // Merge data
                    switch (message.MergeTemplateType)
                    {
                        // Any other MergeTemplateType leaves the template body unmerged, but it is
                        // still converted. The as casts yield null when the data is not of the
                        // named DTO type.
                        case EntityFqdn.Organization:
                            letterContentBody = TemplateHelper.Generate(letterContentBody, message.MergeTemplateData as OrganizationDto);
                            break;
                        case EntityFqdn.Person:
                            letterContentBody = TemplateHelper.Generate(letterContentBody, message.MergeTemplateData as PersonDto);
                            break;
                    }
                    var downloadTicket = GetDownloadTicket(message, letterContentBody);
                    // A null ticket leaves the response at Failed, with no ticket ID or file name.
                    if (downloadTicket != null)
                    {
                        response.Result = ActionResult.Success;
                        response.DownloadTicketId = downloadTicket.TicketId;
                        response.FileName = downloadTicket.LocalFileName;

                        _logger.Error(string.Format("MergeLetterTemplateRequest: TicketId={0}, FileName={1}", downloadTicket.TicketId, downloadTicket.LocalFileName));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            await AldevikBus.Send(_bus, HubQueueName.SYSTEMCOMPONENT, response);
        }

        /// <summary>
        /// Returns the TEXT attribute of the first LETTERTEMPLATE whose ID equals the argument
        /// ignoring case, so ID "Welcome" matches "WELCOME". It returns an empty string when the
        /// setting is empty, has no such nodes, or has no match.
        /// </summary>
        private string GetLetterTemplate(string letterTemplateId)
        {
            string letterContentBody = string.Empty;
            Dorneno.Kcs.Configuration.ApplicationSettings systemConfig = new Dorneno.Kcs.Configuration.ApplicationSettings();
            string value = systemConfig.GetApplicationSetting("LetterTemplates");

            if (!string.IsNullOrEmpty(value))
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(value);
                XmlNodeList nodes = document.SelectNodes("LETTERTEMPLATESETTING/LETTERTEMPLATES/LETTERTEMPLATE");
                if (nodes != null && nodes.Count > 0)
                {
                    foreach (XmlNode n in nodes)
                    {
                        // For a node without an ID attribute the indexer returns null and this
                        // line throws; Handle catches the exception and sends Failed.
                        if (string.Compare(n.Attributes["ID"].Value, letterTemplateId, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            letterContentBody = n.Attributes["TEXT"].Value;
                            break;
                        }
                    }
                }
            }
            return letterContentBody;
        }

        /// <summary>
        /// The converter reads from a file, so the merged HTML is written as UTF-8 under a GUID
        /// name in the application temp folder. The finally block deletes that file once the
        /// conversion returns or throws.
        /// </summary>
        private DownloadTicket GetDownloadTicket(MergeLetterTemplateRequest message, string templateBody)
        {
            var convert = new ConvertDocumentInfo
            {
                SessionId = message.SessionId,
                InputFormat = DocumentFormat.Html,
                ChangeHtmlStyle = true,
                OutputFormat = message.CreateAs
            };
           
            var tempFilename = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), $"{Guid.NewGuid().ToString()}.html");
            try
            {
                File.WriteAllText(tempFilename, templateBody, Encoding.UTF8);
                convert.InputFileName = tempFilename;

                var convertDocument = new ConvertDocument();
                return convertDocument.ConvertToDownloadTicket(convert, null);
            }
            finally
            {
                if (File.Exists(tempFilename))
                    File.Delete(tempFilename);
            }
        }
    }
}
