/*
 * Renders ticket e-mails from DotLiquid templates. The static constructor runs before any member
 * here is used; it registers the ticket DTOs as safe types and sets C# member naming. Both render
 * methods fill a Hash with the application URL and system name, render the subject and HTML body
 * through the Render extension, and prefix a head that zeroes paragraph margins. The reminder path
 * splices a loop into the body's first tbody and writes into a given request, while the
 * single-ticket path builds a new request.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using DotLiquid;
using DotLiquid.NamingConventions;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Tickets.Core.Templates
{
  public static class TemplateHelper
  {
    /// <summary>
    /// DotLiquid's default naming convention is snake_case; the C# convention set here makes
    /// {{Ticket.CustomerName}} match the property name as written.
    /// </summary>
    static TemplateHelper()
    {
      RegisterTemplateType<TicketDto>();
      RegisterTemplateType<TicketTypeDto>();
      RegisterTemplateType<FieldDto>();
      RegisterTemplateType<FieldDataType>();
      RegisterTemplateType<TicketHandlerDto>();

      DotLiquid.Template.NamingConvention = new CSharpNamingConvention();
    }

    public static void RegisterTemplateType<T>()
    {
      Template.RegisterSafeType(typeof(T), GetMemberNames<T>());
    }

    /// <summary>
    /// GetProperties() returns public instance and static properties, and the IsPublic check also
    /// drops any whose getter is not public, for example a property with a private get and a public
    /// set.
    /// </summary>
    public static string[] GetMemberNames<T>()
    {
      return (from p in typeof(T).GetProperties()
              where p.CanRead && p.GetMethod.IsPublic
              select p.Name).ToArray();
    }

    /// <summary>
    /// The template is parsed again on every call; nothing is cached.
    /// </summary>
    public static string Render(this string rawTemplate, Hash variables)
    {
      return Template.Parse(rawTemplate).Render(variables);
    }

    public static void RenderTicketReminderEmail(SendEmailRequest sendEmailRequest, EmailNotificationDto emailNotification, List<TicketDto> ticketList, string ticketSystemName)
    {
      Hash variables = new Hash();
      variables.Add("JKCAPPLICATIONURL", GetApplicationUrlFromSettings());
      variables.Add("TicketSystemName", ticketSystemName);
      variables.Add("TicketList", ticketList.OrderBy(x => x.DueDate).ToList());
      var htmlBody = emailNotification.HtmlBody;
      // Count 2 splits only at the first <tbody>. For example,
      // '<tbody><tr>{{Ticket.Id}}</tr></tbody>' becomes '<tbody> {% for Ticket in TicketList %}
      // <tr>{{Ticket.Id}}</tr> {% endfor %} </tbody>', so the row repeats once per ticket,
      // earliest DueDate first.
      var temp = htmlBody.Split(new string[] { "<tbody>" }, 2, StringSplitOptions.None);
      if (temp != null && temp.Count() > 1)
      {
        htmlBody = temp[0] + "<tbody> {% for Ticket in TicketList %} " + temp[1];
        temp = htmlBody.Split(new string[] { "</tbody>" }, 2, StringSplitOptions.None);
        htmlBody = temp[0] + " {% endfor %} </tbody>" + temp[1];
      }
      htmlBody = htmlBody.Render(variables);

      // With a null request or EmailDetail the rendered text is dropped. Existing Header and Body
      // objects are reused, so fields other than Subject and Body keep the values the caller set.
      if (sendEmailRequest != null && sendEmailRequest.EmailDetail != null)
      {
        if (sendEmailRequest.EmailDetail.Header == null)
        {
          sendEmailRequest.EmailDetail.Header = new EmailHeaderDto();
        }

        sendEmailRequest.EmailDetail.Header.Subject = emailNotification.Subject.Render(variables);

        if (sendEmailRequest.EmailDetail.Body == null)
        {
          sendEmailRequest.EmailDetail.Body = new EmailBodyDto();
        }

        var emailHtmlHeader = @"<head><style>p{margin:0;padding:0}</style></head>";

        sendEmailRequest.EmailDetail.Body.Body = emailHtmlHeader + htmlBody;
      }
    }

    public static string GetApplicationUrlFromSettings()
    {
      using (var settings = new ApplicationSettings())
      {
        return settings.GetApplicationSetting("KcsApplicationUrl");
      }
    }

    /// <summary>
    /// ticket must not be null, since ticket.Number is read directly.
    /// </summary>
    public static SendEmailRequest RenderTicketEmail(EmailNotificationDto emailTemplate, TicketDto ticket, string ticketSystemName, List<string> toRecipients)
    {
      Hash variables = new Hash();
      variables.Add("JKCAPPLICATIONURL", GetApplicationUrlFromSettings());
      variables.Add("TicketSystemName", ticketSystemName);
      variables.Add("Ticket", ticket);
      variables.Add("TicketNumber", ticket.Number.ToString());
      variables.Add("TicketState", ticket.State);
      var emailHtmlHeader = @"<head><style>p{margin:0;padding:0}</style></head>";

      var emailHtmlBody = emailTemplate.HtmlBody.Render(variables);

      var request = new SendEmailRequest
      {
        EmailDetail = new EmailDto
        {
          Header = new EmailHeaderDto
          {
            To = toRecipients,
            Subject = emailTemplate.Subject.Render(variables)
          },
          Body = new EmailBodyDto
          {
            IsBodyHtml = true,
            Body = emailHtmlHeader + emailHtmlBody
          }
        }
      };

      return request;
    }
  }
}
