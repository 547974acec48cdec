/*
 * Snapshot of one employee's presence: the current status and its text, the channel list and
 * current channel, login and logout times, and the phone status, aux code and change time.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class EmployeeStatusDto : BaseDto
   {
      public string EmployeeId { get; set; }
      
      public FreeBusyStatus CurrentStatus { get; set; }
      
      public string CurrentStatusText { get; set; }
      
      public DateTime StatusChangeTime { get; set; }
      
      /// <summary>
      /// Channels is not initialised, so it is null on a new instance until assigned.
      /// </summary>
      public List<string> Channels { get; set; }
      
      public string CurrentChannel { get; set; }
      
      public DateTime ChannelChangeTime { get; set; }
      
      public DateTime LoggedInTime { get; set; }
      
      /// <summary>
      /// LoggedOutTime and PhoneChangeTime are nullable; the other times are plain DateTime and
      /// default to DateTime.MinValue.
      /// </summary>
      public DateTime? LoggedOutTime { get; set; }
      
      public PhoneStatusEnum PhoneStatus { get; set; }
      
      public string PhoneAuxCode { get; set; }
      
      public DateTime? PhoneChangeTime { get; set; }
   }
}
