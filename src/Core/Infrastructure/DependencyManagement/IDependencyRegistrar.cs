using Autofac;

namespace Nop.Core.Infrastructure.DependencyManagement
{
    public interface IDependencyRegistrar
    {
        void Register(ContainerBuilder builder, ITypeFinder typeFinder);

        /// <summary>
        /// Registrars run in ascending order, so a later one overrides an earlier registration.
        /// </summary>
        int Order { get; }
    }
}
