/*
 * Forwards each IContainer call unchanged to the wrapped Unity container: unnamed resolution,
 * named resolution and the registration check.
 */
using Solneto.Batch.Common;
using Unity;

namespace Solneto.Workspace.BatchService
{
    /// <summary>
    ///     The application container over a Unity container.
    /// </summary>
    internal sealed class UnityContainerAdapter : IContainer
    {
        private readonly IUnityContainer _container;

        internal UnityContainerAdapter(IUnityContainer container)
        {
            _container = container;
        }

        public T Resolve<T>()
        {
            return _container.Resolve<T>();
        }

        public T Resolve<T>(string name)
        {
            // The name must match a named registration, such as "actionsLogger" in
            // Program.BuildContainer.
            return _container.Resolve<T>(name);
        }

        public bool IsRegistered<T>()
        {
            return _container.IsRegistered<T>();
        }
    }
}
