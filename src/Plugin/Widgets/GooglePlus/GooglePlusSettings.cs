using Nop.Core.Configuration;

namespace Nop.Plugin.Widgets.GooglePlus
{
    /// <summary>
    /// Represents settings of google plus plugin
    /// </summary>
    public class GooglePlusSettings : ISettings
    {
        /// <summary>
        /// Gets or sets Google Plus HTML Tag
        /// </summary>
        public string PlusTag { get; set; }

        /// <summary>
        /// Gets or sets Google Plus Java Script 
        /// </summary>
        public string JavaScript { get; set; }

        /// <summary>
        /// Gets or sets the widget zone to change
        /// </summary>
        public string WidgetZone { get; set; }

    }
}
