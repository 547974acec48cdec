namespace Dorneno.Kcs.Core.Global
{
    using System;

    /// <summary>
    /// Status of the queue object
    /// </summary>
    public enum QueueObjectStatus
    {
        /// <summary>
        /// QueueObject is waiting
        /// </summary>
        Waiting = 0,
        /// <summary>
        /// QueueObject is in progress
        /// </summary>
        InProgress = 1,
        /// <summary>
        /// QueueObject is pending
        /// </summary>
        Pending = 2,
        /// <summary>
        /// QueueObject is completed
        /// </summary>
        Completed = 3
    }

    /// <summary>
    /// Status of the type of each queue 
    /// </summary>
    public enum QueueType
    {
        /// <summary>
        /// QueueObject has Waiting Area Type
        /// </summary>
        WaitingArea = 0,
        /// <summary>
        /// QueueObject has Phone Type
        /// </summary>
        Phone = 1,
         /// <summary>
        /// QueueObject has Chat Type
        /// </summary>
        Chat = 2
    }
}
