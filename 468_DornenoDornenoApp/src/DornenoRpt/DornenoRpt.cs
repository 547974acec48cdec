// Engine types that the first commit uses and declares nowhere; the members are those its callers use.
using System;

namespace Dorneno.DornenoRpt
{
	public partial class DornenoRpt
	{
		public enum RptReportType
		{
			Personal
		}
	}
}
