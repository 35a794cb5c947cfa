/*
 * Serves the plugin's admin configuration page as a child action, rendering an embedded view
 * addressed by its full resource-style name.
 */
using System.Web.Mvc;
using Nop.Web.Controllers;
using Nop.Web.Framework.Controllers;

namespace Nop.Plugin.Misc.VisualStudioPatch.Controllers
{
    public class MiscVisualStudioPatchController : BaseNopController
    {
        [AdminAuthorize]
        [ChildActionOnly]
        public ActionResult Configure()
        {
            return View("Nop.Plugin.Misc.VisualStudioPatch.Views.MiscVisualStudioPatch.Configure");
        }
    }
}
