using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Cuts a result list into the chunks that the handlers send one response each for.
    /// </summary>
    public static class ListExtensions
    {
        public static List<List<T>> Split<T>(this List<T> list, int size)
        {
            var chunks = new List<List<T>>();
            if (size <= 0)
            {
                size = int.MaxValue;
            }
            for (int i = 0; i < list.Count; i += size)
            {
                chunks.Add(list.GetRange(i, System.Math.Min(size, list.Count - i)));
            }
            return chunks;
        }
    }
}
