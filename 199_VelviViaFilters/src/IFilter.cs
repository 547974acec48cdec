using System.Collections.Generic;

namespace VelviVia.Filters
{
	/// <summary>
	/// Filter clause is a filter that is passed to the LDAPHTTP connector which alters the SQL statement HTTP returns.
	/// The filter can take the form "SQL", or "4DSearch"
	/// </summary>
	public interface IFilter
	{
         /// <summary>
        /// Gets or sets the start record, default will be -1 if never set.
        /// </summary>
        /// <value>The start record that we will display in the HTML request.</value>
        int StartRecord { get; set; }
		
        /// <summary>
        /// Gets or sets the end record, default will be -1 if never set.
        /// </summary>
        /// <value>The end record that we will display in the HTML request.</value>
        int EndRecord { get; set; }
		
        /// <summary>
        /// Gets or sets the filter conditions.
        /// </summary>
        /// <value>The filter conditions.</value>
        List<IFilterCondition> FilterConditions { get; set; }

        /// <summary>
        /// Adds the specified filter condition.
        /// </summary>
        /// <param name="filterCondition">Filter condition.</param>
        void Add(IFilterCondition filterCondition);
	}
}
