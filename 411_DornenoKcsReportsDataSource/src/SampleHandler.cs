/*
 * Supplies an always-empty list of popular items as sample data.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.DataSource
{
    public class SampleHandler
    {
        public List<PopularItem> GetSampleData()
        {
            return new List<PopularItem>();
        }
    }
}
