using System;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Configuration;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace VelviVia.WCF
{
    /// <summary>
    /// Class that represents a Https binding via proxy element
    /// This represents a binding element inside the bindings element in the WCF configuration file
    /// </summary>
    public class HttpsViaProxyTransportBindingElement : HttpTransportBindingElement
    {
        /// <summary>
        /// Gets the property of the binding element
        /// </summary>
        public override T GetProperty<T>(BindingContext context)
        {
            if (typeof(T) == typeof(ISecurityCapabilities))
            {
                return new SslViaProxySecurityCapabilities() as T;
            }
            else
            {
                return base.GetProperty<T>(context);
            }
        }

        public override BindingElement Clone()
        {
            return new HttpsViaProxyTransportBindingElement();
        }
    }


    /// <summary>
    /// Configuration of the https via proxy element
    /// Represent an element within the extensions element in the WCF configuration file
    /// This returns the type of the binding element class to create
    /// </summary>
    public class HttpsViaProxyTransportElement : HttpTransportElement
    {
        public override Type BindingElementType
        {
            get
            {
                return typeof(HttpsViaProxyTransportBindingElement);
            }
        }
    }


    /// <summary>
    /// Class that defines the supported protocollevel (SSL in this case)
    /// </summary>
    class SslViaProxySecurityCapabilities : ISecurityCapabilities
    {
        public ProtectionLevel SupportedRequestProtectionLevel
        {
            get
            {
                return ProtectionLevel.EncryptAndSign;
            }
        }

        public ProtectionLevel SupportedResponseProtectionLevel
        {
            get
            {
                return ProtectionLevel.EncryptAndSign;
            }
        }

        public bool SupportsClientAuthentication
        {
            get
            {
                return false;
            }
        }

        public bool SupportsClientWindowsIdentity
        {
            get
            {
                return false;
            }
        }

        public bool SupportsServerAuthentication
        {
            get
            {
                return true;
            }
        }
    }
}
