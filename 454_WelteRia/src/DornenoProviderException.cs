/*
 * Exception tagged with the provider kind that raised it. Message prefixes the base message with
 * that kind. For example, RoleProvider with "x" gives "DornenoProviderException (RoleProvider) -
 * x".
 */
using System;

namespace WelteRia
{
    public class DornenoProviderException : Exception
    {
        public enum ProviderType
        {
            /// <summary>
            /// The field default. The constructor always overwrites it, so Unknown appears only
            /// when passed explicitly.
            /// </summary>
            Unknown = -1,
            MembershipProvider = 0,
            MembershipProviderAddressBook = 1,
            MembershipProviderAdministrator = 2,
            MembershipUser = 3,
            PersonalizationProvider = 4,
            RoleProvider = 5,
            SessionStateProvider = 6
        }

        private ProviderType m_provider = ProviderType.Unknown;

        public DornenoProviderException(string sMessage, ProviderType provider, Exception innerException)
            : base(sMessage, innerException)
        {
            m_provider = provider;
        }

        public ProviderType Provider
        {
            get { return m_provider; }
        }

        public override string Message
        {
            get
            {
                return "DornenoProviderException ("
                    + this.Provider.ToString()
                    + ") - " + base.Message;
            }
        }
    }
}
