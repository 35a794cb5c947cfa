/*
 * Registers VSPWebStoreContext with Autofac as the IStoreContext implementation, so the store
 * context resolves to its host-matching lookup.
 */
using Autofac;
using Nop.Core.Infrastructure;
using Nop.Core.Infrastructure.DependencyManagement;
using Nop.Web;
using Nop.Web.Framework;


namespace Nop.Plugin.Misc.VisualStudioPatch
{
    public class IxladorShoppingCartDependencyRegistrar : IDependencyRegistrar
    {
        public void Register(ContainerBuilder builder, ITypeFinder typeFinder)
        {
            builder.RegisterType<VSPWebStoreContext>().As<Nop.Core.IStoreContext>();
        }

        public int Order
        {
            // Sort position among registrars; Autofac resolves a service to its last registration.
            get { return 10; }
        }
    }
}
