/*
 * Wraps Monitor.TryEnter with a timeout in a disposable object, so a lock is taken at the start of
 * a using block and released by Dispose; a wait that times out throws LockTimeoutException.
 */
using System;
using System.Configuration;
using System.Threading;

namespace Dorneno.ADFS
{
   internal class TimedLock : IDisposable
   {
      private static TimeSpan m_tsDefaultTimeout;

      static TimedLock()
      {
         int iTimeOut = 10000;
         try
         {
            string sTimeOut = System.Configuration.ConfigurationSettings.AppSettings["LOCKTIMEOUT"];
            if (sTimeOut != null && sTimeOut.Length > 0)
            {
               if (!int.TryParse(sTimeOut, out iTimeOut))
                  iTimeOut = 10000;
            }
            // LOCKTIMEOUT is in milliseconds and clamped: "20" becomes 50 and "250000" becomes
            // 100000, while a missing or unparsable value gives 10000.
            if (iTimeOut < 50)
               iTimeOut = 50;
            else if (iTimeOut > 100000)
               iTimeOut = 100000;
         }
         catch
         {
            iTimeOut = 10000;
         }
         m_tsDefaultTimeout = TimeSpan.FromMilliseconds(iTimeOut);
      }

      public static TimedLock Lock(object o)
      {
         return Lock(o, m_tsDefaultTimeout);
      }

      public static TimedLock Lock(object o, TimeSpan timeout)
      {
         if (o == null)
            throw new Exception("Cannot request lock on null object");

         TimedLock tmp = new TimedLock(o);

         //enter the lock
         if (!Monitor.TryEnter(o, timeout))
         {
            //OK, the monitor was not entered
            GC.SuppressFinalize(tmp);
            // The instance exists before the wait, so its finalizer is suppressed when the lock is
            // not obtained; otherwise the finalizer's debug failure would report a lock that was
            // never held.
            throw new LockTimeoutException(o.ToString());
         }
         return tmp;
      }

      private object target;

      private TimedLock(object o)
      {
         target = o;
      }

      public void Dispose()
      {
         // Must be called exactly once, by the thread that acquired the lock, as Monitor.Exit
         // requires.
         Monitor.Exit(target);
         GC.SuppressFinalize(this);
      }

      ~TimedLock()
      {
         System.Diagnostics.Debug.Fail("Undisposed lock");
      }
   }

   public class LockTimeoutException : Exception
   {
      public LockTimeoutException(string sLockRequestedFor)
         : base("Timeout waiting for lock on " + sLockRequestedFor)
      { }
   }
}
