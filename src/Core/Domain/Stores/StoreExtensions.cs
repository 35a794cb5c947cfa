using System;
using System.Linq;

namespace Nop.Core.Domain.Stores
{
    public static class StoreExtensions
    {
        /// <summary>
        /// True when host is one of the store's Hosts, trimmed and compared case-insensitively.
        /// </summary>
        public static bool ContainsHostValue(this Store store, string host)
        {
            return (store.Hosts ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Any(h => string.Equals(h.Trim(), host, StringComparison.OrdinalIgnoreCase));
        }
    }
}
