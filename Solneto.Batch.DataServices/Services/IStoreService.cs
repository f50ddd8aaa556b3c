/*
 * Generic store contract that keeps class instances under string names; saving and renaming accept
 * an optional description that defaults to null.
 */
namespace Solneto.Batch.DataServices.Services
{
    public interface IStoreService<T> where T : class
    {
        T Load(string name);
        void Save(string name, T instance, string description = null);
        void Delete(string name);
        void Rename(string oldName, string newName, string description = null);
    }
}
