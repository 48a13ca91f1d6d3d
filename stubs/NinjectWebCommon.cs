// Stand-in for the Ninject.Web.Common package, which no registry here serves: one kernel for the
// whole application, handed to MVC as its dependency resolver, and the HTTP modules that use it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Ninject.Activation.Caching;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        static IKernel kernelInstance;

        public IKernel Kernel
        {
            get { return kernelInstance; }
        }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernelInstance = createKernelCallback();
            System.Web.Mvc.DependencyResolver.SetResolver(
                t => kernelInstance.TryGet(t), t => kernelInstance.GetAll(t));
        }

        public void ShutDown()
        {
            if (kernelInstance != null)
            {
                kernelInstance.Dispose();
                kernelInstance = null;
            }
        }
    }

    /// <summary>Ends, at the end of each request, the objects the kernel keeps for that request.</summary>
    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.EndRequest += (s, e) => new Bootstrapper().Kernel.Components.Get<ICache>().Clear(HttpContext.Current);
        }

        public void Dispose() { }
    }

    /// <summary>Starts every IHttpModule bound in the kernel for each application instance.</summary>
    public class NinjectHttpModule : IHttpModule
    {
        List<IHttpModule> modules = new List<IHttpModule>();

        public void Init(HttpApplication application)
        {
            modules = new Bootstrapper().Kernel.GetAll<IHttpModule>().ToList();
            modules.ForEach(m => m.Init(application));
        }

        public void Dispose()
        {
            modules.ForEach(m => m.Dispose());
        }
    }

    /// <summary>Injects the kernel's bindings into the application instance.</summary>
    public class HttpApplicationInitializationHttpModule : IHttpModule
    {
        readonly Func<IKernel> lazyKernel;

        public HttpApplicationInitializationHttpModule(Func<IKernel> lazyKernel)
        {
            this.lazyKernel = lazyKernel;
        }

        public void Init(HttpApplication application)
        {
            lazyKernel().Inject(application);
        }

        public void Dispose() { }
    }
}
