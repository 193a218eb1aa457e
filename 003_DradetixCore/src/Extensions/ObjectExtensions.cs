/*
 * Deep comparison and deep copying of arbitrary objects. Equality falls back from reference
 * identity to a structural comparison by the shared CompareLogic instance. Copies go through
 * BinaryFormatter when the type is marked serializable and through a Json.NET round trip
 * otherwise, so the JSON path copies only what Json.NET serializes. ToBytes and FromBytes expose
 * the binary form directly.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using KellermanSoftware.CompareNetObjects;
using Newtonsoft.Json;

namespace Dradetix.Core.Extensions
{
    public static class ObjectExtensions
    {
        private static readonly CompareLogic CompareLogic = new CompareLogic();

        /// <summary>
        /// Two nulls, or a null on either side, compare as not equal; the == here is reference
        /// identity, so the deep CompareLogic pass runs only for distinct instances.
        /// </summary>
        public static bool AreEqual(this object obj1, object obj2)
        {
            if (obj1 == null || obj2 == null)
            {
                return false;
            }

            return obj1 == obj2 || CompareLogic.Compare(obj1, obj2).AreEqual;
        }

        public static T DeepCopy<T>(this T instance)
        {
            // The instance must not be null, since GetType is called on it; the runtime type, not
            // T, decides which path is taken.
            if (!instance.GetType().IsSerializable)
            {
                var serializedObject = JsonConvert.SerializeObject(instance);
                return JsonConvert.DeserializeObject<T>(serializedObject);
            }

            var binaryFormatter = new BinaryFormatter();
            using (var memoryStream = new MemoryStream())
            {
                binaryFormatter.Serialize(memoryStream, instance);
                memoryStream.Position = 0;
                return (T)binaryFormatter.Deserialize(memoryStream);
            }
        }

        public static System.Collections.Generic.IEnumerable<T> DeepCopy<T>(this System.Collections.Generic.IEnumerable<T> instance)
        {
            // Here the element type T decides the path; the JSON path always returns a List<T>,
            // while the binary path returns whatever collection type was serialized.
            if (!typeof(T).IsSerializable)
            {
                var serializedObject = JsonConvert.SerializeObject(instance);
                return JsonConvert.DeserializeObject<System.Collections.Generic.List<T>>(serializedObject);
            }

            var binaryFormatter = new BinaryFormatter();
            using (var memoryStream = new MemoryStream())
            {
                binaryFormatter.Serialize(memoryStream, instance);
                memoryStream.Position = 0;
                return (System.Collections.Generic.IEnumerable<T>)binaryFormatter.Deserialize(memoryStream);
            }
        }

        public static byte[] ToBytes(this object obj)
        {
            var binaryFormatter = new BinaryFormatter();

            using (var memoryStream = new MemoryStream())
            {
                binaryFormatter.Serialize(memoryStream, obj);
                memoryStream.Position = 0;
                return memoryStream.GetBuffer();
            }
        }

        public static T FromBytes<T>(this byte[] data)
        {
            var binaryFormatter = new BinaryFormatter();

            using (var memoryStream = new MemoryStream(data))
            {
                memoryStream.Position = 0;
                return (T)binaryFormatter.Deserialize(memoryStream);
            }
        }
    }
}
