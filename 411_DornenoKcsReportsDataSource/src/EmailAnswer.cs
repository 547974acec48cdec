/*
 * Plain data holder pairing a title with a list of answer strings and a PresentationMode value.
 */
#region

using Dorneno.Kcs.Reports.Dtos;
using System.Collections.Generic;

#endregion

namespace Dorneno.Kcs.Reports.DataSource
{
  public class EmailAnswer
  {
    public string Title { get; set; }
    /// <summary>
    /// Not initialized here, so it stays null until a caller assigns it.
    /// </summary>
    public List<string> Answers { get; set; }
    public PresentationMode PresentationMode { get; set; }
  }
}
