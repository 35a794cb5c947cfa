/*
 * Wires up the web app at start. It finds types in the referenced assemblies, builds the Autofac
 * container from every registrar and gives it to MVC. It then registers routes from every route
 * provider ahead of the default route, and adds the embedded-view provider.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using Autofac;
using Nop.Core.Infrastructure;
using Nop.Core.Infrastructure.DependencyManagement;
using Nop.Web.Framework.Mvc.Routes;

namespace Nop.Web
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            var assemblies = BuildManager.GetReferencedAssemblies().Cast<Assembly>().ToList();
            var typeFinder = new WebAppTypeFinder(assemblies);
            DependencyResolver.SetResolver(new AutofacDependencyResolver(BuildContainer(typeFinder)));

            // Higher Priority goes first because routing takes the first route that matches. The
            // catch-all Default route is mapped last, so provider routes win over it.
            var routeProviders = typeFinder.FindClassesOfType<IRouteProvider>()
                .Select(type => (IRouteProvider)Activator.CreateInstance(type))
                .OrderByDescending(provider => provider.Priority);
            foreach (var routeProvider in routeProviders)
                routeProvider.RegisterRoutes(RouteTable.Routes);
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional },
                new[] { "Nop.Web.Controllers" });

            HostingEnvironment.RegisterVirtualPathProvider(new EmbeddedViewVirtualPathProvider(assemblies));
        }

        /// <summary>
        /// Runs every registrar in the order of Order, so a later one overrides an earlier one.
        /// </summary>
        public static IContainer BuildContainer(ITypeFinder typeFinder)
        {
            var builder = new ContainerBuilder();
            // Activator creates the registrars, so each needs a public parameterless constructor.
            // OrderBy is stable, so registrars with equal Order keep the type finder's order.
            var registrars = typeFinder.FindClassesOfType<IDependencyRegistrar>()
                .Select(type => (IDependencyRegistrar)Activator.CreateInstance(type))
                .OrderBy(registrar => registrar.Order);
            foreach (var registrar in registrars)
                registrar.Register(builder, typeFinder);
            return builder.Build();
        }
    }
}
