/*
 * Holds save and open preferences as strings, grouped by region. It also holds an accessibility
 * flag, the user language and a saved-mail-preference flag.
 */
namespace JoinNow.Entities
{
    public class JoinNowRegistryData
    {
        #region Save
        public string DeleteMails { get; set; }

        public string StoreCompleteEmail { get; set; }

        public string CheckInByDefault { get; set; }

        public string OnlyAddNewItems { get; set; }
        #endregion Save

        #region Open
        public string CheckOutByDefault { get; set; }
        #endregion Open

        public bool Accessibility { get; set; }
        public string UserLanguage { get; set; }

        public bool bSavedMailPreference { get; set; }        
    }
}
