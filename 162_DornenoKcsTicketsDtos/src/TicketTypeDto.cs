/*
 * Defines one ticket type: its title, its state, priority and lead-time lists with default state
 * and priority, its fields, field groups, rules and email notifications, its display order and its
 * publication flag. Each collection is backed by a field created empty, so a new or partly
 * deserialized object returns empty collections rather than null. The setters still accept null
 * and replace the instance.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Tickets.Dtos
{
    public class TicketTypeDto
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        private FieldListDto _states = new FieldListDto();

        public FieldListDto States
        {
            get { return _states; }
            set { _states = value; }
        }

        /// <summary>
        /// Stored as a string with no check here that it matches an entry in States;
        /// DefaultPriority relates to Priorities in the same way.
        /// </summary>
        public string DefaultState { get; set; }

        private FieldListDto _priorities = new FieldListDto();

        public FieldListDto Priorities
        {
            get { return _priorities; }
            set { _priorities = value; }
        }

        /// <summary>
        /// Plain int with default 0; nothing in this class uses it to work out a due state.
        /// </summary>
        public int WarnDueDateInNumberOfDays { get; set; }

        public string DefaultPriority { get; set; }

        private List<FieldDto> _fields = new List<FieldDto>();

        /// <summary>
        /// Json.NET by default adds into the existing list rather than assigning a new one, so
        /// deserialized items join whatever the field already holds.
        /// </summary>
        public List<FieldDto> Fields
        {
            get { return _fields; }
            set { _fields = value; }
        }

        private List<FieldGroupDto> _fieldGroups = new List<FieldGroupDto>();

        public List<FieldGroupDto> FieldGroups
        {
            get { return _fieldGroups; }
            set { _fieldGroups = value; }
        }

        private List<RuleDto> _rules = new List<RuleDto>();

        public List<RuleDto> Rules
        {
            get { return _rules; }
            set { _rules = value; }
        }

        public string TicketHandlerEmailNotificationTemplateId { get; set; }

        private List<EmailNotificationDto> _emailNotifications = new List<EmailNotificationDto>();

        public List<EmailNotificationDto> EmailNotifications
        {
            get { return _emailNotifications; }
            set { _emailNotifications = value; }
        }

        /// <summary>
        /// Defaults to 0, just as IsPublished defaults to false.
        /// </summary>
        public int Order { get; set; }

        public bool IsPublished { get; set; }

        private FieldListDto _leadTimes = new FieldListDto();
        public FieldListDto LeadTimes
        {
            get { return _leadTimes; }
            set { _leadTimes = value; }
        }
    }
}
