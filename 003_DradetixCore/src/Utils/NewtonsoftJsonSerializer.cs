/*
 * Adapts a Json.NET JsonSerializer to RestSharp's serializer and deserializer interfaces, writing
 * request bodies as JSON text and reading response Content back into objects.
 */
using Newtonsoft.Json;
using System.IO;
using RestSharp.Deserializers;
using RestSharp.Serializers;

namespace Dradetix.Core.Utils
{
	public class NewtonsoftJsonSerializer : ISerializer, IDeserializer
	{
		JsonSerializer serializer;
		public NewtonsoftJsonSerializer(JsonSerializer serializer)
		{
			this.serializer = serializer;
		}

		/// <summary>
		/// Always reports application/json; assignments are ignored.
		/// </summary>
		public string ContentType
		{
			get { return "application/json"; }
			set { }
		}
		/// <summary>
		/// Kept for the interfaces only; serialization here does not read DateFormat, Namespace or
		/// RootElement.
		/// </summary>
		public string DateFormat { get; set; }

		public string Namespace { get; set; }
		public string RootElement { get; set; }
		public string Serialize(object obj)
		{
			using (var stringWriter = new StringWriter())
			{
				using (var jsonTextWriter = new JsonTextWriter(stringWriter))
				{
					serializer.Serialize(jsonTextWriter, obj);
					return stringWriter.ToString();
				}
			}
		}

		public T Deserialize<T>(RestSharp.IRestResponse response)
		{
			using (var stringReader = new StringReader(response.Content))
			{
				using (var jsonTextReader = new JsonTextReader(stringReader))
				{
					return serializer.Deserialize<T>(jsonTextReader);
				}
			}
		}

		/// <summary>
		/// Returns a new instance on every access, configured to omit null-valued properties from
		/// output.
		/// </summary>
		public static NewtonsoftJsonSerializer Default => new NewtonsoftJsonSerializer(new JsonSerializer
		{ NullValueHandling = NullValueHandling.Ignore });
	}
}
