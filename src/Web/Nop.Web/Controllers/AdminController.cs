using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Nop.Core.Plugins;
using Nop.Web.Framework.Controllers;

namespace Nop.Web.Controllers
{
    /// <summary>
    /// The admin plugin screen: every plugin found, to install, uninstall and configure.
    /// </summary>
    [AdminAuthorize]
    public class AdminController : BaseNopController
    {
        private readonly IEnumerable<IPlugin> _plugins;

        public AdminController(IEnumerable<IPlugin> plugins)
        {
            _plugins = plugins;
        }

        public ActionResult Index()
        {
            return View(_plugins);
        }

        [HttpPost]
        public ActionResult Install(string name)
        {
            FindPlugin(name).Install();
            return RedirectToAction("Index");
        }

        [HttpPost]
        public ActionResult Uninstall(string name)
        {
            FindPlugin(name).Uninstall();
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Renders the plugin's configuration route as a child action, on GET and on the form's
        /// POST back to this page.
        /// </summary>
        public ActionResult Configure(string name)
        {
            return View(FindPlugin(name));
        }

        private IPlugin FindPlugin(string name)
        {
            return _plugins.First(plugin => plugin.GetType().Name == name);
        }
    }
}
