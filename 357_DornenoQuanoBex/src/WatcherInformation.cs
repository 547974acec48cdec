#region References
using System;
using Newtonsoft.Json;
#endregion

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// An instance of this class represents a watcher information
    /// consisting of the watcher identity and a list of configuration
    /// properties.
    /// </summary>
    public class WatcherInformation
    {
        #region Properties

        /// <summary>
        /// The name of the watcher for whom the properties list
        /// is supplied to the administration UI. Provides the Name
        /// of the watcher in the list. This Name will be displayed
        /// to the user in the left-hand-side divider box.
        /// </summary>
        [JsonProperty("name")]
        public string WatcherName { get; set; }

        /// <summary>
        /// The Identity of the watcher this is used to maintain a link
        /// between a specific item in left-hand-side divider box and the value
        /// selected. This is required when the user is trying to save the configuration
        /// for a watcher whose name is displayed in left-hand-side divider box.
        /// </summary>
        [JsonProperty("identity")]
        public string WatcherIdentity { get; set; }

        /// <summary>
        /// The list of properties for this watcher.
        /// </summary>
        [JsonProperty("data")]
        public ConfigEditorProperties WatcherData { get; set; }
        #endregion
    }

    /// <summary>
    /// An instance of this class represents a base watcher.
    /// </summary>
    public class Watcher
    {
        #region Properties

        /// <summary>
        /// The Identity of the watcher this is used to maintain a link
        /// between a specific item in left-hand-side divider box and the value
        /// selected.
        /// </summary>
        public Guid WatcherIdentity { get; set; }
        #endregion
    }
}
