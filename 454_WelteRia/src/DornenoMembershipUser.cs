/*
 * Exposes the app's current DornenoUser as a MembershipUser. The constructor passes a fixed
 * provider name and placeholder values to the base class. When the given name differs, ignoring
 * case, from the app's current user, it replaces that shared User on the app. Email,
 * ProviderUserKey and IsAdmin read through DornenoUser, which takes the app's User on first access
 * and keeps it.
 */
using System;
using System.Web.Security;

using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

using Dorneno.ADFS;

namespace WelteRia
{
    public class DornenoMembershipUser : MembershipUser
    {
        #region M E M B E R S
        private const string DECOSMEMBERSHIPPROVIDER = "DornenoMemberShipProvider";
        private DornenoUser m_User;
        private Dorneno.DornenoApp.App m_DornenoApp;
        private string m_sUserName = string.Empty;
        #endregion
        #region C O N S T R U C T O R S
        /// <summary>
        /// Base values: approved, not locked out, all activity dates set to now, last lockout date
        /// MinValue; email, comment and question are empty.
        /// </summary>
        public DornenoMembershipUser(Dorneno.DornenoApp.App oApp, string sUserName) :
            base(DECOSMEMBERSHIPPROVIDER, sUserName, string.Empty, string.Empty, string.Empty,
                    string.Empty, true, false, DateTime.Now, DateTime.Now, DateTime.Now, DateTime.Now, DateTime.MinValue)
        {
            m_DornenoApp = oApp;
            // A null name throws here. A blank name leaves UserName empty and the app's user
            // unchanged.
            if (sUserName.Trim().Length > 0)
            {
                m_sUserName = sUserName;
                // The existing DornenoUser is reused when the names match ignoring case. For
                // example, "ADMIN" against "admin" keeps the current object.
                if (string.Compare(m_DornenoApp.User.UserName, m_sUserName, true) != 0)
                    m_DornenoApp.User = new DornenoUser(m_DornenoApp, sUserName);
            }
        }
        #endregion
        #region P U B L I C   P R O P E R T I E S

        public override string Email
        {
            get
            {
                // The getter always reads EMAIL1 from the user item's data row, so a value given
                // to the setter is not returned by this getter.
                return DornenoGlobal.ConvertNullAndTrim(((Dorneno.GaltaNia.GaltaNia)DornenoUser.UserItem).ItemDataRow["EMAIL1"]);
            }
            set
            {
                base.Email = value;
            }
        }

        public override string UserName
        {
            get { return m_sUserName; }
        }

        public override object ProviderUserKey
        {
            get { return DornenoGlobal.ConvertNullAndTrim(DornenoUser.UserItemKey); }
        }

        public DornenoUser DornenoUser
        {
            get
            {
                if (m_User == null)
                {
                    // Captured on first read; a later change to the app's User is not seen by this
                    // instance.
                    m_User = this.DornenoApplication.User;
                }
                return m_User;
            }
        }

        public Dorneno.DornenoApp.App DornenoApplication
        {
            get
            {
                if (m_DornenoApp == null)
                {
                    // Thrown explicitly so the failure names the missing app object instead of
                    // surfacing as a bare null dereference deeper in.
                    throw new NullReferenceException("Dorneno Application object is used before it is created."
                        + "Please set Application object before using any method.");
                }
                return m_DornenoApp;
            }
            set { m_DornenoApp = value; }
        }

        public bool IsAdmin
        {
            get
            {
                try
                {
                    // Any exception from the admin check counts as not admin.
                    return DornenoUser.IsAdminUser();
                }
                catch { }
                return false;
            }
        }
        #endregion
    }
}
