using System.Linq;
using System.Web.Hosting;
using System.Web.Mvc;
using Autofac;
using Autofac.Builder;
using Nop.Core;
using Nop.Core.Configuration;
using Nop.Core.Infrastructure;
using Nop.Core.Infrastructure.DependencyManagement;
using Nop.Core.Plugins;
using Nop.Services.Configuration;
using Nop.Services.Stores;
using Nop.Web.Framework;

namespace Nop.Web
{
    /// <summary>
    /// The program's own registrations; plugin registrars of a higher Order may replace them.
    /// </summary>
    public class DependencyRegistrar : IDependencyRegistrar
    {
        public void Register(ContainerBuilder builder, ITypeFinder typeFinder)
        {
            builder.RegisterType<WebHelper>().As<IWebHelper>();
            builder.Register(c => new StoreService(HostingEnvironment.MapPath("~/App_Data/Stores.txt"))).As<IStoreService>();
            builder.RegisterType<SettingService>().As<ISettingService>().SingleInstance();
            builder.RegisterType<WebStoreContext>().As<IStoreContext>();

            // Each settings class is loaded anew on every resolve, so a save or a delete is seen.
            foreach (var settingsType in typeFinder.FindClassesOfType<ISettings>())
                builder.RegisterComponent(RegistrationBuilder.ForDelegate(settingsType,
                    (c, p) => c.Resolve<ISettingService>().LoadSetting(settingsType)).CreateRegistration());

            foreach (var pluginType in typeFinder.FindClassesOfType<IPlugin>())
                builder.RegisterType(pluginType).AsImplementedInterfaces();

            // MVC disposes of the controllers it asks for.
            builder.RegisterTypes(typeFinder.FindClassesOfType<IController>().ToArray()).ExternallyOwned();
        }

        public int Order
        {
            get { return 0; }
        }
    }
}
