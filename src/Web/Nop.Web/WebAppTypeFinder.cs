using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Nop.Core.Infrastructure;

namespace Nop.Web
{
    /// <summary>
    /// Finds classes in the given assemblies: in the web app, those of its bin and configuration.
    /// </summary>
    public class WebAppTypeFinder : ITypeFinder
    {
        private readonly IList<Assembly> _assemblies;

        public WebAppTypeFinder(IList<Assembly> assemblies)
        {
            _assemblies = assemblies;
        }

        public IEnumerable<Type> FindClassesOfType<T>()
        {
            return _assemblies.SelectMany(assembly => assembly.GetTypes())
                .Where(type => typeof(T).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract)
                .ToList();
        }
    }
}
