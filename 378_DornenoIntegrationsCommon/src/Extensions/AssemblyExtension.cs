/*
 * Turns an assembly's CodeBase URI into a local file path with its escapes decoded, so %20 becomes
 * a space, and can also return the directory that holds that file.
 */
using System;
using System.IO;
using System.Reflection;

namespace Dorneno.Integrations.Common.Extensions
{
    public static class AssemblyExtension
    {
        public static string GetPath(this Assembly assembly)
        {
            UriBuilder uri = new UriBuilder(assembly.CodeBase);
            return Uri.UnescapeDataString(uri.Path);
        }

        public static string GetDirectoryPath(this Assembly assembly)
        {
            return Path.GetDirectoryName(assembly.GetPath());
        }
    }
}
