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
}
