using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Solneto.Batch.DataServices.Helpers
{
    /// <summary>
    /// Serializer helper
    /// </summary>
    public static class SerializerSettingsHelper
    {
        /// <summary>
        /// Gets the serializer setting
        /// </summary>
        /// <returns>The setting</returns>
        public static JsonSerializerSettings GetSerializerSettings()
        {
            // Camel-case property names, so stored JSON uses names like "batchState" while the C#
            // members stay Pascal-case.
            return new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };
        }
    }
}
