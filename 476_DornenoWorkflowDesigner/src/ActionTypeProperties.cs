/*
 * Data contract carrying two serialized action-type settings: a whole number of days and a flag
 * for counting workdays.
 */
using System;
using System.Runtime.Serialization;


namespace Dorneno.Workflow.Designer
{
  [DataContract]
  public class ActionTypeProperties
  {
    [DataMember]
    public int RappleTermInDays { get; set; }

    [DataMember]
    public Boolean CountInWorkDays { get; set; }
  }
}
