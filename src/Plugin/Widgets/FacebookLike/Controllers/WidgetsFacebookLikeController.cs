/*
 * Serves both the admin configuration form and the storefront output for the like widget. The GET
 * Configure fills a model from the injected settings object and a fixed list of zones. The POST
 * copies the form back onto that same object, fixes the script zone, saves it, and then shows the
 * form again through the GET. PublicInfo reads the same settings and returns the raw script for
 * the head zone, or a view holding the button markup for any other zone.
 */
using System.Web.Mvc;
using Nop.Services.Configuration;
using Nop.Services.Localization;
using Nop.Web.Framework.Controllers;
using Nop.Web.Framework.Mvc;
using Nop.Plugin.Widgets.FacebookLike.Models;

namespace Nop.Plugin.Widgets.FacebookLike.Controllers
{
    public class WidgetsFacebookLikeController : Controller
    {
        private readonly ISettingService _settingService;
        /// <summary>
        /// This object is changed in place by the POST Configure before it is saved, and it is read
        /// again when the form is rebuilt.
        /// </summary>
        private readonly FacebookLikeSettings _facebookLikeSettings;

        public WidgetsFacebookLikeController(ISettingService settingService, FacebookLikeSettings facebookLikeSettings)
        {
            _settingService = settingService;
            _facebookLikeSettings = facebookLikeSettings;
        }

        [AdminAuthorize]
        [ChildActionOnly]
        public ActionResult Configure()
        {
            var model = new ConfigurationModel();
            model.LikeScriptCode = _facebookLikeSettings.LikeScriptCode;
            model.LikeButtonCode = _facebookLikeSettings.LikeButtonCode;
            // The stored button zone preselects the dropdown. The script zone is not offered,
            // because the POST always sets it.
            model.ZoneId = _facebookLikeSettings.ButtonWidgetZone;
            model.AvailableZones.Add(new SelectListItem() { Text = "<header> Header", Value = "header" });
            model.AvailableZones.Add(new SelectListItem() { Text = "<header> Selectors", Value = "header_selectors" });
            model.AvailableZones.Add(new SelectListItem() { Text = "After <body> start HTML tag", Value = "body_start_html_tag_after" });
            model.AvailableZones.Add(new SelectListItem() { Text = "<root> Content before", Value = "content_before" });
            model.AvailableZones.Add(new SelectListItem() { Text = "<root>Content after", Value = "content_after" });
            model.AvailableZones.Add(new SelectListItem() { Text = "Before <body> end HTML tag", Value = "body_end_html_tag_before" });
            model.AvailableZones.Add(new SelectListItem() { Text = "<footer> Footer", Value = "footer" });

            return View("Nop.Plugin.Widgets.FacebookLike.Views.WidgetsFacebookLike.Configure", model);
        }

        [AdminAuthorize]
        [HttpPost]
        [ChildActionOnly]
        public ActionResult Configure(ConfigurationModel model)
        {
            // When binding fails, the form is rebuilt from the stored settings, not from the
            // posted values.
            if (!ModelState.IsValid)
                return Configure();

            _facebookLikeSettings.LikeScriptCode = model.LikeScriptCode;
            _facebookLikeSettings.LikeButtonCode = model.LikeButtonCode;
            // This must stay equal to the zone PublicInfo tests for. Only that zone gets the raw
            // script; every other zone gets the button view.
            _facebookLikeSettings.ScriptWidgetZone = "head_html_tag";
            _facebookLikeSettings.ButtonWidgetZone = model.ZoneId;
            _settingService.SaveSetting(_facebookLikeSettings);

            return Configure();
        }

        [ChildActionOnly]
        public ActionResult PublicInfo(string widgetZone)
        {
            // For example, head_html_tag returns LikeScriptCode as raw content, while footer
            // renders the PublicInfo view with LikeButtonCode.
            if (widgetZone == "head_html_tag")
                return Content(_facebookLikeSettings.LikeScriptCode);
            else
            {
                var model = new PublicInfoModel()
                {
                    LikeButtonCode = _facebookLikeSettings.LikeButtonCode,
                };

                return View("Nop.Plugin.Widgets.FacebookLike.Views.WidgetsFacebookLike.PublicInfo", model);
            }
        }
    }
}
