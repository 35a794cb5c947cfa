/*
 * Maps fixed URLs for the configure page and the public widget action to
 * WidgetsFacebookLikeController, and limits controller lookup to the plugin's controller
 * namespace.
 */
using System.Web.Mvc;
using System.Web.Routing;
using Nop.Web.Framework.Mvc.Routes;

namespace Nop.Plugin.Widgets.FacebookLike
{
    public class RouteProvider : IRouteProvider
    {
        public void RegisterRoutes(RouteCollection routes)
        {
            //Configure
			routes.MapRoute("Plugin.Widgets.FacebookLike.Configure",
                 "Plugins/WidgetsFacebookLike/Configure",
                 new { controller = "WidgetsFacebookLike", action = "Configure" },
                 new[] { "Nop.Plugin.Widgets.FacebookLike.Controllers" }
            );
            
			//PublicInfo
			routes.MapRoute("Plugin.Widgets.FacebookLike.PublicInfo",
                 "Plugins/WidgetsFacebookLike/PublicInfo",
                 new { controller = "WidgetsFacebookLike", action = "PublicInfo" },
                 new[] { "Nop.Plugin.Widgets.FacebookLike.Controllers" }
            );
        }

        public int Priority
        {
            get
            {
                return 0;
            }
        }
    }
}
