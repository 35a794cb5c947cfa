/*
 * Gives the store that serves the current request to its callers.
 */
using Nop.Core.Domain.Stores;

namespace Nop.Core
{
    public interface IStoreContext
    {
        Store CurrentStore { get; }
    }
}
