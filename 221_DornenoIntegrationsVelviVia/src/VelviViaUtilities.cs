using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelviVia.Entities;

namespace Dorneno.Integrations.VelviVia
{
    /// <summary>
    /// Builds and reads the extended properties of Connect entities.
    /// </summary>
    public static class VelviViaUtilities
    {
        /// <summary>
        /// An extended property of the given kind holding the value; None and Dorneno take the kind
        /// of the value itself (a string when it has none of the other kinds).
        /// </summary>
        public static ExtendedPropertyValue SetExtendedProperties(string name, object value, ExtendedPropertyEnum type = ExtendedPropertyEnum.None)
        {
            if (type == ExtendedPropertyEnum.None || type == ExtendedPropertyEnum.Dorneno)
                type = KindOf(value);
            switch (type)
            {
                case ExtendedPropertyEnum.Int32:
                case ExtendedPropertyEnum.Integer:
                case ExtendedPropertyEnum.IntValue:
                    return new ExtendedPropertyIntegerValue { Name = name, Value = value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture) };
                case ExtendedPropertyEnum.Boolean:
                case ExtendedPropertyEnum.Bool:
                case ExtendedPropertyEnum.BoolValue:
                    return new ExtendedPropertyBooleanValue { Name = name, Value = value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture) };
                case ExtendedPropertyEnum.DateTime:
                case ExtendedPropertyEnum.DateTimeValue:
                    return new ExtendedPropertyDateTimeValue { Name = name, Value = value == null ? System.DateTime.MinValue : Convert.ToDateTime(value, CultureInfo.InvariantCulture) };
                case ExtendedPropertyEnum.Decimal:
                    return new ExtendedPropertyDoubleValue { Name = name, Value = value == null ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture) };
                default:
                    return new ExtendedPropertyStringValue { Name = name, Value = value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture) };
            }
        }

        private static ExtendedPropertyEnum KindOf(object value)
        {
            switch (value)
            {
                case int _:
                case short _:
                case long _:
                case Enum _:
                    return ExtendedPropertyEnum.Integer;
                case bool _:
                    return ExtendedPropertyEnum.Boolean;
                case System.DateTime _:
                    return ExtendedPropertyEnum.DateTime;
                case decimal _:
                case double _:
                case float _:
                    return ExtendedPropertyEnum.Decimal;
                default:
                    return ExtendedPropertyEnum.String;
            }
        }

        /// <summary>
        /// The kind of an extended property (None for an unknown one).
        /// </summary>
        public static ExtendedPropertyEnum GetExtendedPropertyType(this ExtendedPropertyValue property)
        {
            switch (property)
            {
                case ExtendedPropertyStringValue _: return ExtendedPropertyEnum.String;
                case ExtendedPropertyIntegerValue _: return ExtendedPropertyEnum.Int32;
                case ExtendedPropertyBooleanValue _: return ExtendedPropertyEnum.Boolean;
                case ExtendedPropertyDateTimeValue _: return ExtendedPropertyEnum.DateTime;
                case ExtendedPropertyDoubleValue _: return ExtendedPropertyEnum.Decimal;
                default: return ExtendedPropertyEnum.None;
            }
        }

        private static ExtendedPropertyValue Find(IEnumerable<ExtendedPropertyValue> properties, string name)
        {
            return properties?.FirstOrDefault(p => p != null && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The named property's value as text (null when there is none).
        /// </summary>
        public static string GetExtendedPropertyStringValue(this IEnumerable<ExtendedPropertyValue> properties, string name)
        {
            switch (Find(properties, name))
            {
                case null: return null;
                case ExtendedPropertyStringValue s: return s.Value;
                case ExtendedPropertyIntegerValue i: return i.Value.ToString(CultureInfo.InvariantCulture);
                case ExtendedPropertyBooleanValue b: return b.Value.ToString();
                case ExtendedPropertyDateTimeValue d: return d.Value.ToString("o", CultureInfo.InvariantCulture);
                case ExtendedPropertyDoubleValue n: return n.Value.ToString(CultureInfo.InvariantCulture);
                default: return null;
            }
        }

        /// <summary>
        /// The named property's value as a number (0 when there is none or it is no number).
        /// </summary>
        public static int GetExtendedPropertyIntValue(this IEnumerable<ExtendedPropertyValue> properties, string name)
        {
            var property = Find(properties, name);
            if (property is ExtendedPropertyIntegerValue i)
                return i.Value;
            return int.TryParse(GetExtendedPropertyStringValue(properties, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0;
        }

        /// <summary>
        /// The named property's value as a flag (false when there is none or it is no flag).
        /// </summary>
        public static bool GetExtendedPropertyBooleanValue(this IEnumerable<ExtendedPropertyValue> properties, string name)
        {
            var property = Find(properties, name);
            if (property is ExtendedPropertyBooleanValue b)
                return b.Value;
            return bool.TryParse(GetExtendedPropertyStringValue(properties, name), out var value) && value;
        }

        /// <summary>
        /// The named property's value as a date (null when there is none or it is no date).
        /// </summary>
        public static System.DateTime? GetExtendedPropertyDateTimeValue(this IEnumerable<ExtendedPropertyValue> properties, string name)
        {
            var property = Find(properties, name);
            if (property is ExtendedPropertyDateTimeValue d)
                return d.Value;
            return System.DateTime.TryParse(GetExtendedPropertyStringValue(properties, name), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var value) ? value : (System.DateTime?)null;
        }
    }
}
