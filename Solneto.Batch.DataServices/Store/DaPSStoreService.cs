/*
 * Stores objects as UTF-8 JSON documents under one fixed path in the remote document store. Save
 * serializes with the shared serializer settings and hands the bytes to
 * DocumentStoreServiceClient. Load reverses those steps, so round trips depend on both using the
 * same settings and encoding. Delete and Rename pass names straight through after validation.
 */
using System.Text;
using Newtonsoft.Json;
using Solneto.Batch.Common;
using Solneto.Batch.DataServices.Helpers;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.DataServices.Store
{
    public class DaPSStoreService<T> : IStoreService<T> where T : class
    {
        /// <summary>
        /// Shared by every instance regardless of T, so items of all types live in one folder and
        /// share one name space.
        /// </summary>
        private const string DataPath = "/customers/CyvaVio.Batch";
        private static readonly Encoding Encoding = Encoding.UTF8;

        private readonly DocumentStoreServiceClient _client;

        public DaPSStoreService(string endpointConfigurationName, IUserService userService, IServiceClientBuilder serviceBuilder)
        {
            _client = new DocumentStoreServiceClient(DataPath, userService, serviceBuilder, endpointConfigurationName);
        }

        public T Load(string name)
        {
            Guard.ThrowOnStringNullOrEmpty(name, "name");

            // A missing item surfaces here as StoreItemNotFoundException from the client, before
            // any JSON is parsed.
            var data = _client.Load(name);
            string json = Encoding.GetString(data);
            return JsonConvert.DeserializeObject<T>(json, SerializerSettingsHelper.GetSerializerSettings());
        }

        public void Save(string name, T instance, string description = null)
        {
            Guard.ThrowOnStringNullOrEmpty(name, "name");
            Guard.ThrowOnNull(instance, "instance");

            var json = JsonConvert.SerializeObject(instance, SerializerSettingsHelper.GetSerializerSettings());
            var data = Encoding.GetBytes(json);

            _client.Save(name, data, description);
        }

        public void Delete(string name)
        {
            Guard.ThrowOnStringNullOrEmpty(name, "name");

            _client.Delete(name);
        }

        public void Rename(string oldName, string newName, string description = null)
        {
            Guard.ThrowOnStringNullOrEmpty(oldName, "oldName");
            Guard.ThrowOnStringNullOrEmpty(newName, "newName");

            _client.Rename(oldName, newName, description);
        }
    }
}
