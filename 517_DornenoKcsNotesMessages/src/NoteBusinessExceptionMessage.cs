namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// BusinessExceptionMessage for Note.
    /// </summary>
    [Serializable]
    public class NoteBusinessExceptionMessage : BusinessExceptionMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NoteBusinessExceptionMessage" /> class.
        /// </summary>
        public NoteBusinessExceptionMessage()
        {
        }
    }
}
