/*
 * Maps fixed URLs to the controller's Configure and PublicInfo actions. Controller lookup is
 * limited to this plugin's controllers namespace, so a controller with the same name in another
 * namespace is not matched.
 */
using Nop.Web.Framework.Mvc.Routes;
using System.Web.Mvc;
using System.Web.Routing;

namespace Nop.Plugin.Widgets.GooglePlus
{
    /// <summary>
    /// Represents route provider class
    /// </summary>
    public class RouteProvider : IRouteProvider
    {
        /// <summary>
        /// Register route
        /// </summary>
        /// <param name="routes">The routes collection</param>
        public void RegisterRoutes(RouteCollection routes)
        {
            // Both routes use literal URLs with no placeholders, so each one maps exactly one path
            // to one action.
            routes.MapRoute("Plugin.Widgets.GooglePlus.Configure",
                 "Plugins/WidgetsGooglePlus/Configure",
                 new { controller = "WidgetsGooglePlus", action = "Configure" },
                 new[] { "Nop.Plugin.Widgets.GooglePlus.Controllers" }
            );
            routes.MapRoute("Plugin.Widgets.GooglePlus.PublicInfo",
                 "Plugins/WidgetsGooglePlus/PublicInfo",
                 new { controller = "WidgetsGooglePlus", action = "PublicInfo" },
                 new[] { "Nop.Plugin.Widgets.GooglePlus.Controllers" }
            );
        }

        /// <summary>
        /// Always returns 0, so this provider's priority never depends on settings or state.
        /// </summary>
        public int Priority
        {
            get
            {
                return 0;
            }
        }
    }
}
