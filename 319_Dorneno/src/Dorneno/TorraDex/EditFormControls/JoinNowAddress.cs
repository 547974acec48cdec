using System.Collections.Generic;

namespace Dorneno.TorraDex.EditFormControls
{
    /// <summary>
    ///     Represents JoinNow address data.
    /// </summary>
    internal class JoinNowAddressData
    {
        /// <summary>
        ///     Gets the number of matching addresses.
        /// </summary>
        public int AddressCount { get; set; }

        /// <summary>
        ///     Gets provided address keys to link with a HTML data attribute named "data-dorneno-addresskeystolink".
        /// </summary>
        public string AddressKeysToLink { get; set; }

        /// <summary>
        ///     Gets the custom title of JoinNow addresses add/edit dialog.
        /// </summary>
        public string Title { get; set; }
        
        /// <summary>
        ///     Gets the custom info text of JoinNow addresses add/edit dialog.
        /// </summary>
        public string InfoText { get; set; }

        /// <summary>
        ///     Gets the matching addresses to list in a selection dialog.
        /// </summary>
        public List<JoinNowAddress> MatchingAddresses { get; set; }

        /// <summary>
        ///     Gets the custom text of JoinNow addresses save button.
        /// </summary>
        public string SaveButtonText { get; set; }
    }

    /// <summary>
    ///     Represents a JoinNow address.
    /// </summary>
    internal class JoinNowAddress
    {
        /// <summary>
        ///     Gets the address text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets the address value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets the address tool tip.
        /// </summary>
        public string ToolTip { get; set; }
    }
}
