using System.Web.Mvc;

namespace Nop.Web.Framework.Controllers
{
    /// <summary>
    /// Stand-in for the admin check: the program has no sign-in, so every caller is let through.
    /// </summary>
    public class AdminAuthorize : FilterAttribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationContext filterContext)
        {
        }
    }
}
