/*
 * Connects the widget to the host. GetWidgetZones says where to render, and the two route methods
 * point the host at the controller's Configure and PublicInfo actions. Install seeds a default
 * button snippet and two locale strings. Uninstall deletes the settings and the same two strings.
 */
using System.Collections.Generic;
using System.Web.Routing;
using Nop.Core.Plugins;
using Nop.Services.Cms;
using Nop.Services.Configuration;
using Nop.Services.Localization;

namespace Nop.Plugin.Widgets.Twitter
{
    /// <summary>
    /// Twitter plugin
    /// </summary>
    public class TwitterPlugin : BasePlugin, IWidgetPlugin
    {
        private readonly ISettingService _settingService;
        private readonly TwitterSettings _twitterSettings;

        public TwitterPlugin(ISettingService settingService,
            TwitterSettings twitterSettings)
        {
            this._settingService = settingService;
            this._twitterSettings = twitterSettings;
        }

        public IList<string> GetWidgetZones()
        {
            // A null, empty or whitespace zone falls back to header_selectors. This is the case
            // right after Install, which never sets WidgetZone.
            if (string.IsNullOrWhiteSpace(_twitterSettings.WidgetZone))
                return new List<string> {"header_selectors"};

            return new List<string> { _twitterSettings.WidgetZone };
        }

        public void GetConfigurationRoute(out string actionName, out string controllerName, out RouteValueDictionary routeValues)
        {
            actionName = "Configure";
            controllerName = "WidgetsTwitter";
            // A null area lets the route resolve outside any MVC area.
            routeValues = new RouteValueDictionary { { "Namespaces", "Nop.Plugin.Widgets.Twitter.Controllers" }, { "area", null } };
        }

        public void GetDisplayWidgetRoute(string widgetZone, out string actionName, out string controllerName, out RouteValueDictionary routeValues)
        {
            actionName = "PublicInfo";
            controllerName = "WidgetsTwitter";
            // The widgetZone entry binds to PublicInfo's widgetZone parameter.
            routeValues = new RouteValueDictionary
            {
                {"Namespaces", "Nop.Plugin.Widgets.Twitter.Controllers"},
                {"area", null},
                {"widgetZone", widgetZone}
            };
        }

        public override void Install()
        {
            // Only ButtonCode is set here, so WidgetZone is saved as null until an admin picks a
            // zone.
            var settings = new TwitterSettings()
            {
                ButtonCode=@"<a href=""https://twitter.com/share"" class=""twitter-share-button"" data-url=""http://www.shop.example"" data-lang=""zh"">Tweet</a><script>!function(d,s,id){var js,fjs=d.getElementsByTagName(s)[0];if(!d.getElementById(id)){js=d.createElement(s);js.id=id;js.src=""//platform.twitter.com/widgets.js"";fjs.parentNode.insertBefore(js,fjs);}}(document,""script"",""twitter-wjs"");</script>"
            };
            _settingService.SaveSetting(settings);

            // These keys match the NopResourceDisplayName on ConfigurationModel.ButtonCode, which
            // provides its label and hint.
            this.AddOrUpdatePluginLocaleResource("Plugins.Widgets.Twitter.ButtonCode", "Button Code");
            this.AddOrUpdatePluginLocaleResource("Plugins.Widgets.Twitter.ButtonCode.Hint", "Add buttons to your website to help your visitors share content and connect with you on Twitter.");
            
            base.Install();
        }

        public override void Uninstall()
        {
            //settings
            _settingService.DeleteSetting<TwitterSettings>();

            // Uninstall removes exactly the two keys that Install added.
            this.DeletePluginLocaleResource("Plugins.Widgets.Twitter.ButtonCode");
            this.DeletePluginLocaleResource("Plugins.Widgets.Twitter.ButtonCode.Hint");

            base.Uninstall();
        }
    }
}
