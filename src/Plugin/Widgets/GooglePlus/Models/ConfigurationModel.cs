/*
 * Carries the stored tag, script and zone to the admin configuration view and back to the POST
 * Configure action, along with the zone choices that the GET action fills in.
 */
using Nop.Web.Framework;
using Nop.Web.Framework.Mvc;
using System.Collections.Generic;
using System.Web.Mvc;

namespace Nop.Plugin.Widgets.GooglePlus.Models
{
    /// <summary>
    /// Represents configuration model
    /// </summary>
    public class ConfigurationModel : BaseNopModel
    {
        public ConfigurationModel()
        {
            // Starts as an empty list, so the controller can add zone options without checking for
            // null.
            AvailableZones = new List<SelectListItem>();
        }

        /// <summary>
        /// Gets or sets the widget zone
        /// </summary>
        [NopResourceDisplayName("Admin.ContentManagement.Widgets.ChooseZone")]
        public string ZoneId { get; set; }
        public IList<SelectListItem> AvailableZones { get; set; }
        /// <summary>
        /// AllowHtml lets ASP.NET MVC request validation accept markup in this field.
        /// </summary>
        [AllowHtml]
        [NopResourceDisplayName("Plugins.Widgets.GooglePlus.PlusTag")]
        public string PlusTag { get; set; }

        [AllowHtml]
        [NopResourceDisplayName("Plugins.Widgets.GooglePlus.JavaScript")]
        public string JavaScript { get; set; }
    }
}
