using System.Collections.Concurrent;
using Nop.Core.Plugins;

namespace Nop.Services.Localization
{
    public static class LocalizationExtensions
    {
        /// <summary>
        /// The program's locale resources by name, in memory for as long as the program runs. The
        /// program ships its own; plugins add theirs on install.
        /// </summary>
        public static readonly ConcurrentDictionary<string, string> LocaleResources = new ConcurrentDictionary<string, string>
        {
            ["Admin.ContentManagement.Widgets.ChooseZone"] = "Widget zone"
        };

        public static void AddOrUpdatePluginLocaleResource(this BasePlugin plugin, string resourceName, string resourceValue)
        {
            LocaleResources[resourceName] = resourceValue;
        }

        public static void DeletePluginLocaleResource(this BasePlugin plugin, string resourceName)
        {
            string resourceValue;
            LocaleResources.TryRemove(resourceName, out resourceValue);
        }
    }
}
