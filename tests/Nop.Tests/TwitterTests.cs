/*
 * Tests the Twitter widget through a plugin and a controller built on the shared setting service.
 * The tests cover: install and uninstall of the default button code and its label resource; the
 * configuration post and the model it shows again; the public view; and invalid or blank-zone
 * posts.
 */
using System.Web.Mvc;
using Nop.Plugin.Widgets.Twitter;
using Nop.Plugin.Widgets.Twitter.Controllers;
using Nop.Plugin.Widgets.Twitter.Models;
using Xunit;

namespace Nop.Tests
{
    public class TwitterTests : WidgetTests<TwitterSettings, ConfigurationModel>
    {
        private TwitterPlugin Plugin()
        {
            return new TwitterPlugin(_settingService, Settings());
        }

        private WidgetsTwitterController Controller()
        {
            return new WidgetsTwitterController(_settingService, Settings());
        }

        [Fact]
        public void Install_stores_the_defaults_and_resources_and_Uninstall_removes_them()
        {
            Plugin().Install();
            Assert.True(Plugin().Installed);
            Assert.Contains("twitter-share-button", Settings().ButtonCode);
            // The label comes from the resource that install adds.
            Assert.Equal("Button Code", Label("ButtonCode"));

            Plugin().Uninstall();
            Assert.False(Plugin().Installed);
            Assert.Null(Settings().ButtonCode);
            // After uninstall the label falls back to its resource key.
            Assert.Equal("Plugins.Widgets.Twitter.ButtonCode", Label("ButtonCode"));
        }

        [Fact]
        public void Configure_post_saves_the_code_and_zone_and_shows_them_again()
        {
            var view = (ViewResult)Controller().Configure(new ConfigurationModel { ButtonCode = "<a>tweet</a>", ZoneId = "footer" });
            var model = (ConfigurationModel)view.Model;
            Assert.Contains(view.ViewName + ".cshtml", typeof(TwitterPlugin).Assembly.GetManifestResourceNames());
            Assert.Equal(new[] { "<a>tweet</a>", "footer" }, new[] { model.ButtonCode, model.ZoneId });
            // The returned model offers seven zones to choose from.
            Assert.Equal(7, model.AvailableZones.Count);
            Assert.Equal("<a>tweet</a>", Settings().ButtonCode);
            // The posted ZoneId becomes the one zone the plugin reports.
            Assert.Equal(new[] { "footer" }, Plugin().GetWidgetZones());
        }

        [Fact]
        public void PublicInfo_shows_the_stored_code_in_its_embedded_view()
        {
            _settingService.SaveSetting(new TwitterSettings { ButtonCode = "<a>tweet</a>" });
            var view = (ViewResult)Controller().PublicInfo("header");
            Assert.Equal("<a>tweet</a>", ((PublicInfoModel)view.Model).ButtonCode);
            Assert.Contains(view.ViewName + ".cshtml", typeof(TwitterPlugin).Assembly.GetManifestResourceNames());
        }

        [Fact]
        public void Invalid_post_saves_nothing_and_a_blank_zone_falls_back_to_header_selectors()
        {
            var controller = Controller();
            controller.ModelState.AddModelError("ZoneId", "invalid");
            // The model error stops the save, so the posted code is never stored.
            controller.Configure(new ConfigurationModel { ButtonCode = "<a>tweet</a>", ZoneId = "footer" });
            Assert.Null(Settings().ButtonCode);

            // A ZoneId of only a space counts as blank too, and the plugin then reports
            // header_selectors.
            Controller().Configure(new ConfigurationModel { ButtonCode = "<a>tweet</a>", ZoneId = " " });
            Assert.Equal(new[] { "header_selectors" }, Plugin().GetWidgetZones());
        }
    }
}
