namespace Kcs.Core.Tests
{
    using Dorneno.Kcs.Core.Serialization;
    using Dorneno.Kcs.Persons.Dtos;
    using Xunit;

    public class CoreSerializationTests
    {
        [Fact]
        public void SerializedDtoIsReadBackByItsEntityContentType()
        {
            string xml = ObjectSerializer.SerializeToString(new PersonDto { Name = "Jansen", EmailAddress = "jansen@example.org" });

            var person = Assert.IsType<PersonDto>(DeSerialize.DeSerializeObject(xml, "Dorneno.Kcs.Persons.Entities.Person"));
            Assert.Equal("Jansen", person.Name);
            Assert.Equal("jansen@example.org", person.EmailAddress);
        }
    }
}
