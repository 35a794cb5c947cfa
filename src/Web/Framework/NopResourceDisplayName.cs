using System.ComponentModel;
using Nop.Services.Localization;

namespace Nop.Web.Framework
{
    /// <summary>
    /// Shows the locale resource named by the key, or the key itself while no such resource exists.
    /// </summary>
    public class NopResourceDisplayName : DisplayNameAttribute
    {
        public NopResourceDisplayName(string resourceKey) : base(resourceKey)
        {
            ResourceKey = resourceKey;
        }

        public string ResourceKey { get; private set; }

        public override string DisplayName
        {
            get
            {
                string resourceValue;
                return LocalizationExtensions.LocaleResources.TryGetValue(ResourceKey, out resourceValue) ? resourceValue : ResourceKey;
            }
        }
    }
}
