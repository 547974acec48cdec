using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;

using Dorneno.Shared.Config;
using Dorneno.Shared.Logging;

namespace Dorneno.Shared
{
    /// <summary>
    /// Contient un ensemble de méthodes utilitaires pour la manipulation de l'infrastructure du SDK.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// The provider is created lazily on first read of Configuration, so a failure to reach the
        /// cloud host surfaces there rather than when the type is initialised.
        /// </summary>
        private static readonly ITracer _trace = Tracer.Create("Dorneno.Shared");
        private static IConfigProvider _provider = null;
        private static TraceConfigWatcher _configWatcher = null;

        /// <summary>
        /// Récupère le fournisseur d'accès à la configuration courant, utilisé pour récupérer des propriétés de configuration.
        /// </summary>
        /// <returns>Le fournisseur d'accès à la configuration.</returns>
        public static IConfigProvider Configuration
        {
            get
            {
                // On initialise le fournisseur d'accès à la configuration au premier appel pour éviter des erreurs à l'initialisation de la classe.
                if (_provider == null)
                    _provider = ConfigProvider.CreateProvider();

                return _provider;
            }
        }

        /// <summary>
        /// Active le rechargement automatique de la configuration de traçage dans le fichier par défaut.
        /// </summary>
        public static bool EnableTraceAutoReload()
        {
            try
            {
                // Only the first successful call creates and starts the watcher; later calls
                // return true without starting another.
                if (_configWatcher == null)
                {
                    _configWatcher = new TraceConfigWatcher();
                    _configWatcher.Start();
                }

                return true;
            }
            catch (ConfigurationErrorsException ex)
            {
                // Only configuration errors are caught and reported as false; any other exception
                // from the watcher propagates.
                _trace.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// Récupère le nom de l'assembly de l'application courante.
        /// </summary>
        /// <remarks>Résout le bug http://support.microsoft.com/kb/938232.</remarks>
        public static string GetAssemblyName()
        {
            // GetEntryAssembly is null when the process was not started from a managed executable,
            // as under ASP.NET hosting.
            Assembly asm = Assembly.GetEntryAssembly();
            if (asm == null)
            {
                // Résolution du bug http://support.microsoft.com/kb/938232
                if (System.Web.HttpContext.Current != null &&
                    System.Web.HttpContext.Current.ApplicationInstance != null)
                {
                    Type type = System.Web.HttpContext.Current.ApplicationInstance.GetType();
                    // Classes generated for the ASP namespace live in dynamic assemblies, so the
                    // walk climbs base types until it reaches the application's own global class.
                    while (type != null && type.Namespace == "ASP")
                        type = type.BaseType;

                    if (type != null)
                        asm = type.Assembly;
                }
            }

            // Final fallback: the name of this library's assembly.
            if (asm == null)
                asm = Assembly.GetExecutingAssembly();

            return asm.GetName().Name;
        }

        /// <summary>
        /// Supprime tous les caractères spécifiés dans la chaîne courante.
        /// </summary>
        /// <param name="value">La chaîne actuelle à filtrer.</param>
        /// <param name="charsToRemove">La liste de caractères à supprimer de la chaîne.</param>
        /// <returns>La chaîne sans les caractères spécifiés.</returns>
        public static string RemoveAll(this string value, params char[] charsToRemove)
        {
            // Each character costs a linear scan of charsToRemove, so time grows with both
            // lengths.
            return value.RemoveAll(c => Array.IndexOf(charsToRemove, c) >= 0);
        }

        /// <summary>
        /// Supprime tous les caractères spécifiés dans la chaîne courante.
        /// </summary>
        /// <param name="value">La chaîne actuelle à filtrer.</param>
        /// <param name="shouldRemove">La délégué permettant de déterminer si le caractère hôte doit être supprimé de la chaîne courante.</param>
        /// <returns>La chaîne sans les caractères spécifiés.</returns>
        public static string RemoveAll(this string value, Func<char, bool> shouldRemove)
        {
            // A null input gives null instead of an exception; an empty string gives an empty
            // string.
            if (value == null)
                return null;

            // Capacity is the input length, the largest the result can be.
            var builder = new System.Text.StringBuilder(value.Length);

            foreach (char c in value)
            {
                if (!shouldRemove(c))
                    builder.Append(c);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Tronque une chaîne d"octets UTF-8 à une taille maximale spécifique sans briser un caractère multi-octet.
        /// </summary>
        /// <param name="value">La valeur à tronquer.</param>
        /// <param name="maxSize">La taille maximale de la chaîne résultante.</param>
        /// <returns>
        /// La chaîne UTF-8 tronquée à la taille maximale spécifiée.
        /// </returns>
        public static string TruncateUTF8String(string value, int maxSize)
        {
            // maxSize counts UTF-8 bytes, not characters; a null value throws from GetBytes.
            var bytes = System.Text.Encoding.UTF8.GetBytes(value);
            if (bytes.Length <= maxSize)
                return value;

            var endIndex = maxSize;
            // bytes[maxSize] is the first byte cut off; if it continues a character, the cut backs
            // up to that character's leading byte so no partial sequence is kept.
            if (endIndex >= 0 && GetByteType(bytes, endIndex) == UTF8ByteType.ContinuationByte)
            {
                // Example: "aé" is 61 C3 A9; with maxSize 2, byte 2 (A9) is a continuation, the
                // loop stops at index 1 (C3) and the result is "a".
                while (endIndex >= 0 && GetByteType(bytes, endIndex) != UTF8ByteType.LeadingByte)
                    endIndex--;
            }

            // An end index of 0 or less means nothing valid can be kept, including maxSize 0,
            // which is reported as an invalid sequence.
            if (endIndex > 0)
            {
                return System.Text.Encoding.UTF8.GetString(bytes, 0, endIndex);
            }
            else
            {
                throw new ArgumentException("The specified string contains an invalid character sequence.");
            }
        }

        public static string HtmlEncode(string text)
        {
            var builder = new System.Text.StringBuilder(text);

            // The ampersand must be replaced first, otherwise the ampersands of the later entities
            // would be encoded twice.
            builder.Replace("&", "&amp;");
            builder.Replace("<", "&lt;");
            builder.Replace(">", "&gt;");
            builder.Replace("\"", "&quot;");
            builder.Replace("'", "&#x27;");
            builder.Replace("/", "&#x2F;");

            return builder.ToString();
        }

        /// <summary>
        /// Récupère l'octet dans la séquence spécifiée situé à l"offset indiqué.
        /// </summary>
        /// <param name="data">La séquence à laquelle appartient l"octet recherché.</param>
        /// <param name="offset">L"offset de l"octet à récupérer.</param>
        private static UTF8ByteType GetByteType(byte[] data, int offset)
        {
            if (offset < 0 || offset >= data.Length)
            {
                throw new ArgumentOutOfRangeException("offset", "Offset must point to a value within the byte array.");
            }

            // The top two bits classify the byte: 00 or 01 gives 0x00 or 0x40, 10 gives 0x80, 11
            // gives 0xC0.
            var meta = data[offset] & 0xC0;
            return (UTF8ByteType)meta;
        }

        /// <summary>
        /// 0x40 (ASCII with bit 6 set) has no named member but still casts; it is neither a
        /// continuation nor a leading byte.
        /// </summary>
        public enum UTF8ByteType
        {
            SingleByte = 0x00,
            LeadingByte = 0xC0,
            ContinuationByte = 0x80
        }
    }
}
