// File sizes shown in one unit for a whole list (the site's version lists, 012), written from their callers: the unit
// is the largest one in which the largest size of the list is at least 1.
using System;
using System.Globalization;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		public enum SizeUnit
		{
			B = 0,
			KB = 1,
			MB = 2,
			GB = 3,
			TB = 4
		}

		public static SizeUnit GetSuitableUnit(long lSize)
		{
			SizeUnit suUnit = SizeUnit.B;
			double dSize = lSize;
			while (dSize >= 1024 && suUnit < SizeUnit.TB)
			{
				dSize /= 1024;
				suUnit++;
			}
			return suUnit;
		}

		/// <summary>The size in the unit, one decimal (none for bytes), with the unit's name.</summary>
		public static string FormatFileSizeByUnit(long lSize, SizeUnit suUnit)
		{
			double dSize = lSize / Math.Pow(1024, (int)suUnit);
			return dSize.ToString(suUnit == SizeUnit.B ? "0" : "0.0", CultureInfo.CurrentCulture) + " " + suUnit.ToString();
		}
	}
}
