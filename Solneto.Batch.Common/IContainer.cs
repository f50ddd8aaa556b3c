namespace Solneto.Batch.Common
{
    /// <summary>
    ///     Provides basic interface for application container.
    /// </summary>
    public interface IContainer
    {
        /// <summary>
        ///    Resolves an instance of the type.
        /// </summary>
        /// <typeparam name="T"> Type of object to resolve. </typeparam>
        /// <returns> An instance of resolved type. </returns>
        T Resolve<T>();

        /// <summary>
        ///    Resolves an instance of the type with a specified name.
        /// </summary>
        /// <typeparam name="T"> Type of object to resolve. </typeparam>
        /// <param name="name"> The name of a type to resolve. </param>
        /// <returns> An instance of resolved type. </returns>
        T Resolve<T>(string name);

        /// <summary>
        ///     Checks if the type is registered in the container.
        /// </summary>
        /// <returns>
        ///     A value <code>true</code> if the type is registered in the container; otherwise, a value <code>false</code>. 
        /// </returns>
        bool IsRegistered<T>();
    }
}
