using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using System.Diagnostics;
using Dorneno.WOPI.Library;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Locks and unlocks stored files for a user; every failure returns false or an empty name
    /// instead of throwing.
    /// </summary>
    public class FileLock
    {
        /// <summary>
        /// Username field.
        /// </summary>
        string m_sUserName = String.Empty;
        /// <summary>
        /// DornenoApp property. Contains the wrapped application COM object.
        /// </summary>
        Dorneno.DornenoApp.App m_dApp;
        /// <summary>
        /// Username property.
        /// </summary>
        string UserName
        {
            get 
            {
                // With no explicit name, the current application user's name is used, read anew on
                // each access.
                if (m_sUserName.Length == 0)
                {
                    return m_dApp.User.UserName;
                }
                return m_sUserName; 
            }
            set { m_sUserName = value; }
        }
        /// <summary>
        /// Constructs a new filelock object.
        /// </summary>
        public FileLock()
        {
            m_dApp = CommonShared.DornenoApp;
        }

        public Dorneno.DornenoApp.App DornenoApp
        {
            get
            {
                return m_dApp;
            }
        }

        /// <summary>
        /// Creates a new filelock object.
        /// </summary>
        public FileLock(string sUserName)
        {
            // The property setter is used so an empty name still falls back to the application
            // user.
            UserName = sUserName;
            m_dApp = CommonShared.DornenoApp;
        }
        /// <summary>
        /// Locks the specified file with the specified username.
        /// Note: locking and unlocking does not require any special authorization.
        /// </summary>
        /// <param name="sBlobKey">The blobkey of the file to lock.</param>
        /// <param name="dtStartTime"></param>
        /// <returns>Returns true if locking succeeds, false otherwise.</returns>
        public bool LockFile(string sBlobKey, DateTime dtStartTime)
        {
            try
            {
                // When locking is disabled in configuration, both lock and unlock report false.
                if (m_dApp.Config.EnableFileLocking)
                {
                    IGaltaNiaBlob dib = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                    dib.Application = m_dApp;
                    dib.ItemKey = sBlobKey;

                    // A key that matches no stored file returns false rather than an exception.
                    if (!dib.Exists)
                    {
                        return false;
                    }
                    return dib.Lock(UserName, dtStartTime);
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Unlocks the file with the specified blobkey.
        /// Note: locking and unlocking does not require any special authorization.
        /// </summary>
        /// <param name="sBlobKey">The blobkey of the file to unlock.</param>
        /// <returns>Returns true if unlocking succeeds, false otherwise.</returns>
        public bool UnlockFile(string sBlobKey)
        {
            try
            {
                if (m_dApp.Config.EnableFileLocking)
                {
                    IGaltaNiaBlob dib = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                    dib.Application = m_dApp;
                    dib.ItemKey = sBlobKey;

                    if (!dib.Exists)
                    {
                        return false;
                    }
                    return dib.Unlock(UserName);
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Returns the name of user that has the specified file locked.
        /// </summary>
        /// <param name="sBlobKey"></param>
        /// <returns></returns>
        public string FileLockedBy(string sBlobKey)
        {
            // Passes a WOPI lock timeout of one second.
            return LockedBy(Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, m_dApp, "BLOB") as IGaltaNiaBlob, 1);
        }

        /// <summary>
        /// Returns the name of user that has the specified file locked.
        /// </summary>
        /// <param name="dib"></param>
        /// <param name="iWopiLockTimeoutSeconds"></param>
        /// <returns></returns>
        public static string LockedBy(IGaltaNiaBlob dib, int iWopiLockTimeoutSeconds)
        {
            try
            {
                if (dib != null && dib.Application.Config.EnableFileLocking && dib.Exists)
                {
                    string sLockedBy = dib.LockedBy;
                    // The item's own lock is checked first; the WOPI lock is only asked for when
                    // that is empty.
                    if (String.IsNullOrEmpty(sLockedBy) && !WOPILock.HasWopiLock(dib, out sLockedBy, iWopiLockTimeoutSeconds))
                    {
                        sLockedBy = String.Empty;
                    }
                    return sLockedBy;
                }
            }
            catch (Exception exc)
            {
                // Errors are traced and the result is an empty name, the same as "not locked".
                Trace.Write(exc);
            }
            return string.Empty;
        }
    }
}
