/*
 * Serves the admin settings form and the storefront output for a share-button widget, working on
 * the injected TwitterSettings instance. The GET Configure copies ButtonCode and WidgetZone into a
 * ConfigurationModel and adds seven fixed zone choices. The POST Configure writes the submitted
 * values into that same settings object, persists it, then calls the GET action to redraw the
 * form. PublicInfo hands the stored ButtonCode to its view.
 */
using System.Web.Mvc;
using Nop.Plugin.Widgets.Twitter.Models;
using Nop.Services.Configuration;
using Nop.Web.Framework.Controllers;

namespace Nop.Plugin.Widgets.Twitter.Controllers
{
    public class WidgetsTwitterController : Controller
    {
        private readonly ISettingService _settingService;
        private readonly TwitterSettings _twitterSettings;
        
        public WidgetsTwitterController(ISettingService settingService, 
            TwitterSettings twitterSettings)
        {
            this._settingService = settingService;
            this._twitterSettings = twitterSettings;
        }

        [AdminAuthorize]
        [ChildActionOnly]
        public ActionResult Configure()
        {
            var model = new ConfigurationModel();
            model.ButtonCode = _twitterSettings.ButtonCode; 
            model.ZoneId = _twitterSettings.WidgetZone;

            // Each Value is what gets saved as WidgetZone and later returned by
            // TwitterPlugin.GetWidgetZones. Text is only the label shown in the list.
            model.AvailableZones.Add(new SelectListItem() { Text = "<header> Header", Value = "header" });
            model.AvailableZones.Add(new SelectListItem() { Text = "<header> Selectors", Value = "header_selectors" });
            model.AvailableZones.Add(new SelectListItem() { Text = "After <body> start HTML tag", Value = "body_start_html_tag_after" });
            model.AvailableZones.Add(new SelectListItem() { Text = "<root> Content before", Value = "content_before" });
            model.AvailableZones.Add(new SelectListItem() { Text = "<root>Content after", Value = "content_after" });
            model.AvailableZones.Add(new SelectListItem() { Text = "Before <body> end HTML tag", Value = "body_end_html_tag_before" });
            model.AvailableZones.Add(new SelectListItem() { Text = "<footer> Footer", Value = "footer" });

            return View("Nop.Plugin.Widgets.Twitter.Views.WidgetsTwitter.Configure", model);
        }

        [HttpPost]
        [AdminAuthorize]
        [ChildActionOnly]
        public ActionResult Configure(ConfigurationModel model)
        {
            // An invalid post redraws the form from the stored settings, so the submitted values
            // are dropped.
            if (!ModelState.IsValid)
                return Configure();

            // The shared settings object is changed before saving, so the Configure() call below
            // shows the new values.
            _twitterSettings.ButtonCode = model.ButtonCode;
            _twitterSettings.WidgetZone = model.ZoneId;
            _settingService.SaveSetting(_twitterSettings);

            return Configure();
        }
        
        [ChildActionOnly]
        public ActionResult PublicInfo(string widgetZone)
        {
            var model = new PublicInfoModel();

            model.ButtonCode = _twitterSettings.ButtonCode;

            return View("Nop.Plugin.Widgets.Twitter.Views.WidgetsTwitter.PublicInfo", model);
        }
    }
}
