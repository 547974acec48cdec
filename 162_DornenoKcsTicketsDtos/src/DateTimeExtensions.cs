using System;

namespace Dorneno.Kcs.Tickets.Dtos
{
    /// <summary>
    /// Date arithmetic over working days, used for ticket due and warning dates.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Adds the given number of business days (Monday to Friday), skipping weekends.
        /// </summary>
        public static DateTime AddBusinessDays(this DateTime date, int days)
        {
            var step = days < 0 ? -1 : 1;
            var remaining = Math.Abs(days);
            while (remaining > 0)
            {
                date = date.AddDays(step);
                if (date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday)
                {
                    remaining--;
                }
            }
            return date;
        }
    }
}
