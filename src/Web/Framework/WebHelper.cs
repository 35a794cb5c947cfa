/*
 * Reads server variables from the request in HttpContext.Current, which must be set, and gives an
 * empty string for absent ones.
 */
using System.Web;
using Nop.Core;

namespace Nop.Web.Framework
{
    public class WebHelper : IWebHelper
    {
        public virtual string ServerVariables(string name)
        {
            return HttpContext.Current.Request.ServerVariables[name] ?? string.Empty;
        }
    }
}
