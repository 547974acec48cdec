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
	public interface IFilterCondition
	{
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="IFilterCondition"/> start bracket should be used
		/// </summary>
		/// <value><c>true</c> if start bracket should be added; otherwise, <c>false</c>.</value>
		bool StartBracket { get; set; }

        /// <summary>
        /// Gets or sets the PropertyName for the <see cref="IFilterCondition"/>.
        /// </summary>
        string PropertyName { get; set; }

        /// <summary>
        /// Gets or sets the operator.
        /// </summary>
        /// <value>The operator.</value>
        string Operator { get; set; }
		
		
        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        string PropertyValue { get; set; }
		
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IFilterCondition"/> end bracket should be used
        /// </summary>
        /// <value><c>true</c> if end bracket; otherwise, <c>false</c>.</value>
        bool EndBracket { get; set; }
		
        /// <summary>
        /// Gets or sets the next operator.
        /// </summary>
        /// <value>The next operator.</value>
        string NextOperator { get; set; }
	}
}
