using System.Web.Routing;

namespace Nop.Web.Framework.Mvc.Routes
{
    public interface IRouteProvider
    {
        void RegisterRoutes(RouteCollection routes);

        /// <summary>
        /// Providers of a higher priority register their routes first.
        /// </summary>
        int Priority { get; }
    }
}
