/*
 * Throttles repeated failed logins by keeping failure counters and last-attempt times in the
 * ASP.NET application cache, keyed by normalized user name, by client IP and by the two combined.
 * Every entry uses a sliding expiration and no absolute one. InitializeFromAppSettings replaces
 * the built-in thresholds with appSettings values; until it runs, the defaults apply. DelayLogin
 * may sleep the calling thread and returns the remaining cooldown or TimeSpan.MinValue,
 * OnLoginFailure raises the counters and returns follow-up flags, and OnLoginSuccess clears the
 * counters. All state is static and shared by every request in the application domain.
 */
using System;
using System.Web;
using System.Configuration;
using Dorneno.EvdaBex;

namespace WelteRia
{
    /// <summary>
    /// Bit flags that OnLoginFailure combines with |, so one result can carry several follow-ups,
    /// for example 6 for disabled plus cooldown.
    /// </summary>
    public enum LoginFailureFollowUp
    {
        NoFollowUpNeeded = 0,
        InformUserReset = 0x00000001,
        InformUserDisabled = 0x00000002,
        InformUserCooldown = 0x00000004,
        InformIPCooldown = 0x00000008
    };

    public class RegisterLogin
    {
        private const int DEFAULTUSERCOOLDOWNATTEMPTS = 10;
        private const int DEFAULLTUSERDISABLEATTEMPTS = 20; // should be > USERCOOLDOWN attempts  
        private const int DEFAULTIPCOOLDOWNATTEMPTS = 100;
        private const int DEFAULTUSERLOGINDELAYMILLISECONDS = 1000;
        private const int DEFAULTIPLOGINDELAYMILLISECONDS = 10;
        private const int DEFAULTCOOLDOWNPERIODSECONDS = 900;

        // From AppSettings
        internal static int m_iUserCooldownAttempts = DEFAULTUSERCOOLDOWNATTEMPTS;
        internal static int m_iIPCooldownAttempts = DEFAULTIPCOOLDOWNATTEMPTS;
        internal static int m_iUserDisableAttempts = DEFAULLTUSERDISABLEATTEMPTS; // should be >= l_iUserCoolDownAttempts
        internal static int m_iUserDelayMilliseconds = DEFAULTUSERLOGINDELAYMILLISECONDS;
        internal static int m_iIPDelayMilliseconds = DEFAULTIPLOGINDELAYMILLISECONDS;
        internal static int m_iCooldownPeriodSeconds = DEFAULTCOOLDOWNPERIODSECONDS;
        private static string m_sPerformanceTestClientAddress = null;

        /// <summary>
        /// With the defaults this is Math.Max(20, 900 / 30) = 30 minutes of sliding expiration for
        /// every cache entry the class writes.
        /// </summary>
        private static System.TimeSpan m_tsLoginCachePeriod = new TimeSpan(0, Math.Max(DEFAULLTUSERDISABLEATTEMPTS, m_iCooldownPeriodSeconds / 30), 0);
        /// <summary>
        /// Separate prefixes keep a counter and a time stored for the same user name or IP from
        /// overwriting each other.
        /// </summary>
        private static string ATTEMPTPREFIX = "LoginAttempts.";
        private static string TIMEPREFIX = "LoginTime.";

        /// <summary>
        /// Each setting that is missing or not an integer keeps its built-in default.
        /// </summary>
        public static void InitializeFromAppSettings()
        {
            m_iUserCooldownAttempts = GetAppSettingInt("UserCoolDownAttempts", DEFAULTUSERCOOLDOWNATTEMPTS);
            m_iIPCooldownAttempts = GetAppSettingInt("IPCoolDownAttempts", DEFAULTIPCOOLDOWNATTEMPTS);
            m_iUserDelayMilliseconds = GetAppSettingInt("UserLoginDelayMilliSeconds", DEFAULTUSERLOGINDELAYMILLISECONDS);
            m_iIPDelayMilliseconds = GetAppSettingInt("IPLoginDelayMilliSeconds", DEFAULTIPLOGINDELAYMILLISECONDS);
            m_iUserDisableAttempts = GetAppSettingInt("UserDisableAttempts", DEFAULLTUSERDISABLEATTEMPTS);
            m_iCooldownPeriodSeconds = GetAppSettingInt("CooldownPeriodSeconds", DEFAULTCOOLDOWNPERIODSECONDS);

            // Must follow the cooldown assignment, because it reads the new value, e.g.
            // CooldownPeriodSeconds = 3600 gives Math.Max(20, 120) = 120 minutes.
            m_tsLoginCachePeriod = new TimeSpan(0, Math.Max(DEFAULLTUSERDISABLEATTEMPTS, m_iCooldownPeriodSeconds / 30), 0);
            // Any non-empty value turns off the sleeps in Delay for every client, whatever address
            // it holds.
            m_sPerformanceTestClientAddress = ConfigurationManager.AppSettings["PERFORMANCETESTCLIENTADDRESS"];
        }

