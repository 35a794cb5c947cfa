/*
 * Registers the like widget with the host. On install it writes default script and button markup
 * plus four locale strings, and on uninstall it removes them. It also tells the host which zones
 * to render in and which controller actions to call. GetWidgetZones reads the zones that the
 * configure form saves, so saving that form changes where the widget appears. Both route methods
 * point at WidgetsFacebookLikeController, and the display route passes the zone name so PublicInfo
 * can choose between the script and the button.
 */
using System.Collections.Generic;
using System.Web.Routing;
using Nop.Core;
using Nop.Core.Plugins;
using Nop.Services.Configuration;
using Nop.Services.Localization;
using Nop.Services.Cms;

namespace Nop.Plugin.Widgets.FacebookLike
{
    public class FacebookLikePlugin : BasePlugin, IWidgetPlugin
    {
        private readonly ISettingService _settingService;
        private readonly FacebookLikeSettings _facebooklikeSettings;

        public FacebookLikePlugin(
            ISettingService settingService,
            FacebookLikeSettings facebooklikeSettings)
        {
            this._settingService = settingService;
            this._facebooklikeSettings = facebooklikeSettings;
        }

        public IList<string> GetWidgetZones()
        {
			// Install stores no zones, so ButtonWidgetZone is empty until the form is first saved.
			// Until then these defaults apply: the button goes in header_selectors and the script
			// goes in head_html_tag, which is the zone PublicInfo checks for the script.
			if(string.IsNullOrWhiteSpace(_facebooklikeSettings.ButtonWidgetZone)) {
				return new List<string>() { "header_selectors", "head_html_tag" };
			} else {
	            // After a save the list holds the chosen button zone, then the script zone. The form
	            // does not offer the script zone for the button.
	            return new List<string>() { _facebooklikeSettings.ButtonWidgetZone, _facebooklikeSettings.ScriptWidgetZone};
			}
        }

        public void GetConfigurationRoute(out string actionName, out string controllerName, out RouteValueDictionary routeValues)
        {
            actionName = "Configure";
            controllerName = "WidgetsFacebookLike";
            // The Namespaces entry limits controller lookup to this plugin's controller namespace.
            // The null area resolves the route outside any MVC area.
            routeValues = new RouteValueDictionary() { { "Namespaces", "Nop.Plugin.Widgets.FacebookLike.Controllers" }, { "area", null } };
        }

        public void GetDisplayWidgetRoute(string widgetZone, out string actionName, out string controllerName, out RouteValueDictionary routeValues)
        {
            actionName = "PublicInfo";
            controllerName = "WidgetsFacebookLike";
            // widgetZone is bound to the PublicInfo parameter, which is how one action serves both
            // the head script and the button.
            routeValues = new RouteValueDictionary() { { "Namespaces", "Nop.Plugin.Widgets.FacebookLike.Controllers" }, { "area", null }, { "widgetZone", widgetZone } };
        }

        public override void Install()
        {
            //settings
            var settings = new FacebookLikeSettings
            {
                LikeScriptCode = "<div id=\"fb-root\"></div><script>(function(d, s, id) {  var js, fjs = d.getElementsByTagName(s)[0];  if (d.getElementById(id)) return;  js = d.createElement(s); js.id = id;  js.src = \"//connect.facebook.net/zh_TW/all.js#xfbml=1&appId=YOUR_APP_ID\";  fjs.parentNode.insertBefore(js, fjs);}(document, 'script', 'facebook-jssdk'));</script>",
                LikeButtonCode = "<div class=\"fb-like\" data-send=\"false\" data-layout=\"standard\" data-width=\"450\" data-show-faces=\"false\" data-colorscheme=\"light\" data-action=\"like\"></div>"
            };
            // The settings are saved without zone values; GetWidgetZones supplies the fallback
            // zones until the form is saved.
            _settingService.SaveSetting(settings);

            this.AddOrUpdatePluginLocaleResource("Plugins.Widgets.FacebookLike.ScriptCode", "Like Script Code");
            this.AddOrUpdatePluginLocaleResource("Plugins.Widgets.FacebookLike.ScriptCode.Hint", "Include the JavaScript SDK on your page once, ideally right after the opening <body> tag.");
            this.AddOrUpdatePluginLocaleResource("Plugins.Widgets.FacebookLike.ButtonCode", "Like Button Code");
            this.AddOrUpdatePluginLocaleResource("Plugins.Widgets.FacebookLike.ButtonCode.Hint", "Place the code for your plugin wherever you want the plugin to appear on your page.");

            base.Install();
        }

        public override void Uninstall()
        {
            //settings
            _settingService.DeleteSetting<FacebookLikeSettings>();

            //locales
            this.DeletePluginLocaleResource("Plugins.Widgets.FacebookLike.ScriptCode");
            this.DeletePluginLocaleResource("Plugins.Widgets.FacebookLike.ScriptCode.Hint");
            this.DeletePluginLocaleResource("Plugins.Widgets.FacebookLike.ButtonCode");
            this.DeletePluginLocaleResource("Plugins.Widgets.FacebookLike.ButtonCode.Hint");

            base.Uninstall();
        }
    }
}
