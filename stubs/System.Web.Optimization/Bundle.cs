// Stand-in for System.Web.Optimization (ASP.NET bundling), which is not served here: the
// application's bundles are kept by virtual path with the files they include; no minifying or
// combining is done.
using System.Collections.Generic;

namespace System.Web.Optimization
{
    public class Bundle
    {
        private readonly List<string> includes = new List<string>();

        public Bundle(string virtualPath)
        {
            Path = virtualPath;
        }

        public string Path { get; }

        /// <summary>The virtual paths (and directory patterns) the bundle includes.</summary>
        public IList<string> Includes => includes;

        public Bundle Include(params string[] virtualPaths)
        {
            includes.AddRange(virtualPaths);
            return this;
        }

        public Bundle IncludeDirectory(string directoryVirtualPath, string searchPattern, bool searchSubdirectories)
        {
            includes.Add(directoryVirtualPath.TrimEnd('/') + "/" + searchPattern);
            return this;
        }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath) { }
    }

    public class BundleCollection : List<Bundle>
    {
    }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();
    }
}
