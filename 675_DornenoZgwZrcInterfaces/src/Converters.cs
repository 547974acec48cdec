using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

// How the ZRC's resources are read from a request: an enum in the query by the name the API gives it, a posted role as
// the kind of role its betrokkeneType names.
namespace Dorneno.Zgw.Zrc.Interfaces
{
    /// <summary>Converts a query value to the enum member of that API name (its EnumMember value), else as the enum's own name.</summary>
    public class ApiNameEnumConverter : EnumConverter
    {
        public ApiNameEnumConverter(Type type) : base(type) { }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            FieldInfo field = EnumType.GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => string.Equals(f.GetCustomAttribute<EnumMemberAttribute>()?.Value, value as string, StringComparison.OrdinalIgnoreCase));
            return field != null ? field.GetValue(null) : base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>Reads a posted role as the subclass of its betrokkeneType (natuurlijk_persoon, niet_natuurlijk_persoon, vestiging).</summary>
    public class RolConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => typeof(Rol).IsAssignableFrom(objectType);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            JObject json = JObject.Load(reader);
            string type = (string)json["betrokkeneType"];
            Rol rol = objectType != typeof(Rol) ? (Rol)Activator.CreateInstance(objectType)
                : type == "natuurlijk_persoon" ? new Natuurlijk_persoon()
                : type == "niet_natuurlijk_persoon" ? new Niet_natuurlijk_persoon()
                : type == "vestiging" ? new Vestiging() : new Rol();
            serializer.Populate(json.CreateReader(), rol);
            return rol;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
