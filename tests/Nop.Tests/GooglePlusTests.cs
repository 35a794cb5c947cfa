/*
 * Tests the Google Plus widget through a plugin and a controller built on the shared setting
 * service. The tests cover: install and uninstall of the default tag, script and label resources;
 * the configuration post and the model it shows again; the public view; invalid posts; and the
 * zone used when the posted zone is blank.
 */
using System.Web.Mvc;
using Nop.Plugin.Widgets.GooglePlus;
using Nop.Plugin.Widgets.GooglePlus.Controllers;
using Nop.Plugin.Widgets.GooglePlus.Models;
using Xunit;

namespace Nop.Tests
{
    public class GooglePlusTests : WidgetTests<GooglePlusSettings, ConfigurationModel>
    {
        private GooglePlusPlugin Plugin()
        {
            return new GooglePlusPlugin(_settingService, Settings());
        }

        private WidgetsGooglePlusController Controller()
        {
            return new WidgetsGooglePlusController(_settingService, Settings());
        }

        [Fact]
        public void Install_stores_the_defaults_and_resources_and_Uninstall_removes_them()
        {
            Plugin().Install();
            Assert.True(Plugin().Installed);
            // Install stores a default tag but leaves WidgetZone null.
            Assert.Equal(new[] { "<g:plusone size=\"medium\"></g:plusone>", null }, new[] { Settings().PlusTag, Settings().WidgetZone });
            Assert.Contains("plusone.js", Settings().JavaScript);
            Assert.Equal(new[] { "Tag", "Java Script" }, new[] { Label("PlusTag"), Label("JavaScript") });

            Plugin().Uninstall();
            Assert.False(Plugin().Installed);
            // Uninstall deletes the settings, so a fresh load gives null for both codes.
            Assert.Equal(new string[] { null, null }, new[] { Settings().PlusTag, Settings().JavaScript });
            // With the resource deleted, the label falls back to its resource key.
            Assert.Equal("Plugins.Widgets.GooglePlus.JavaScript", Label("JavaScript"));
        }

        [Fact]
        public void Configure_post_saves_the_codes_and_zone_and_shows_them_again()
        {
            var view = (ViewResult)Controller().Configure(new ConfigurationModel { PlusTag = "<g:plusone/>", JavaScript = "<script>plus</script>", ZoneId = "footer" });
            var model = (ConfigurationModel)view.Model;
            Assert.Contains(view.ViewName + ".cshtml", typeof(GooglePlusPlugin).Assembly.GetManifestResourceNames());
            Assert.Equal(new[] { "<g:plusone/>", "<script>plus</script>", "footer" }, new[] { model.PlusTag, model.JavaScript, model.ZoneId });
            // The returned model offers seven zones to choose from.
            Assert.Equal(7, model.AvailableZones.Count);
            Assert.Equal(new[] { "<g:plusone/>", "<script>plus</script>" }, new[] { Settings().PlusTag, Settings().JavaScript });
            // The posted ZoneId becomes the one zone the plugin reports.
            Assert.Equal(new[] { "footer" }, Plugin().GetWidgetZones());
        }

        [Fact]
        public void PublicInfo_shows_the_stored_codes_in_its_embedded_view()
        {
            _settingService.SaveSetting(new GooglePlusSettings { PlusTag = "<g:plusone/>", JavaScript = "<script>plus</script>" });
            // PublicInfo returns the embedded view with both stored codes for the header zone.
            var view = (ViewResult)Controller().PublicInfo("header");
            var model = (PublicInfoModel)view.Model;
            Assert.Equal(new[] { "<g:plusone/>", "<script>plus</script>" }, new[] { model.PlusTag, model.JavaScript });
            Assert.Contains(view.ViewName + ".cshtml", typeof(GooglePlusPlugin).Assembly.GetManifestResourceNames());
        }

        [Fact]
        public void Invalid_post_saves_nothing_and_a_blank_zone_falls_back_to_header_selectors()
        {
            var controller = Controller();
            controller.ModelState.AddModelError("ZoneId", "invalid");
            // The model error stops the save, so the posted tag is never stored.
            controller.Configure(new ConfigurationModel { PlusTag = "<g:plusone/>", ZoneId = "footer" });
            Assert.Null(Settings().PlusTag);

            // An empty ZoneId ends with the plugin reporting header_selectors as its one zone.
            Controller().Configure(new ConfigurationModel { PlusTag = "<g:plusone/>", ZoneId = "" });
            Assert.Equal(new[] { "header_selectors" }, Plugin().GetWidgetZones());
        }
    }
}
