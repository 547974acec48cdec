namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// Represents a message for the Fetch NotificationMessageDto for specified employee.
    /// </summary>
    [Serializable]
    public class FetchNotificationMessageRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FetchNotificationMessageRequest"/> class.
        /// </summary>
        public FetchNotificationMessageRequest()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FetchNotificationMessageRequest" /> class.
        /// </summary>
        /// <param name="employeeDto">Object of <see cref="BaseDto"/>.</param>
        public FetchNotificationMessageRequest(BaseDto employeeDto)
            : base()
        {
            // The parameter is typed as BaseDto rather than a narrower type, so any DTO derived
            // from BaseDto is accepted here. It is stored with no null check.
            this.EmployeeDto = employeeDto;
        }

        /// <summary>
        /// Gets or sets the EmployeeDto.
        /// </summary>
        public BaseDto EmployeeDto { get; set; }

        public string RelatedEntityId { get; set; }
    }
}
