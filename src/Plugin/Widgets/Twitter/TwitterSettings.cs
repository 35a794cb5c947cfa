/*
 * Holds the persisted button snippet and the chosen widget zone name.
 */
using Nop.Core.Configuration;

namespace Nop.Plugin.Widgets.Twitter
{
    public class TwitterSettings : ISettings
    {
        public string ButtonCode { get; set; }

        public string WidgetZone { get; set; }
    }
}
