using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SystemComponents.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Request Message for adding a Entity History
    /// </summary>
    public partial class LogEntityHistoryRequest : Message
    {
        private List<EntityHistoryDto> _entityHistoryItems;

        #region Properties

        /// <summary>
        /// Gets or sets the entity history items.
        /// </summary>
        public List<EntityHistoryDto> EntityHistoryItems
        {
            get { return _entityHistoryItems; }
            // The setter accepts null, so a caller may replace the list created by the constructor
            // with null.
            set { _entityHistoryItems = value; }
        }

        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="LogEntityHistoryRequest"/> class.
        /// </summary>
        public LogEntityHistoryRequest()
        : base()
        {
            // Starts with an empty list so a new request can have items added without a null
            // check.
            _entityHistoryItems = new List<EntityHistoryDto>();
        }
        #endregion
    }
}
