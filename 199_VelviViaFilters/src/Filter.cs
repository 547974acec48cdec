using System.Runtime.Serialization;
using System.Collections.Generic;

namespace VelviVia.Filters
{
	/// <summary>
	/// A simple filter for a database.
	///  Only one use is implemented here.
	///   A) .WHERE [PropertyName][Operator][PropertyValue]
	///  See FilterConditionSQL for some example SQL options.
	/// </summary>
	[DataContract]
	[KnownType(typeof(FilterCondition ))]
	[KnownType(typeof(FilterConditionSQL))]
	public class Filter:IFilter
	{
		/// <summary>
		/// Deserialization skips constructors and field initializers, so after a round trip this
		/// list is only what the payload held. If FilterConditions is absent from the payload, it
		/// stays null.
		/// </summary>
		private List<IFilterCondition> lstFilterConditions = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="Filter"/> class.
		/// </summary>
		public Filter()
		{
			lstFilterConditions = new List<IFilterCondition>();
		}

		/// <summary>
		/// -1 means "not set". A deserialized Filter with no StartRecord member gets 0 instead,
		/// because this initializer does not run.
		/// </summary>
		private int m_iStartRecord = -1;
		/// <summary>
		/// Gets or sets the start record, default will be -1 if never set.
		/// </summary>
		/// <value>The start record that we will display in the HTML request.</value>
		[DataMember(Order = 0)]
		public int StartRecord
		{
			get { return m_iStartRecord; }
			set { m_iStartRecord = value; }
		}

		/// <summary>
		/// The same applies here: -1 only for instances built with new, and 0 if the payload omits
		/// EndRecord.
		/// </summary>
		private int m_iEndRecord = -1;
		/// <summary>
		/// Gets or sets the end record, default will be -1 if never set.
		/// </summary>
		/// <value>The end record that we will display in the HTML request.</value>
		[DataMember(Order = 0)]
		public int EndRecord
		{
			get { return m_iEndRecord; }
			set { m_iEndRecord = value; }
		}

		/// <summary>
		/// Gets or sets the filter conditions.
		/// </summary>
		/// <value>The filter conditions.</value>
		[DataMember(Order = 0)]
		public List<IFilterCondition> FilterConditions
		{
			get { return lstFilterConditions; }
			// Stores the caller's list reference as given, so later changes through either side
			// are shared. Null is accepted.
			set { lstFilterConditions = value; }
		}

		/// <summary>
		/// Adds the specified filter condition.
		/// </summary>
		/// <param name="filterCondition">Filter condition.</param>
		public void Add(IFilterCondition filterCondition)
		{
			// Goes through the property, so it throws NullReferenceException if FilterConditions
			// was set to null.
			this.FilterConditions.Add(filterCondition);
		}


        /// <summary>
        /// Order by clause, e.g. OrderBy="LastName DESC, Birthday ASC" etc.
        /// </summary>
        [DataMember(Order= 1)]
        public string OrderBy { get; set; }
    }
}
