/*
 * A misc plugin whose one member names the route of its configuration page.
 */
using System.Web.Routing;
using Nop.Core.Plugins;
using Nop.Services.Common;

namespace Nop.Plugin.Misc.VisualStudioPatch
{
    public class VisualStudioPatchPlugin : BasePlugin, IMiscPlugin
    {
        public void GetConfigurationRoute(out string actionName, out string controllerName, out RouteValueDictionary routeValues)
        {
            actionName = "Configure";
            controllerName = "MiscVisualStudioPatch";
            // Namespaces holds the controller's namespace, and the null area keeps the route
            // outside any MVC area.
            routeValues = new RouteValueDictionary() { { "Namespaces", "Nop.Plugin.Misc.VisualStudioPatch.Controllers" }, { "area", null } };
        }
    }
}
