/*
 * Converts objects to and from JSON with Json.NET, using TypeNameHandling.Auto in both directions,
 * so a $type field is written when a value's runtime type differs from its declared type and is
 * read back to rebuild that type. Serialized output is indented.
 */
using System.IO;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Tickets.Core
{
  public static class Serialization
  {
    public static string SerializeToJson(object value)
    {
      JsonSerializer serializer = new JsonSerializer();
      serializer.TypeNameHandling = TypeNameHandling.Auto;

      using (TextWriter textWriter = new StringWriter())
      {
        using (JsonWriter jsonWriter = new JsonTextWriter(textWriter))
        {
          jsonWriter.Formatting = Formatting.Indented;
          serializer.Serialize(jsonWriter, value);
          return textWriter.ToString();
        }
      }
    }

    /// <summary>
    /// Using the same Auto setting as SerializeToJson lets the $type fields written there rebuild
    /// the concrete types when T is a base type or interface.
    /// </summary>
    public static T Deserialize<T>(string json)
    {
      JsonSerializer serializer = new JsonSerializer();
      serializer.TypeNameHandling = TypeNameHandling.Auto;

      using (TextReader textReader = new StringReader(json))
      {
        using (JsonTextReader jsonTextReader = new JsonTextReader(textReader))
        {
          return serializer.Deserialize<T>(jsonTextReader);
        }
      }
    }
  }
}
