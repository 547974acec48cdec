/*
 * Dispatcher defers callbacks onto a DispatcherTimer and runs at most one queued callback per
 * tick. RequestManager matches the completion of each asynchronous call to the callback that
 * started it. AddRequest gives each request a fresh sender id and passes it back by ref, and
 * OnRequestCompleted reads that id from the result through reflection to find the callback. When a
 * cache key property is configured, results are stored by key, and requests for a key already in
 * flight wait on the first one and receive its result too.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Threading;
using Dorneno.Workflow.Designer.Client.Resources;

namespace Dorneno.Workflow.Designer.Client
{
    public class Dispatcher
    {
        private DispatcherTimer m_Timer = null;
        /// <summary>
        /// Keyed by the delegate itself, so queuing an action that is already pending (delegates
        /// compare equal by target and method) keeps the first data and drops the new data.
        /// </summary>
        private Dictionary<DispatcherAction, object> m_pendingActions = new Dictionary<DispatcherAction, object>();

        public delegate void DispatcherAction(object data);

        /// <summary>
        /// Creates the timer on first use and starts it; with the 101 ms interval, each queued
        /// action runs on a later tick, never inside this call.
        /// </summary>
        public void Dispatch(DispatcherAction action, object data = null)
        {
            if (m_Timer == null)
            {
                m_Timer = new DispatcherTimer();
                m_Timer.Tick += new EventHandler(Timer_Tick);
                m_Timer.Interval = new TimeSpan(0, 0, 0, 0, 101);
            }
            if (!m_pendingActions.ContainsKey(action))
                m_pendingActions.Add(action, data);
            m_Timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Takes only the first entry per tick: the removal invalidates the enumerator, and
                // the break leaves the loop before the enumerator is advanced again. Three queued
                // actions therefore run on three successive ticks.
                foreach (var o in m_pendingActions)
                {
                    m_pendingActions.Remove(o.Key);
                    o.Key(o.Value);
                    break;
                }
            }
            catch (Exception ex)
            {
                // An action that throws has already been removed, so it is logged and not retried.
                Common.SendLogToServer(ex);
            }
            // The timer keeps running while anything is queued, including work that an action
            // re-queued through Dispatch while it ran.
            if (m_pendingActions.Count == 0)
                m_Timer.Stop();
        }
    }

    public class RequestManager<TResult>
    {
        public delegate void Callback(TResult result);

        /// <summary>
        /// Callbacks awaiting a completion, keyed by the full generated sender id (guid prefix plus
        /// any caller value).
        /// </summary>
        private Dictionary<string, Callback> m_dicRequests = new Dictionary<string, Callback>();

        private string m_sCacheFieldName = null;
        private bool m_bCacheResults = false;
        /// <summary>
        /// Holds the latest result seen for each cache key; a newer completion for the same key
        /// overwrites it.
        /// </summary>
        private Dictionary<string, TResult> m_dicCachedResults = null;

        /// <summary>
        /// For each cache key with a call in flight, the callbacks of later requests folded into
        /// that call; the first request's callback is kept only in m_dicRequests.
        /// </summary>
        private Dictionary<string, Dictionary<string, Callback>> m_dicPendingCachedRequests = null;

        private PropertyInfo m_piSenderId = null;
        private PropertyInfo m_piResult = null;
        private PropertyInfo m_piCacheKey = null;

        public RequestManager(string sCacheKeyFieldName = null)
        {
            if (sCacheKeyFieldName != null)
            {
                m_sCacheFieldName = sCacheKeyFieldName;
                // The key property is matched case-insensitively on TResult; if none matches,
                // caching stays off without any error.
                m_piCacheKey = typeof(TResult).GetProperty(sCacheKeyFieldName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
                m_bCacheResults = m_piCacheKey != null;
                if (m_bCacheResults)
                {
                    m_dicCachedResults = new Dictionary<string, TResult>();
                    m_dicPendingCachedRequests = new Dictionary<string, Dictionary<string, Callback>>();
                }
            }
            // Looked up whether or not caching is on, because matching completions to callbacks
            // depends on it.
            m_piSenderId = typeof(TResult).GetProperty("SenderId", BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
        }

        /// <summary>
        /// Returns true only when the caller should make the call. False means the callback already
        /// ran from the cache, or a request with the same cache key is in flight and this callback
        /// runs when that one completes. sSenderId comes back as the generated id, which has to
        /// appear in the result's SenderId for the callback to be found.
        /// </summary>
        public bool AddRequest(Callback callback, ref string sSenderId, string sCacheKey = null)
        {
            if (GetCached(callback, ref sSenderId, sCacheKey))
                return false;   // if a result was found in the cache, call the callback and return

            // Folded duplicates are registered here too; the fresh guid keeps Dictionary.Add from
            // meeting a repeated id.
            m_dicRequests.Add(sSenderId, callback);

            return CheckForDuplicateRequest(sSenderId, sCacheKey, callback);
        }

        /// <summary>
        /// False whenever caching is off or the key is null.
        /// </summary>
        public bool IsCached(string sCacheKey)
        {
            if (m_bCacheResults && sCacheKey != null)
                return m_dicCachedResults.ContainsKey(sCacheKey);
            return false;
        }

        /// <summary>
        /// Replaces sSenderId with a new generated id even on a miss, so AddRequest registers under
        /// that id. On a hit the callback runs synchronously and any requests waiting on the key
        /// are flushed with the same result.
        /// </summary>
        public bool GetCached(Callback callback, ref string sSenderId, string sCacheKey)
        {
            sSenderId = RequestSenderId(sSenderId);
            if (m_bCacheResults && sCacheKey != null)
            {
                TResult result;
                if (m_dicCachedResults.TryGetValue(sCacheKey, out result))
                {
                    // Puts this caller's own sender id onto the result before the callback sees
                    // it.
                    SetUserSenderId(result, sSenderId);
                    Call(callback, result);
                    if (sCacheKey != null)
                        HandleDuplicateRequests(result, sCacheKey, sSenderId);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A throwing callback is logged, not rethrown, so the other callbacks for the same result
        /// still run.
        /// </summary>
        private void Call(Callback callback, TResult result)
        {
            try
            {
                callback(result);
            }
            catch (Exception e)
            {
                Common.SendLogToServer(e);
            }
        }

        /// <summary>
        /// The first request for a key creates an empty waiting list and returns true, so the
        /// caller makes the call. Later requests join that list and return false. With caching off
        /// or a null key, every request returns true.
        /// </summary>
        private bool CheckForDuplicateRequest(string sSenderId, string sCacheKey, Callback callback)
        {
            if (m_bCacheResults && sCacheKey != null)
            {
                Dictionary<string, Callback> dicCallbacks;
                if (m_dicPendingCachedRequests.TryGetValue(sCacheKey, out dicCallbacks))
                {
                    dicCallbacks.Add(sSenderId, callback);
                    return false;
                }
                dicCallbacks = new Dictionary<string, Callback>();
                m_dicPendingCachedRequests.Add(sCacheKey, dicCallbacks);
            }
            return true;
        }

        public void OnRequestCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // A failed or cancelled call has no result, and reading it throws: its cache key (the
            // call's user state) is released first, so that a later request for it calls again.
            if ((e.Error != null || e.Cancelled) && m_bCacheResults && e.UserState is string)
                m_dicPendingCachedRequests.Remove((string)e.UserState);

            // Found on the first event args type seen and reused for all later completions.
            if (m_piResult == null)
                m_piResult = e.GetType().GetProperty("Result", BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);

            if (m_piResult != null)
            {
                TResult result = (TResult)m_piResult.GetValue(e, null);
                if (result != null)
                {
                    string sCacheKey = null;
                    if (m_bCacheResults)
                    {
                        // Any result with a non-null key is cached, even when no request is
                        // waiting for it.
                        sCacheKey = GetCacheKey(result);
                        if (sCacheKey != null)
                            m_dicCachedResults[sCacheKey] = result;
                    }
                    string sSenderId = GetSenderId(result);
                    // A result without a string SenderId is still cached but reaches no callback.
                    if (sSenderId != null)
                    {
                        Callback callback;
                        if (m_dicRequests.TryGetValue(sSenderId, out callback))
                        {
                            // Removed before calling, so a second completion carrying the same id
                            // finds nothing.
                            m_dicRequests.Remove(sSenderId);
                            SetUserSenderId(result, sSenderId);
                            Call(callback, result);
                            // Requests that joined this key while it was in flight get the same
                            // result.
                            if (sCacheKey != null)
                                HandleDuplicateRequests(result, sCacheKey, sSenderId);
                        }
                    }
                }
            }
        }

        private void HandleDuplicateRequests(TResult result, string sCacheKey, string sSenderId)
        {
            Dictionary<string, Callback> callbacks;
            if (m_dicPendingCachedRequests.TryGetValue(sCacheKey, out callbacks))
            {
                // Removed before iterating, so no callback run from this list can add to the list
                // being enumerated.
                m_dicPendingCachedRequests.Remove(sCacheKey);
                foreach (var kvp in callbacks)
                {
                    // Each waiter was also registered in m_dicRequests under its own id; removing
                    // it there keeps a later completion from calling it twice.
                    m_dicRequests.Remove(kvp.Key);
                    SetUserSenderId(result, kvp.Key);
                    Call(kvp.Value, result);
                }
                callbacks.Clear();
            }
        }

        /// <summary>
        /// Uses ToString of the property value, so a numeric key 42 caches under "42"; a null value
        /// leaves that result uncached.
        /// </summary>
        private string GetCacheKey(TResult result)
        {
            if (m_piCacheKey != null)
            {
                var o = m_piCacheKey.GetValue(result, null);
                if (o != null)
                    return o.ToString();
            }
            return null;
        }

        private string GetSenderId(TResult result)
        {
            // A non-string value becomes null through the as cast.
            if (m_piSenderId != null)
                return m_piSenderId.GetValue(result, null) as string;
            return null;
        }

        /// <summary>
        /// Example: "user42" becomes "&lt;32 hex digits&gt;|user42", and null becomes just the 32
        /// hex digits.
        /// </summary>
        private string RequestSenderId(string sSenderId)
        {
            // append potential users guid for later reference and a client request guid to uniquely identify the sender
            if (sSenderId != null)
                sSenderId = Guid.NewGuid().ToString("N") + "|" + sSenderId;
            else
                sSenderId = Guid.NewGuid().ToString("N");
            return sSenderId;
        }

        private void SetUserSenderId(TResult result, string sSenderId)
        {
            // strip off the client request guid and put the original data back onto the result object
            if (!string.IsNullOrEmpty(sSenderId))
            {
                // With the 32-digit guid prefix the separator sits at index 32, so "…|user42" puts
                // "user42" back. An id without a separator leaves the result's SenderId as it was.
                int iSep = sSenderId.IndexOf('|');
                if (iSep > 0)
                    m_piSenderId.SetValue(result, sSenderId.Substring(iSep + 1), null);
            }
        }
    }
}
