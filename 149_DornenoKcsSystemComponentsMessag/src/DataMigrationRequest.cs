using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Data Migration request
    /// </summary>
    [Serializable]
    public partial class DataMigrationRequest : Message
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DataMigrationRequest"/> class.
        /// </summary>
        public DataMigrationRequest()
        { }

        #endregion
    }
}
