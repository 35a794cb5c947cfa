/*
 * The installed state of a plugin, with the calls that install or uninstall it.
 */
namespace Nop.Core.Plugins
{
    public interface IPlugin
    {
        bool Installed { get; }

        void Install();

        void Uninstall();
    }
}
