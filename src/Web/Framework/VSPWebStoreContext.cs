/*
 * Resolves the current store by matching the request host against each store's host values,
 * falling back to the first store, and caches the result on this instance.
 */
using System.Linq;
using Nop.Core;
using Nop.Core.Domain.Stores;
using Nop.Services.Stores;

namespace Nop.Web.Framework
{
    public class VSPWebStoreContext : WebStoreContext
    {
        private readonly IStoreService _storeService;
        private readonly IWebHelper _webHelper;
        /// <summary>
        /// Set on the first CurrentStore read and never cleared here, so later reads reuse it.
        /// </summary>
        private Nop.Core.Domain.Stores.Store _cachedStore;


        public VSPWebStoreContext(IStoreService storeService, IWebHelper webHelper) : base(storeService, webHelper)
        {
            this._storeService = storeService;
            this._webHelper = webHelper;
        }

        public override Store CurrentStore
        {
            get
            {
                if (_cachedStore != null)
                {
                    return _cachedStore;
                }
                // Drops any port: "host:8080" yields "host".
                var host = _webHelper.ServerVariables("HTTP_HOST").Split(new[] { ':' })[0];
                var stores = _storeService.GetAllStores();
                var store = stores.FirstOrDefault(s => s.ContainsHostValue(host));
                if (store == null)
                {
                    // No host match falls back to the first store listed.
                    store = stores.FirstOrDefault();
                }

                if (store == null)
                {
                    // Reached only when no stores exist.
                    throw new System.Exception("No store could be loaded");
                }

                _cachedStore = store;

                return _cachedStore;

            }
        }
    }
}
