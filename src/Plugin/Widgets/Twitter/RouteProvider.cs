/*
 * Maps two fixed URLs to the WidgetsTwitter controller's Configure and PublicInfo actions.
 * Controller lookup is limited to the plugin's Controllers namespace, so a controller with the
 * same name elsewhere is not matched.
 */
using Nop.Web.Framework.Mvc.Routes;
using System.Web.Mvc;
using System.Web.Routing;

namespace Nop.Plugin.Widgets.Twitter
{
    public class RouteProvider : IRouteProvider
    {
        public void RegisterRoutes(RouteCollection routes)
        {
            routes.MapRoute("Plugin.Widgets.Twitter.Configure",
                 "Plugins/WidgetsTwitter/Configure",
                 new { controller = "WidgetsTwitter", action = "Configure" },
                 new[] { "Nop.Plugin.Widgets.Twitter.Controllers" }
            );

            routes.MapRoute("Plugin.Widgets.Twitter.PublicInfo",
                 "Plugins/WidgetsTwitter/PublicInfo",
                 new { controller = "WidgetsTwitter", action = "PublicInfo" },
                 new[] { "Nop.Plugin.Widgets.Twitter.Controllers" }
            );
        }
        /// <summary>
        /// A constant 0 is returned as this provider's priority.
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
