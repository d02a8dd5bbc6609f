// Stand-in for Ninject.Web.Common (not served here): the bootstrapper and the HTTP modules.
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        static IKernel kernel;

        public IKernel Kernel { get { return kernel; } }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(kernel.TryGet, t => new[] { kernel.TryGet(t) }.Where(o => o != null));
        }

        public void ShutDown()
        {
            kernel.Dispose();
        }
    }

    public class NinjectHttpModule : IHttpModule
    {
        IHttpModule module;

        public void Init(HttpApplication context)
        {
            module = (IHttpModule)new Bootstrapper().Kernel.TryGet(typeof(IHttpModule));
            module.Init(context);
        }

        public void Dispose()
        {
            module.Dispose();
        }
    }

    // Nothing is request-scoped here: nothing to do.
    public class OnePerRequestHttpModule : IHttpModule
    {
        /// <summary>
        /// Init hooks no events in this stub, whereas Ninject.Web.Common's module releases
        /// request-scoped objects when each request ends.
        /// </summary>
        public void Init(HttpApplication context) { }

        public void Dispose() { }
    }

    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule { }
}
