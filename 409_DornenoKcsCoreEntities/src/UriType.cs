using System;
using System.Data;

using NHibernate;
using NHibernate.SqlTypes;
using NHibernate.UserTypes;

namespace Dorneno.Kcs.Core.Entities
{
	/// <summary>
	/// NHibernate user type implementation of Uri
	/// </summary>
	public class UriType : IUserType
	{
		#region IUserType implementation

		/// <summary> The SQL types for the columns mapped by this type. </summary>
		public SqlType[] SqlTypes
		{
			get
			{
				return new SqlType[] { new SqlType(DbType.String) };
			}
		}

		/// <summary> The type returned by <tt>NullSafeGet()</tt>. </summary>
		public Type ReturnedType
		{
			get
			{
				return typeof(Uri);
			}
		}

		/// <summary>
		/// Compare two instances of the class mapped by this type for persistent "equality" equality of value. 
		/// </summary>
		public new bool Equals(object x, object y)
		{
			// Equality is reference-free. A null x is equal only to another null.
			if (x == null)
				return y == null;
			return x.Equals(y);
		}

		/// <summary>
		/// Get a hashcode for the instance, consistent with persistence "equality"  
		/// </summary>
		public int GetHashCode(object x)
		{
			int result = 0;
			if (x != null)
				result = x.GetHashCode();
			return result;
		}

		/// <summary>
		/// Retrieve an instance of the mapped class from a IDataReader.  Implementors
		/// should handle possibility of null values.
		/// </summary>
		public object NullSafeGet(System.Data.Common.DbDataReader rs, string[] names, NHibernate.Engine.ISessionImplementor session, object owner)
		{
			// With no column names the string stays empty, so the result is null.
			string uriString = string.Empty;
			if (names != null && names.Length > 0)
				uriString = (string)NHibernateUtil.String.NullSafeGet(rs, names[0], session);
			// A null or empty column value reads back as a null Uri.
			if (string.IsNullOrEmpty(uriString))
			{
				return null;
			}
			// Text that cannot be parsed as a Uri also gives null, not an exception, so a bad
			// value in the column is read back as null.
			try
			{
				return new Uri(uriString);
			}
			catch
			{
				// Fallback to null
			}
			return null;
		}

		/// <summary>
		/// Write an instance of the mapped class to a IDbCommand, handling null values.
		/// </summary>
		public void NullSafeSet(System.Data.Common.DbCommand cmd, object value, int index, NHibernate.Engine.ISessionImplementor session)
		{
			// A null Uri is written as a database null.
			if (value == null)
				NHibernateUtil.String.NullSafeSet(cmd, null, index, session);
			else
			{
				value = value.ToString();
				NHibernateUtil.String.NullSafeSet(cmd, value, index, session);
			}
		}

		/// <summary>
		/// Return a deep copy of the persistent state. Immutable objects may return the same instance.
		/// </summary>
		public object DeepCopy(object value)
		{
			if (value == null)
				return null;
			// Builds a new Uri from the value's text rather than returning the same instance.
			return new Uri(value.ToString());
		}

		/// <summary> Are objects of this type mutable? </summary>
		public bool IsMutable
		{
			// Uri is treated as immutable, which is why Replace, Assemble and Disassemble can hand
			// back the same object.
			get { return false; }
		}

		/// <summary> 
		/// During merge, replace the existing (<tt>target</tt>) value in the entity we are merging to
		/// with the new (<tt>original</tt>) value from the detached entity we are merging.  
		/// </summary>
		public object Replace(object original, object target, object owner)
		{
			return original;
		}

		/// <summary> 
		/// Reconstruct an object from the cacheable representation. Equivalent to 
		/// <tt>nullSafeGet()</tt> but does not resolve identifiers associated with this type.
		/// </summary>
		/// <returns> a reconstructed object from the cachable representation </returns>
		public object Assemble(object cached, object owner)
		{
			return cached;
		}

		/// <summary> 
		/// Transform this type into a cacheable representation.  This may not be a deep disassembly.
		/// </summary>
		public object Disassemble(object value)
		{
			return value;
		}

		#endregion
	}
}
