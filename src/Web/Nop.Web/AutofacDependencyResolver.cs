/*
 * Adapts an Autofac container to MVC's resolver interface.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Autofac;

namespace Nop.Web
{
    /// <summary>
    /// Lets MVC create controllers and their services through the container.
    /// </summary>
    public class AutofacDependencyResolver : IDependencyResolver
    {
        private readonly IContainer _container;

        public AutofacDependencyResolver(IContainer container)
        {
            _container = container;
        }

        public object GetService(Type serviceType)
        {
            // Returns null for an unregistered type, and MVC then falls back to its own default.
            return _container.ResolveOptional(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            // Resolving IEnumerable of the type gives every registration of it, or an empty
            // sequence when there is none.
            return (IEnumerable<object>)_container.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));
        }
    }
}
