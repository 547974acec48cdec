// Sorting files, which the object model (304) uses to clear old local copies and the first commit declares nowhere.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Dorneno.FileComparers
{
	/// <summary>Orders file paths from the oldest to the newest last write time.</summary>
	public class SortFilesByAscendingDate : IComparer, IComparer<string>
	{
		public int Compare(string x, string y)
		{
			return File.GetLastWriteTime(x).CompareTo(File.GetLastWriteTime(y));
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(Convert.ToString(x), Convert.ToString(y));
		}
	}

	/// <summary>Orders file paths by their extension read as a number ("B1.2" before "B1.10"), a path without a number
	/// first; equal numbers by path.</summary>
	public class SortFilesByNumericExtension : IComparer, IComparer<string>
	{
		public int Compare(string x, string y)
		{
			int iCompare = Number(x).CompareTo(Number(y));
			return iCompare != 0 ? iCompare : string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(Convert.ToString(x), Convert.ToString(y));
		}

		private static long Number(string sPath)
		{
			long l;
			return long.TryParse(Path.GetExtension(sPath ?? string.Empty).TrimStart('.'), out l) ? l : -1;
		}
	}
}
