using System.Runtime.Serialization;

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
	///  "CHARINDEX in MsSQL and instr in MySQL"
	/// (a) [PropertyName][Operator][PropertyValue]
	/// (b) [bracket][PropertyName][Operator][PropertyValue][bracket][NextOperator]
	/// (c) [bracket][PropertyName][Operator][PropertyName][bracket][NextOperator]
	/// (d) [bracket][CHARINDEX(][PropertyName and PropertyValue][)][Operator][PropertyValue][bracket][NextOperator]
	/// (e) [bracket][instr(][PropertyName and PropertyValue][)][Operator][PropertyValue][bracket][NextOperator]
	/// 
	/// In Oracle the Like keyword is LIKE and the clause is defined like this:
	/// 
	///  CONTAINS(%USERNAME, 'LIKE say&')..
	/// 
	/// 
	/// </summary>
	[DataContract]
	public class FilterConditionSQL:FilterCondition, IFilterConditionSQL
	{
		/// <summary>
		/// A separate member, so PropertyValue keeps the plain value while this holds the extra SQL
		/// text. It defaults to empty for new instances. Filter lists this type as a KnownType so
		/// it can be sent inside List&lt;IFilterCondition&gt;.
		/// </summary>
		private string m_sPropertyFilter = string.Empty;
		/// <summary>
		/// Gets or sets the property filter, since we can't modify the PropertyValue value
		/// with  a SQL clause, I had to create this extra field to store the filter
		/// 
		/// See the examples defined above.
		/// </summary>
		/// <value>The property filter.</value>
		[DataMember]
		public string PropertyFilter
		{
			get { return m_sPropertyFilter; }
			set { m_sPropertyFilter = value; }
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FilterConditionSQL"/> class.
		/// </summary>
		public FilterConditionSQL()
		{
		}
	}
}
