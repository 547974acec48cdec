using System;

namespace Dorneno.BAG
{
    /// <summary>
    /// A query filter is used to search in BAG using the API
    /// A query needs a location, a zipcode, or a street name with house nr and city
    /// </summary>
    public class BAGQueryFilter
    {
        /// <summary>
        /// Normal or Cached location search
        /// </summary>
        public string Location;

        /// <summary>
        /// Street name criteria
        /// </summary>
        public string StreetName;

        /// <summary>
        /// Zipcode criteria
        /// </summary>
        public string Zipcode;

        /// <summary>
        /// House number criteria
        /// </summary>
        public string HouseNumber;

        /// <summary>
        /// House number letter criteria
        /// </summary>
        public string HouseLetter;

        /// <summary>
        /// House number addition criteria
        /// </summary>
        public string HouseNumberAddition;

        /// <summary>
        /// City
        /// </summary>
        public string City;

        #region Helper properties
        /// <summary>
        /// Gets a value indicating if all criteria are null
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // HouseLetter and HouseNumberAddition are not checked, so a filter with only those
                // set still counts as empty. Empty strings are not null, so they count as set.
                return
                    this.Zipcode == null     
                    && this.HouseNumber == null           
                    && this.StreetName == null   
                    && this.City == null                    
                    && this.Location == null;                    
            }
        }

        /// <summary>
        /// Checks to see if the filter has sufficient information to perform a lookup
        /// </summary>
        public bool IsValidBAG2Query
        {
            get
            {
                // A lookup needs a location, or a zipcode, or street, house number and city
                // together; empty strings count as missing here, unlike in IsEmpty.
                return
                    !String.IsNullOrEmpty(this.Location)      // Cache criteria    
                 || !String.IsNullOrEmpty(this.Zipcode)       // 2.0 criteria
                 || (
                    !String.IsNullOrEmpty(this.StreetName)    // 2.0 criteria
                 && !String.IsNullOrEmpty(this.HouseNumber)   // 2.0 criteria
                 && !String.IsNullOrEmpty(this.City)   // 2.0 criteria
                 );
            }
        }
        #endregion
    }
}
