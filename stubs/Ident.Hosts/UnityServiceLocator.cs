// Stand-in for the Unity adapter of the Common Service Locator, which no registry serves for
// this Unity version: it resolves through the given container.
using System;
using System.Collections.Generic;
using CommonServiceLocator;
using Unity;

namespace Ident.Hosts
{
    public class UnityServiceLocator : ServiceLocatorImplBase
    {
        private readonly IUnityContainer _container;

        public UnityServiceLocator(IUnityContainer container)
        {
            _container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            return _container.Resolve(serviceType, key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return _container.ResolveAll(serviceType);
        }
    }
}
