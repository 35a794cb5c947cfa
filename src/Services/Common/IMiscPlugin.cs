using System.Web.Routing;
using Nop.Core.Plugins;

namespace Nop.Services.Common
{
    /// <summary>
    /// A plugin that is not a widget, configured from the admin plugin screen.
    /// </summary>
    public interface IMiscPlugin : IPlugin
    {
        void GetConfigurationRoute(out string actionName, out string controllerName, out RouteValueDictionary routeValues);
    }
}
