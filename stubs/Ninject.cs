// Stand-in for Ninject (not served here): a kernel that builds classes from its bindings.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        BindingSyntax<T> Bind<T>();
        object TryGet(Type type);
    }

    public class BindingSyntax<T>
    {
        StandardKernel kernel;

        public BindingSyntax(StandardKernel kernel)
        {
            this.kernel = kernel;
        }

        public void To<TImplementation>() where TImplementation : T
        {
            kernel.Bindings[typeof(T)] = () => kernel.TryGet(typeof(TImplementation));
        }

        public void ToMethod(Func<IKernel, T> method)
        {
            kernel.Bindings[typeof(T)] = () => method(kernel);
        }
    }

    public class StandardKernel : IKernel
    {
        public Dictionary<Type, Func<object>> Bindings = new Dictionary<Type, Func<object>>();

        public BindingSyntax<T> Bind<T>()
        {
            return new BindingSyntax<T>(this);
        }

        public object TryGet(Type type)
        {
            if (Bindings.ContainsKey(type))
            {
                return Bindings[type]();
            }
            if (type.IsAbstract)
            {
                return null;
            }
            // This stub takes the first public constructor, whereas Ninject picks the constructor
            // whose parameters it can resolve most fully.
            var c = type.GetConstructors()[0];
            return c.Invoke(c.GetParameters().Select(p => TryGet(p.ParameterType)).ToArray());
        }

        public void Dispose()
        {
            Bindings.Clear();
        }
    }
}
