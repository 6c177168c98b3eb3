// Stand-in for Microsoft.Practices.Unity (not served): the container members ValnoRo calls, handed on to the real Unity 5 container.
using System;
using System.Collections.Generic;
using Unity;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity
{
    /// <summary>
    /// Lifetime of a registration; each one hands out the matching Unity 5 lifetime manager.
    /// </summary>
    public abstract class LifetimeManager
    {
        internal abstract global::Unity.Lifetime.LifetimeManager CreateManager();
    }

    /// <summary>One instance for the life of the container.</summary>
    public class ContainerControlledLifetimeManager : LifetimeManager
    {
        internal override global::Unity.Lifetime.LifetimeManager CreateManager() => new global::Unity.Lifetime.ContainerControlledLifetimeManager();
    }

    /// <summary>A new instance on every resolve.</summary>
    public class TransientLifetimeManager : LifetimeManager
    {
        internal override global::Unity.Lifetime.LifetimeManager CreateManager() => new global::Unity.Lifetime.TransientLifetimeManager();
    }

    /// <summary>
    /// The Unity container under its old namespace: Unity 5's container with the old instance members.
    /// </summary>
    public class UnityContainer : global::Unity.UnityContainer
    {
        public bool IsRegistered<T>() => UnityContainerExtensions.IsRegistered<T>(this);

        public T Resolve<T>() => UnityContainerExtensions.Resolve<T>(this);

        public T Resolve<T>(string name) => UnityContainerExtensions.Resolve<T>(this, name);

        public IEnumerable<T> ResolveAll<T>() => UnityContainerExtensions.ResolveAll<T>(this);

        public IUnityContainer RegisterType(Type from, Type to, string name, LifetimeManager lifetimeManager)
            => ((IUnityContainer)this).RegisterType(from, to, name, (ITypeLifetimeManager)lifetimeManager.CreateManager());

        public IUnityContainer RegisterInstance(Type type, string name, object instance, LifetimeManager lifetimeManager)
            => ((IUnityContainer)this).RegisterInstance(type, name, instance, (IInstanceLifetimeManager)lifetimeManager.CreateManager());
    }
}
