/*
 * Accumulates scan, page and millisecond counters. Update adds another instance's counts into this
 * one and returns it for chaining, Clone copies the counters into a new instance, and Clear resets
 * them to zero.
 */
namespace Dorneno.Scanning
{
	public class PerfStat
	{
		public int Scans = 0;
		public int Pages = 0;
		public int BarcodeTimeMs = 0;
		public int TotalTimeMs = 0;
		public int AveragePerPageBarcodeTimeMs
		{
			get 
			{ 
				// With no pages the average is 0, which avoids dividing by zero.
				if (this.Pages <= 0) 
				{ 
					return 0; 
				}
				else
				{
					// Integer division truncates, so 1000 ms over 3 pages gives 333.
					return this.BarcodeTimeMs / this.Pages;
				}
			}
		}
		public int AveragePerPageTotalTimeMs
		{
			get 
			{ 
				if (this.Pages <= 0) 
				{ 
					return 0; 
				}
				else
				{
					return this.TotalTimeMs / this.Pages;
				}
			}
		}


		public PerfStat Update(PerfStat perfStat)
		{
			this.Scans += perfStat.Scans;
			this.Pages += perfStat.Pages;
			this.BarcodeTimeMs += perfStat.BarcodeTimeMs;
			this.TotalTimeMs += perfStat.TotalTimeMs;
			return this;
		}

		public static PerfStat Clone(PerfStat from)
		{
			return new PerfStat
			{
				Scans = from.Scans,
				Pages = from.Pages,
				BarcodeTimeMs = from.BarcodeTimeMs,
				TotalTimeMs = from.TotalTimeMs
			};	
		}

		public void Clear()
		{
            Scans = 0;
            Pages = 0;
            BarcodeTimeMs = 0;
            TotalTimeMs = 0;
        }
	}
}
