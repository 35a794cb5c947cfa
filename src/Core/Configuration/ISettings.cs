namespace Nop.Core.Configuration
{
    /// <summary>
    /// A settings class, stored through the setting service one property a key.
    /// </summary>
    public interface ISettings
    {
    }
}
