using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Diagnostics.AspNetCore.MicrosoftExtensionsLogging
{
    /// <summary>
    /// The named values of a structured log message, without its original format: the data an
    /// entry carries. Its text is "name=value" pairs.
    /// </summary>
    public class FormattedLogValues : IReadOnlyList<KeyValuePair<string, object>>
    {
        private const string OriginalFormat = "{OriginalFormat}";
        private readonly List<KeyValuePair<string, object>> values;

        public FormattedLogValues(IReadOnlyList<KeyValuePair<string, object>> values)
        {
            this.values = values.Where(v => v.Key != OriginalFormat).ToList();
        }

        public KeyValuePair<string, object> this[int index] => values[index];

        public int Count => values.Count;

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => string.Join(", ", values.Select(v => v.Key + "=" + v.Value));
    }
}
