/*
 * Stores a settings object by splitting each public property into its own entry, and rebuilds a
 * new object from those entries on load. A null property value removes its entry rather than
 * storing null, so a later load leaves that property as the constructor set it.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using Nop.Core.Configuration;

namespace Nop.Services.Configuration
{
    /// <summary>
    /// Keeps each property of a settings class under its own key ("TwitterSettings.WidgetZone"),
    /// in memory for as long as the program runs.
    /// </summary>
    public class SettingService : ISettingService
    {
        private readonly ConcurrentDictionary<string, object> _settings = new ConcurrentDictionary<string, object>();

        public object LoadSetting(Type settingsType)
        {
            // The type needs a public parameterless constructor, and a property with no stored
            // entry keeps its constructed value.
            var settings = Activator.CreateInstance(settingsType);
            foreach (var property in settingsType.GetProperties())
            {
                object value;
                if (_settings.TryGetValue(Key(settingsType, property), out value))
                    property.SetValue(settings, value);
            }
            return settings;
        }

        public void SaveSetting<T>(T settings) where T : ISettings
        {
            foreach (var property in typeof(T).GetProperties())
            {
                var value = property.GetValue(settings);
                if (value == null)
                    DeleteSetting(typeof(T), property);
                else
                    _settings[Key(typeof(T), property)] = value;
            }
        }

        public void DeleteSetting<T>() where T : ISettings
        {
            foreach (var property in typeof(T).GetProperties())
                DeleteSetting(typeof(T), property);
        }

        private void DeleteSetting(Type settingsType, PropertyInfo property)
        {
            object value;
            _settings.TryRemove(Key(settingsType, property), out value);
        }

        private static string Key(Type settingsType, PropertyInfo property)
        {
            // Only the simple type name is used, so two settings classes with the same name in
            // different namespaces share keys.
            return settingsType.Name + "." + property.Name;
        }
    }
}
