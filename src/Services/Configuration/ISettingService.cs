using System;
using Nop.Core.Configuration;

namespace Nop.Services.Configuration
{
    public interface ISettingService
    {
        /// <summary>
        /// A new settings object of the given type, with the stored value of each property.
        /// </summary>
        object LoadSetting(Type settingsType);

        void SaveSetting<T>(T settings) where T : ISettings;

        void DeleteSetting<T>() where T : ISettings;
    }
}
