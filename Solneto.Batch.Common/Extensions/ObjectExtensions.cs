/*
 * Serializes any object to a JSON string with Json.NET.
 */
using Newtonsoft.Json;

namespace Solneto.Batch.Common.Extensions
{
    /// <summary>
    ///     Provides extension methods for <see cref="object"/> type.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        ///     Serializes the specified instance of <see cref="object"/> to JSON string.
        /// </summary>
        /// <param name="obj"> An instance of <see cref="object"/>. </param>
        public static string ToJson(this object obj)
        {
            // Uses the default serializer settings; a null object gives the string null rather
            // than an exception.
            return JsonConvert.SerializeObject(obj);
        }
    }
}
