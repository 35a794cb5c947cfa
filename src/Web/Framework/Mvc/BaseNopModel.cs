/*
 * An empty common base class for view models, adding no members.
 */
namespace Nop.Web.Framework.Mvc
{
    public class BaseNopModel
    {
    }
}
