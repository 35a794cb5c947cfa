/*
 * An empty abstract base for the program's MVC controllers.
 */
using System.Web.Mvc;

namespace Nop.Web.Controllers
{
    public abstract class BaseNopController : Controller
    {
    }
}
