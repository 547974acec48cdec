/*
 * Holds one entry of a chat queue: its timestamp, the user's connection id, name, contact number
 * and email, a QueueStatus, the assigned handler and assignment time, and a count of failed
 * attempts. Unlike Chat and ChatHistory it has no converter methods. Every change comes through
 * the plain property setters, and no rule links the fields to one another.
 */
using Dorneno.Kcs.Core.Entities;
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Entities
{
    [Schema(ClassType.EntityWithoutTransaction)]
    public class ChatMessageQueue : BaseEntity
    {
        #region Fields...

        private DateTime onDateTime;
        /// <summary>
        /// Nullable, while onDateTime is not. Nothing here requires it to be set together with
        /// assignedHandlerId, so either can be present without the other.
        /// </summary>
        private DateTime? assignedDateTime;
        private string userConnectionId;
        private string userName;
        /// <summary>
        /// Named differently from Chat's UserMobileNumber, and nothing in this class maps one to
        /// the other.
        /// </summary>
        private string userContactNumber;
        private string userEmailAddress;
        /// <summary>
        /// Unless set, holds the default value of QueueStatus.
        /// </summary>
        private QueueStatus queueStatus;
        private string assignedHandlerId;
        /// <summary>
        /// Starts at zero for a new instance and changes only through its setter. No bound or
        /// overflow check is applied, so any int, including a negative one, can be stored.
        /// </summary>
        private int failedAttemptCount;

        #endregion
                                
        #region Public properties...
                
        public virtual DateTime OnDateTime
        {
            get
            {
                return this.onDateTime;
            }
            set
            {
                this.onDateTime = value;
            }
        }

        public virtual DateTime? AssignedDateTime
        {
            get
            {
                return this.assignedDateTime;
            }
            set
            {
                this.assignedDateTime = value;
            }
        }

        public virtual string UserConnectionId
        {
            get
            {
                return this.userConnectionId;
            }
            set
            {
                this.userConnectionId = value;
            }
        }

        public virtual string UserName
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.userName = value;
            }
        }
        
        public virtual string UserContactNumber
        {
            get
            {
                return this.userContactNumber;
            }
            set
            {
                this.userContactNumber = value;
            }
        }
        
        public virtual string UserEmailAddress
        {
            get
            {
                return this.userEmailAddress;
            }
            set
            {
                this.userEmailAddress = value;
            }
        }

        public virtual QueueStatus QueueStatus
        {
            get
            {
                return this.queueStatus;
            }
            set
            {
                this.queueStatus = value;
            }
        }
        
        public virtual string AssignedHandlerId
        {
            get
            {
                return this.assignedHandlerId;
            }
            set
            {
                this.assignedHandlerId = value;
            }
        }
        
        public virtual int FailedAttemptCount
        {
            get
            {
                return this.failedAttemptCount;
            }
            set
            {
                this.failedAttemptCount = value;
            }
        }

        #endregion
    }
}