        private static int GetAppSettingInt(string sSettingName, int iDefaultValue)
        {
            string s = ConfigurationManager.AppSettings[sSettingName];
            int i;
            // Int32.TryParse rejects values such as "1.5" or "abc", which then fall back to the
            // default.
            if (String.IsNullOrEmpty(s) || Int32.TryParse(s, out i) == false)
            {
                return iDefaultValue;
            }
            return i;
        }

        /// <summary>
        /// Normalizing first makes these keys match the ones OnLoginFailure wrote; the stored login
        /// times are left in place.
        /// </summary>
        public static void OnLoginSuccess(string sUserName, string sClientIP)
        {
            sUserName = NormalizeUserName(sUserName);
            // remove entries from cache
            HttpRuntime.Cache.Remove(ATTEMPTPREFIX + sClientIP);
            HttpRuntime.Cache.Remove(ATTEMPTPREFIX + sUserName);
            HttpRuntime.Cache.Remove(ATTEMPTPREFIX + Combined(sUserName, sClientIP));
        }

        private static string Combined(string sUserName, string sClientIP)
        {
            return sUserName + "|" + sClientIP;
        }

        public static LoginFailureFollowUp OnLoginFailure(string sUserName, string sClientIP, bool bInCooldown = false)
        {
            // A caller already in cooldown passes true so this failure doesn't push the stored
            // login times, and with them the cooldown end, further out.
            DateTime dtNow = DateTime.Now;

            // save login time to extend cooldown period
            if (bInCooldown == false)
            {
                // save login time only until IP cooldown has timed out
                SetLoginTime(NormalizeUserName(sUserName), dtNow);
                SetLoginTime(sClientIP, dtNow);
            }

            // remember IP and user failed login time and count
            int iAttemptsOfUser = 0;
            int iAttemptsOfIP = 0;
            int iAttemptsOfCombined = 0;
            LoginFailureFollowUp informResult = LoginFailureFollowUp.NoFollowUpNeeded;
            try
            {
                sUserName = NormalizeUserName(sUserName);
                // Each counter is read, raised by one and written back; the write restarts its
                // sliding expiration.
                iAttemptsOfUser = GetLoginAttempts(sUserName) + 1;
                iAttemptsOfIP = GetLoginAttempts(sClientIP) + 1;

                string sUserNameIP = Combined(sUserName, sClientIP);
                iAttemptsOfCombined = GetLoginAttempts(sUserNameIP) + 1;

                SetLoginAttempts(sClientIP, iAttemptsOfIP);
                SetLoginAttempts(sUserName, iAttemptsOfUser);
                SetLoginAttempts(sUserNameIP, iAttemptsOfCombined);

                // use followup information to inform user
                if (iAttemptsOfUser >= m_iUserDisableAttempts)
                    informResult = LoginFailureFollowUp.InformUserDisabled;
                // Example with defaults: the 10th failure gives InformUserCooldown, and the 20th
                // gives InformUserDisabled | InformUserCooldown.
                if (iAttemptsOfUser >= m_iUserCooldownAttempts)
                    informResult |= LoginFailureFollowUp.InformUserCooldown;
                // Equality, not >=, so the IP flag is raised only on exactly the 100th failure
                // with defaults.
                if (iAttemptsOfIP == m_iIPCooldownAttempts)
                    informResult |= LoginFailureFollowUp.InformIPCooldown;
            }
            catch (Exception err)
            {
                // An exception is traced and not rethrown; the flags set before it are returned.
                System.Diagnostics.Trace.Write(err);
            }
            return informResult;
        }

        /// <summary>
        /// The IP delay runs only when the user-name delay didn't sleep, so one call sleeps at most
        /// once.
        /// </summary>
        public static TimeSpan DelayLogin(string sUserName, string sClientIP)
        {
            sUserName = NormalizeUserName(sUserName);

            DateTime dtNow = System.DateTime.Now;
            if (Delay(sUserName, m_iUserDelayMilliseconds, dtNow) == false)
                Delay(sClientIP, m_iIPDelayMilliseconds, dtNow);
            return Cooldown(sUserName, sClientIP, dtNow);
        }

