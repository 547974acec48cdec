namespace VelviVia.Filters
{
	/// <summary>
	/// Filter condition SQL. Derivation of IFilterCondition.
	/// 
	/// This class allows the developer to define additional SQL statements
	/// provide some examples:
	/// 
	///  MSSQL, MYSQL (LIKE key word version):
	///
	///  "CHARINDEX in MSSQL and instr in MySQL"
	/// (a) [PropertyName][Operator][PropertyValue]
	/// (b) [bracket][PropertyName][Operator][PropertyValue][bracket][NextOperator]
	/// (c) [bracket][PropertyName][Operator][PropertyName][bracket][NextOperator]
	/// (d) [bracket][CHARINDEX(][PropertyName and PropertyValue][)][Operator][PropertyValue][bracket][NextOperator]
	/// (e) [bracket][instr(][PropertyName and PropertyValue][)][Operator][PropertyValue][bracket][NextOperator]
	/// 
	/// In Oracle the Like SQL keyword is LIKE and the clause is defined like this:
	/// 
	///  CONTAINS(%USERNAME, 'LIKE say&')..
	/// 
	/// 
	/// </summary>
	public interface IFilterConditionSQL:IFilterCondition
	{
		/// <summary>
		/// Gets or sets the property filter, since we can't modify the PropertyValue value
		/// with  a SQL clause, I had to create this extra field to store the filter
		/// 
		/// See the examples defined above.
		/// </summary>
		/// <value>The property filter.</value>
		string PropertyFilter { get; set; }
		
	}
}
