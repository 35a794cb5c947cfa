using System.Web.Mvc;
using Nop.Services.Configuration;

namespace Nop.Tests
{
    /// <summary>
    /// A widget plugin's settings through the program's setting service, and its form's labels.
    /// </summary>
    public abstract class WidgetTests<TSettings, TConfigurationModel>
    {
        protected readonly SettingService _settingService = new SettingService();

        protected TSettings Settings()
        {
            return (TSettings)_settingService.LoadSetting(typeof(TSettings));
        }

        protected static string Label(string property)
        {
            return ModelMetadataProviders.Current.GetMetadataForProperty(null, typeof(TConfigurationModel), property).DisplayName;
        }
    }
}
