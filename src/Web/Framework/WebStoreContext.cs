using System.Linq;
using Nop.Core;
using Nop.Core.Domain.Stores;
using Nop.Services.Stores;

namespace Nop.Web.Framework
{
    /// <summary>
    /// The program's default store context: the first store serves every request.
    /// </summary>
    public class WebStoreContext : IStoreContext
    {
        private readonly IStoreService _storeService;

        public WebStoreContext(IStoreService storeService, IWebHelper webHelper)
        {
            this._storeService = storeService;
        }

        public virtual Store CurrentStore
        {
            get { return _storeService.GetAllStores().FirstOrDefault(); }
        }
    }
}
