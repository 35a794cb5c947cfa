/*
 * Passes the button markup to the view that PublicInfo renders.
 */
using Nop.Web.Framework.Mvc;

namespace Nop.Plugin.Widgets.FacebookLike.Models
{
    public class PublicInfoModel : BaseNopModel
    {
        public string LikeScriptCode { get; set; }
        public string LikeButtonCode { get; set; }
    }
}
