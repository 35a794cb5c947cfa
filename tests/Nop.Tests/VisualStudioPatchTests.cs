/*
 * Tests the Visual Studio patch plugin. It checks that the web app's container, given the assembly
 * of the plugin's registrar, resolves VSPWebStoreContext as the store context. It checks how that
 * context picks the current store from the request's Host header, and that the plugin's
 * configuration route reaches a child action with an embedded view.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using Autofac;
using Nop.Core;
using Nop.Plugin.Misc.VisualStudioPatch;
using Nop.Plugin.Misc.VisualStudioPatch.Controllers;
using Nop.Services.Stores;
using Nop.Web;
using Nop.Web.Framework;
using Xunit;

namespace Nop.Tests
{
    public class VisualStudioPatchTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own temp file, which
        /// Dispose deletes.
        /// </summary>
        private readonly string _storesFile = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_storesFile);
        }

        /// <summary>
        /// The store context as the web app makes it, for a request with the given Host header.
        /// </summary>
        private VSPWebStoreContext StoreContext(string host, params string[] stores)
        {
            // Each line holds one store, written as "Name|host, host".
            File.WriteAllLines(_storesFile, stores);
            // WebHelper reads HttpContext.Current, so the fake request must be in place before the
            // context reads the host.
            HttpContext.Current = new HttpContext(new HostRequest(host));
            return new VSPWebStoreContext(new StoreService(_storesFile), new WebHelper());
        }

        private class HostRequest : SimpleWorkerRequest
        {
            private readonly string _host;

            public HostRequest(string host) : base("/", Path.GetTempPath(), "", "", TextWriter.Null)
            {
                _host = host;
            }

            public override string GetKnownRequestHeader(int index)
            {
                // Only the Host header is answered, and every other known header is absent.
                return index == HeaderHost ? _host : null;
            }
        }

        [Fact]
        public void The_web_apps_container_resolves_the_registrars_store_context()
        {
            // The resolved type shows that the plugin assembly's registration replaces the web
            // app's WebStoreContext.
            var typeFinder = new WebAppTypeFinder(new[] { typeof(MvcApplication).Assembly, typeof(IxladorShoppingCartDependencyRegistrar).Assembly });
            using (var container = MvcApplication.BuildContainer(typeFinder))
                Assert.IsType<VSPWebStoreContext>(container.Resolve<IStoreContext>());
        }

        [Fact]
        public void CurrentStore_is_the_store_whose_hosts_hold_the_host_without_its_port()
        {
            // The port 8080 is dropped, and hosts are trimmed and compared case-insensitively, so
            // second.example matches " Second.Example".
            var storeContext = StoreContext("second.example:8080", "Main|shop.example", "Second|other.example, Second.Example");
            Assert.Equal("Second", storeContext.CurrentStore.Name);
        }

        [Fact]
        public void CurrentStore_falls_back_to_the_first_store_fails_with_none_and_keeps_its_first_read()
        {
            Assert.Equal("Main", StoreContext("unknown.example", "Main|shop.example", "Second|second.example").CurrentStore.Name);
            // An unknown host falls back to the first store, and a file with no stores throws.
            Assert.Equal("No store could be loaded", Assert.Throws<Exception>(() => StoreContext("shop.example").CurrentStore).Message);

            var storeContext = StoreContext("second.example", "Main|shop.example", "Second|second.example");
            var store = storeContext.CurrentStore;
            // The store is read once and kept, so rewriting the file doesn't change what the same
            // context returns.
            File.WriteAllLines(_storesFile, new[] { "Other|second.example" });
            Assert.Same(store, storeContext.CurrentStore);
        }

        [Fact]
        public void Configure_route_reaches_the_child_action_and_its_embedded_view()
        {
            string actionName, controllerName;
            RouteValueDictionary routeValues;
            new VisualStudioPatchPlugin().GetConfigurationRoute(out actionName, out controllerName, out routeValues);
            var controllerType = typeof(MiscVisualStudioPatchController);
            // The route names the controller without its Controller suffix.
            Assert.Equal(controllerType.Name, controllerName + "Controller");
            Assert.Equal(controllerType.Namespace, routeValues["Namespaces"]);
            // The action must be a child action, since the admin Configure page renders it that
            // way.
            Assert.True(controllerType.GetMethod(actionName).IsDefined(typeof(ChildActionOnlyAttribute), false));

            var view = (ViewResult)new MiscVisualStudioPatchController().Configure();
            Assert.Contains(view.ViewName + ".cshtml", controllerType.Assembly.GetManifestResourceNames());
        }
    }
}
