/*
 * Abstract contract for turning category-keyed report objects into daily or hourly warning text
 * and sending that text to Recipients.
 */
using System.Collections.Generic;
using Dorneno.ML.Config;
using Dorneno.ML.LogCheck.Common;

namespace Dorneno.ML.LogCheck.Common
{
    public abstract class EmailBuilder
    {
        public abstract string Recipients { get; }
        public abstract string CombineAllDaylyWarnings(Dictionary<WarningCategory, object> reports);
        public abstract string CombineAllHourlyWarnings(Dictionary<WarningCategory, object> reports);
        public abstract void SendEmail(string allWarnings);
    }
}
