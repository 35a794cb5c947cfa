/*
 * Backs the admin form: the selected zone, the zone choices the controller fills in, and the HTML
 * button snippet.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using Nop.Web.Framework;
using Nop.Web.Framework.Mvc;

namespace Nop.Plugin.Widgets.Twitter.Models
{
    public class ConfigurationModel : BaseNopModel
    {
        public ConfigurationModel()
        {
            // The list starts empty so that Configure can add to it directly.
            AvailableZones = new List<SelectListItem>();
        }

        [NopResourceDisplayName("Admin.ContentManagement.Widgets.ChooseZone")]
        public string ZoneId { get; set; }
        public IList<SelectListItem> AvailableZones { get; set; }

        /// <summary>
        /// AllowHtml lets the posted markup and script through MVC request validation.
        /// </summary>
        [NopResourceDisplayName("Plugins.Widgets.Twitter.ButtonCode")]
        [AllowHtml]
        public string ButtonCode { get; set; }
    }
}
