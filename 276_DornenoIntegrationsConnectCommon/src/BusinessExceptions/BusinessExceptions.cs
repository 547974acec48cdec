/*
 * Looks up localized message text by key and raises business errors that carry such a key. The
 * internal BusinessExceptions class keeps one lazily created ResourceManager over this assembly's
 * embedded resources, plus an optional shared culture. Each of its string properties fetches the
 * entry whose key equals the property's own name. ConnectBusinessException hands that same
 * ResourceManager, the key, an optional inner exception and format arguments to BusinessException.
 * ToDto turns any BusinessException into a code-and-message DTO.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Messaging.Exception;
using System;

namespace Dorneno.Integrations.ConnectCommon.BusinessExceptions
{
    /// <summary>
    /// Holds only static state plus an empty constructor; ConnectBusinessException is the public
    /// route into these resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BusinessExceptions {

        /// <summary>
        /// Cache for the manager; it stays null until the ResourceManager property is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, and ResourceManager.GetString treats a null culture as the calling
        /// thread's CurrentUICulture. Because the field is static, one assignment through Culture
        /// changes the language for every property on every thread.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BusinessExceptions() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Check-then-create: the first read builds the manager and every later read
                // returns the cached instance.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the namespace-qualified name of the embedded
                    // resource in this assembly. If the two drift apart, GetString throws
                    // MissingManifestResourceException instead of returning text.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorneno.Integrations.ConnectCommon.BusinessExceptions.BusinessExceptions", typeof(BusinessExceptions).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each read performs a fresh lookup with the current resourceCulture. With culture null
        /// and a UI culture of nl-NL, the ResourceManager tries nl-NL, then nl, then the neutral
        /// resources. It returns null if the key "BE120005" is found in none of them.
        /// </summary>
        internal static string BE120005 {
            get {
                return ResourceManager.GetString("BE120005", resourceCulture);
            }
        }

        internal static string BE120006 {
            get {
                return ResourceManager.GetString("BE120006", resourceCulture);
            }
        }

        internal static string BE120007 {
            get {
                return ResourceManager.GetString("BE120007", resourceCulture);
            }
        }

        internal static string BE120008 {
            get {
                return ResourceManager.GetString("BE120008", resourceCulture);
            }
        }

        internal static string BE130001 {
            get {
                return ResourceManager.GetString("BE130001", resourceCulture);
            }
        }

        internal static string BE130101 {
            get {
                return ResourceManager.GetString("BE130101", resourceCulture);
            }
        }

        internal static string BE130102 {
            get {
                return ResourceManager.GetString("BE130102", resourceCulture);
            }
        }

        internal static string BE130103 {
            get {
                return ResourceManager.GetString("BE130103", resourceCulture);
            }
        }

        internal static string BE130104 {
            get {
                return ResourceManager.GetString("BE130104", resourceCulture);
            }
        }

        internal static string BE130105 {
            get {
                return ResourceManager.GetString("BE130105", resourceCulture);
            }
        }

        internal static string BE130106 {
            get {
                return ResourceManager.GetString("BE130106", resourceCulture);
            }
        }

        internal static string BE130107 {
            get {
                return ResourceManager.GetString("BE130107", resourceCulture);
            }
        }

        internal static string BE130108 {
            get {
                return ResourceManager.GetString("BE130108", resourceCulture);
            }
        }

        internal static string BE130109 {
            get {
                return ResourceManager.GetString("BE130109", resourceCulture);
            }
        }

        internal static string BE130110 {
            get {
                return ResourceManager.GetString("BE130110", resourceCulture);
            }
        }

        internal static string BE130111 {
            get {
                return ResourceManager.GetString("BE130111", resourceCulture);
            }
        }

        internal static string BE130112 {
            get {
                return ResourceManager.GetString("BE130112", resourceCulture);
            }
        }

        internal static string BE130113 {
            get {
                return ResourceManager.GetString("BE130113", resourceCulture);
            }
        }

        internal static string BE130114 {
            get {
                return ResourceManager.GetString("BE130114", resourceCulture);
            }
        }

        internal static string BE130201 {
            get {
                return ResourceManager.GetString("BE130201", resourceCulture);
            }
        }

        internal static string BE130301 {
            get {
                return ResourceManager.GetString("BE130301", resourceCulture);
            }
        }

        internal static string BE130302 {
            get {
                return ResourceManager.GetString("BE130302", resourceCulture);
            }
        }

        internal static string BE130303 {
            get {
                return ResourceManager.GetString("BE130303", resourceCulture);
            }
        }

        internal static string BE130304 {
            get {
                return ResourceManager.GetString("BE130304", resourceCulture);
            }
        }

        internal static string BE130305 {
            get {
                return ResourceManager.GetString("BE130305", resourceCulture);
            }
        }

        internal static string BE130401 {
            get {
                return ResourceManager.GetString("BE130401", resourceCulture);
            }
        }

        internal static string BE130402 {
            get {
                return ResourceManager.GetString("BE130402", resourceCulture);
            }
        }

        internal static string BE130403 {
            get {
                return ResourceManager.GetString("BE130403", resourceCulture);
            }
        }

        internal static string BE130404 {
            get {
                return ResourceManager.GetString("BE130404", resourceCulture);
            }
        }

        internal static string BE130405 {
            get {
                return ResourceManager.GetString("BE130405", resourceCulture);
            }
        }

        internal static string BE130406 {
            get {
                return ResourceManager.GetString("BE130406", resourceCulture);
            }
        }

        internal static string BE130407 {
            get {
                return ResourceManager.GetString("BE130407", resourceCulture);
            }
        }

        internal static string BE130408 {
            get {
                return ResourceManager.GetString("BE130408", resourceCulture);
            }
        }

        internal static string BE130409 {
            get {
                return ResourceManager.GetString("BE130409", resourceCulture);
            }
        }

        internal static string BE130410 {
            get {
                return ResourceManager.GetString("BE130410", resourceCulture);
            }
        }

        internal static string BE130411 {
            get {
                return ResourceManager.GetString("BE130411", resourceCulture);
            }
        }

        internal static string BE130412 {
            get {
                return ResourceManager.GetString("BE130412", resourceCulture);
            }
        }

        internal static string BE130413 {
            get {
                return ResourceManager.GetString("BE130413", resourceCulture);
            }
        }

        internal static string BE130414 {
            get {
                return ResourceManager.GetString("BE130414", resourceCulture);
            }
        }

        internal static string BE130415 {
            get {
                return ResourceManager.GetString("BE130415", resourceCulture);
            }
        }

        internal static string BE130416 {
            get {
                return ResourceManager.GetString("BE130416", resourceCulture);
            }
        }

        internal static string BE130417 {
            get {
                return ResourceManager.GetString("BE130417", resourceCulture);
            }
        }

        internal static string BE130418 {
            get {
                return ResourceManager.GetString("BE130418", resourceCulture);
            }
        }

        internal static string BE130419 {
            get {
                return ResourceManager.GetString("BE130419", resourceCulture);
            }
        }

        internal static string BE130420 {
            get {
                return ResourceManager.GetString("BE130420", resourceCulture);
            }
        }

        internal static string BE130501 {
            get {
                return ResourceManager.GetString("BE130501", resourceCulture);
            }
        }

        internal static string BE130502 {
            get {
                return ResourceManager.GetString("BE130502", resourceCulture);
            }
        }

        internal static string BE130511 {
            get {
                return ResourceManager.GetString("BE130511", resourceCulture);
            }
        }

        internal static string BE130512 {
            get {
                return ResourceManager.GetString("BE130512", resourceCulture);
            }
        }

        internal static string BE130601 {
            get {
                return ResourceManager.GetString("BE130601", resourceCulture);
            }
        }

        internal static string BE130602 {
            get {
                return ResourceManager.GetString("BE130602", resourceCulture);
            }
        }

        internal static string BE130603 {
            get {
                return ResourceManager.GetString("BE130603", resourceCulture);
            }
        }

        internal static string BE130701 {
            get {
                return ResourceManager.GetString("BE130701", resourceCulture);
            }
        }

        /// <summary>
        /// The property name and the lookup string are written separately. Renaming one without the
        /// other leaves the getter returning null for a key that no longer exists.
        /// </summary>
        internal static string BE230101 {
            get {
                return ResourceManager.GetString("BE230101", resourceCulture);
            }
        }

        internal static string BE230102 {
            get {
                return ResourceManager.GetString("BE230102", resourceCulture);
            }
        }

        internal static string BE230401 {
            get {
                return ResourceManager.GetString("BE230401", resourceCulture);
            }
        }

        internal static string BE230402 {
            get {
                return ResourceManager.GetString("BE230402", resourceCulture);
            }
        }

        internal static string BE230403 {
            get {
                return ResourceManager.GetString("BE230403", resourceCulture);
            }
        }

        internal static string BE230404 {
            get {
                return ResourceManager.GetString("BE230404", resourceCulture);
            }
        }

        /// <summary>
        /// Adding a message means adding a resource entry and a property here whose name and lookup
        /// string both match that entry's key.
        /// </summary>
        internal static string BE330009 {
            get {
                return ResourceManager.GetString("BE330009", resourceCulture);
            }
        }
    }

    /// <summary>
    /// Every constructor ends in the one that passes BusinessExceptions.ResourceManager to the
    /// base. The exceptionId therefore has to be a key in those resources, such as "BE130101", for
    /// its text to be found there.
    /// </summary>
    public class ConnectBusinessException : BusinessException
    {
        /// <summary>
        /// Public and writable; it stays false unless the bool constructor sets it or a caller
        /// assigns it later.
        /// </summary>
        public bool isFailedBR;

        /// <summary>
        /// C# overload resolution binds this chained call to the (string, Exception, params
        /// object[]) constructor in normal form. As a result, innerException is null and args
        /// reaches the base as null, not as an empty array.
        /// </summary>
        public ConnectBusinessException(string exceptionId) :
            this(exceptionId, null, null)
        {
        }

        /// <summary>
        /// The caller's array is forwarded as is, with no inner exception. new
        /// ConnectBusinessException("BE130101", "x", 5) arrives here as args = { "x", 5 }.
        /// </summary>
        public ConnectBusinessException(string exceptionId, params object[] args) :
            this(exceptionId, null, args)
        {
        }

        /// <summary>
        /// A bool directly after the id binds here because bool-to-bool beats bool-to-object. new
        /// ConnectBusinessException("BE130101", true) therefore sets the flag and passes an empty
        /// args array; it does not pass true as a format argument.
        /// </summary>
        public ConnectBusinessException(string exceptionId, bool isFailedBR, params object[] args) :
            this(exceptionId, null, args)
        {
            // This runs after the base constructor has completed, so the flag is not yet set while
            // the base is building the exception.
            this.isFailedBR = isFailedBR;
        }

        /// <summary>
        /// The only constructor that reaches the base. innerException and args are passed through
        /// unchanged together with the resource manager.
        /// </summary>
        public ConnectBusinessException(string exceptionId, Exception innerException, params object[] args) :
            base(BusinessExceptions.ResourceManager, exceptionId, innerException, args)
        {
        }

        /// <summary>
        /// Accepts any BusinessException, not only ConnectBusinessException. isFailedBR and any
        /// inner exception are not carried into the DTO.
        /// </summary>
        public static BusinessExceptionDto ToDto(BusinessException businessException)
        {
            // Code takes the resource key and Message takes the exception's Message; a null
            // argument throws NullReferenceException here.
            return new BusinessExceptionDto() { Code = businessException.ExceptionId, Message = businessException.Message };         
        }
    }
}
