/*
 * Builds VelviVia Filter objects and logs each condition added through the supplied log4net
 * logger. FilterFor makes a new equality filter on an entity's DornenoSequence. AddFilterCondition
 * either creates a filter or extends the one passed in, can set the record range to its first
 * item, and can OR in a null check. The shorter overload passes includeNullValues as false.
 */
namespace Dorneno.Integrations.ConnectAdapter
{
    using global::VelviVia.Entities;
    using global::VelviVia.Filters;

    public class ConnectEntityFilter
    {
        public static Filter FilterFor(Entity entity, log4net.ILog logger)
        {
            // Returns null for a null entity or a sequence of zero or less, so callers must handle
            // a null filter; a DornenoSequence of 42 yields DornenoSequence = "42".
            if (entity != null && entity.DornenoSequence > 0)
            {
                Filter filter = new Filter();

                FilterCondition fc = new FilterCondition();
                fc.PropertyName = "DornenoSequence";
                fc.PropertyValue = entity.DornenoSequence.ToString();
                fc.Operator = "=";
                filter.Add(fc);
                logger.DebugFormat("FilterFor {0} {1} {2}", fc.PropertyName, fc.Operator, fc.PropertyValue);

                return filter;
            }
            return null;
        }

        public static Filter AddFilterCondition(string propertyName, string value, string conditionOperator, bool fetchFirstItem, log4net.ILog logger, Filter filter = null)
        {
            return AddFilterCondition(propertyName, value, conditionOperator, fetchFirstItem, logger, false, filter);
        }

        public static Filter AddFilterCondition(string propertyName, string value, string conditionOperator, bool fetchFirstItem, log4net.ILog logger, bool includeNullValues, Filter filter = null)
        {
            // If the name or value is null or empty, nothing is added and the passed filter,
            // possibly null, is returned as is.
            if (!string.IsNullOrEmpty(propertyName) && !string.IsNullOrEmpty(value))
            {
                if (filter == null)
                {
                    filter = new Filter();
                }

                if (fetchFirstItem)
                {
                    // This overwrites any record range already set on a supplied filter.
                    filter.StartRecord = 0;
                    filter.EndRecord = 1;
                }

                FilterCondition fc = new FilterCondition();
                fc.PropertyName = propertyName;
                fc.PropertyValue = value;
                fc.Operator = conditionOperator;

                if (includeNullValues)
                {
                    // OR links this condition to the "is null" condition added below, so a row
                    // matches on the value or on null.
                    fc.NextOperator = "OR";
                }

                filter.Add(fc);
                logger.DebugFormat("FilterFor {0} {1} {2}", fc.PropertyName, fc.Operator, fc.PropertyValue);

                if (includeNullValues)
                {
                    fc = new FilterCondition();
                    fc.PropertyName = propertyName;
                    // The value is left empty for the null check.
                    fc.PropertyValue = "";
                    fc.Operator = "is null";
                    filter.Add(fc);
                    logger.DebugFormat("FilterFor  {0} {1} {2}", fc.PropertyName, fc.Operator, fc.PropertyValue);
                }
            }

            return filter;
        }
    }
}
