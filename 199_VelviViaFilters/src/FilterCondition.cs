using System.Runtime.Serialization;

namespace VelviVia.Filters
{
	/// <summary>
	/// Filter condition Clause is part of the Filter, and used by the system that will take us in a direction
	/// to limit the WHERE statement.
	/// 
	/// There are two prominent options for this.
	/// A)
	/// WHERE [PropertyName][Operator][PropertyValue]
	/// 
	/// B)
	///  See FilterConditionSQL for the examples.
	/// </summary>
	[DataContract]
    [KnownType(typeof(FilterConditionSQL))]
    public class FilterCondition:IFilterCondition
	{
		/// <summary>
		/// Each bracket flag is independent and nothing here pairs a StartBracket with an
		/// EndBracket. The order of conditions in the list decides where brackets open and close.
		/// </summary>
		private bool m_bStartBracket = false;
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FilterCondition"/> start bracket should be used
		/// </summary>
		/// <value><c>true</c> if start bracket should be added; otherwise, <c>false</c>.</value>
		[DataMember]
		public bool StartBracket
		{
			get { return m_bStartBracket; }
			set { m_bStartBracket = value; }
		}


		/// <summary>
		/// Strings default to empty rather than null only for instances made with new. A
		/// deserialized condition takes whatever the payload holds, and null stays null for members
		/// it omits.
		/// </summary>
		private string m_sPropertyName = string.Empty;
		/// <summary>
		/// Gets or sets the PropertyName for the <see cref="FilterCondition"/>.
		/// </summary>
		[DataMember]
		public string PropertyName
		{
			get { return m_sPropertyName; }
			set { m_sPropertyName = value; }
		}

		/// <summary>
		/// Free text with no validation. The consumer of the filter decides which operators it
		/// understands.
		/// </summary>
		private string m_sOperator = string.Empty;
		/// <summary>
		/// Gets or sets the operator.
		/// </summary>
		/// <value>The operator.</value>
		[DataMember]
		public string Operator
		{
			get { return m_sOperator; }
			set { m_sOperator = value; }
		}

		private string m_sPropertyValue = string.Empty;
		/// <summary>
		/// Gets or sets the property value.
		/// </summary>
		/// <value>The property value.</value>
		[DataMember]
		public string PropertyValue
		{
			get { return m_sPropertyValue; }
			set { m_sPropertyValue = value; }
		}

		private bool m_bEndBracket = false;
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FilterCondition"/> end bracket should be used
		/// </summary>
		/// <value><c>true</c> if end bracket; otherwise, <c>false</c>.</value>
		[DataMember]
		public bool EndBracket
		{
			get { return m_bEndBracket; }
			set { m_bEndBracket = value; }
		}

		/// <summary>
		/// Joins this condition to the one after it in the Filter's list. The value is passed
		/// through unchecked.
		/// </summary>
		private string m_sNextOperator = string.Empty;
		/// <summary>
		/// Gets or sets the next operator.
		/// </summary>
		/// <value>The next operator.</value>
		[DataMember]
		public string NextOperator
		{
			get { return m_sNextOperator; }
			set { m_sNextOperator = value; }
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="FilterCondition"/> class.
		/// </summary>
		public FilterCondition()
		{
		}

	}
}
