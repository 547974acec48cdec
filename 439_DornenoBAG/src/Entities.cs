// The filter and sort helpers of the BAG EDI service's entities, which EDIService uses and the first commit declares
// nowhere: written from that caller. A condition names an entity property (PropertyName), an operator (=, <>, <, >,
// <=, >=, LIKE) and a value, quoted or not; conditions are joined by their NextOperator (AND unless OR).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using VelviVia.EDI.Interface;
using VelviVia.Entities;

namespace Dorneno.BAG.Entities
{
	public static class Global
	{
		/// <summary>The condition's value as plain text: without its quotes and LIKE wildcards.</summary>
		public static string DecodeFilterValue(FilterCondition fc)
		{
			string s = Unquote(fc.PropertyValue);
			return s.Replace("%", string.Empty).Replace("*", string.Empty);
		}

		/// <summary>True when the entity meets the filter's conditions on its properties; excluded names and names that
		/// are no property of the entity are not judged.</summary>
		public static bool EntityMatchesFilter(Entity e, Filter f, string[] asExcludePropertyNames)
		{
			bool? bResult = null;
			string sJoin = null;
			foreach (FilterCondition fc in f.FilterConditions)
			{
				if (Array.IndexOf(asExcludePropertyNames, fc.PropertyName) < 0)
				{
					PropertyInfo pi = Property(e.GetType(), fc.PropertyName);
					if (pi != null)
					{
						bool bMatch = Matches(Convert.ToString(pi.GetValue(e, null), CultureInfo.InvariantCulture), (fc.Operator ?? "=").Trim().ToUpperInvariant(), Unquote(fc.PropertyValue));
						bResult = bResult == null ? bMatch : string.Equals(sJoin, "OR", StringComparison.OrdinalIgnoreCase) ? bResult.Value || bMatch : bResult.Value && bMatch;
					}
				}
				sJoin = (fc.NextOperator ?? string.Empty).Trim();
			}
			return bResult ?? true;
		}

		internal static PropertyInfo Property(Type t, string sName)
		{
			return string.IsNullOrEmpty(sName) ? null : t.GetProperty(sName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
		}

		private static string Unquote(string sValue)
		{
			string s = (sValue ?? string.Empty).Trim();
			if (s.Length >= 2 && s[0] == '\'' && s[s.Length - 1] == '\'')
				s = s.Substring(1, s.Length - 2).Replace("''", "'");
			return s;
		}

		private static bool Matches(string sValue, string sOperator, string sFilter)
		{
			if (sOperator == "LIKE")
				return Regex.IsMatch(sValue ?? string.Empty, "^" + Regex.Escape(sFilter).Replace("%", ".*").Replace("\\*", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase);
			int iCompare = Compare(sValue, sFilter);
			switch (sOperator)
			{
				case "<>": return iCompare != 0;
				case "<": return iCompare < 0;
				case ">": return iCompare > 0;
				case "<=": return iCompare <= 0;
				case ">=": return iCompare >= 0;
				default: return iCompare == 0;
			}
		}

		/// <summary>Numbers compare as numbers, other values as text without case.</summary>
		internal static int Compare(object o1, object o2)
		{
			double d1, d2;
			string s1 = Convert.ToString(o1, CultureInfo.InvariantCulture), s2 = Convert.ToString(o2, CultureInfo.InvariantCulture);
			if (o1 is IComparable && o2 != null && o1.GetType() == o2.GetType() && !(o1 is string))
				return ((IComparable)o1).CompareTo(o2);
			if (double.TryParse(s1, NumberStyles.Float, CultureInfo.InvariantCulture, out d1) && double.TryParse(s2, NumberStyles.Float, CultureInfo.InvariantCulture, out d2))
				return d1.CompareTo(d2);
			return string.Compare(s1, s2, StringComparison.OrdinalIgnoreCase);
		}
	}

	/// <summary>Orders entities by one property, as the sample entity has it; CanSort is false when it has none.</summary>
	public class EntityComparer : IComparer<Entity>
	{
		private readonly PropertyInfo m_pi;
		private readonly bool m_bDescending;

		public EntityComparer(string sSortProperty, bool bSortDescending, Entity eSample)
		{
			m_pi = eSample == null ? null : Global.Property(eSample.GetType(), sSortProperty);
			m_bDescending = bSortDescending;
		}

		public bool CanSort { get { return m_pi != null; } }

		public int Compare(Entity x, Entity y)
		{
			int i = Global.Compare(m_pi.GetValue(x, null), m_pi.GetValue(y, null));
			return m_bDescending ? -i : i;
		}
	}
}
