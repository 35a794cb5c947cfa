/*
 * Serves the admin configuration form and the storefront output for the Google Plus widget, and
 * reads and writes the single GooglePlusSettings instance injected into the controller. The GET
 * Configure copies the stored tag, script and zone into a ConfigurationModel and adds a fixed list
 * of zone choices. The POST Configure writes the posted values back into that same settings
 * object, saves it through ISettingService, then re-runs the GET action, so the form shows what
 * was just stored. PublicInfo passes the stored tag and script to the public view.
 */
using Nop.Core;
using Nop.Plugin.Widgets.GooglePlus.Models;
using Nop.Services.Configuration;
using Nop.Web.Framework;
using Nop.Web.Framework.Controllers;
using System.Web.Mvc;

namespace Nop.Plugin.Widgets.GooglePlus.Controllers
{
    public class WidgetsGooglePlusController : Controller
    {	
		private readonly ISettingService _settingService;
        private readonly GooglePlusSettings _googlePlusSettings;

        public WidgetsGooglePlusController(ISettingService settingService, 
            GooglePlusSettings googlePlusSettings)
        {
            _settingService = settingService;
            _googlePlusSettings = googlePlusSettings;
        }
        
        [AdminAuthorize]
        [ChildActionOnly]
        public ActionResult Configure()
        {
            var model = new ConfigurationModel();
            model.PlusTag = _googlePlusSettings.PlusTag;
            model.JavaScript = _googlePlusSettings.JavaScript;
            model.ZoneId = _googlePlusSettings.WidgetZone;
            // Value is the zone name stored in WidgetZone and later returned by the plugin's
            // GetWidgetZones. Text is only the label shown in the drop-down.
            model.AvailableZones.Add(new SelectListItem() { Text = "<header> Header", Value = "header" }); 
            model.AvailableZones.Add(new SelectListItem() { Text = "<header> Selectors", Value = "header_selectors" });
            model.AvailableZones.Add(new SelectListItem() { Text = "After <body> start HTML tag", Value = "body_start_html_tag_after" });
            model.AvailableZones.Add(new SelectListItem() { Text = "<root> Content before", Value = "content_before" });
            model.AvailableZones.Add(new SelectListItem() { Text = "<root>Content after", Value = "content_after" });
            model.AvailableZones.Add(new SelectListItem() { Text = "Before <body> end HTML tag", Value = "body_end_html_tag_before" });
            model.AvailableZones.Add(new SelectListItem() { Text = "<footer> Footer", Value = "footer" });
            return View("Nop.Plugin.Widgets.GooglePlus.Views.WidgetsGooglePlus.Configure", model);
        }

        [AdminAuthorize]
        [ChildActionOnly]
        [HttpPost]
        public ActionResult Configure(ConfigurationModel model)
        {
            // On a validation failure the posted values are dropped, and the form is rebuilt from
            // the stored settings.
            if (!ModelState.IsValid)
                return Configure();
            
            
            _googlePlusSettings.PlusTag = model.PlusTag;
            _googlePlusSettings.JavaScript = model.JavaScript;
            _googlePlusSettings.WidgetZone = model.ZoneId;

            // The in-memory settings object was changed above, so the Configure call below reads
            // the new values even before any reload.
            _settingService.SaveSetting(_googlePlusSettings);

            return Configure();
        }

        [ChildActionOnly]
        public ActionResult PublicInfo(string widgetZone)
        {
            var model = new PublicInfoModel();
            model.PlusTag = _googlePlusSettings.PlusTag;
            model.JavaScript =_googlePlusSettings.JavaScript;
            return View("Nop.Plugin.Widgets.GooglePlus.Views.WidgetsGooglePlus.PublicInfo", model);
        }
    }
}
