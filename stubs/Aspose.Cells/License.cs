// Stand-in for Aspose.Cells, which is not served here: License looks for the named licence file
// where the real one does and accepts none, so without a licence file SetLicense throws as the
// real one does.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Aspose.Cells
{
    public class License
    {
        /// <summary>
        /// Looks for the licence as a path, beside this assembly, the calling assembly and the entry
        /// assembly, then as an embedded resource of the caller. Not found: FileNotFoundException.
        /// Found: InvalidOperationException, since this stand-in can verify no licence.
        /// </summary>
        /// <summary>
        /// A licence read from a stream: none is accepted, since this stand-in can verify no licence.
        /// </summary>
        public void SetLicense(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            throw new InvalidOperationException("The license is not valid for this product.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLicense(string licenseName)
        {
            if (licenseName == null)
            {
                throw new ArgumentNullException(nameof(licenseName));
            }
            if (licenseName.Length == 0)
            {
                return;
            }
            Assembly caller = Assembly.GetCallingAssembly();
            string fileName = Path.GetFileName(licenseName);
            bool found = File.Exists(licenseName)
                || new[] { typeof(License).Assembly, caller, Assembly.GetEntryAssembly() }
                    .Where(a => a != null && !string.IsNullOrEmpty(a.Location))
                    .Any(a => File.Exists(Path.Combine(Path.GetDirectoryName(a.Location), fileName)))
                || caller.GetManifestResourceNames().Any(r => r == licenseName || r.EndsWith("." + licenseName, StringComparison.Ordinal));
            if (!found)
            {
                throw new FileNotFoundException("Cannot find license '" + licenseName + "'.", licenseName);
            }
            throw new InvalidOperationException("The license is not valid for this product.");
        }
    }
}
