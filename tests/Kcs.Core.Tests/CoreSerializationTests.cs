namespace Kcs.Core.Tests
{
    using System;
    using System.Collections.Generic;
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

        [Fact]
        public void ADerivedMemberIsSerializedWithItsExtraTypeAfterThePlainTypeWasSerialized()
        {
            ObjectSerializer.SerializeToString(new Basket());

            string xml = ObjectSerializer.SerializeToString(new Basket { Item = new Book { Title = "Wet" } }, new List<Type> { typeof(Book) });

            Assert.Contains("<Title>Wet</Title>", xml);
        }

        public class Basket
        {
            public Item Item;
        }

        public class Item
        {
        }

        public class Book : Item
        {
            public string Title;
        }
    }
}
