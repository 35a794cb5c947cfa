/*
 * Tests the Facebook Like widget through a plugin and a controller built on the shared setting
 * service. The tests cover: install and uninstall of default codes and label resources; the
 * configuration post with its fixed script zone; the public output for each zone; and a post that
 * fails validation.
 */
using System.Web.Mvc;
using Nop.Plugin.Widgets.FacebookLike;
using Nop.Plugin.Widgets.FacebookLike.Controllers;
using Nop.Plugin.Widgets.FacebookLike.Models;
using Xunit;

namespace Nop.Tests
{
    public class FacebookLikeTests : WidgetTests<FacebookLikeSettings, ConfigurationModel>
    {
        private FacebookLikePlugin Plugin()
        {
            return new FacebookLikePlugin(_settingService, Settings());
        }

        private WidgetsFacebookLikeController Controller()
        {
            return new WidgetsFacebookLikeController(_settingService, Settings());
        }

        [Fact]
        public void Install_stores_the_defaults_and_resources_and_Uninstall_removes_them()
        {
            Plugin().Install();
            Assert.True(Plugin().Installed);
            Assert.Contains("fb-root", Settings().LikeScriptCode);
            Assert.Contains("fb-like", Settings().LikeButtonCode);
            // ZoneId's label, "Widget zone", matches the value the program ships for its
            // widget-zone resource.
            Assert.Equal(new[] { "Like Script Code", "Like Button Code", "Widget zone" }, new[] { Label("LikeScriptCode"), Label("LikeButtonCode"), Label("ZoneId") });

            Plugin().Uninstall();
            Assert.False(Plugin().Installed);
            // Uninstall deletes the settings, so a fresh load gives null for both codes.
            Assert.Equal(new string[] { null, null }, new[] { Settings().LikeScriptCode, Settings().LikeButtonCode });
            // With the plugin's resource deleted, the label is the bare resource key, the fallback
            // for a missing resource.
            Assert.Equal("Plugins.Widgets.FacebookLike.ScriptCode", Label("LikeScriptCode"));
        }

        [Fact]
        public void Configure_post_saves_the_codes_the_button_zone_and_the_fixed_script_zone()
        {
            var view = (ViewResult)Controller().Configure(new ConfigurationModel { LikeScriptCode = "<script>fb</script>", LikeButtonCode = "<div>like</div>", ZoneId = "footer" });
            var model = (ConfigurationModel)view.Model;
            Assert.Contains(view.ViewName + ".cshtml", typeof(FacebookLikePlugin).Assembly.GetManifestResourceNames());
            Assert.Equal(new[] { "<script>fb</script>", "<div>like</div>", "footer" }, new[] { model.LikeScriptCode, model.LikeButtonCode, model.ZoneId });
            // The returned model offers seven zones to choose from, whatever was posted.
            Assert.Equal(7, model.AvailableZones.Count);
            // The posted ZoneId becomes the button zone, while the script zone is fixed at
            // head_html_tag. GetWidgetZones then lists the button zone first and the script zone
            // second.
            Assert.Equal(new[] { "<script>fb</script>", "<div>like</div>", "footer", "head_html_tag" },
                new[] { Settings().LikeScriptCode, Settings().LikeButtonCode, Settings().ButtonWidgetZone, Settings().ScriptWidgetZone });
            Assert.Equal(new[] { "footer", "head_html_tag" }, Plugin().GetWidgetZones());
        }

        [Fact]
        public void PublicInfo_gives_the_raw_script_in_head_html_tag_and_the_button_view_elsewhere()
        {
            _settingService.SaveSetting(new FacebookLikeSettings { LikeScriptCode = "<script>fb</script>", LikeButtonCode = "<div>like</div>" });
            // In head_html_tag the script comes back as raw content with no view. Any other zone
            // renders the button through an embedded view.
            Assert.Equal("<script>fb</script>", ((ContentResult)Controller().PublicInfo("head_html_tag")).Content);

            var view = (ViewResult)Controller().PublicInfo("footer");
            Assert.Equal("<div>like</div>", ((PublicInfoModel)view.Model).LikeButtonCode);
            Assert.Contains(view.ViewName + ".cshtml", typeof(FacebookLikePlugin).Assembly.GetManifestResourceNames());
        }

        [Fact]
        public void Invalid_post_saves_nothing_and_zones_before_the_first_save_are_the_default_pair()
        {
            var controller = Controller();
            controller.ModelState.AddModelError("ZoneId", "invalid");
            // A model error stops the save, so the posted script code is never stored.
            controller.Configure(new ConfigurationModel { LikeScriptCode = "<script>fb</script>", ZoneId = "footer" });
            Assert.Null(Settings().LikeScriptCode);
            // With no saved zones, the plugin reports header_selectors and head_html_tag.
            Assert.Equal(new[] { "header_selectors", "head_html_tag" }, Plugin().GetWidgetZones());
        }
    }
}
