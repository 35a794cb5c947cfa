using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Nop.Core;
using Nop.Services.Cms;

namespace Nop.Web.Controllers
{
    public class HomeController : BaseNopController
    {
        private readonly IStoreContext _storeContext;
        private readonly IEnumerable<IWidgetPlugin> _widgetPlugins;

        public HomeController(IStoreContext storeContext, IEnumerable<IWidgetPlugin> widgetPlugins)
        {
            _storeContext = storeContext;
            _widgetPlugins = widgetPlugins;
        }

        /// <summary>
        /// The storefront: the current store's name and the widget zones, each holding the
        /// installed widgets that name it.
        /// </summary>
        public ActionResult Index()
        {
            ViewData["WidgetPlugins"] = _widgetPlugins.Where(plugin => plugin.Installed).ToList();
            return View(_storeContext.CurrentStore);
        }
    }
}
