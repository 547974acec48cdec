/*
 * Handles a failure raised during message processing. First, exceptions of three recognized
 * business kinds trigger a notification email built from configuration. Then every exception is
 * replied over the bus and logged. HandleException runs SendRequestFailureMail before
 * ExceptionTransmitter.TransmitException. Errors in either step are logged and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.IO;
using System.Threading.Tasks;
using log4net;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using Dorneno.Integrations.Common;
using BusinessException = Dorneno.Integrations.Messaging.Exception.BusinessException;
using Dorneno.Integrations.Common.Email;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Handler.Common;

namespace DI.StUFZKN.Handler.Common
{
    public class ExceptionProcessor
    {
        private IConfigurationSettingManager ConfigurationSettingManager { get; set; }
        private Rebus.Bus.IBus Bus { get; set; }

        /// <summary>
        /// Both dependencies are required. A null argument throws ArgumentNullException, so later
        /// calls use them without checks.
        /// </summary>
        public ExceptionProcessor(IConfigurationSettingManager configurationSettingManager, Rebus.Bus.IBus bus)
        {
            this.ConfigurationSettingManager = configurationSettingManager ?? throw new ArgumentNullException("configurationSettingManager");
            this.Bus = bus ?? throw new ArgumentNullException("bus");
        }


        private static readonly ILog logger = LogManager.GetLogger(typeof(ExceptionProcessor));

        public async Task HandleException(Exception exception, string correlationId)
        {
            try
            {
                // Only these three kinds get an email. Every other exception goes straight to the
                // reply and the log below.
                if (exception is ConnectBusinessException || exception is StUFZKNBusinessException || exception is StufBusinessException)
                {
                    var businessException = exception as BusinessException;
                    var businessExceptionMessage = new Dorneno.Integrations.Base.Messages.BusinessExceptionMessage();
                    businessExceptionMessage.CorrelationId = correlationId;
                    businessExceptionMessage.ExceptionDetails = businessException.ToDto();
                    // With an empty path, File.Exists returns false, so the mail has no attachment
                    // and its body is just the exception message.
                    await SendRequestFailureMail("", businessExceptionMessage.ExceptionDetails.Message);
                }
                // This runs for every exception, after the mail. If the reply throws, the catch
                // below logs that error instead, and the next line is skipped.
                await ExceptionTransmitter.TransmitException(Bus, correlationId, exception);
                logger.Error(exception, exception);
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
            }
        }

        /// <summary>
        /// Mail is sent only when MailHost, MailTo and MailFrom are all non-blank. A blank one logs
        /// a debug line and returns early.
        /// </summary>
        private async Task SendRequestFailureMail(string filePath, string errorMessage)
        {
            logger.Debug("SendRequestFailureMail:Start");
            try
            {
                var host = ConfigurationSettingManager.GetStringValue("MailHost");

                if (string.IsNullOrWhiteSpace(host))
                {
                    logger.Debug("MailHost is not configured.");
                    return;
                };
                var emailTo = ConfigurationSettingManager.GetStringValue("MailTo");

                if (string.IsNullOrWhiteSpace(emailTo))
                {
                    logger.Debug("MailTo is not configured.");
                    return;
                };

                var emailFrom = ConfigurationSettingManager.GetStringValue("MailFrom");

                if (string.IsNullOrWhiteSpace(emailFrom))
                {
                    logger.Debug("MailFrom is not configured.");
                    return;
                };

                // Separator falls back to "," and must be exactly one character for
                // Convert.ToChar. Otherwise the resulting FormatException reaches the general
                // catch and no mail goes out.
                var emailSender = new EmailSender
                {
                    Host = host,
                    UserName = ConfigurationSettingManager.GetStringValue("SMTPUserName"),
                    Password = ConfigurationSettingManager.GetStringValue("SMTPPassword"),
                    Port = ConfigurationSettingManager.GetIntegerValue("SMTPPort"),
                    To = emailTo,
                    From = emailFrom,
                    Subject = ConfigurationSettingManager.GetStringValue("MailSubject"),
                    Body = errorMessage,
                    Separator = Convert.ToChar(ConfigurationSettingManager.GetStringValue("Separator", ","))
                };

                if (File.Exists(filePath))
                {
                    emailSender.Attachments = new List<string>();
                    emailSender.Attachments.Add(filePath);
                }

                await emailSender.Send();

            }
            catch (SmtpException ex)
            {
                logger.Error(ex);
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
            }
            logger.Debug("SendRequestFailureMail:End");
        }
    }
}