        private static System.TimeSpan Cooldown(string sUserName, string sClientIP, System.DateTime dtNow)
        {
            // if tsCooldown > 0, return tsCooldown
            // Otherwise, reset cooldown until attempts reset; return TimeSpan.MinValue;
            TimeSpan tsCooldown;
            // The user check runs first; through short-circuit evaluation tsCooldown comes from
            // whichever check succeeded.
            if (Cooldown(sUserName, m_iUserCooldownAttempts, dtNow, out tsCooldown) ||
                Cooldown(sClientIP, m_iIPCooldownAttempts, dtNow, out tsCooldown))
                return tsCooldown;

            // no Cooldown: reset cooldown time until failed login attempts reset
            SetLoginTime(sUserName, dtNow);
            // TimeSpan.MinValue tells the caller there is no cooldown; both login times were set
            // to now just before, so Delay on the next call within the delay period will sleep.
            SetLoginTime(sClientIP, dtNow);
            return TimeSpan.MinValue;
        }

        private static bool Cooldown(string sUserNameOrIP, int iCooldownAttempts, System.DateTime dtNow, out TimeSpan ts)
        {
            ts = TimeSpan.MinValue;

            // Example with defaults: 10 attempts and a last login time 300 s ago give 900 − 300 =
            // 600 s remaining, so true is returned.
            if (GetLoginAttempts(sUserNameOrIP) >= iCooldownAttempts)
            {
                DateTime t1 = GetLoginTime(sUserNameOrIP);
                t1 = t1.AddSeconds(m_iCooldownPeriodSeconds);
                ts = t1.Subtract(dtNow);
                // When the period has passed, ts stays at zero or below and false is returned.
                if (ts.TotalSeconds > 0.0)
                    return true;
            }
            return false;
        }

        private static bool Delay(string sUserNameOrIP, int iDelayMilliseconds, System.DateTime dtNow)
        {
            if (String.IsNullOrEmpty(m_sPerformanceTestClientAddress))
            {
                DateTime dt = GetLoginTime(sUserNameOrIP);
                // Example: a user login time 400 ms ago with a 1000 ms delay gives 600 ms, so the
                // thread sleeps 600 ms.
                if (dt != DateTime.MinValue)
                {
                    TimeSpan ts = dt.AddMilliseconds(iDelayMilliseconds).Subtract(dtNow);
                    if (ts.TotalMilliseconds > 0.0)
                    {
                        // The Math.Min cap limits the sleep to the configured delay even if the
                        // stored time lies in the future.
                        System.Threading.Thread.Sleep((int)Math.Min(ts.TotalMilliseconds, (double)iDelayMilliseconds));
                        return true;
                    }
                }
            }
            return false;
        }

        public static string GetClientIP(System.Web.HttpContext context)
        {
            string sClientIP = String.Empty;
            // Without a context or request the result is an empty string.
            if (context != null && context.Request != null)
            {
                sClientIP = context.Request.UserHostAddress;
                string sClientIPv4 = DornenoGlobal.GetIPv4Address(sClientIP);
                if (sClientIPv4 != null)
                    sClientIP = sClientIPv4;
                // Truncation happens after any IPv4 conversion, so the 48-character limit applies
                // to the final value.
                if (sClientIP.Length > 48) // SQL column size
                    sClientIP = sClientIP.Substring(0, 48);
            }
            return sClientIP;
        }

        private static string NormalizeUserName(string sUserName)
        {
            if (sUserName == null)
                sUserName = String.Empty;
            // Truncation happens before trimming, so the result can be shorter than 255
            // characters; " Bob " and "bob" map to the same key.
            if (sUserName.Length > 255) // SQL column size
                sUserName = sUserName.Substring(0, 255);
            return sUserName.Trim().ToLower();
        }

        private static int GetLoginAttempts(string sUserNameOrIP)
        {
            return DornenoGlobal.ConvertNullToInt32(HttpRuntime.Cache[ATTEMPTPREFIX + sUserNameOrIP]);
        }

        private static void SetLoginAttempts(string sUserNameOrIP, int iAttempts)
        {
            // Insert replaces any existing entry, and the sliding period restarts on each later
            // access.
            HttpRuntime.Cache.Insert(ATTEMPTPREFIX + sUserNameOrIP, iAttempts, null, System.Web.Caching.Cache.NoAbsoluteExpiration, m_tsLoginCachePeriod);
        }

        private static DateTime GetLoginTime(string sUserNameOrIP)
        {
            return DornenoGlobal.ConvertNullToDate(HttpRuntime.Cache[TIMEPREFIX + sUserNameOrIP]);
        }

        private static void SetLoginTime(string sUserNameOrIP, DateTime dt)
        {
            HttpRuntime.Cache.Insert(TIMEPREFIX + sUserNameOrIP, dt, null, System.Web.Caching.Cache.NoAbsoluteExpiration, m_tsLoginCachePeriod);
        }
    }
}
