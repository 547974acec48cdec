/*
 * Builds an actionable message for a task e-mail and hands it to the injected
 * IActionableMessageSender without waiting for the result. ActionableMessagesSender takes the
 * e-mail request, the label values and the task, and adds two dropdown inputs read from the
 * application settings. The remaining fields come from the request and from HandlerSettings. A
 * message is sent only when the request has at least one recipient. Synchronous errors are logged
 * and swallowed here, and asynchronous ones are logged by a continuation on the returned task.
 */
using Dorneno.ActionableMessages.Client.Interfaces;
using Dorneno.ActionableMessages.Model;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Email.Messages;
using log4net;
using MessageType = Dorneno.ActionableMessages.Model.MessageType;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Cdr
{
   public class ActionableMessageSenderHelper
   {
      private readonly ILog _logger = LogManager.GetLogger(typeof(ActionableMessageSenderHelper));
      private IActionableMessageSender _actionableMessageSender;

      public ActionableMessageSenderHelper()
      {

      }

      /// <summary>
      /// Only this constructor sets the sender that ActionableMessagesSender calls; the
      /// parameterless one leaves it unassigned.
      /// </summary>
      public ActionableMessageSenderHelper(IActionableMessageSender actionableMessageSender)
      {
         _actionableMessageSender = actionableMessageSender;
      }

      #region ActionableMessageSender

      public void ActionableMessagesSender(SendEmailRequest request, List<LabelValue> labelValues, TaskDto taskDto)
      {
         var isUatEnvironment = HandlerSettings.ActionableMessagesTestEnvironmentEnabled;

         // Both lists are built before the try block, so an exception while reading either setting
         // reaches the caller instead of being logged here.
         var dropdownInputList = new List<DropdownInput>();

         dropdownInputList.Add(GetDropdownAnswersList());
         dropdownInputList.Add(GetDropdownReasonsList());

         try
         {
            // A request with no header, no To list or an empty To list sends nothing and logs
            // nothing.
            if (request.EmailDetail != null && request.EmailDetail.Header != null &&
                                           request.EmailDetail.Header.To != null && request.EmailDetail.Header.To.Count > 0)
            {
               // The two Guid constructions throw FormatException for a malformed instance id or
               // task id, and the catch below logs it so that no message is sent. Recipients are
               // joined with semicolons, so To entries A and B give "A;B", while HandlerUserName
               // takes only A.
               var actionableMessage = new ActionableMessage()
               {
                  Type = MessageType.HandleActionKcs,
                  Application = Application.Kcs,
                  RecipientEmailAddress = string.Join(";", request.EmailDetail.Header.To),
                  MailSubject = request.EmailDetail.Header.Subject,
                  DateSent = DateTime.Now,
                  GreetingsMessage = HandlerSettings.EMailGreeting,
                  Signature = HandlerSettings.EmailSignature,
                  HtmlBody = request.EmailDetail.Body != null ? request.EmailDetail.Body.Body : "",
                  LabelValues = labelValues,
                  InstanceId = new Guid(HandlerSettings.KcsInstanceId),
                  InstanceIpAddress = request.IpAddress,
                  DropdownInputs = dropdownInputList,
                  ActionableMessagesTestEnvironmentEnabled = isUatEnvironment,
                  HandleActionId = new Guid(taskDto.Id),
                  HandlerUserName = request.EmailDetail.Header.To[0],
                  OriginatorId = HandlerSettings.ActionableMessageOriginatorId
               };

               // The returned task is not awaited, so errors that happen asynchronously are not
               // caught by this try block; they are logged when the task faults.
               _actionableMessageSender.ProcessAsync(actionableMessage, isUatEnvironment)
                  .ContinueWith(t => _logger.Error(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
            }
         }
         catch (Exception exception)
         {
            _logger.Error(exception);
         }
      }
      #endregion
      private DropdownInput GetDropdownAnswersList()
      {
         // The setting is split on each character of Environment.NewLine and empty pieces are
         // dropped, so with "\r\n" the text "Yes\r\n\r\nNo" yields exactly "Yes" and "No".
         var answerList = new List<string>(HandlerSettings.AppSettings["DEFAULTANSWERS"].Split(Environment.NewLine.ToCharArray(),
            StringSplitOptions.RemoveEmptyEntries));
         return new DropdownInput() { Id = "%dropdown1%", DisplayValues = answerList };
      }

      private DropdownInput GetDropdownReasonsList()
      {
         // The reasons are split the same way as the answers, and the ids "%dropdown1%" and
         // "%dropdown2%" tell the two lists apart.
         var reasonList = new List<string>(HandlerSettings.AppSettings["DEFAULTFAILEDATTEMPTREASONS"].Split(Environment.NewLine.ToCharArray(),
            StringSplitOptions.RemoveEmptyEntries));
         return new DropdownInput() { Id = "%dropdown2%", DisplayValues = reasonList };
      }
   }
}
