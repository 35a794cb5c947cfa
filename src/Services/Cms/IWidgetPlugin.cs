/*
 * A plugin drawn into named zones of a page: it names the route of its configuration page and, for
 * each zone, the route that renders its output.
 */
using System.Collections.Generic;
using System.Web.Routing;
using Nop.Core.Plugins;

namespace Nop.Services.Cms
{
    public interface IWidgetPlugin : IPlugin
    {
        /// <summary>
        /// The zones in which the widget is rendered.
        /// </summary>
        IList<string> GetWidgetZones();

        void GetConfigurationRoute(out string actionName, out string controllerName, out RouteValueDictionary routeValues);

        void GetDisplayWidgetRoute(string widgetZone, out string actionName, out string controllerName, out RouteValueDictionary routeValues);
    }
}
