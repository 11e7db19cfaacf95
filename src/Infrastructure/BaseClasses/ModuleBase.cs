using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Unity;

namespace Ident.Infrastructure.BaseClasses
{
    /// <summary>
    /// Base of the product's modules: keeps the shared container and registers services whose
    /// service calls are logged.
    /// </summary>
    public abstract class ModuleBase
    {
        protected ModuleBase(IUnityContainer container)
        {
            Container = container;
        }

        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Maps the interface to a proxy around the implementation as the container resolves it
        /// (so a single-instance registration stays one instance). Calls of the implementation's
        /// methods tagged "ServiceCall" go to the logger facade.
        /// </summary>
        protected void RegisterLoggableClass<TFrom, TTo>() where TTo : TFrom
        {
            Container.RegisterFactory<TFrom>(container =>
                ServiceCallLoggingProxy<TFrom>.Create(container.Resolve<TTo>(), container.Resolve<IRalsatraLoggerFacade>()));
        }
    }

    /// <summary>
    /// Forwards every call to the target, logging those whose implementing method carries the
    /// "ServiceCall" tag.
    /// </summary>
    public class ServiceCallLoggingProxy<T> : DispatchProxy
    {
        private object _target;
        private IRalsatraLoggerFacade _logger;

        public static T Create(T target, IRalsatraLoggerFacade logger)
        {
            T proxy = DispatchProxy.Create<T, ServiceCallLoggingProxy<T>>();
            var loggingProxy = (ServiceCallLoggingProxy<T>)(object)proxy;
            loggingProxy._target = target;
            loggingProxy._logger = logger;
            return proxy;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            var map = _target.GetType().GetInterfaceMap(targetMethod.DeclaringType);
            var implementation = map.TargetMethods[System.Array.IndexOf(map.InterfaceMethods, targetMethod)];
            if (implementation.GetCustomAttributes<TagAttribute>().Any(tag => tag.Tag == "ServiceCall"))
            {
                _logger.Log(RalsatraLogLevel.Trace, RalsatraLogCategory.Info, implementation.DeclaringType.Name + "." + implementation.Name);
            }

            try
            {
                return implementation.Invoke(_target, args);
            }
            catch (TargetInvocationException exception)
            {
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                throw;
            }
        }
    }
}
