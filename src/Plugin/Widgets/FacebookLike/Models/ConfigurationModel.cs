/*
 * Binds the admin form. AllowHtml lets the markup fields accept HTML, and ZoneId is chosen from
 * AvailableZones, which the GET action fills.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using Nop.Web.Framework;
using Nop.Web.Framework.Mvc;

namespace Nop.Plugin.Widgets.FacebookLike.Models
{
    public class ConfigurationModel : BaseNopModel
    {
        public ConfigurationModel()
        {
            // The list is created empty here so the controller can add options without a null
            // check.
            AvailableZones = new List<SelectListItem>();
        }

		[NopResourceDisplayName("Admin.ContentManagement.Widgets.ChooseZone")]
        public string ZoneId { get; set; }
        public IList<SelectListItem> AvailableZones { get; set; }
        
		[NopResourceDisplayName("Plugins.Widgets.FacebookLike.ScriptCode")]
		[AllowHtml]
        public string LikeScriptCode { get; set; }

		[NopResourceDisplayName("Plugins.Widgets.FacebookLike.ButtonCode")]
		[AllowHtml]
        public string LikeButtonCode { get; set; }
    }
}
