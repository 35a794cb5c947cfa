/*
 * Carries the stored button markup from PublicInfo to its view.
 */
using Nop.Web.Framework.Mvc;

namespace Nop.Plugin.Widgets.Twitter.Models
{
    public class PublicInfoModel : BaseNopModel
    {
        public string ButtonCode { get; set; }
    }
}
