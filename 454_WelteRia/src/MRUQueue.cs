// The most-recently-used queue that the session state provider keeps its last written expiry times in; the first commit
// declares it nowhere (its callers name it System.Collections.MRUQueue), so it is written from that caller.
using System.Collections.Generic;
using Dorneno.DornenoApp;

namespace System.Collections
{
    /// <summary>Keeps at most a given number of values by key; adding to a full queue drops the least recently used
    /// entry. Reading a key that is not kept gives null.</summary>
    public class MRUQueue
    {
        private readonly App m_App;
        private readonly bool m_bSynchronized;
        private readonly int m_iCapacity;
        private readonly LinkedList<KeyValuePair<object, object>> m_lst = new LinkedList<KeyValuePair<object, object>>();
        private readonly Dictionary<object, LinkedListNode<KeyValuePair<object, object>>> m_map = new Dictionary<object, LinkedListNode<KeyValuePair<object, object>>>();

        /// <param name="app">The application: entries dropped are traced while it profiles.</param>
        /// <param name="bSynchronized">Whether callers on several threads share the queue (each call then takes its lock).</param>
        /// <param name="iCapacity">How many entries are kept.</param>
        public MRUQueue(App app, bool bSynchronized, int iCapacity)
        {
            m_App = app;
            m_bSynchronized = bSynchronized;
            m_iCapacity = Math.Max(1, iCapacity);
        }

        public int Count
        {
            get { return m_lst.Count; }
        }

        public object this[object oKey]
        {
            get
            {
                if (m_bSynchronized)
                    lock (m_lst)
                        return Get(oKey);
                return Get(oKey);
            }
        }

        /// <summary>Keeps the value under the key as the most recently used entry.</summary>
        public void Add(object oKey, object oValue)
        {
            if (m_bSynchronized)
                lock (m_lst)
                    Put(oKey, oValue);
            else
                Put(oKey, oValue);
        }

        private object Get(object oKey)
        {
            LinkedListNode<KeyValuePair<object, object>> node;
            if (oKey == null || !m_map.TryGetValue(oKey, out node))
                return null;
            m_lst.Remove(node);
            m_lst.AddFirst(node);
            return node.Value.Value;
        }

        private void Put(object oKey, object oValue)
        {
            LinkedListNode<KeyValuePair<object, object>> node;
            if (m_map.TryGetValue(oKey, out node))
                m_lst.Remove(node);
            node = m_lst.AddFirst(new KeyValuePair<object, object>(oKey, oValue));
            m_map[oKey] = node;
            while (m_lst.Count > m_iCapacity)
            {
                LinkedListNode<KeyValuePair<object, object>> last = m_lst.Last;
                m_lst.RemoveLast();
                m_map.Remove(last.Value.Key);
                if (m_App != null && m_App.Config.IsProfiling)
                    Diagnostics.Trace.WriteLine("MRUQueue drops " + last.Value.Key, "VERBOSE");
            }
        }
    }
}
