using System.Collections.Generic;

namespace ValnoRo
{
    /// <summary>
    /// Wraps the Unity container and implements additional GARDATRA specific features.
    /// The container object will be created exactly once per AppDomain. This container is used
    /// to build lifetime managed objects like repositories. The container supports nested
    /// containers. In which case it can be used to build transactions. E.g. if you resolve a
    /// repository object this object resolves itself and its dependencies from this container.
    /// Using Dispose on this container will write all pending data to the database. 
    /// </summary>
    public interface IGardatraUnityContainer
    {
        /// <summary>
        /// Resolves a object from a given interface type.
        /// </summary>
        /// <typeparam name="T">Interface type.</typeparam>
        /// <returns>The resolved object.</returns>
        T ResolveType<T>();

        /// <summary>
        /// Checks if a type mapping for a interface type exists.
        /// </summary>
        /// <typeparam name="T">Interface type.</typeparam>
        /// <returns>Return true if a mapping for the given interface type exists.</returns>
        bool MappingExists<T>();

        /// <summary>
        /// Resolves a object from a given interface type.
        /// </summary>
        /// <typeparam name="T">Interface type.</typeparam>
        /// <param name="name">Name of the object registered in the Unity container</param>
        /// <returns>The resolved object.</returns>
        T ResolveType<T>(string name);

        /// <summary>
        /// Resolves all objects from a given interface type.
        /// </summary>
        /// <typeparam name="T">Interface type.</typeparam>
        /// <returns>The resolved object.</returns>
        IEnumerable<T> ResolveAll<T>();

        /// <summary>
        /// Resolves all objects from a given interface type.
        /// </summary>
        /// <typeparam name="T">Interface type.</typeparam>
        /// <returns>The resolved object.</returns>
        IEnumerable<KeyValuePair<string, T>> ResolveAll<T>(string startsWith);

        /// <summary>
        /// Disposes all instances in this container that should be disposed.
        /// Multiple disposals are ignored. Further resolves in a disposed container leads to new
        /// instances because the disposed flag is reset.
        /// </summary>
        void DisposeLifetimeContainer();

        /// <summary>
        /// Registers the object singleton.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="name">The name.</param>
        /// <param name="instance">The instance.</param>
        void RegisterInstance(System.Type type, string name, object instance);

        /// <summary>
        /// Registers the type with the given name.
        /// Can be used for transaction lifetime.
        /// </summary>
        /// <param name="from">The from.</param>
        /// <param name="to">To.</param>
        /// <param name="singleton">True creates singleton with lifetime of this container, false creates a new instance on each resolve.</param>
        void RegisterType(System.Type from, System.Type to, bool singleton);

        /// <summary>
        /// Registers the type with the given name.
        /// Can be used for transaction lifetime.
        /// </summary>
        /// <param name="from">The from.</param>
        /// <param name="to">To.</param>
        /// <param name="name">The name used to register the type in the contatiner.</param>
        /// <param name="singleton">True creates singleton with lifetime of this container, false creates a new instance on each resolve.</param>
        void RegisterType(System.Type from, System.Type to, string name, bool singleton);
    }
}
