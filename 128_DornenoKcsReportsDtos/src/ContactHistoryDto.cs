/*
 * Flattens one contact history record for reporting. The type, source, handling and forwarding
 * enums each travel with a parallel text field, and dates, question, answer, creator, durations
 * and forwarding targets sit beside them. The class computes nothing, so every value, including
 * the text forms and the duration strings, is set by whoever fills it.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class ContactHistoryDto : BaseDto
   {
      public string ContactHistoryId { get; set; }

      /// <summary>
      /// ContactTypeText is a separate string that nothing here derives from this enum, so a caller
      /// that changes one must also set the other.
      /// </summary>
      public ContactTypeOption ContactType { get; set; }

      public string ContactTypeText { get; set; }

      public ContactSourceOption ContactSource { get; set; }

      public string ContactSourceText { get; set; }

      /// <summary>
      /// Nullable dates stay null when unset; a plain DateTime would read as DateTime.MinValue
      /// instead.
      /// </summary>
      public DateTime? ReceivedDate { get; set; }

      public DateTime? StartDate { get; set; }

      public DateTime? EndDate { get; set; }

      public string Question { get; set; }

      public string Answer { get; set; }

      public ContactHandleType HandleType { get; set; }

      public string HandleTypeText { get; set; }

      public string CreatedById { get; set; }

      /// <summary>
      /// CreatedBy is a public field, unlike the properties around it, so code that reflects over
      /// properties only will not see it.
      /// </summary>
      public EmployeeDto CreatedBy;

      public string CustomerRole { get; set; }

      public string ProductId { get; set; }

      public string CreatedByName { get; set; }

      public string ThemepageId { get; set; }

      public string PhoneId { get; set; }

      public bool IsPrivateMessage { get; set; }

      public string Tags { get; set; }

      public string DepartmentName { get; set; }

      public string Location { get; set; }

      /// <summary>
      /// Duration, SessionTimeInMinutes and TotalDuration are numbers while SessionTime and
      /// DurationTime are strings, and each is stored independently of the others.
      /// </summary>
      public double Duration { get; set; }

      public double SessionTimeInMinutes { get; set; }

      public string SessionTime { get; set; }

      public string DurationTime { get; set; }

      public string ContactTypeSource { get; set; }

      public double TotalDuration { get; set; }

      public string Mailbox { get; set; }

      public string QuestionFreeText { get; set; }

      public string AnswerFreeText { get; set; }
      public string LocalGroup { get; set; }
      public string ContactEmail { get; set; }

      public string ContactPhoneNumber { get; set; }

      public string CaseNumber { get; set; }

      public string RoleId { get; set; }
      public ContactHandlerType ForwardedToType { get; set; }

      public string ForwardedToTypeText { get; set; }

      public string ForwardedTo { get; set; }

      public ContactHandlerType HandledOnBehalfType { get; set; }

      public string HandledOnBehalfTypeText { get; set; }

      public string HandledOnBehalf { get; set; }

      public string Notes { get; set; }

      public string ForwardedToName { get; set; }
   }
}
