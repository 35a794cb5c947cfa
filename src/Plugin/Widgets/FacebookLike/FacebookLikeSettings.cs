/*
 * Holds the plugin's stored values: the script and button markup, and the widget zone each one is
 * rendered in. Install fills only the markup.
 */
using Nop.Core.Configuration;

namespace Nop.Plugin.Widgets.FacebookLike
{
    public class FacebookLikeSettings : ISettings
    {
		public string LikeScriptCode
        { 
            get; 
            set; 
        }

        public string LikeButtonCode
        { 
            get; 
            set; 
        }

        public string ScriptWidgetZone
        { 
            get; 
            set; 
        }

        public string ButtonWidgetZone
        { 
            get; 
            set; 
        }
    }
}
