/*
 * Finds a view embedded as a manifest resource by looking up the virtual path's file name among
 * the .cshtml resources of the given assemblies. Any path it doesn't hold goes to the previously
 * registered provider. The nested virtual file opens the resource stream when the view engine
 * reads the view.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Caching;
using System.Web.Hosting;

namespace Nop.Web
{
    /// <summary>
    /// Serves the views that plugins embed: a virtual path whose file name is the name of an
    /// embedded resource ("~/Views/WidgetsTwitter/Nop.Plugin.Widgets.Twitter.Views.WidgetsTwitter.Configure.cshtml").
    /// </summary>
    public class EmbeddedViewVirtualPathProvider : VirtualPathProvider
    {
        private readonly Dictionary<string, Assembly> _views;

        public EmbeddedViewVirtualPathProvider(IEnumerable<Assembly> assemblies)
        {
            // Dynamic assemblies are skipped because they can't list manifest resources.
            // ToDictionary throws if two assemblies embed a resource with the same name.
            _views = assemblies.Where(assembly => !assembly.IsDynamic)
                .SelectMany(assembly => assembly.GetManifestResourceNames()
                    .Where(name => name.EndsWith(".cshtml"))
                    .Select(name => new { name, assembly }))
                .ToDictionary(view => view.name, view => view.assembly);
        }

        private Assembly FindView(string virtualPath)
        {
            Assembly assembly;
            // Only the file name counts, so ~/Views/A/X.cshtml and ~/B/X.cshtml both find resource
            // X.cshtml. A miss leaves assembly null, and the callers treat null as "not mine".
            _views.TryGetValue(VirtualPathUtility.GetFileName(virtualPath), out assembly);
            return assembly;
        }

        public override bool FileExists(string virtualPath)
        {
            return FindView(virtualPath) != null || Previous.FileExists(virtualPath);
        }

        public override VirtualFile GetFile(string virtualPath)
        {
            var assembly = FindView(virtualPath);
            return assembly != null ? new EmbeddedView(virtualPath, assembly) : Previous.GetFile(virtualPath);
        }

        public override CacheDependency GetCacheDependency(string virtualPath, IEnumerable virtualPathDependencies, System.DateTime utcStart)
        {
            // An embedded view has no file on disk to watch, so it gets no cache dependency.
            return FindView(virtualPath) != null ? null : Previous.GetCacheDependency(virtualPath, virtualPathDependencies, utcStart);
        }

        public override string GetFileHash(string virtualPath, IEnumerable virtualPathDependencies)
        {
            // The virtual path itself serves as the hash, so an embedded view's hash stays the
            // same while the program runs.
            return FindView(virtualPath) != null ? virtualPath : Previous.GetFileHash(virtualPath, virtualPathDependencies);
        }

        private class EmbeddedView : VirtualFile
        {
            private readonly Assembly _assembly;

            public EmbeddedView(string virtualPath, Assembly assembly) : base(virtualPath)
            {
                _assembly = assembly;
            }

            public override Stream Open()
            {
                return _assembly.GetManifestResourceStream(VirtualPathUtility.GetFileName(VirtualPath));
            }
        }
    }
}
