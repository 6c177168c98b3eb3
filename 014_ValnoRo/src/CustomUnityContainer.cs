/*
 * Wraps the Unity container behind IGardatraUnityContainer so that failures to resolve or register
 * are logged through GardatraMain.Logger instead of thrown, and callers get default(T) or null.
 * The logging types IGardatraLogger, ISupportLoggerController and GardatraLogger are the
 * exception: failures involving them are rethrown, so they reach the caller instead of being
 * reported through GardatraMain.Logger. Inside the catch blocks, MappingExists decides whether the
 * log says the type was not found or gives a generic message. DisposeLifetimeContainer disposes
 * the container and clears the static GardatraMain.Container, so later code needs a new container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValnoRo.Logging;
using ValnoRo.Logging.Interfaces;
using Microsoft.Practices.Unity;

namespace ValnoRo
{
    /// <summary>
    /// Wrapper for unity container, 
    /// Manager can resolve specific types with this container
    /// </summary>
    internal class CustomUnityContainer : UnityContainer, IGardatraUnityContainer
    {
        public CustomUnityContainer()
        {
        }

        /// <summary>
        /// Checks if a specific mapping to the type or name exists
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public bool MappingExists<T>()
        {
            // Any exception from IsRegistered is swallowed and reported as no mapping, so this
            // method never throws. The catch blocks below call it, and a throw there would replace
            // the original error.
            try
            {
                return this.IsRegistered<T>();
            }
            catch (Exception)
            {
                // ignored
                return false;
            }
        }


        /// <summary>
        /// Resolve the specific TYPE with referer to the configured name in configuration file
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        T IGardatraUnityContainer.ResolveType<T>()
        {
            try
            {
                return this.Resolve<T>();
            }
            catch (Exception exep)
            {
                // Only the two logging interfaces are rethrown. Every other type is logged and
                // falls through to default(T), so callers get null for reference types or a zero
                // value for value types instead of an exception.
                if (typeof(T) != typeof(IGardatraLogger) && typeof(T) != typeof(ISupportLoggerController))
                {
                    // A missing registration gets the "Type not found" message with the full type
                    // name. A registered type that still failed to build gets the generic message.
                    // The exception is attached in both cases.
                    if (!MappingExists<T>())
                        GardatraMain.Logger.Error("Error: Type not found " + typeof(T).FullName + " in Unity.config", exep);
                    else
                        GardatraMain.Logger.Error("Error: ResolveType", exep);
                }
                else
                    throw;
            }
            return default(T);
        }

        /// <summary>
        /// Resolve the specific TYPE with referer to the configured name in configuration file
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name"> </param>
        /// <returns></returns>
        T IGardatraUnityContainer.ResolveType<T>(string name)
        {
            try
            {
                return this.Resolve<T>(name);
            }
            catch (Exception exep)
            {
                // Handled like the unnamed overload, but MappingExists<T>() is called without the
                // name, so the message depends on whether T has an unnamed registration, not on
                // this name.
                if (typeof(T) != typeof(IGardatraLogger) && typeof(T) != typeof(ISupportLoggerController))
                {
                    if (!MappingExists<T>())
                        GardatraMain.Logger.Error("Error: Type not found " + typeof(T).FullName + " in Unity.config", exep);
                    else
                        GardatraMain.Logger.Error("Error: ResolveType", exep);
                }
                else
                    throw;
            }
            return default(T);
        }


        IEnumerable<T> IGardatraUnityContainer.ResolveAll<T>()
        {
            try
            {
                // Inside this explicit interface implementation, this call binds to Unity's
                // ResolveAll extension rather than back to this method.
                return this.ResolveAll<T>();
            }
            catch (Exception exep)
            {
                if (typeof(T) != typeof(IGardatraLogger) && typeof(T) != typeof(ISupportLoggerController))
                {
                    if (!MappingExists<T>())
                        GardatraMain.Logger.Error("Error: Type not found " + typeof(T).FullName + " in Unity.config", exep);
                    else
                        GardatraMain.Logger.Error("Error: ResolveType", exep);
                }
                else
                    throw;
            }
            // Reached only after a logged failure, so callers must handle null rather than an
            // empty sequence.
            return null;
        }

        IEnumerable<KeyValuePair<string, T>> IGardatraUnityContainer.ResolveAll<T>(string startsWith)
        {
            // Keeps only named registrations whose registered type is exactly T and whose name
            // begins with startsWith. For example, names "Grid.A", "Grid.B" and "Chart" with
            // startsWith "Grid." yield two pairs.
            IEnumerable<string> names = Registrations.Where(r => r.Name != null && r.RegisteredType == typeof(T) && r.Name.StartsWith(startsWith)).Select(r => r.Name);
            // As an iterator, nothing runs until the result is enumerated. Resolve errors here are
            // not caught, so they surface in the code that enumerates.
            foreach (string name in names)
            {
                yield return new KeyValuePair<string, T>(name, this.Resolve<T>(name));
            }
        }

        void IGardatraUnityContainer.DisposeLifetimeContainer()
        {
            // The container is disposed first, then the static reference is cleared, so nothing
            // can reach the disposed instance through GardatraMain.Container.
            Dispose();
            GardatraMain.Container = null;
        }

        public void RegisterInstance(Type type, string name, object instance)
        {
            try
            {
                // ContainerControlledLifetimeManager makes the container return this same instance
                // for every resolve of this type and name.
                RegisterInstance(type, name, instance, new ContainerControlledLifetimeManager());
            }
            catch (Exception exep)
            {
                // Only IGardatraLogger failures are rethrown; all others are logged and the call
                // returns normally.
                if (type != typeof(IGardatraLogger))
                    GardatraMain.Logger.Error("Error: RegisterInstance", exep);
                else
                    throw;
            }
        }
        /// <summary>
        /// Registers the type in Container
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="singleton"></param>
        public void RegisterType(Type from, Type to, bool singleton)
        {
            // Delegates to the named overload with string.Empty as the name.
            RegisterType(from, to, string.Empty, singleton);
        }
        /// <summary>
        /// Registers the type in Container
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="name"> </param>
        /// <param name="singleton"></param>
        public void RegisterType(Type from, Type to, string name, bool singleton)
        {
            try
            {
                // A singleton gets one shared instance per container. Otherwise
                // TransientLifetimeManager builds a new object on every resolve.
                var lifetime = singleton ? (LifetimeManager)new ContainerControlledLifetimeManager() : new TransientLifetimeManager();

                RegisterType(from, to, name, lifetime);
            }
            catch (Exception exep)
            {
                // Rethrows when either side is a logger type: IGardatraLogger as the source or
                // GardatraLogger as the target. Other failures are logged and not rethrown.
                if (from != typeof(IGardatraLogger) && to != typeof(GardatraLogger))
                    GardatraMain.Logger.Error("Error: RegisterType", exep);
                else
                    throw;
            }
        }

    }

}
