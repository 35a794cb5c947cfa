/*
 * Holds the stored tag and script markup that are passed to the storefront PublicInfo view.
 */
using Nop.Web.Framework.Mvc;

namespace Nop.Plugin.Widgets.GooglePlus.Models
{
    public class PublicInfoModel : BaseNopModel
    {
        public string PlusTag { get; set; }

        public string JavaScript { get; set; }
    }
}
