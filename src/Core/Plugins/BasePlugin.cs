using System;
using System.Collections.Concurrent;

namespace Nop.Core.Plugins
{
    public abstract class BasePlugin : IPlugin
    {
        /// <summary>
        /// The installed plugin types, kept in memory for as long as the program runs.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> _installed = new ConcurrentDictionary<Type, bool>();

        public bool Installed
        {
            get { return _installed.ContainsKey(GetType()); }
        }

        public virtual void Install()
        {
            _installed[GetType()] = true;
        }

        public virtual void Uninstall()
        {
            bool installed;
            _installed.TryRemove(GetType(), out installed);
        }
    }
}
