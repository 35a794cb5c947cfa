using System;
using System.Collections.Generic;

namespace Nop.Core.Infrastructure
{
    public interface ITypeFinder
    {
        /// <summary>
        /// The concrete classes that implement or derive from T.
        /// </summary>
        IEnumerable<Type> FindClassesOfType<T>();
    }
}
