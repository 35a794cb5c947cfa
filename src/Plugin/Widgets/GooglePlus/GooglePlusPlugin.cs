/*
 * Registers the Google Plus widget with the platform. It reports which zone the widget renders in
 * and points both the admin configuration and the storefront display at
 * WidgetsGooglePlusController actions. It also adds the plugin's settings and locale strings on
 * install and removes them on uninstall. The zone comes from the same GooglePlusSettings that the
 * controller's POST Configure writes, so saving a zone there changes where the widget appears.
 */
using Nop.Core.Plugins;
using Nop.Services.Cms;
using System.Collections.Generic;
using System.Web.Routing;
using Nop.Services.Configuration;
using System;
using Nop.Services.Localization;

namespace Nop.Plugin.Widgets.GooglePlus
{
    /// <summary>
    /// PLugin
    /// </summary>
    public class GooglePlusPlugin : BasePlugin, IWidgetPlugin
    {
        private readonly ISettingService _settingService;
        private readonly GooglePlusSettings _googlePlusSettings;

        public GooglePlusPlugin(ISettingService settingService, GooglePlusSettings googlePlusSettings)
        {
            this._settingService = settingService;
            this._googlePlusSettings = googlePlusSettings;
        }

        /// <summary>
        /// Gets widget zones where this widget should be rendered
        /// </summary>
        /// <returns>Widget zones</returns>
        public IList<string> GetWidgetZones()
        {
            // Install never sets WidgetZone, so right after installing, and whenever the saved
            // zone is null, empty or whitespace, the widget falls back to "header_selectors". With
            // WidgetZone = "footer", the result is a one-item list holding "footer".
            if (String.IsNullOrWhiteSpace(_googlePlusSettings.WidgetZone))
            {
                return new List<string> { "header_selectors" };
            }
            return new List<string> { _googlePlusSettings.WidgetZone };
        }
        /// <summary>
        /// Gets a route for provider configuration
        /// </summary>
        /// <param name="actionName">Action name</param>
        /// <param name="controllerName">Controller name</param>
        /// <param name="routeValues">Route values</param>
        public void GetConfigurationRoute(out string actionName, out string controllerName, out RouteValueDictionary routeValues)
        {
            actionName = "Configure";
            controllerName = "WidgetsGooglePlus";
            // The Namespaces entry limits controller lookup to this plugin's controllers
            // namespace. A null area keeps the route outside any MVC area.
            routeValues = new RouteValueDictionary()
            {
                {"Namespaces", "Nop.Plugin.Widgets.GooglePlus.Controllers"},
                {"area", null}
            };
        }

        /// <summary>
        /// Gets a route for displaying widget
        /// </summary>
        /// <param name="widgetZone">Widget zone where it's displayed</param>
        /// <param name="actionName">Action name</param>
        /// <param name="controllerName">Controller name</param>
        /// <param name="routeValues">Route values</param>
        public void GetDisplayWidgetRoute(string widgetZone, out string actionName, out string controllerName, out RouteValueDictionary routeValues)
        {
            actionName = "PublicInfo";
            controllerName = "WidgetsGooglePlus";
            // widgetZone is passed on as a route value, so it binds to the widgetZone parameter of
            // PublicInfo.
            routeValues = new RouteValueDictionary()
            {
                {"Namespaces", "Nop.Plugin.Widgets.GooglePlus.Controllers"},
                {"area", null},
                {"widgetZone", widgetZone}
            };
        }

        public override void Install()
        {
            // These are the defaults saved on install. WidgetZone is left null, so GetWidgetZones
            // uses its fallback until a zone is saved from the configuration form.
            var settings = new GooglePlusSettings()
            {
                PlusTag = "<g:plusone size=\"medium\"></g:plusone>",
                JavaScript = "<script type=\"text/javascript\" src=\"https://apis.google.com/js/plusone.js\"> {lang: \'zh-TW\'} </script>"
            };
            _settingService.SaveSetting(settings);

            //locales
            this.AddOrUpdatePluginLocaleResource("Plugins.Widgets.GooglePlus.PlusTag", "Tag");
            // Plugins.Widgets.GooglePlus.PlusTag above and Plugins.Widgets.GooglePlus.JavaScript
            // below are the keys named by the NopResourceDisplayName attributes on
            // ConfigurationModel's PlusTag and JavaScript properties, so they supply those field
            // labels.
            this.AddOrUpdatePluginLocaleResource("Plugins.Widgets.GooglePlus.PlusTag.Hint", "Enter Google Plus Tag.");
            this.AddOrUpdatePluginLocaleResource("Plugins.Widgets.GooglePlus.JavaScript", "Java Script");
            this.AddOrUpdatePluginLocaleResource("Plugins.Widgets.GooglePlus.JavaScript.Hint", "Java Script for google plus");


            base.Install();
        }

        public override void Uninstall()
        {
            // Removes the settings and exactly the four locale keys that Install adds.
            _settingService.DeleteSetting<GooglePlusSettings>();

            this.DeletePluginLocaleResource("Plugins.Widgets.GooglePlus.PlusTag");
            this.DeletePluginLocaleResource("Plugins.Widgets.GooglePlus.PlusTag.Hint");
            this.DeletePluginLocaleResource("Plugins.Widgets.GooglePlus.JavaScript");
            this.DeletePluginLocaleResource("Plugins.Widgets.GooglePlus.JavaScript.Hint");

            base.Uninstall();
        }
    }
}
