using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Web;

namespace Dorneno.SydaFen.HttpHandlers
{
  /// <summary>
  /// One request to a handler while the same request (its URL without the parameter that only makes it unique, such as a
  /// time stamp) is being answered: a repeat waits for the first and gets its answer. Also counts the requests per second,
  /// per user and in all, and refuses those above a limit. Written from HttpDDCHandler's calls.
  /// </summary>
  public class ConcurrentRequest
  {
    private const int WAITSECONDS = 120;

    private static readonly ConcurrentDictionary<string, ConcurrentRequest> s_dicRunning = new ConcurrentDictionary<string, ConcurrentRequest>(StringComparer.OrdinalIgnoreCase);
    private static readonly Dictionary<string, Queue<DateTime>> s_dicRequestTimes = new Dictionary<string, Queue<DateTime>>(StringComparer.OrdinalIgnoreCase);

    private readonly string m_sKey;
    private readonly string m_sContentType;
    private readonly ConcurrentRequest m_First;
    private readonly ManualResetEvent m_evDone = new ManualResetEvent(false);
    private int m_nStatusCode = 200;
    private string m_sStatusMessage = string.Empty;
    private bool m_bCompleted;

    /// <summary>The answer's content, written by <see cref="Complete(HttpContext)"/>.</summary>
    public byte[] ResponseBytes { get; set; }

    private ConcurrentRequest(string sKey, string sContentType, ConcurrentRequest first)
    {
      m_sKey = sKey;
      m_sContentType = sContentType;
      m_First = first;
    }

    /// <summary>
    /// Registers the request. The parameter that starts with <paramref name="sIgnoreParameter"/> (up to the next '&amp;') is
    /// left out of the request's key; the answer is sent as <paramref name="sContentType"/>.
    /// </summary>
    public static ConcurrentRequest Start(HttpContext context, string sIgnoreParameter, string sContentType)
    {
      string sKey = context.Request.RawUrl ?? string.Empty;
      if (!string.IsNullOrEmpty(sIgnoreParameter))
      {
        int nStart = sKey.IndexOf(sIgnoreParameter, StringComparison.OrdinalIgnoreCase);
        if (nStart >= 0)
        {
          int nEnd = sKey.IndexOf('&', nStart + 1);
          sKey = nEnd < 0 ? sKey.Substring(0, nStart) : sKey.Substring(0, nStart) + sKey.Substring(nEnd);
        }
      }
      sKey = UserName(context) + "|" + sKey;
      ConcurrentRequest request = new ConcurrentRequest(sKey, sContentType, null);
      ConcurrentRequest first = s_dicRunning.GetOrAdd(sKey, request);
      return first == request ? request : new ConcurrentRequest(sKey, sContentType, first);
    }

    /// <summary>
    /// For a repeat of a running request: waits for the first and writes its answer (true: the request is answered). False
    /// for the first, or when the first gave no answer in time (the request is then answered on its own).
    /// </summary>
    public bool WaitForFirst(HttpContext context)
    {
      if (m_First == null)
        return false;
      if (!m_First.m_evDone.WaitOne(TimeSpan.FromSeconds(WAITSECONDS)))
      {
        ((ICollection<KeyValuePair<string, ConcurrentRequest>>)s_dicRunning).Remove(new KeyValuePair<string, ConcurrentRequest>(m_sKey, m_First));
        return false;
      }
      ResponseBytes = m_First.ResponseBytes;
      m_nStatusCode = m_First.m_nStatusCode;
      m_sStatusMessage = m_First.m_sStatusMessage;
      Write(context);
      return true;
    }

    /// <summary>
    /// Counts the request under <paramref name="sName"/>, for its user and in all; when more than
    /// <paramref name="nUserMaxPerSecond"/> (user) or <paramref name="nMaxPerSecond"/> (all) came in the last second, the
    /// request is answered 429 with <paramref name="sMessage"/> and ended. A limit of 0 or less means none.
    /// </summary>
    public void RateLimit(HttpContext context, string sName, int nUserMaxPerSecond, int nMaxPerSecond, string sMessage)
    {
      bool bUserOver = Count(sName + "|" + UserName(context), nUserMaxPerSecond);
      bool bAllOver = Count(sName, nMaxPerSecond);
      if (bUserOver || bAllOver)
      {
        Complete(context, 429, sMessage);
        context.Response.End();
      }
    }

    /// <summary>Answers with <see cref="ResponseBytes"/> and hands the answer to the requests waiting for this one.</summary>
    public void Complete(HttpContext context)
    {
      Finish();
      Write(context);
    }

    /// <summary>Answers with a status and message and hands it to the requests waiting for this one.</summary>
    public void Complete(HttpContext context, int nStatusCode, string sMessage)
    {
      m_nStatusCode = nStatusCode;
      m_sStatusMessage = sMessage ?? string.Empty;
      ResponseBytes = null;
      Finish();
      Write(context);
    }

    private void Finish()
    {
      if (m_bCompleted)
        return;
      m_bCompleted = true;
      if (m_First == null)
      {
        ((ICollection<KeyValuePair<string, ConcurrentRequest>>)s_dicRunning).Remove(new KeyValuePair<string, ConcurrentRequest>(m_sKey, this));
        m_evDone.Set();
      }
    }

    private void Write(HttpContext context)
    {
      HttpResponse response = context.Response;
      response.Clear();
      response.StatusCode = m_nStatusCode;
      if (m_nStatusCode != 200)
      {
        response.StatusDescription = m_sStatusMessage;
        response.ContentType = "text/plain";
        response.Write(m_sStatusMessage);
        return;
      }
      response.ContentType = m_sContentType;
      if (ResponseBytes != null)
        response.OutputStream.Write(ResponseBytes, 0, ResponseBytes.Length);
      response.Flush();
    }

    private static bool Count(string sKey, int nMaxPerSecond)
    {
      if (nMaxPerSecond <= 0)
        return false;
      DateTime dtNow = DateTime.UtcNow;
      lock (s_dicRequestTimes)
      {
        Queue<DateTime> times;
        if (!s_dicRequestTimes.TryGetValue(sKey, out times))
          s_dicRequestTimes[sKey] = times = new Queue<DateTime>();
        while (times.Count > 0 && (dtNow - times.Peek()).TotalSeconds >= 1)
          times.Dequeue();
        times.Enqueue(dtNow);
        return times.Count > nMaxPerSecond;
      }
    }

    private static string UserName(HttpContext context)
    {
      if (context.User != null && context.User.Identity != null && context.User.Identity.IsAuthenticated)
        return context.User.Identity.Name;
      return context.Request.UserHostAddress ?? string.Empty;
    }
  }
}
