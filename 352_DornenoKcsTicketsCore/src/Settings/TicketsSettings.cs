/*
 * Declares the ticket module's settings as plain auto-properties. Attributes tag each one with an
 * upper-case configuration key, a value type and an order number, and some with a DefaultValue.
 * The class itself holds no logic and reads nothing.
 */
using System.ComponentModel;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tickets.Core.Settings
{
  [Schema(ClassType.Concept)]
  public class TicketsSettings
  {
    /// <summary>
    /// No DefaultValue is given, so a new instance holds false.
    /// </summary>
    [ConfigurationKey("HANDLERENABLED", 0)]
    [ConfigurationValue(ConfigurationValueType.Boolean, false, 0)]
    public bool HandlerEnabled
    {
      get;
      set;
    }
    
    /// <summary>
    /// DefaultValue from System.ComponentModel is metadata only and does not set the property, so a
    /// new instance still holds 0 until something copies the attribute's value in.
    /// </summary>
    [ConfigurationKey("RESULTPERRESPONSE", 0)]
    [ConfigurationValue(ConfigurationValueType.Integer, false, 0)]
    [DefaultValue(20)]
    public int ResultPerResponse
    {
      get;
      set;
    }

    /// <summary>
    /// The value type is Json, but the text is kept as a raw string, and nothing in this class
    /// parses it.
    /// </summary>
    [ConfigurationKey("TICKETSCONFIGURATION", 0)]
    [ConfigurationValue(ConfigurationValueType.Json, false, 1)]
    public string TicketsConfiguration
    {
      get;
      set;
    }

    /// <summary>
    /// No default is declared, so a new instance holds null.
    /// </summary>
    [ConfigurationKey("SOURCELOCATION", 0)]
    [ConfigurationValue(ConfigurationValueType.String, false, 2)]
    public string SourceLocation
    {
      get;
      set;
    }

    /// <summary>
    /// The default holds two words separated by a pipe, 'Ticket' and 'Tickets'; this class does not
    /// split them.
    /// </summary>
    [ConfigurationKey("TITLETEXT", 0)]
    [ConfigurationValue(ConfigurationValueType.String, false, 3)]
    [DefaultValue("Ticket|Tickets")]
    public string TitleText
    {
      get;
      set;
    }

    /// <summary>
    /// This flag and the next declare false as their default, which is also the bool default, so a
    /// new instance already agrees with the declared value.
    /// </summary>
    [ConfigurationKey("SENDREMINDERSAUTOMATICALLY", 0)]
    [ConfigurationValue(ConfigurationValueType.Boolean, false, 4)]
    [DefaultValue(false)]
    public bool SendReminderAutomatically
    {
      get;
      set;
    }

    [ConfigurationKey("SENDINDIVIDUALREMINDER", 0)]
    [ConfigurationValue(ConfigurationValueType.Boolean, false, 5)]
    [DefaultValue(false)]
    public bool SendIndividualReminder
    {
      get;
      set;
    }

    /// <summary>
    /// Defaults of 2 are declared here and for MaximumReminderCount, but as with ResultPerResponse
    /// a new instance starts at 0 unless the attribute value is applied elsewhere.
    /// </summary>
    [ConfigurationKey("FIRSTREMINDERDAYS", 0)]
    [ConfigurationValue(ConfigurationValueType.Integer, false, 6)]
    [DefaultValue(2)]
    public int FirstReminderDays
    {
      get;
      set;
    }

    [ConfigurationKey("MAXIMUMREMINDERCOUNT", 0)]
    [ConfigurationValue(ConfigurationValueType.Integer, false, 7)]
    [DefaultValue(2)]
    public int MaximumReminderCount
    {
      get;
      set;
    }

    /// <summary>
    /// The default subject is Dutch text, like the body template below.
    /// </summary>
    [ConfigurationKey("REMINDEREMAILSUBJECT", 0)]
    [ConfigurationValue(ConfigurationValueType.String, false, 8)]
    [DefaultValue("Vergeet niet deze cases af te handelen")]
    public string ReminderEmailSubject
    {
      get;
      set;
    }

    /// <summary>
    /// The default body is a DotLiquid template. It loops over TicketList, numbers rows with
    /// forloop.index (which starts at 1), formats CreatedDate and DueDate with the date filter, and
    /// builds each link from JKCAPPLICATIONURL and Ticket.Id, matching the Hash keys set in
    /// RenderTicketReminderEmail. It has no &lt;tbody&gt; tag, so if it were passed there as
    /// HtmlBody the tbody splice would leave it unchanged and its own loop would stay the only one.
    /// </summary>
    [ConfigurationKey("REMINDEREMAILBODY", 0)]
    [ConfigurationValue(ConfigurationValueType.Json, false, 8)]
    [DefaultValue(@"<html>
  <head>
    <style>
      body, p, td, th, div {
      font-family: Tahoma;
      font-size: 9pt;
      }
    </style>
  </head>
  <body>
    <p>U wordt verzocht de verlopen cases in de onderstaande lijst zo spoedig mogelijk af te handelen</p>
    <table border='1' cellpadding='0' cellspacing='0'>
      <tr style='height:30px; background-color:#34b7db; color:White;'>
        <td style='margin-left:5px;margin-right:5px;width:50px'>
          <b>Nr</b>
        </td>
        <td style='margin-left:5px;margin-right:5px;width:250px'>
          <b>Klant</b>
        </td>
        <td style='margin-left:5px;margin-right:5px;width:400px'>
          <b>Omschrijving</b>
        </td>
        <td style='margin-left:5px;margin-right:5px;width:250px'>
          <b>Telefoonnummer</b>
        </td>
        <td style='margin-left:5px;margin-right:5px;width:150px'>
          <b>Aangemaakt op</b>
        </td>
        <td style='margin-left:5px;margin-right:5px;width:250px'>
          <b>Afhandelen voor</b>
        </td>
        <td style='margin-left:5px;margin-right:5px;width:150px'>
          <b>Aangemaakt door</b>
        </td>
        <td style='margin-left:5px;margin-right:5px;width:400px'>
          <b>Open in Klantcontact Systeem</b>
        </td>
      </tr>
        {% for Ticket in TicketList -%}
            <tr style='height:25px;'>
        <td style='margin-left:5px;margin-right:5px;width:50px'>{{forloop.index}}</td>
        <td style='margin-left:5px;margin-right:5px;width:250px'>{{Ticket.CustomerName}}</td>
        <td style='margin-left:5px;margin-right:5px;width:400px'>{{Ticket.Description}}</td>
        <td style='margin-left:5px;margin-right:5px;width:250px'>{{Ticket.ContactPhoneNumber}}</td>
        <td style='margin-left:5px;margin-right:5px;width:150px'>{{Ticket.CreatedDate|date:'dd-MMM-yyyy'}}</td>
        <td style='margin-left:5px;margin-right:5px;width:250px'>{{Ticket.DueDate|date:'dd-MMM-yyyy'}}</td>
        <td style='margin-left:5px;margin-right:5px;width:150px'>{{Ticket.CreatedByText}}</td>
        <td style='margin-left:5px;margin-right:5px;width:400px'>
          <a href='{{JKCAPPLICATIONURL}}/default.aspx?a=/detail/ticket/{{Ticket.Id}}'> Details lezen in klantcontact systeem </a>
        </td>
      </tr>
        {% endfor -%}
    </table>
    <p>Met vriendelijke groet,</p>
    <p>Dorneno KlantContactSysteem</p>
  </body> 
</html>")]
    public string ReminderEmailBody
    {
      get;
      set;
    }
  }
}
